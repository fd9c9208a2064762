/// <summary>
/// Renderer event data locating a highlight by wheel index and slot index, with the inherited
/// renderer type and animation number.
/// </summary>
public class HightLightRendererInfo : RendererInfo
{
	public int wheelIndex;

	public int slotIndex;

	public HightLightRendererInfo(RendererType _rendererType, int _animationNumber, int _wheelIndex, int _slotIndex)
	{
		base.rendererType = _rendererType;
		base.animationNumber = _animationNumber;
		wheelIndex = _wheelIndex;
		slotIndex = _slotIndex;
	}
}
