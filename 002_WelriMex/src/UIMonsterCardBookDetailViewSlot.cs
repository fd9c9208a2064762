using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class UIMonsterCardBookDetailViewSlot : MonoBehaviour
{
	[SerializeField]
	private Sprite m_enableBackground;
	[SerializeField]
	private Sprite m_disableBackground;

	[SerializeField]
	private Image m_imageLevelRewardStar;	// 별		// Sprite에 4개의 star 이미지가 들어있는데 어떤 별인지 골라서 바꿔준다.(Replace)

	[SerializeField]
	private Text m_textLevelRewardStar;	// 별 몇개넣을지
	[SerializeField]
	private Text m_textLevelRewardStarShadow;	// 별 몇개넣을지shadow

	[SerializeField]
	private GameObject m_objectStar;
	[SerializeField]
	private GameObject m_objectLevelRewardGet;	// MISSION COMP
	[SerializeField]
	private GameObject m_objectLevelRewardNot;	// MISSION INCOMP
	[SerializeField]
	private Text m_textLevelReward;	// dia획득
	[SerializeField]
	private Text m_textLevelRewardShadow;	// dia획득 그림자

	/// <summary>
	/// 3칸의 레벨대에 맞는 보상슬롯을 셋팅해주는 함수
	/// </summary>
	/// <param name="grade"></param>
	/// <param name="isGet"></param>
	public void SetLevelRewardSlot(int grade, bool isGet)
	{
		// 배경
		m_imageLevelRewardStar.EnableSprite(isGet ? m_enableBackground : m_disableBackground);
		m_objectStar.SetActive(true);
		// 획득완료 / 미획득
		m_objectLevelRewardGet.SetActive(isGet);
		m_objectLevelRewardNot.SetActive(!isGet);
		// 별 숫자 갯수 넣기
		m_textLevelRewardStar.text = string.Format("{0} MAX", grade.ToString());
		m_textLevelRewardStarShadow.text = string.Format("{0} MAX", grade.ToString());

		//획득값 넣기
		m_textLevelReward.text = string.Format("{0}", LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.cardFirstLevelMax[grade].ToString());
		m_textLevelRewardShadow.text = string.Format("{0}", LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.cardFirstLevelMax[grade].ToString());
	}

	/// <summary>
	/// Hides the star and both badges. The reward text is left as it was, so the slot's layout must
	/// keep that text hidden or covered.
	/// </summary>
	public void SetEmpty()
	{
		m_imageLevelRewardStar.EnableSprite(m_disableBackground);
		m_objectStar.SetActive(false);
		m_objectLevelRewardGet.SetActive(false);
		m_objectLevelRewardNot.SetActive(false);
	}
}
