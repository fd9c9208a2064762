/// <summary>
/// One position of a creature batch set: where a creature stands on the battle field.
/// </summary>
public class CreatureBatchData
{
    public float x;
    public float y;
}
