using System;
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// Applies the skill of a monster's pattern before its attack. A pattern without a skill (skill_id 0)
/// attacks at once. A skill id spells out what the skill does in the numbers of the enemy-skill
/// enums: target type, then target and option in two digits each (10101, the strong attack that
/// SetForceSuddenAttackPattern reserves, is kNone, kNone, kNone: the pattern's damage alone); the
/// pattern's level is the option's value. The skill's name shows over the battle while the monster
/// attacks (the attack, or the user's next turn, hides it).
/// </summary>
public class SkillMonsterHelper
{
    private const float m_kSkillDescTime = 1.0f;

    public static void ApplyMonsterSkill(Monster monster, Action endAction)
    {
        MonsterPatternData pattern = monster.GetPattern();
        if (null == pattern || 0 == pattern.skill_id)
        {
            if (endAction != null)
            {
                endAction();
            }
            return;
        }

        SkillMonsterTargetType targetType = (SkillMonsterTargetType)(pattern.skill_id / 10000);
        SkillMonsterTarget target = (SkillMonsterTarget)(pattern.skill_id / 100 % 100);
        SkillMonsterOption option = (SkillMonsterOption)(pattern.skill_id % 100);

        UIInGame gameui = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        gameui.SetEnemySkillDesc(LogicDataManager.Instance.StringBagStorage.GetString(string.Format("skill_enemy_name_{0}", pattern.skill_id)));
        gameui.EnableEnemySkillDesc(true);

        Dungeon dungeon = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
        switch (targetType)
        {
            case SkillMonsterTargetType.kMonsterHp:
                if (option == SkillMonsterOption.kMonsterMaxHpPer)
                {
                    foreach (Creature creature in findMonsters(dungeon, monster, target))
                    {
                        creature.Recover(creature.MaxHp * pattern.level * 0.01f);
                    }
                }
                break;
            case SkillMonsterTargetType.kPlayerCardSkill:
                if (option == SkillMonsterOption.kIncreaseSkillTurn)
                {
                    gameui.GetMonsterCardView().AddCoolTime(pattern.level);
                }
                break;
            case SkillMonsterTargetType.kPlayerHp:
                if (option == SkillMonsterOption.kPlayerHpPerReduce)
                {
                    Creature character = dungeon.GetUser().GetCreatureGroup().GetCreatures()[0];
                    character.DecreaseHp(character.Hp * pattern.level * 0.01f, false);
                }
                break;
        }

        new UpdateTimer().Start(m_kSkillDescTime, delegate
        {
            if (endAction != null && TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon() == dungeon)
            {
                endAction();
            }
        });
    }

    /// <summary>
    /// The living monsters a monster skill's target names: the monster itself, the front one, all, or
    /// all of one weapon type.
    /// </summary>
    private static List<Creature> findMonsters(Dungeon dungeon, Monster monster, SkillMonsterTarget target)
    {
        List<Creature> monsters = dungeon.GetEnemy().GetCreatureGroup().GetCreatures().FindAll(creature => creature.IsDie() == false);
        switch (target)
        {
            case SkillMonsterTarget.kUseMonster:
                return new List<Creature> { monster };
            case SkillMonsterTarget.kFrontMonster:
                return monsters.GetRange(0, Math.Min(1, monsters.Count));
            case SkillMonsterTarget.kAllMonster:
                return monsters;
            case SkillMonsterTarget.kAllHammerMonster:
            case SkillMonsterTarget.kAllSwordMonster:
            case SkillMonsterTarget.kAllBowMonster:
            case SkillMonsterTarget.kAllWandMonster:
                int type = target - SkillMonsterTarget.kAllHammerMonster + 1;
                return monsters.FindAll(creature => creature.Type == type);
        }
        return new List<Creature>();
    }
}
