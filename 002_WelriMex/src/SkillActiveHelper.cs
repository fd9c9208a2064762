/*
 * Runs a monster card's active skill during a slot machine battle. It picks targets (deck cards,
 * enemy monsters, board slots, the player creature or dungeon state), applies the skill's numbers,
 * and chains animations and effects before handing control back. ApplyActiveSkill is the single
 * entry: it stores the card and a completion callback in static fields, then dispatches on the
 * skill's target type to one apply method. Most apply methods end by calling
 * startMonsterAnimation, whose timers run a continuation that plays effects through playEffect and
 * finally invokes the stored completion. By default that completion is endMonsterAction, which
 * closes the card-call animation and lets playAfterSkill choose who acts next. Because the state
 * is static, a new call before a chain finishes replaces the card and completion that the pending
 * chain reads.
 */
using UnityEngine;
using System;
using System.Reflection;
using System.Collections.Generic;
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// Holds no instance members. Every member is static and reaches the current dungeon, user and
/// in-game UI through their singletons at call time.
/// </summary>
public class SkillActiveHelper
{
    /// <summary>
    /// Completion run when the skill's effects end. Callers reach it through lambdas that read the
    /// field at call time, so a delegate added later with += still runs, and a later
    /// ApplyActiveSkill call replaces it for any chain still pending.
    /// </summary>
    static Action m_afterSkillAction = null;
    /// <summary>
    /// Card whose skill is running. startMonsterAnimation matches its UniqueId to pick the
    /// animation dummy and reads its skill description, and the offence-power attack reads its
    /// Attack.
    /// </summary>
    static ClientMonsterCard m_monsterCard = null;
    /// <summary>
    /// Index into the player's AnimationDummyCreatureList, chosen by startMonsterAnimation.
    /// endMonsterAction hides the dummy at this index, so the animation must set it before the
    /// completion runs. When no dummy matches, the value from the previous skill stays.
    /// </summary>
    static int m_creatureIndex = 0;

    /// <summary>
    /// A null skill returns at once without calling endAction, so the caller gets no completion in
    /// that case.
    /// </summary>
    public static void ApplyActiveSkill(ClientMonsterCard monsterCard, Action endAction = null)
    {
        if (monsterCard.skillActive == null)
            return;

        // Without an endAction, the default completion ends the card-call animation and hands
        // control on through playAfterSkill.
        if (endAction == null)
            m_afterSkillAction = () => endMonsterAction();
        else
            m_afterSkillAction = endAction;

        // Stored before dispatch because startMonsterAnimation and the offence-power attack read
        // the card from this field, not from a parameter.
        m_monsterCard = monsterCard;
        switch (monsterCard.skillActive.targetType)
        {
            case SkillActiveTargetType.kMonsterCard:
                monsterCardApply(monsterCard.skillActive);
                break;
            case SkillActiveTargetType.kMonster:
                monsterApply(monsterCard.skillActive);
                break;
            case SkillActiveTargetType.kBoard:
                boardApply(monsterCard.skillActive);
                break;
            case SkillActiveTargetType.kTotalDamage:
                totalDamageApply(monsterCard);
                break;
            case SkillActiveTargetType.kPlayerHp:
                playerHpApply(monsterCard);
                break;
            case SkillActiveTargetType.kRespinCount:
                respinCountApply(monsterCard);
                break;
            case SkillActiveTargetType.kSlotProb:
                slotProbApply(monsterCard);
                break;
            case SkillActiveTargetType.kTurn:
                turnApply(monsterCard);
                break;
            // Unknown target types skip all animation and run the completion immediately.
            default:
                m_afterSkillAction();
                break;
        }
    }

    /// <summary>
    /// Applies a buff or a cooldown change to a group of the current deck's cards. It then plays
    /// the base effect and, if any card was targeted, the target effect on the player's first
    /// creature before the completion. A target not listed leaves the list empty, and an option not
    /// listed changes nothing but still animates.
    /// </summary>
    static void monsterCardApply(SkillActive skillActive)
    {
        UIInGame gameui = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;
        SlotMachinePlayer player = DungeonManager.Instance.GetCurrentDungeon().GetUser() as SlotMachinePlayer;
        // The first creature stands for the player; defence, dodge, damage and heal results are
        // applied to it directly.
        Creature user = player.GetCreatureGroup().GetCreatures()[0];
        List<ClientMonsterCard> monsterCards = new List<ClientMonsterCard>();
        switch (skillActive.target)
        {
            case SkillActiveTarget.kAllHammerCard:
                monsterCards = UserManager.Instance.UserMonsterCardBag.FindMonsterCardListOnCurrentDeck(SlotType.kHammer, true);
                break;

            case SkillActiveTarget.kAllSwordCard:
                monsterCards = UserManager.Instance.UserMonsterCardBag.FindMonsterCardListOnCurrentDeck(SlotType.kSword, true);
                break;

            case SkillActiveTarget.kAllBowCard:
                monsterCards = UserManager.Instance.UserMonsterCardBag.FindMonsterCardListOnCurrentDeck(SlotType.kBow, true);
                break;

            case SkillActiveTarget.kAllWandCard:
                monsterCards = UserManager.Instance.UserMonsterCardBag.FindMonsterCardListOnCurrentDeck(SlotType.kWand, true);
                break;

            case SkillActiveTarget.kAllMonsterCard:
                // The all-cards target also includes the friend card when one is set.
                monsterCards = UserManager.Instance.UserMonsterCardBag.GetCurrentDeckCards();
                if (UserManager.Instance.UserMonsterCardBag.FriendMonsterCard != null)
                    monsterCards.Add(UserManager.Instance.UserMonsterCardBag.FriendMonsterCard);
                break;
        }

        switch (skillActive.option)
        {
            case SkillActiveOption.kDamagePerDuration:
                foreach (ClientMonsterCard monsterCard in monsterCards)
                {
                    // Ratio of the card's AttackFactor to its Attack, taken before the buff so the
                    // contribution can be rescaled afterwards. It is zero when AttackFactor is
                    // zero, and then only the buff itself is applied.
                    float oriFactor = monsterCard.AttackFactor != 0f ? monsterCard.AttackFactor / monsterCard.Attack : 0f;
                    // The buff is value percent of MonsterCardAttack; for example, value 20 on 150
                    // gives 30.
                    float buffValue = monsterCard.MonsterCardAttack * skillActive.valueData.value * 0.01f;
                    monsterCard.AddBuff(skillActive.valueData.duration, ClientMonsterCard.MonsterCardBuffType.Attack, buffValue, true);

                    if (oriFactor != 0f)
                    {
                        // Difference between the contribution recomputed at the card's post-buff
                        // Attack and its stored AttackFactor. For example, Attack 100 and
                        // AttackFactor 300 give a ratio of 3; if Attack reads 120 after the buff,
                        // the change is 360 - 300 = 60. That 60 is added to the total text, the
                        // player's AttackFactor, the card slot and the enemy's red slider.
                        float changedDamage = monsterCard.Attack * oriFactor - monsterCard.AttackFactor;
                        gameui.DrawTotalText(changedDamage);
                        user.AttackFactor += changedDamage;

                        MonsterCardSlot thisCardSlot = gameui.GetMonsterCardView().GetMonsterSlotForMonsterCard(monsterCard);
                        thisCardSlot.SetSlotMachinePoint(changedDamage);

                        if (DungeonManager.Instance.GetCurrentDungeon().IsBoss() == true)
                        {
                            gameui.GetCreatureInfoView().GetBossView().MoveRedSlider(gameui.GetTotalPoint());
                        }
                        else
                        {
                            gameui.GetCreatureInfoView().GetMonsterView().MoveRedSlider(gameui.GetTotalPoint());
                        }
                    }
                }

                // One buff icon per cast, however many cards got the buff, and even when none did.
                gameui.GetBuffMenuView().AddBuffIcon(skillActive.valueData.duration, skillActive.valueData.value, skillActive.GetSkillDescKey(), skillActive.battleIcon, skillActive.battleIconPosition, true);
                break;

            case SkillActiveOption.kDefencePerDuration:
                foreach (ClientMonsterCard monsterCard in monsterCards)
                {
                    // The defence buff is truncated to a whole number before it is stored and
                    // added to the player's DefenseFactor; for example, 10 percent of 47 gives 4.
                    float buffValue = (int)(monsterCard.MonsterCardDefence * skillActive.valueData.value * 0.01f);
                    monsterCard.AddBuff(skillActive.valueData.duration, ClientMonsterCard.MonsterCardBuffType.Defence, buffValue, true);
                    user.DefenseFactor += buffValue;
                }

                gameui.GetBuffMenuView().AddBuffIcon(skillActive.valueData.duration, skillActive.valueData.value, skillActive.GetSkillDescKey(), skillActive.battleIcon, skillActive.battleIconPosition, true);
                break;

            case SkillActiveOption.kReduceSkillTurn:
                foreach (ClientMonsterCard monsterCard in monsterCards)
                {
                    MonsterCardSlot thisCardSlot = gameui.GetMonsterCardView().GetMonsterSlotForMonsterCard(monsterCard);
                    // Every targeted slot gets the same value passed to SetCoolTime.
                    thisCardSlot.SetCoolTime(skillActive.valueData.value);
                }
                break;

            case SkillActiveOption.kDodgePerDuration:
                foreach (ClientMonsterCard monsterCard in monsterCards)
                {
                    // Dodge is a flat value, not a percentage, and the player's Dodge grows by it
                    // once per targeted card.
                    float buffValue = skillActive.valueData.value;
                    monsterCard.AddBuff(skillActive.valueData.duration, ClientMonsterCard.MonsterCardBuffType.Dodge, buffValue, true);
                    user.Dodge += buffValue;
                }


                gameui.GetBuffMenuView().AddBuffIcon(skillActive.valueData.duration, skillActive.valueData.value, skillActive.GetSkillDescKey(), skillActive.battleIcon, skillActive.battleIconPosition, true);
                break;

            case SkillActiveOption.kLifeRegenPerDuration:
                foreach (ClientMonsterCard monsterCard in monsterCards)
                {
                    float buffValue = skillActive.valueData.value;
                    monsterCard.AddBuff(skillActive.valueData.duration, ClientMonsterCard.MonsterCardBuffType.LifeRegen, buffValue, true);
                    // Heals value percent of the player's MaxHp once per targeted card,
                    // immediately rather than when the effect ends. With value 5, MaxHp 1000 and
                    // three cards, the player heals 50 three times.
                    user.HealHp(buffValue * 0.01f * user.MaxHp);
                }

                gameui.GetBuffMenuView().AddBuffIcon(skillActive.valueData.duration, skillActive.valueData.value, skillActive.GetSkillDescKey(), skillActive.battleIcon, skillActive.battleIconPosition, true);
                break;
        }

        // With no targets only the base effect plays. Otherwise the target effect then plays on
        // the player's first creature, and only its end runs the completion.
        if (monsterCards.Count == 0)
        {
            startMonsterAnimation(() =>
            {
                playEffect(skillActive.baseEffect, () => m_afterSkillAction(), null);
            });
        }
        else
        {
            startMonsterAnimation(() =>
            {
                playEffect(skillActive.baseEffect, () => playEffect(skillActive.targetEffect, () => m_afterSkillAction(), DungeonManager.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0].GetRenderer().GetTransform()), null);
            });
        }
    }

    /// <summary>
    /// Applies a skill to enemy monsters. It selects living enemies, then changes their attack
    /// turns, buffs or patterns, or queues damage from the card's attack. It then plays the base
    /// effect and one target effect per selected monster before the completion.
    /// </summary>
    static void monsterApply(SkillActive skillActive)
    {
        UIInGame gameui = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;
        List<Monster> monsters = new List<Monster>();
        List<Creature> enemyCreatures = DungeonManager.Instance.GetCurrentDungeon().GetEnemy().GetCreatureGroup().GetCreatures();
        switch (skillActive.target)
        {
            // Takes the first living enemy in list order.
            case SkillActiveTarget.kFrontEnemyAttackCount:
                foreach (Creature creature in enemyCreatures)
                {
                    if (creature.IsDie() == false)
                    {
                        monsters.Add(creature as Monster);
                        break;
                    }
                }
                break;

            case SkillActiveTarget.kBackEnemyAttackCount:
                // Walks the list backwards, from index Count-1 down to 0, to take the last living
                // enemy.
                for (int i = enemyCreatures.Count; i > 0; --i)
                {
                    if (enemyCreatures[i - 1].IsDie() == false)
                    {
                        monsters.Add(enemyCreatures[i - 1] as Monster);
                        break;
                    }
                }
                break;

            case SkillActiveTarget.kAllEnemyAttackCount:
                foreach (Creature creature in enemyCreatures)
                {
                    if (creature.IsDie() == false)
                        monsters.Add(creature as Monster);
                }
                break;

            case SkillActiveTarget.kAllHammerEnemy:
                foreach (Creature creature in enemyCreatures)
                {
                    // Takes only living enemies whose Type equals the code tested in this case;
                    // the four weapon cases differ only in that code.
                    if (creature.IsDie() == false && creature.Type == 1)
                        monsters.Add(creature as Monster);
                }
                break;

            case SkillActiveTarget.kAllSwordEnemy:
                foreach (Creature creature in enemyCreatures)
                {
                    if (creature.IsDie() == false && creature.Type == 2)
                        monsters.Add(creature as Monster);
                }
                break;

            case SkillActiveTarget.kAllBowEnemy:
                foreach (Creature creature in enemyCreatures)
                {
                    if (creature.IsDie() == false && creature.Type == 3)
                        monsters.Add(creature as Monster);
                }
                break;

            case SkillActiveTarget.kAllWandEnemy:
                foreach (Creature creature in enemyCreatures)
                {
                    if (creature.IsDie() == false && creature.Type == 4)
                        monsters.Add(creature as Monster);
                }
                break;

            case SkillActiveTarget.kAllEnemy:
            // Both targets take every living enemy.
            case SkillActiveTarget.kMonsterHp:
                foreach (Creature creature in enemyCreatures)
                {
                    if (creature.IsDie() == false)
                        monsters.Add(creature as Monster);
                }
                break;
        }

        switch (skillActive.option)
        {
            case SkillActiveOption.kAttackTurn:
                foreach (Monster monster in monsters)
                {
                    // value is added to each selected enemy's RemainAttackTurn at once, before any
                    // animation.
                    monster.RemainAttackTurn += skillActive.valueData.value;
                }
                break;

            case SkillActiveOption.kDamageReducePerDuration:
                foreach (Monster monster in monsters)
                {
                    // The reduction is value percent of OriAttack. It is stored as a negative buff
                    // and also subtracted from AttackFactor straight away.
                    float buffValue = monster.OriAttack * skillActive.valueData.value * 0.01f;
                    monster.AddBuff(skillActive.valueData.duration, Monster.MonsterBuffType.Attack, -buffValue, false);
                    monster.AttackFactor -= buffValue;
                }

                gameui.GetBuffMenuView().AddBuffIcon(skillActive.valueData.duration, skillActive.valueData.value, skillActive.GetSkillDescKey(), skillActive.battleIcon, skillActive.battleIconPosition, false);
                break;

            case SkillActiveOption.kDefenceReducePerDuration:
                foreach (Monster monster in monsters)
                {
                    // The defence reduction is stored only as a negative buff; nothing is
                    // subtracted directly, unlike the attack case above.
                    float buffValue = monster.OriDefence * skillActive.valueData.value * 0.01f;
                    monster.AddBuff(skillActive.valueData.duration, Monster.MonsterBuffType.Defence, -buffValue, false);
                }

                gameui.GetBuffMenuView().AddBuffIcon(skillActive.valueData.duration, skillActive.valueData.value, skillActive.GetSkillDescKey(), skillActive.battleIcon, skillActive.battleIconPosition, false);
                break;

            case SkillActiveOption.kPatternReset:
                foreach (Monster monster in monsters)
                {
                    monster.ResetPattern();
                }
                break;

            case SkillActiveOption.kAttackEnermyFromMonsterCardOffencePower:
                // Total damage is value percent of the casting card's Attack, spread over the
                // selected enemies in order. Each enemy takes at most its Hp, and the rest carries
                // to the next.
                float offencePower = m_monsterCard.Attack * (skillActive.valueData.value * 0.01f);
                float enemyOffencePower = offencePower;
                int monsterIndex = 0;
                List<float> damageList = new List<float>();
                for (int i = 0; i < monsters.Count; ++i)
                {
                    if (enemyOffencePower <= 0)
                        break;

                    monsterIndex++;

                    // Example: power 150 over enemies with Hp 100, 80 and 60 gives damages 100 and
                    // 50. The loop then breaks with power 0, leaving monsterIndex at 2.
                    float nowOffencePowerFactor = Mathf.Clamp(enemyOffencePower, 0, monsters[i].Hp);
                    enemyOffencePower -= nowOffencePowerFactor;

                    // A share above 0 but below 1 is recorded as 1, while the carried remainder
                    // was already reduced by the smaller share.
                    if (nowOffencePowerFactor > 0 && nowOffencePowerFactor < 1)
                        nowOffencePowerFactor = 1;

                    damageList.Add(nowOffencePowerFactor);
                }

                // Drops the enemies that got no share, so monsters and damageList line up by index
                // in the damage loop and only hit enemies get a target effect.
                monsters.RemoveRange(monsterIndex, monsters.Count - monsterIndex);
                // Appended to the completion, so it runs after the completion already stored,
                // since a multicast delegate calls its targets in the order added. Damage, hit
                // effects and dying or damaged states therefore land once the effects finish.
                m_afterSkillAction += () =>
                    {
                        for (int i = 0; i < monsters.Count; ++i)
                        {
                            monsters[i].DecreaseHp(damageList[i], true);
                            playDamageEffect(monsters[i].GetRenderer().hit_dummy);

                            //mimic default skill
                            monsters[i].ChangeState((monsters[i].Hp <= 0) ? CreatureState.kDying : CreatureState.kDamaged, true);
                        }

                        if (DungeonManager.Instance.GetCurrentDungeon().IsBoss() == true)
                        {
                            // The slider is set from the whole offence power, not from the sum of
                            // the clamped shares.
                            gameui.GetCreatureInfoView().GetBossView().SetImmediateSlider(offencePower);
                        }
                        else
                        {
                            gameui.GetCreatureInfoView().GetMonsterView().SetImmediateSlider(offencePower);
                        }

                        // Killing the last enemy finishes the turn through the renderer manager.
                        if (DungeonManager.Instance.GetCurrentDungeon().GetEnemy().GetCreatureGroup().IsAllDead())
                            RendererManager.Instance.TurnFinish();
                    };

                break;
        }

        // Plays the target effect on each selected enemy. Only the last call carries the
        // completion, so the completion waits on that one effect. With no enemies selected, the
        // completion runs directly.
        Action endAction = () =>
        {
            int i = 0;
            if (monsters.Count == 0)
            {
                m_afterSkillAction();
            }
            else
            {
                foreach (Monster monster in monsters)
                {
                    ++i;
                    if (i == monsters.Count)
                        playEffect(skillActive.targetEffect, () => m_afterSkillAction(), monster.GetRenderer().GetTransform());
                    else
                        playEffect(skillActive.targetEffect, null, monster.GetRenderer().GetTransform());
                }
            }
        };

        startMonsterAnimation(() =>
        {
            playEffect(skillActive.baseEffect, () => endAction(), null);
        });
    }

    /// <summary>
    /// Spawns a hit effect on target with a random vertical offset of -0.5 to 0.5 and a uniform
    /// scale of 0.5 to 0.7. Its z rotation runs from -30 to 29 degrees, because the integer
    /// Random.Range excludes its upper bound.
    /// </summary>
    static void playDamageEffect(Transform target)
    {
        EffectBase effect = EffectManager.Instance.Spawn(EffectType.damageskill_effect);
        effect.transform.localPosition = new Vector3(0, UnityEngine.Random.Range(-0.5f, 0.5f), 0);
        float scale = UnityEngine.Random.Range(0.5f, 0.7f);
        effect.transform.localScale = new Vector3(scale, scale, 1);
        effect.transform.localEulerAngles = new Vector3(1f, 1f, UnityEngine.Random.Range(-30, 30));
        effect.Play(EffectType.damage_effect.ToString(), Vector3.zero, target);
    }
    
    static void drawEnemyHealthSlider(float adjustValue)
    {
    }

    /// <summary>
    /// Rewrites symbols on the current spin result, then queues renderers that show the change and
    /// the rescoring, and plays them after the skill animation. Accumulated damage and the player's
    /// AttackFactor are cleared first, and attack and card play are disabled while the sequence is
    /// pending.
    /// </summary>
    static void boardApply(SkillActive skillActive)
    {
        UIInGame gameui = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;
        SlotMachinePlayer player = DungeonManager.Instance.GetCurrentDungeon().GetUser() as SlotMachinePlayer;
        SlotMachineSpinResult result = player.SlotMachine.GetResult();
        List<ClientMonsterCard> monsterCardList = UserManager.Instance.UserMonsterCardBag.GetCurrentDeckCards();
        float currentAttackPoint = 0f;
        foreach (ClientMonsterCard monsterCard in monsterCardList)
        {
            MonsterCardSlot thisCardSlot = gameui.GetMonsterCardView().GetMonsterSlotForMonsterCard(monsterCard);
            currentAttackPoint += thisCardSlot.GetBeforeSlotMachinePoint();
        }

        if (DungeonManager.Instance.GetCurrentDungeon().IsBoss() == true)
        {
            gameui.GetCreatureInfoView().GetBossView().ResetCurrentDamage();
        }
        else
        {
            gameui.GetCreatureInfoView().GetMonsterView().ResetCurrentDamage();
        }

        // Clearing the player's AttackFactor drops damage already counted from the old result
        // before the changed board's pay lines are rendered again.
        player.GetCreatureGroup().GetCreatures()[0].AttackFactor = 0f;

        // Same dictionary as result.wheels, so the edits below change result in place before it is
        // passed to ChangeResult.
        Dictionary<int, WheelSpinResult> currentWheels = result.wheels;
        List<Tuple<int, int>> targetSlots = new List<Tuple<int, int>>();

        switch (skillActive.target)
        {
            // Wheel targets take rows 0 to 3 of one wheel, stored as (wheel, row) pairs.
            case SkillActiveTarget.kFirstWheelSymbols:
                for (int i = 0; i < 4; ++i)
                    targetSlots.Add(new Tuple<int, int>(0, i));
                break;
            case SkillActiveTarget.kSecondWheelSymbols:
                for (int i = 0; i < 4; ++i)
                    targetSlots.Add(new Tuple<int, int>(1, i));
                break;
            case SkillActiveTarget.kThirdWheelSymbols:
                for (int i = 0; i < 4; ++i)
                    targetSlots.Add(new Tuple<int, int>(2, i));
                break;
            case SkillActiveTarget.kFourthWheelSymbols:
                for (int i = 0; i < 4; ++i)
                    targetSlots.Add(new Tuple<int, int>(3, i));
                break;
            case SkillActiveTarget.kFifthWheelSymbols:
                for (int i = 0; i < 4; ++i)
                    targetSlots.Add(new Tuple<int, int>(4, i));
                break;
            case SkillActiveTarget.kAllHammerSymbols:
                // Symbol targets scan wheels by integer key from 0 to Count-1 and collect every
                // slot that holds the symbol.
                for (int i = 0; i < result.wheels.Count; ++i)
                {
                    for (int j = 0; j < result.wheels[i].slots.Count; ++j)
                    {
                        if (result.wheels[i].slots[j] == SlotType.kHammer)
                        {
                            Tuple<int, int> pos = new Tuple<int, int>(i, j);
                            targetSlots.Add(pos);
                        }
                    }
                }
                break;
            case SkillActiveTarget.kAllSwordSymbols:
                for (int i = 0; i < result.wheels.Count; ++i)
                {
                    for (int j = 0; j < result.wheels[i].slots.Count; ++j)
                    {
                        if (result.wheels[i].slots[j] == SlotType.kSword)
                        {
                            Tuple<int, int> pos = new Tuple<int, int>(i, j);
                            targetSlots.Add(pos);
                        }
                    }
                }
                break;
            case SkillActiveTarget.kAllBowSymbols:
                for (int i = 0; i < result.wheels.Count; ++i)
                {
                    for (int j = 0; j < result.wheels[i].slots.Count; ++j)
                    {
                        if (result.wheels[i].slots[j] == SlotType.kBow)
                        {
                            Tuple<int, int> pos = new Tuple<int, int>(i, j);
                            targetSlots.Add(pos);
                        }
                    }
                }
                break;
            case SkillActiveTarget.kAllWandSymbols:
                for (int i = 0; i < result.wheels.Count; ++i)
                {
                    for (int j = 0; j < result.wheels[i].slots.Count; ++j)
                    {
                        if (result.wheels[i].slots[j] == SlotType.kWand)
                        {
                            Tuple<int, int> pos = new Tuple<int, int>(i, j);
                            targetSlots.Add(pos);
                        }
                    }
                }
                break;
        }

        switch (skillActive.option)
        {
            // Every collected slot is overwritten with the option's symbol. An option not listed
            // leaves the board unchanged but still runs the whole sequence.
            case SkillActiveOption.kBeHammer:
                foreach (Tuple<int, int> pos in targetSlots)
                    currentWheels[pos.Item1].slots[pos.Item2] = SlotType.kHammer;
                break;
            case SkillActiveOption.kBeSword:
                foreach (Tuple<int, int> pos in targetSlots)
                    currentWheels[pos.Item1].slots[pos.Item2] = SlotType.kSword;
                break;
            case SkillActiveOption.kBeBow:
                foreach (Tuple<int, int> pos in targetSlots)
                    currentWheels[pos.Item1].slots[pos.Item2] = SlotType.kBow;
                break;
            case SkillActiveOption.kBeWand:
                foreach (Tuple<int, int> pos in targetSlots)
                    currentWheels[pos.Item1].slots[pos.Item2] = SlotType.kWand;
                break;
            case SkillActiveOption.kBeWild:
                foreach (Tuple<int, int> pos in targetSlots)
                    currentWheels[pos.Item1].slots[pos.Item2] = SlotType.kWild;
                break;
        }

        // Queued in this order: base effect, a border on the target slots, the result swap with
        // duplicate pay lines removed, then the border removal.
        FuncInfo startSeql = new FuncInfo(RendererType.Func, 0,
            () => playEffect(skillActive.baseEffect, null, null),
            0, 1);
        RendererManager.Instance.AddRenderer(startSeql);

        FuncInfo DrawBorder = new FuncInfo(RendererType.Func, 0,
            () => player.SlotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DrawBorder(targetSlots),
            0, 1);
        RendererManager.Instance.AddRenderer(DrawBorder);

        FuncInfo changeResultSeql = new FuncInfo(RendererType.Func, 0,
            () =>
            {
                player.SlotMachine.ChangeResult(result);
                player.SlotMachine.RemoveDuplicatePayLine();
            },
            0, 0.5f);
        RendererManager.Instance.AddRenderer(changeResultSeql);

        FuncInfo closeBorderSeql = new FuncInfo(RendererType.Func, 0,
            () =>
            {
                player.SlotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DisableBorder(targetSlots);
                // Queues a pay line and icon render for each of the slot type values 1 to 4, then
                // queues the completion, so the completion is added behind those renders.
                for (int i = 1; i <= 4; ++i)
                    RendererManager.Instance.AddPayLineAndIconRender((SlotType)i, player.SlotMachine);
                FuncInfo afterSeql = new FuncInfo(RendererType.Func, 0,
                    () => m_afterSkillAction(), 0, 0,
                    () => {});
                RendererManager.Instance.AddRenderer(afterSeql);
            },
            0, 0);
        RendererManager.Instance.AddRenderer(closeBorderSeql);

        // Input stays disabled until playAfterSkill sets the player back to kEnablePlay, which it
        // does only when no auto play or expected card takes over.
        DungeonManager.Instance.GetCurrentDungeon().EnableAttack(false);
        player.ChangeState(PlayerState.kDisablePlay);

        gameui.ResetTotalText();
        if (DungeonManager.Instance.GetCurrentDungeon().IsBoss() == true)
        {
            gameui.GetCreatureInfoView().GetBossView().ResetCurrentDamage();
        }
        else
        {
            gameui.GetCreatureInfoView().GetMonsterView().ResetCurrentDamage();
        }
        gameui.GetMonsterCardView().ResetSlot();
        gameui.GetMonsterCardView().DisableMonsterCard();

        // Nothing queued above is played until the card's skill animation has finished and calls
        // Play.
        startMonsterAnimation(() => RendererManager.Instance.Play());
    }

    /// <summary>
    /// Adds extra damage to the spin total after the base effect. It then plays the target effect
    /// on the player's first creature, or else the board effect on the slot machine, before the
    /// completion.
    /// </summary>
    static void totalDamageApply(ClientMonsterCard monsterCard)
    {
        UIInGame gameui = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;
        SlotMachinePlayer player = DungeonManager.Instance.GetCurrentDungeon().GetUser() as SlotMachinePlayer;
        int addValue = 0;

        switch (monsterCard.skillActive.option)
        {
            case SkillActiveOption.kCurrentDamagePer:
                float currentDamage = gameui.GetTotalPoint();
                // Percent of the current total, truncated: a total of 850 with value 20 gives 170.
                // Other options leave addValue at 0 but still animate and redraw.
                addValue = (int)(currentDamage * monsterCard.skillActive.valueData.value * 0.01f);
                break;
            case SkillActiveOption.kMonsterCardDamagePer:
                addValue = (int)(monsterCard.MonsterCardAttack * monsterCard.skillActive.valueData.value * 0.01f);
                break;
        }

        Action endAction = () =>
        {

            // Added only when the base effect ends, so the total text, combo motion and red slider
            // all read the raised total.
            DungeonManager.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0].AttackFactor += addValue;

            gameui.DrawTotalText(addValue);
            RendererManager.Instance.DrawComboMotion(gameui.GetTotalPoint());

            if (DungeonManager.Instance.GetCurrentDungeon().IsBoss() == true)
            {
                gameui.GetCreatureInfoView().GetBossView().MoveRedSlider(gameui.GetTotalPoint());
            }
            else
            {
                gameui.GetCreatureInfoView().GetMonsterView().MoveRedSlider(gameui.GetTotalPoint());
            }

            if (string.IsNullOrEmpty(monsterCard.skillActive.targetEffect) == false)
            {
                playEffect(monsterCard.skillActive.targetEffect, () => m_afterSkillAction(), DungeonManager.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0].GetRenderer().GetTransform());
            }
            else if (string.IsNullOrEmpty(monsterCard.skillActive.target_board_effect) == false)
            {
                playEffect(monsterCard.skillActive.target_board_effect, () => m_afterSkillAction(), player.SlotMachine.GetSlotMachineRenderer().GetTransform());
            }
            else
            {
                m_afterSkillAction();
            }
        };

        startMonsterAnimation(() =>
        {
            playEffect(monsterCard.skillActive.baseEffect, () => endAction(), null);
        });
    }

    /// <summary>
    /// Heals the player's first creature, then runs the completion.
    /// </summary>
    static void playerHpApply(ClientMonsterCard monsterCard)
    {
        SlotMachinePlayer player = DungeonManager.Instance.GetCurrentDungeon().GetUser() as SlotMachinePlayer;
        int healValue = 0;

        Creature creature = DungeonManager.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0];

        switch (monsterCard.skillActive.option)
        {
            case SkillActiveOption.kMaxHpPerHeal:
                float maxHP = creature.MaxHp;
                // Truncated: MaxHp 1234 with value 10 gives 123.
                healValue = (int)(maxHP * monsterCard.skillActive.valueData.value * 0.01f);
                break;
            case SkillActiveOption.kMonsterCardHpPerHeal:
                healValue = (int)(monsterCard.MonsterCardHealth * monsterCard.skillActive.valueData.value * 0.01f);
                break;
        }

        // The heal waits for the target or board effect, or runs right after the base effect when
        // neither name is set.
        Action effectEndAction = () =>
        {
            creature.HealHp(healValue);
            m_afterSkillAction();
        };

        Action endAction = () =>
        {
            if (string.IsNullOrEmpty(monsterCard.skillActive.targetEffect) == false)
            {
                playEffect(monsterCard.skillActive.targetEffect, () => effectEndAction(), creature.GetRenderer().GetTransform());
            }
            else if (string.IsNullOrEmpty(monsterCard.skillActive.target_board_effect) == false)
            {
                playEffect(monsterCard.skillActive.target_board_effect, () => effectEndAction(), player.SlotMachine.GetSlotMachineRenderer().GetTransform());
            }
            else
            {
                effectEndAction();
            }
        };

        startMonsterAnimation(() =>
        {
            playEffect(monsterCard.skillActive.baseEffect, () => endAction(), null);
        });
    }

    /// <summary>
    /// Grants free respins equal to value once the base effect ends; any other option adds zero.
    /// </summary>
    private static void respinCountApply(ClientMonsterCard monsterCard)
    {
        int addCount = 0;

        switch (monsterCard.skillActive.option)
        {
            case SkillActiveOption.kRespinCount:
                addCount = monsterCard.skillActive.valueData.value;
                break;
        }

        Action endAction = () =>
        {
            DungeonManager.Instance.UseableFreeRespin += addCount;
            m_afterSkillAction();
        };

        startMonsterAnimation(() =>
        {
            playEffect(monsterCard.skillActive.baseEffect, () => endAction(), null);
        });
    }

    /// <summary>
    /// Queues one turn skip at once, before the animation. While IsTurnSkip is already set, another
    /// use changes nothing but still animates.
    /// </summary>
    private static void turnApply(ClientMonsterCard monsterCard)
    {
        switch (monsterCard.skillActive.option)
        {
            case SkillActiveOption.kOneMoreSpin:
                if (DungeonManager.Instance.IsTurnSkip == false)
                {
                    DungeonManager.Instance.GetCurrentDungeon().GetTurnController().NextTurnSkip();
                    DungeonManager.Instance.IsTurnSkip = true;
                    DungeonManager.Instance.IsOneMoreSpin = true;
                }
                break;
        }

        Action endAction = () =>
        {
            if (string.IsNullOrEmpty(monsterCard.skillActive.target_board_effect) == false)
            {
                SlotMachinePlayer player = DungeonManager.Instance.GetCurrentDungeon().GetUser() as SlotMachinePlayer;
                playEffect(monsterCard.skillActive.target_board_effect, () => m_afterSkillAction(), player.SlotMachine.GetSlotMachineRenderer().GetTransform());
            }
            else
            {
                m_afterSkillAction();
            }
        };

        startMonsterAnimation(() =>
        {
            playEffect(monsterCard.skillActive.baseEffect, () => endAction(), null);
        });
    }

    /// <summary>
    /// Adds a slot probability buff for the symbol chosen by target, using value as given. The buff
    /// and icon are applied before the animation starts.
    /// </summary>
    private static void slotProbApply(ClientMonsterCard monsterCard)
    {
        UIInGame gameui = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;
        switch (monsterCard.skillActive.target)
        {
            case SkillActiveTarget.kHammerProb:
                // The dungeon buff lasts duration + 1 while the icon receives duration; for
                // example, duration 3 gives a buff of 4 and an icon of 3.
                DungeonManager.Instance.GetCurrentDungeon().AddBuff(Dungeon.DungeonBuffType.SlotProb, monsterCard.skillActive.valueData.duration + 1, SlotType.kHammer, monsterCard.skillActive.valueData.value);
                gameui.GetBuffMenuView().AddBuffIcon(monsterCard.skillActive.valueData.duration, monsterCard.skillActive.valueData.value, monsterCard.skillActive.GetSkillDescKey(), monsterCard.skillActive.battleIcon, monsterCard.skillActive.battleIconPosition, true);
                break;
            case SkillActiveTarget.kSwordProb:
                DungeonManager.Instance.GetCurrentDungeon().AddBuff(Dungeon.DungeonBuffType.SlotProb, monsterCard.skillActive.valueData.duration + 1, SlotType.kSword, monsterCard.skillActive.valueData.value);
                gameui.GetBuffMenuView().AddBuffIcon(monsterCard.skillActive.valueData.duration, monsterCard.skillActive.valueData.value, monsterCard.skillActive.GetSkillDescKey(), monsterCard.skillActive.battleIcon, monsterCard.skillActive.battleIconPosition, true);
                break;
            case SkillActiveTarget.kBowProb:
                DungeonManager.Instance.GetCurrentDungeon().AddBuff(Dungeon.DungeonBuffType.SlotProb, monsterCard.skillActive.valueData.duration + 1, SlotType.kBow, monsterCard.skillActive.valueData.value);
                gameui.GetBuffMenuView().AddBuffIcon(monsterCard.skillActive.valueData.duration, monsterCard.skillActive.valueData.value, monsterCard.skillActive.GetSkillDescKey(), monsterCard.skillActive.battleIcon, monsterCard.skillActive.battleIconPosition, true);
                break;
            case SkillActiveTarget.kWandProb:
                DungeonManager.Instance.GetCurrentDungeon().AddBuff(Dungeon.DungeonBuffType.SlotProb, monsterCard.skillActive.valueData.duration + 1, SlotType.kWand, monsterCard.skillActive.valueData.value);
                gameui.GetBuffMenuView().AddBuffIcon(monsterCard.skillActive.valueData.duration, monsterCard.skillActive.valueData.value, monsterCard.skillActive.GetSkillDescKey(), monsterCard.skillActive.battleIcon, monsterCard.skillActive.battleIconPosition, true);
                break;
            case SkillActiveTarget.kWildProb:
                DungeonManager.Instance.GetCurrentDungeon().AddBuff(Dungeon.DungeonBuffType.SlotProb, monsterCard.skillActive.valueData.duration + 1, SlotType.kWild, monsterCard.skillActive.valueData.value);
                gameui.GetBuffMenuView().AddBuffIcon(monsterCard.skillActive.valueData.duration, monsterCard.skillActive.valueData.value, monsterCard.skillActive.GetSkillDescKey(), monsterCard.skillActive.battleIcon, monsterCard.skillActive.battleIconPosition, true);
                break;
            case SkillActiveTarget.kLuckyProb:
                DungeonManager.Instance.GetCurrentDungeon().AddBuff(Dungeon.DungeonBuffType.SlotProb, monsterCard.skillActive.valueData.duration + 1, SlotType.kScatterLuck, monsterCard.skillActive.valueData.value);
                gameui.GetBuffMenuView().AddBuffIcon(monsterCard.skillActive.valueData.duration, monsterCard.skillActive.valueData.value, monsterCard.skillActive.GetSkillDescKey(), monsterCard.skillActive.battleIcon, monsterCard.skillActive.battleIconPosition, true);
                break;
            case SkillActiveTarget.kDeathProb:
                DungeonManager.Instance.GetCurrentDungeon().AddBuff(Dungeon.DungeonBuffType.SlotProb, monsterCard.skillActive.valueData.duration + 1, SlotType.kScatterDeath, monsterCard.skillActive.valueData.value);
                gameui.GetBuffMenuView().AddBuffIcon(monsterCard.skillActive.valueData.duration, monsterCard.skillActive.valueData.value, monsterCard.skillActive.GetSkillDescKey(), monsterCard.skillActive.battleIcon, monsterCard.skillActive.battleIconPosition, true);
                break;
        }

        startMonsterAnimation(() =>
        {
            playEffect(monsterCard.skillActive.baseEffect, () => m_afterSkillAction(), null);
        });
    }

    /// <summary>
    /// Restarts the named state of the spin board effect's Animator on layer 0 from normalized time
    /// 0.
    /// </summary>
    private static void playSpinEffect(string stateName)
    {
        UIInGame gameui = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;
        Animator spinBoardAnimator = gameui.GetSpinBoardEffectObject().GetComponent<Animator>();
        spinBoardAnimator.Play(stateName, 0, 0);
    }

    /// <summary>
    /// Decides who acts next. In auto play the card view plays on. Otherwise the first waiting
    /// expected card is used, un-flagged and removed from the front of the list. Only when none
    /// waits are cards and player input re-enabled.
    /// </summary>
    static void playAfterSkill()
    {
        UIInGame gameui = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;

        if (DungeonManager.Instance.AutoPlay)
        {
            gameui.GetMonsterCardView().AutoPlay();
        }
        else
        {
            SlotMachinePlayer player = DungeonManager.Instance.GetCurrentDungeon().GetUser() as SlotMachinePlayer;

            if (player.ExpectCardList.Count > 0)
            {
                player.ExpectCardList[0].AutoPlayUseCard();
                player.ExpectCardList[0].IsExpect = false;
                player.ExpectCardList.RemoveAt(0);
            }
            else
            {
                gameui.GetMonsterCardView().EnableMonsterCard();
                DungeonManager.Instance.GetCurrentDungeon().GetUser().ChangeState(PlayerState.kEnablePlay);
            }
        }
    }

    /// <summary>
    /// Plays the named effect under parent and calls endAction when it ends. An empty name, or one
    /// that is not an EffectType member, calls endAction at once and returns null, so a chain never
    /// stalls on a missing effect. Enum.IsDefined matches names exactly, so the case-insensitive
    /// Parse only runs on an exact match.
    /// </summary>
    static EffectBase playEffect(string effect, Action endAction, Transform parent = null)
    {
        if (string.IsNullOrEmpty(effect))
        {
            if (endAction != null)
                endAction();
            return null;
        }

        if (Enum.IsDefined(typeof(EffectType), effect))
        {
            EffectType effectType = (EffectType)Enum.Parse(typeof(EffectType), effect, true);
            EffectBase effectBase = EffectManager.Instance.Spawn(effectType);
            effectBase.Play(effectType.ToString(), Vector3.zero, parent, endAction);
            return effectBase;
        }
        else
        {
            if (endAction != null)
                endAction();
            return null;
        }
    }

    /// <summary>
    /// Shows the casting card's creature on the animation dummy and the skill description. After a
    /// fixed 0.51 s delay, then the ready animation's length if positive, then the skill
    /// animation's length, it runs afterAction.
    /// </summary>
    static void startMonsterAnimation(Action afterAction)
    {
        SlotMachinePlayer player = DungeonManager.Instance.GetCurrentDungeon().GetUser() as SlotMachinePlayer;
        for (int i = 0; i < player.AnimationDummyCreatureList.Count; ++i)
        {
            // The last matching dummy wins; with no match, the index from the previous skill
            // stays.
            if(player.AnimationDummyCreatureList[i].InstanceId == m_monsterCard.UniqueId)
            {
                m_creatureIndex = i;
            }
        }

        UIInGame gameui = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;
        GameObject monsterCardAnimationDummy = gameui.GetMonsterCardAnimationDummy();
        monsterCardAnimationDummy.transform.localRotation = Quaternion.Euler(0, 0, 0);
        monsterCardAnimationDummy.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

        // Dummies whose info id is 10000 or more are turned 180 degrees about Y with z scale -1;
        // others keep the default orientation set just above.
        if (player.AnimationDummyCreatureList[m_creatureIndex].GetInfo().id >= 10000)
        {
            monsterCardAnimationDummy.transform.localRotation = Quaternion.Euler(0, 180, 0);
            monsterCardAnimationDummy.transform.localScale = new Vector3(1.0f, 1.0f, -1.0f);
        }
        else
        {
            monsterCardAnimationDummy.transform.localRotation = Quaternion.Euler(0, 0, 0);
            monsterCardAnimationDummy.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }

        player.AnimationDummyCreatureList[m_creatureIndex].GetRenderer().SetActive(true);
        player.AnimationDummyCreatureList[m_creatureIndex].GetRenderer().SetParent(monsterCardAnimationDummy.transform);
        player.AnimationDummyCreatureList[m_creatureIndex].GetRenderer().SetPosition(monsterCardAnimationDummy.transform.position);

        gameui.EnablePlayerSkillDesc(true);
        gameui.SetPlayerSkillDesc(LogicDataManager.Instance.StringBagStorage.GetString(m_monsterCard.skillActive.skillActiveDesc));

        // With a null afterAction only the dummy and description are shown; no call animation,
        // sound or timers start.
        if (afterAction != null)
        {
            gameui.GetMonsterCardAnimationObject().SetActive(true);

            Animator monsterCardCallAnimator = gameui.GetMonsterCardAnimationObject().GetComponent<Animator>();
            monsterCardCallAnimator.Play("MonsterCardCall_Start");
            SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(InGameAudioClipType.fx_active_card_enter), null);

            // These lengths become timer delays; a ready length of 0 or less skips the ready wait.
            float length = player.AnimationDummyCreatureList[m_creatureIndex].GetRenderer().GetLenth(CreatureAnimationType.kSkill);
            float readyLength = player.AnimationDummyCreatureList[m_creatureIndex].GetRenderer().GetLenth(CreatureAnimationType.kReady);

            // Example: ready 0.4 s and skill 1.2 s run afterAction about 0.51 + 0.4 + 1.2 = 2.11 s
            // after this point.
            UpdateTimer timer = new UpdateTimer();
            timer.Start(0.51f, () =>
                {
                    // Every timer step checks the current dungeon first, so leaving the dungeon
                    // mid-animation stops the chain and afterAction never runs.
                    if (DungeonManager.Instance.GetCurrentDungeon() != null)
                    {
                        if (readyLength > 0)
                        {
                            UpdateTimer timerC = new UpdateTimer();
                            timerC.Start(readyLength, () =>
                                {
                                    if (DungeonManager.Instance.GetCurrentDungeon() != null)
                                    {
                                        // The skill animation plays on both the dummy and the
                                        // player's first creature at the same moment.
                                        player.AnimationDummyCreatureList[m_creatureIndex].GetRenderer().Play(CreatureAnimationType.kSkill, true);
                                        player.GetCreatureGroup().GetCreatures()[0].GetRenderer().Play(CreatureAnimationType.kSkill, true);

                                        UpdateTimer timerD = new UpdateTimer();
                                        timerD.Start(length, () =>
                                            {
                                                if (DungeonManager.Instance.GetCurrentDungeon() != null)
                                                    afterAction();
                                            });
                                    }
                                });
                        }
                        else
                        {
                            player.AnimationDummyCreatureList[m_creatureIndex].GetRenderer().Play(CreatureAnimationType.kSkill, true);
                            player.GetCreatureGroup().GetCreatures()[0].GetRenderer().Play(CreatureAnimationType.kSkill, true);

                            UpdateTimer timerB = new UpdateTimer();
                            timerB.Start(length, () =>
                                {
                                    if (DungeonManager.Instance.GetCurrentDungeon() != null)
                                        afterAction();
                                });

                        }
                    }
                });
        }
    }

    /// <summary>
    /// Default completion. It plays the card-call end animation and sound and hides the
    /// description. After 0.3 s it hides the call object and the dummy at m_creatureIndex, then
    /// calls playAfterSkill, unless the dungeon is gone by then.
    /// </summary>
    static void endMonsterAction()
    {
        SlotMachinePlayer player = DungeonManager.Instance.GetCurrentDungeon().GetUser() as SlotMachinePlayer;
        UIInGame gameui = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;
        Animator monsterCardCallAnimator = gameui.GetMonsterCardAnimationObject().GetComponent<Animator>();
        monsterCardCallAnimator.Play("MonsterCardCall_End");
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(InGameAudioClipType.fx_active_card_enter), null);

        gameui.EnablePlayerSkillDesc(false);

        UpdateTimer timer = new UpdateTimer();
        timer.Start(0.3f, () =>
            {
                if (DungeonManager.Instance.GetCurrentDungeon() != null)
                {
                    gameui.GetMonsterCardAnimationObject().SetActive(false);
                    player.AnimationDummyCreatureList[m_creatureIndex].GetRenderer().SetActive(false);

                    playAfterSkill();
                }
            });
    }
}
