/// <summary>
/// A boss side without turn states (PlayerFactory registers none): its turn ends as soon as it is
/// given.
/// </summary>
public class BossPlayer : Player
{
    public BossPlayer(BattlePlayerInfo info) : base(info)
    {
        m_creatureGroup.AddCreature(info.creatureInfos);
        m_creatureGroup.SetCreatureBatchs(1);
    }

    public override PlayerType GetPlayerType()
    {
        return PlayerType.kBoss;
    }

    public override int TurnOrder()
    {
        return 2;
    }

    public override void OnTurn()
    {
    }

    public override bool IsTurnFinish()
    {
        return true;
    }
}
