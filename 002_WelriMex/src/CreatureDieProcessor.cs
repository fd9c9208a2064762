/*
 * Handles the final death state of a creature. The constructor decides once which die sound to
 * use. Begin hides a non-character's model and status UI, or plays a character's second die
 * animation, and then plays the chosen sound after its delay. The state can't be interrupted.
 */
using System;
using WelriMex.Logic;
using PelbeLor.Library;

public class CreatureDieProcessor : IStateProcessor
{
    private Creature m_parent;
    private string m_dieSound;
    private float m_dieSoundDelay;

    private CreatureDieProcessor()
    {
    }

    public CreatureDieProcessor(Creature parent)
    {
        m_parent = parent;

        // Only monsters whose appear_effect is 2 get a die sound, with no delay. Other monsters
        // keep a null sound, so Begin plays nothing for them.
        if (parent is Monster)
        {
            var monster = parent as Monster;
            if (monster.GetMonsterData().appear_effect == 2)
            {
                m_dieSound = "boss_dragon_die";
                m_dieSoundDelay = 0f;
            }
        }
        else if (parent is Character)
        {
            Character character = parent as Character;
            // For characters, both the sound name and its delay come from the character data entry
            // for the character's info id.
            m_dieSound = TMonoSingleton<LogicDataManager>.Instance.CharacterDataStorage.CharacterDataDict[character.GetInfo().id].dieSound;
            m_dieSoundDelay = TMonoSingleton<LogicDataManager>.Instance.CharacterDataStorage.CharacterDataDict[character.GetInfo().id].dieSoundDelay;
        }
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        if (null != m_parent)
        {
            // Non-characters are removed from view rather than animated. Characters stay visible
            // and play kDie2.
            if (m_parent.GetCreatureType() != CreatureType.kCharacter)
            {
                if (null != m_parent.GetRenderer().GetObject())
                {
                    m_parent.GetRenderer().SetActive(false);
                }

                if (null != m_parent.PropertyUI)
                {
                    m_parent.PropertyUI.gameObject.SetActive(false);
                }
            }
            else
            {
                m_parent.GetRenderer().Play(CreatureAnimationType.kDie2, true);
            }
        }

        // Enum.Parse throws if the sound name is not an InGameAudioClipType member.
        if (false == String.IsNullOrEmpty(m_dieSound))
        {
            var delay = m_dieSoundDelay;
            TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip((InGameAudioClipType) Enum.Parse(typeof(InGameAudioClipType), m_dieSound)), delayTime:delay);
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
        return false;
    }

    public void Pause(float time)
    {
    }

    #endregion
}
