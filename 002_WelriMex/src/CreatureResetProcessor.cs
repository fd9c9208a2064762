/*
 * Returns a creature to its starting position: Begin moves the transform back to the renderer's
 * initPos, and when the move ends the creature is switched to the run state. The state can't be
 * interrupted during the move.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;

public class CreatureResetProcessor : IStateProcessor
{
    private readonly Creature m_parent;
    /// <summary>
    /// The component is kept in a field so the finalizer can dispose of it.
    /// </summary>
    private MovePositionComponent m_creatureMovePosition;

    private CreatureResetProcessor()
    {
    }

    public CreatureResetProcessor(Creature parent)
    {
        m_parent = parent;
    }

    ~CreatureResetProcessor()
    {
        if (m_creatureMovePosition != null)
        {
            m_creatureMovePosition.Dispose();
        }
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        // Passes 0.1 in the slot where other processors pass the story delay time. moveEnd runs
        // when the move finishes.
        m_creatureMovePosition = new MovePositionComponent(m_parent.GetRenderer().GetTransform(), m_parent.GetRenderer().initPos, Vector2.zero, 0.1f, 0, false, true, moveEnd);
    }

    private void moveEnd()
    {
        m_parent.ChangeState(CreatureState.kRun, false);
    }

    public void End()
    {
    }

    public void Update(float dt)
    {
    }

    public bool IsInterruptable()
    {
        return false;
    }

    public void Pause(float time)
    {
    }

    #endregion
}
