/// <summary>
/// Animation keys of a creature renderer; each renderer maps the ones it has to clip names.
/// </summary>
public enum CreatureAnimationType
{
    kInvalid,
    kIdle,
    kStand,
    kRun,
    kReady,
    kAttack,
    kCombo2,
    kCombo3,
    kCombo4,
    kCombo5,
    kAttackFail,
    kSkill,
    kHit,
    kDie,
    kDie2,
    kWin,
}
