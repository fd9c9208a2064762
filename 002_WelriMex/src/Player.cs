/*
 * Abstract base for each battle side: it owns a PlayerState state controller and the group of
 * creatures it fields, and gives the processors registered on that controller access to the state.
 * Subclasses decide turn order, what starting a turn does and when the turn counts as finished.
 */
using System;

using PelbeLor.Library;

public abstract class Player : IDisposable, ITurnBase, IStatable<PlayerState>
{
	protected CreatureGroup m_creatureGroup;
    protected TStateController<PlayerState> m_stateController;

	private bool m_isDisposed;

	protected Player()
	{
	}

    public Player(BattlePlayerInfo info)
    {
        m_stateController = new TStateController<PlayerState>();
        m_creatureGroup = new CreatureGroup(this);

        m_isDisposed = false;
    }

    ~Player()
    {
        Dispose();
    }

    public void Dispose()
    {
        // The flag makes Dispose idempotent, so the finalizer running after an explicit Dispose
        // does nothing more.
        if (m_isDisposed == true)
        {
            return;
        }

        m_stateController.Dispose();
        foreach( Creature creature in m_creatureGroup.GetCreatures())
        {
            creature.Dispose();
        }
        
        m_isDisposed = true;
    }

    public TStateController<PlayerState> GetStateController()
    {
        return m_stateController;
    }

    public PlayerState GetState()
    {
        return m_stateController.CurrentState;
    }

    public IStateProcessor ChangeState(PlayerState state, bool isForce = false)
    {
        return m_stateController.ChangeState(state, isForce);
    }

    public abstract int TurnOrder();
    public abstract void OnTurn();
    public abstract bool IsTurnFinish();

    public abstract PlayerType GetPlayerType();

    public CreatureGroup GetCreatureGroup()
    {
        return m_creatureGroup;
    }
}
