/*
 * Fills one VIP benefit row. The title is looked up in the string bag by the data's description
 * key, and the benefit value is formatted with digit grouping and no decimals. That same text goes
 * into both the count label and its shadow label.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class UIBenefit : MonoBehaviour
{
	[SerializeField]private Text m_textTitle;
	[SerializeField]private Text m_textCount;
	[SerializeField]private Text m_textCountShadow;

	public void SetBenefit( VipBenefitData data )
	{
		m_textTitle.text = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(data.benefit_desc);

		string valueString = getBenefitValueString( data.benefit_type, data.benefit_value );
		m_textCount.text = valueString;
		m_textCountShadow.text = valueString;
	}

    private string getBenefitValueString(int benefitType, int benefitValue)
    {
        return benefitValue.ToString("n0");
    }

	public void Display( bool display )
	{
		gameObject.SetActive( display );
	}
}
