/*
 * Counts down a monster's attack turns and always passes control to the attack state. A positive
 * countdown loses one; at zero, the pattern advances and the countdown resets. kAttack follows in
 * both cases.
 */
using PelbeLor.Library;

public class MonsterTurnCheckProcessor : IStateProcessor
{
	//context
	private readonly Monster						m_parent;

	private MonsterTurnCheckProcessor()
	{	}
	
	public MonsterTurnCheckProcessor(Monster parent)
	{
		m_parent				= parent;
	}
	
	~MonsterTurnCheckProcessor()
	{

	}

	public void Begin()
	{
		if (m_parent.RemainAttackTurn > 0)
		{
			m_parent.RemainAttackTurn--;
		}
		else
		{
			m_parent.SetNextPattern ();
			m_parent.ResetAttackTurn();
		}

		stop ();
	}

	public void End()
	{

	}

	public void stop()
	{
		m_parent.ChangeState (CreatureState.kAttack);
	}

	public void Update(float dt)
	{

	}

	public bool IsInterruptable()
	{
		return false;
	}

	private void clear()
	{

	}

	public void Pause(float time)
	{ }
}
