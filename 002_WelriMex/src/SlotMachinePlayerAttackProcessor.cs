/*
 * Runs the slot-machine player's attack state: it hides the card animation, queues either the
 * character's attack renderer or, when its attack factor is zero or less, a failed-attack
 * animation with its sound, then plays the renderer queue and disables further attacks in the
 * dungeon. The attacker is the first creature in the dungeon user's group.
 */
using System;

using UnityEngine;
using PelbeLor.Library;

public class SlotMachinePlayerAttackProcessor : IStateProcessor
{
	private SlotMachinePlayer m_parent;    

    private SlotMachinePlayerAttackProcessor()
	{
	}

    public SlotMachinePlayerAttackProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        UIInGame gameUI = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        gameUI.GetMonsterCardAnimationObject().SetActive(false);


        tryAttack();
        // Play runs after tryAttack so the renderer queued there is included.
        TMonoSingleton<RendererManager>.Instance.Play(true);
        TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().EnableAttack(false);
    }

    private void tryAttack()
    {
        Creature attacker = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0];

        //공격 성공
        if (0.0f < attacker.AttackFactor)
        {
            CreatureRendererInfo characterRendererInfo = new CreatureRendererInfo(RendererType.Creature, 1, attacker);
            TMonoSingleton<RendererManager>.Instance.AddRenderer(characterRendererInfo);
        }
        //0퍼뎀
        else
        {
            attacker.GetRenderer().Play(CreatureAnimationType.kAttackFail, true);

            // The first sound name and its delay come from the character table; Enum.Parse throws
            // if the name is not an InGameAudioClipType member.
            string attackSoundFile = LogicDataManager.Instance.CharacterDataStorage.CharacterDataDict[attacker.Id].attackSoundDict[0];
            float attackTiming = LogicDataManager.Instance.CharacterDataStorage.CharacterDataDict[attacker.Id].attackSoundDelayDict[0];
            SoundManager sound = TMonoSingleton<SoundManager>.Instance;
            sound.PlaySFX(DCAudioClipBox.GetAudioClip((InGameAudioClipType)Enum.Parse(typeof(InGameAudioClipType), attackSoundFile)), null, 1.0f, -1.0f, false, attackTiming);            

            // A function renderer with an empty start callback whose finishing callback calls
            // Play(true) again, keeping the sequence moving after the failed attack.
            FuncInfo baseFuncRendererInfo = new FuncInfo(RendererType.Func, 0, delegate
            {

            }, 0.0f, 3.0f, delegate
            {
                TMonoSingleton<RendererManager>.Instance.Play(true);
            });

            TMonoSingleton<RendererManager>.Instance.AddRenderer(baseFuncRendererInfo);
        }
    }

    public void Update(float dt)
	{
	}

    public void End()
	{
	}

    public bool IsInterruptable()
    {
        return true;
    }

    public void Pause(float time)
    {

    }
}
