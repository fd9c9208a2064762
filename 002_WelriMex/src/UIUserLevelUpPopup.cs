/*
 * Shows a level-up summary. DrawPopup reads account data for the new level and the level before
 * it. It then writes the level, max energy and card cost into paired text fields, with each value
 * going to both a main label and its shadow label. Closing reports index 0, the cancel index.
 */
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIUserLevelUpPopup : UIPopupBase {
	[SerializeField] Text m_textUserLevel;
	[SerializeField] Text m_textUserLevelShadow;

	[SerializeField] Text m_textBeforeMaxEnergy;
	[SerializeField] Text m_textBeforeMaxEnergyShadow;
	[SerializeField] Text m_textCurrentMaxEnergy;
	[SerializeField] Text m_textCurrentMaxEnergyShadow;

	[SerializeField] Text m_textBeforeCardCost;
	[SerializeField] Text m_textBeforeCardCostShadow;
	[SerializeField] Text m_textCurrentCardCost;
	[SerializeField] Text m_textCurrentCardCostShadow;

    public void DrawPopup(int level) {
        // Both level - 1 and level must be keys in the account data, so level 1 needs an entry for
        // 0; e.g. level 5 compares entries 4 and 5.
        AccountData beforeLevelAccountData = LogicDataManager.Instance.AccountDataStorage.AccountDataDict[level - 1];
		AccountData currentLevelAccountData = LogicDataManager.Instance.AccountDataStorage.AccountDataDict[level];

		setLevel (level);
		setMaxEnergy (beforeLevelAccountData.energy, currentLevelAccountData.energy);
		setCardCost (beforeLevelAccountData.card_cost, currentLevelAccountData.card_cost);
	}

	private void setLevel(int level) {
		m_textUserLevel.text = level.ToString();
		m_textUserLevelShadow.text = level.ToString();
	}

	private void setMaxEnergy(int before, int current) {
		m_textBeforeMaxEnergy.text = before.ToString();
		m_textBeforeMaxEnergyShadow.text = before.ToString();
		m_textCurrentMaxEnergy.text = current.ToString();
		m_textCurrentMaxEnergyShadow.text = current.ToString();
	}

	private void setCardCost(int before, int current) {
		m_textBeforeCardCost.text = before.ToString();
		m_textBeforeCardCostShadow.text = before.ToString();
		m_textCurrentCardCost.text = current.ToString();
		m_textCurrentCardCostShadow.text = current.ToString();
	}
	
	public void OnClickCloseButton() {
		buttonClickEvent(0, true);
    }
}
