/// <summary>
/// Holds one card's float multiplier and a used flag that starts false and is set by Use; applied
/// points are the current points times the multiplier.
/// </summary>
public class BettingCard
{
	public bool IsUsed { get; private set; }

	float m_resultValue;

	public BettingCard (float resultValue)
	{
		m_resultValue = resultValue;
		Initialize ();
	}

	public void Initialize ()
	{
		IsUsed = false;
	}

	public void Use ()
	{
		IsUsed = true;
	}

	public float GetResultValue ()
	{
		return m_resultValue;
	}

	public float GetAppliedPoints (float currentPoints)
	{
        return currentPoints * m_resultValue;
    }
}
