/// <summary>
/// Renderer event data carrying only the inherited renderer type and animation number.
/// </summary>
public class MonsterCardRendererInfo : RendererInfo
{
	public MonsterCardRendererInfo(RendererType _rendererType, int _animationNumber)
	{
		base.rendererType = _rendererType;
		base.animationNumber = _animationNumber;
	}
}
