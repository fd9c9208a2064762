/// <summary>
/// State processor with no behaviour: every lifecycle method is empty, the Player argument is
/// ignored, and IsInterruptable always returns true.
/// </summary>
public class PlayerIdleProcessor : PelbeLor.Library.IStateProcessor
{
	private PlayerIdleProcessor()
	{
	}

	public PlayerIdleProcessor(Player parent)
	{
	}

	public void Begin()
	{
	}

	public void Update(float dt)
	{
	}

	public void End()
	{
	}

	public bool IsInterruptable()
	{
		return true;
	}

	public void Pause(float time)
	{
	}
}
