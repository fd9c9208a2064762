/// <summary>
/// Current hit points alongside the stat block that bounds them.
/// </summary>
public class CreatureProperty {
	public float hp;
	public CreatureStat stat;
}
