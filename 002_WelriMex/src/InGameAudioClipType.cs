/// <summary>
/// The dragon strikes follow one another in the order of the attack motions, from motion 1 on.
/// </summary>
public enum InGameAudioClipType
{
    fx_active_card_enter,
    fx_archeCardActicate,
    fx_leader_activate1,
    fx_lose,
    fx_monsterHit1,
    fx_move,
    fx_swordHit,
    fx_DrakeStrikec1,
    fx_DrakeStrikec2,
    fx_DrakeStrikec3,
    boss_dragon_die
}
