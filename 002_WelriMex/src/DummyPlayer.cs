/// <summary>
/// The enemy side: the monsters of one wave. It takes the turn after the user.
/// </summary>
public class DummyPlayer : Player
{
    public DummyPlayer(BattlePlayerInfo info) : base(info)
    {
        m_creatureGroup.AddCreature(info.creatureInfos);
        m_creatureGroup.SetCreatureBatchs(1);
    }

    public override PlayerType GetPlayerType()
    {
        return PlayerType.kDummy;
    }

    public override int TurnOrder()
    {
        return 2;
    }

    public override void OnTurn()
    {
        ChangeState(PlayerState.kTurnOn, false);
    }

    /// <summary>
    /// The turn is over once its steps have played and every hit the monsters threw has landed.
    /// </summary>
    public override bool IsTurnFinish()
    {
        return PlayerState.kTurnFinish == GetState()
            && m_creatureGroup.GetCreatures().TrueForAll(creature => !(creature is Monster) || (creature as Monster).PendingHitCount == 0);
    }
}
