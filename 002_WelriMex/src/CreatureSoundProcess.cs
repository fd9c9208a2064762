/*
 * Plays one hit sound for an attacker. The constructor loads four clips in a fixed order, and
 * setType maps an animation type and the attacker's Type to an index into that list. Process
 * always passes kAttack, so it plays index 2 for Type 3 and index 0 otherwise, then runs the
 * callback.
 */
using PelbeLor.Library;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CreatureSoundProcess : IProcess
{
    #region member field methods
    // not use constructor
    private CreatureSoundProcess() { }
    public CreatureSoundProcess(Creature attack)
	{
		m_attack = attack;
        // The Add order sets indices 0 to 3, which setType returns. Reordering the Adds changes
        // which clip plays. The clips are loaded again for every new process, and
        // GenerateAttackSet creates one per hit.
        m_hitSoundList = new List<AudioClip>();
        m_hitSoundList.Add(Resources.Load<AudioClip>("Sounds/SFX/fx_chargeHit"));
        m_hitSoundList.Add(Resources.Load<AudioClip>("Sounds/SFX/fx_magicBigHit"));
        m_hitSoundList.Add(Resources.Load<AudioClip>("Sounds/SFX/fx_bowBigHitBlow"));
        m_hitSoundList.Add(Resources.Load<AudioClip>("Sounds/SFX/fx_bowHit"));
    }

    /// <summary>
    /// kCombo3 to kCombo5 give 3 for Type 3 and 1 otherwise. Any other animation type gives -1,
    /// which Process checks for before indexing the list.
    /// </summary>
    int setType(CreatureAnimationType type)
	{
        switch (type)
        {
            case CreatureAnimationType.kAttack:
            case CreatureAnimationType.kCombo2:
                {
                    if (m_attack.Type == 3)
                    {
                        return 2;
                    }
                    else
                    {
                        return 0;
                    }
                }
            case CreatureAnimationType.kCombo3:
            case CreatureAnimationType.kCombo4:
            case CreatureAnimationType.kCombo5:
                {
                    if (m_attack.Type == 3)
                    {
                        return 3;
                    }
                    else
                    {
                        return 1;
                    }
                }
            default: return -1;
        }
	}

    #endregion

    #region IProcess
    public void Process(Action callback = null)
    {
        CreatureAnimationType type = CreatureAnimationType.kAttack;

        int soundNumber = setType(type);
        if (soundNumber != -1)
        {
            TMonoSingleton<SoundManager>.Instance.PlaySFX(m_hitSoundList[soundNumber]);
        }

        if (callback != null)
        {
            callback();
        }
    }

    public void Stop() { }
    public void Pause(float time) { }
    #endregion

    #region member fields
    readonly Creature m_attack;
    List<AudioClip> m_hitSoundList;
    #endregion
}
