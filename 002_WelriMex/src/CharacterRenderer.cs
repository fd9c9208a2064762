/*
 * Sets up how a character is drawn: it loads the character's prefab from the "character" asset
 * bundle at a size that depends on the character id, then maps each animation type to a clip name
 * in that prefab.
 */
using UnityEngine;

/// <summary>
/// 캐릭터 그리기를 담당하는 Renderer 객체입니다.
/// </summary>
public class CharacterRenderer : CreatureRenderer
{
    private string m_textureString;

    private CharacterRenderer()
    {
    }

    public CharacterRenderer(int characterId)
    {
        // Character ids start at 1 and texture names at 0, so characterId 3 loads "Char2".
        m_textureString = string.Format("Char{0}", characterId - 1);

        var size = 0.55f;
        // Character 1 is drawn at 0.45 on every axis and all others at 0.55.
        if (characterId == 1)
        {
            size = 0.45f;
        }
        
        // Loading has to happen before initializeAnimation so the clip names refer to an object
        // that exists.
        loadPrefabObjectForAssetBundle("character", m_textureString, new Vector3(size, size, size), 0f, false);
        initializeAnimation();
    }

    /// <summary>
    /// kIdle and kStand both point to "kstand", so CreatureIdleProcessor and
    /// CharacterBattleIdleProcessor see the same clip name and do not restart it.
    /// </summary>
    protected override void initializeAnimation()
    {
        m_animations.Add(CreatureAnimationType.kIdle, "kstand");
        m_animations.Add(CreatureAnimationType.kAttack, "kAttack1");
        m_animations.Add(CreatureAnimationType.kCombo2, "kAttack2");
        m_animations.Add(CreatureAnimationType.kCombo3, "kAttack3");
        m_animations.Add(CreatureAnimationType.kCombo4, "kAttack4");
        m_animations.Add(CreatureAnimationType.kCombo5, "kAttack5");
        m_animations.Add(CreatureAnimationType.kWin, "kWin");
        m_animations.Add(CreatureAnimationType.kDie, "kDie");
        m_animations.Add(CreatureAnimationType.kDie2, "kDie2");
        m_animations.Add(CreatureAnimationType.kSkill, "kSkill");
        m_animations.Add(CreatureAnimationType.kRun, "kRun");
        m_animations.Add(CreatureAnimationType.kHit, "kDamage1");
        m_animations.Add(CreatureAnimationType.kStand, "kstand");
        m_animations.Add(CreatureAnimationType.kAttackFail, "kAttackFail");
    }
}
