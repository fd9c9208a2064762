/// <summary>
/// Animation keys of a creature renderer; each renderer maps the ones it has to clip names. Attack
/// motion numbers (1 to 5, from combo counts and monster patterns) are cast to kAttack..kCombo5.
/// </summary>
public enum CreatureAnimationType
{
    kInvalid = 0,
    kAttack = 1,
    kCombo2 = 2,
    kCombo3 = 3,
    kCombo4 = 4,
    kCombo5 = 5,
    kAttackFail,
    kIdle,
    kStand,
    kRun,
    kReady,
    kSkill,
    kHit,
    kDie,
    kDie2,
    kWin,
}
