/// <summary>
/// Renderer event data naming the creature to animate, plus the inherited renderer type and
/// animation number.
/// </summary>
public class CreatureRendererInfo : RendererInfo
{
	public Creature creature;

	public CreatureRendererInfo(RendererType _rendererType, int _animationNumber, Creature _creature)
	{
		base.rendererType = _rendererType;
		base.animationNumber = _animationNumber;
		creature = _creature;
	}
}
