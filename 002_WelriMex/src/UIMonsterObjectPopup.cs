using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// Shows a monster's model, taken from its asset bundle; its one button closes it.
/// </summary>
public class UIMonsterObjectPopup : UIPopupBase
{
    [SerializeField] private Transform m_monsterParent;

    public void DrawPopup(string assetName, string monsterTextureName)
    {
        GameObject monsterObject = AssetBundleDownLoader.Instance.GetAsset<GameObject>(assetName, monsterTextureName);
        GameObject monster = InstantiationHelper.Instantiate(monsterObject, m_monsterParent, true);

        Animator monsterAnimator = monster.GetComponent<Animator>();
        if (null != monsterAnimator)
        {
            monsterAnimator.Play("kIdle", 0, 0);
        }
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }
}
