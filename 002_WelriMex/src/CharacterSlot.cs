using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The character's slot in the creature info view; shows the revive gauge (0..100).
/// </summary>
public class CharacterSlot : MonoBehaviour
{
    [SerializeField]
    private Slider m_reviveBar;

    public void UpdateReviveBar(int revive)
    {
        m_reviveBar.value = Mathf.Clamp(revive, 0, 100) * 0.01f;
    }
}
