/*
 * Runs a coupon sign-up popup where the player enters a phone number and ticks a consent box.
 * Confirming checks the number format, then consent, and only then sends a register request
 * carrying the number and device id. On success a flag is stored in PlayerPrefs, the popup closes
 * through the base cancel path and a success alert shows. Each failed check shows its own alert
 * and leaves the popup open.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using WelriMex.Network;
using System.Text.RegularExpressions;
using PelbeLor.Library;

public class UICBTCouponPopup : UIPopupBase {
	[SerializeField] private InputField m_inputFieldPhoneNumber;
	[SerializeField] private Image m_imageCheckMark;

	private bool m_onChecked;

	public void DrawPopup() {
		// Consent is reset every time the popup is drawn, so the checkmark always starts hidden.
		m_onChecked	= false;
		m_imageCheckMark.enabled = m_onChecked;
	}

	public void OnClickCheckboxButton() {
		m_onChecked = !m_onChecked;

		m_imageCheckMark.enabled = m_onChecked;
	}

	public void OnClickDisplayWebButton() {
		IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.showPopUp ("cbtcouponkey");
	}

	public void CancelButtonClicked() {
		this.buttonClickEvent(cancelButtonIndex, true);
	}

	public void OkayButtonClicked() {
		if (allowPhoneNumber (m_inputFieldPhoneNumber.text)) {
			if (m_onChecked) {
				requestRegisterCBTCoupon (m_inputFieldPhoneNumber.text, () => {
					this.buttonClickEvent(cancelButtonIndex, true);
					UIManager.Instance.PopupController.DisplayAlertPopup("정상적으로 CBT쿠폰 신청이 완료되었습니다.", false);
				});
			} else {
				UIManager.Instance.PopupController.DisplayAlertPopup("쿠폰 수령 관련 개인정보 이용에 동의 해주세요.", false);
			}
		} else {
			UIManager.Instance.PopupController.DisplayAlertPopup("정확한 핸드폰 번호를 입력해주세요.", false);
		}
	}

    /*
	휴대폰 : 010, 011, 016, 017, 018, 019시작하는 숫자로 [2016.03.14 추가됨]
	모든숫자11자리 : 숫자개수 제한
	*/
	private bool allowPhoneNumber(string phoneNumberString) {
		// The pattern has no end anchor, so the length check below caps the input: "01012345678"
		// (11 chars) passes, while "010123456789" matches the pattern but fails at 12 chars.
		string pattern = @"^(010|011|016|017|018|019)\d{8}";
		bool result = Regex.IsMatch(phoneNumberString, pattern)
			&& !(phoneNumberString.Length> 11);

		return result;
	}

	private void requestRegisterCBTCoupon(string phoneNumber, Action taskDone) {
		UIIndicator.Display(true);

        var requestMessage = new CBTCouponRequest();

		// Dashes are stripped from the device identifier before it is sent.
		requestMessage.deviceId = SystemInfo.deviceUniqueIdentifier.ToString().Replace("-", string.Empty);

        requestMessage.phone = phoneNumber;

		NetworkManager.Instance.RequestMessage (requestMessage, () => {
			// The flag is written before the caller's callback runs and before the indicator is
			// hidden.
			PlayerPrefs.SetString("inputcbtcouponfinished", "done");

			if (null != taskDone) {
				taskDone();
			}

			UIIndicator.Display(false);
		}, (RequestErrorType error) => {
			UIIndicator.Display(false);
        });
    }
}
