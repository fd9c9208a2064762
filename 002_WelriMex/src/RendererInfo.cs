/// <summary>
/// Base renderer event data. Casting returns this object as the requested subtype, or null if it is
/// not one.
/// </summary>
public class RendererInfo
{
	public RendererType rendererType;

	public int animationNumber;

	public T Casting<T>() where T : RendererInfo
	{
		return this as T;
	}
}
