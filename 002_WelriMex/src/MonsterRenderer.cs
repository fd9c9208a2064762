/*
 * Loads a monster's model from the asset bundle named in its monster data, with a scale and facing
 * that depend on whether it is drawn as a card or in battle, on its texture_reverse flag and on
 * its appear_effect. It then maps animation types to clip names.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;

public class MonsterRenderer : CreatureRenderer
{
    private MonsterRenderer()
    {
    }

    private readonly MonsterData m_data;

    /// <summary>
    /// The data has to be read first, because initPrefab takes the scale, mirroring and asset names
    /// from it.
    /// </summary>
    public MonsterRenderer(int monsterId, bool isCard = false)
    {
        m_data = LogicDataManager.Instance.MonsterDataStorage.MonsterDataDict[monsterId];

        initPrefab(monsterId, isCard);
                
        initializeAnimation();
    }

    private void initPrefab(int monsterId, bool isCard)
    {
        // A texture_reverse of 1 makes reverseFlag -1; any other value makes it 1.
        var reverseFlag = m_data.texture_reverse == 1 ? -1 : 1;
        
        switch (isCard)
        {
            case true:
                // The scale is motion_scale percent, and z is set after the multiplication, so it
                // is not scaled. With motion_scale 80 and a reversed texture, the card scale is
                // (0.8, 0.8, 1) and the model is turned 180 degrees about y.
                if (reverseFlag == -1)
                {
                    var texture = new Vector3(1f, 1f, 1f) * (m_data.motion_scale * 0.01f);
                    texture.z = reverseFlag * -1;
                
                    
                    loadPrefabObjectForAssetBundle(m_data.assetname, m_data.texture, texture, 0f, true);
                    m_prefabObject.transform.localEulerAngles = new Vector3(m_prefabObject.transform.localEulerAngles.x, m_prefabObject.transform.localEulerAngles.y + 180, m_prefabObject.transform.localEulerAngles.z);
                }
                else
                {
                    // A card that is not reversed gets (0.8, 0.8, 1) for motion_scale 80, with no
                    // rotation.
                    var texture = new Vector3(reverseFlag, 1f, 1f) * (m_data.motion_scale * 0.01f);
                    texture.z = reverseFlag;
                    
                    loadPrefabObjectForAssetBundle(m_data.assetname, m_data.texture, texture, 0f, true);
                }
                break;
            case false:
                // In battle, a monster with appear_effect 2 is never mirrored, whatever its
                // reverse flag: (0.8, 0.8, 1) for motion_scale 80.
                if (m_data.appear_effect == 2)
                {
                    var texture = new Vector3(1f, 1f, 1f) * (m_data.motion_scale * 0.01f);                        
                    texture.z = 1;
                    loadPrefabObjectForAssetBundle(m_data.assetname, m_data.texture, texture, 0f, true);
                }
                else
                {
                    // Other battle monsters flip x against the flag. A normal texture gives (-0.8,
                    // 0.8, 1) and a reversed one gives (0.8, 0.8, -1) for motion_scale 80.
                    var texture = new Vector3(reverseFlag * -1, 1f, 1f) * (m_data.motion_scale * 0.01f);
                    texture.z = reverseFlag;
                    
                    loadPrefabObjectForAssetBundle(m_data.assetname, m_data.texture, texture, 0f, true);
                }
                break;
        }
    }
        
    /// <summary>
    /// Monsters use "kIdle" and "kDamage" where characters use "kstand" and "kDamage1", and only
    /// monsters map kReady.
    /// </summary>
    protected override void initializeAnimation()
    {
        m_animations.Add(CreatureAnimationType.kIdle, "kIdle");
        m_animations.Add(CreatureAnimationType.kAttack, "kAttack1");
        m_animations.Add(CreatureAnimationType.kCombo2, "kAttack2");
        m_animations.Add(CreatureAnimationType.kCombo3, "kAttack3");
        m_animations.Add(CreatureAnimationType.kCombo4, "kAttack4");
        m_animations.Add(CreatureAnimationType.kCombo5, "kAttack5");
        m_animations.Add(CreatureAnimationType.kHit, "kDamage");
        m_animations.Add(CreatureAnimationType.kDie, "kDie");
        m_animations.Add(CreatureAnimationType.kSkill, "kSkill");
        m_animations.Add(CreatureAnimationType.kReady, "kReady");
    }
}
