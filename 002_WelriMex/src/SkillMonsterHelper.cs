using System;

/// <summary>
/// Applies the skill of a monster's pattern before its attack. Patterns carry no skill of their own
/// to apply (skill adjustments are made when the monster turn starts), so the attack goes on at
/// once.
/// </summary>
public class SkillMonsterHelper
{
    public static void ApplyMonsterSkill(Monster monster, Action endAction)
    {
        if (endAction != null)
        {
            endAction();
        }
    }
}
