/*
 * Keeps the player's VIP benefits in memory, one entry per benefit type, and keeps them in step
 * with the server. RequestVipData fetches the grade and benefits and merges them in, while
 * RequestUseVipBenefit reports a use and, once the server accepts it, lowers the local count by
 * one. Both network calls show a loading indicator and pass the callback an empty string on
 * success or the error name on failure. The bonus helpers scale gold or exp by the matching
 * benefit value as a percentage.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using WelriMex.Logic;
using WelriMex.Network;
using PelbeLor.Library;

public class UserVipBag {
	private List<VipBenefitInfo> m_benefitInfos;

	public UserVipBag() {
		m_benefitInfos = new List<VipBenefitInfo>();
	}

	public void SetBenefitInfos(List<VipBenefitInfo> benefitInfos) {
		for (int i = 0; i < benefitInfos.Count; i++) {
			AddAndUpdateBenefitInfo(benefitInfos[i]);
		}
	}

	public void AddAndUpdateBenefitInfo(VipBenefitInfo benefitInfo) {
		// An existing entry for the type is updated in place, so references already handed out by
		// GetBenefitInfo see the new values; an unknown type is stored by reference.
		VipBenefitInfo findBenefitInfo = m_benefitInfos.Find((VipBenefitInfo info) => { return info.benefitType == benefitInfo.benefitType; });
		if (findBenefitInfo == null) {
			m_benefitInfos.Add(benefitInfo);
		} else {
			findBenefitInfo.lastcheck = benefitInfo.lastcheck;
			findBenefitInfo.value = benefitInfo.value;
		}
	}

	public int GetBenefitValue(VipBenefitType benefitType) {
		int benefitTypeIndex = (int)(benefitType);
		VipBenefitInfo benefitInfo = m_benefitInfos.Find((VipBenefitInfo info) => { return info.benefitType == benefitTypeIndex; });
		if (benefitInfo != null) {
			// A benefit the player doesn't hold yields 0, which makes the bonus helpers add
			// nothing.
			return (int)(benefitInfo.value);
		}
		return 0;
	}

	public VipBenefitInfo GetBenefitInfo(VipBenefitType benefitType) {
		int benefitTypeIndex = (int)(benefitType);
		return m_benefitInfos.Find((VipBenefitInfo info) => { return info.benefitType == benefitTypeIndex; });
	}

	public void UseBenefit(VipBenefitType benefitType, int count) {
		int benefitTypeIndex = (int)(benefitType);
		VipBenefitInfo benefitInfo = m_benefitInfos.Find((VipBenefitInfo info) => { return info.benefitType == benefitTypeIndex; });
		if (benefitInfo != null) {
			benefitInfo.value -= (uint)(count);
		} else {
			// 보유하지 않은 혜택
		}
	}

	// VipDataRequest
	public void RequestVipData(Action<string> taskDone) {
		UIIndicator.Display(true);

		VipDataRequest request = new VipDataRequest();
		NetworkManager.Instance.RequestMessage<VipDataRequest, VipDataResult>(request,
				(VipDataResult vipDataResult) => {
					UserManager.Instance.VIP = (int)vipDataResult.grade;
					SetBenefitInfos(vipDataResult.vipInfos);

					taskDone(string.Empty);
					UIIndicator.Display(false);
				}, (RequestErrorType error) => {
					taskDone(error.ToString());
					UIIndicator.Display(false);
				});
	}

	// VipBenefitUseRequest
	public void RequestUseVipBenefit(VipBenefitType benefitType, Action<string> taskDone) {
		UIIndicator.Display(true);

		VipBenefitUseRequest request = new VipBenefitUseRequest();
		request.benefitType = (uint)(benefitType);
		NetworkManager.Instance.RequestMessage(request,
				() => {
					// The local count drops only after the server acknowledges the use, so a
					// failed request leaves it unchanged.
					UseBenefit(benefitType, 1);

					taskDone(string.Empty);
					UIIndicator.Display(false);
				}, (RequestErrorType error) => {
					taskDone(error.ToString());
					UIIndicator.Display(false);
				});
	}

	public RewardResultInfo AttachGoldBuyBonus(RewardResultInfo rewardResultInfo) {
		// 증가분
		int countOfIncrease = rewardResultInfo.gold * GetBenefitValue(VipBenefitType.kGoldBuyBonus) / 100;
		// 보상에 증가분 반영
		rewardResultInfo.gold += countOfIncrease;
		// 유저 재화에 증가분 반영
		if (rewardResultInfo.userInfo != null) {
			// The user's gold total gets the same increase, so the shown balance matches the
			// boosted reward.
			rewardResultInfo.userInfo.gold += (ulong)countOfIncrease;
		}

		return rewardResultInfo;
	}

	public int AttachMonsterCardExpBonus(int exp) {
		// 증가분
		int countOfIncrease = exp * GetBenefitValue(VipBenefitType.kExpBonus) / 100;

		return exp + countOfIncrease;
	}
}
