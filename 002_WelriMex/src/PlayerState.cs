/// <summary>
/// States of a battle side; PlayerFactory registers a processor for each state a player type can enter.
/// </summary>
public enum PlayerState
{
    kIdle,
    kTurnOn,
    kEnableSpin,
    kSpin,
    kFirstJudge,
    kTestJudge,
    kFeverJudge,
    kEnablePlay,
    kDisablePlay,
    kAttack,
    kAutoAttack,
    kTurnFinish,
    kVictory,
    kInfiniteVictory,
    kDayVictory,
    kRaidVictory,
    kGuildRaidVictory,
    kWeekVictory,
    kDefeat,
    kInfiniteDefeat,
    kDayDefeat,
    kRaidDefeat,
    kGuildRaidDefeat,
    kWeekDefeat,
    kBossSpin,
    kBossFirstJudge,
    kBossAttack,
}
