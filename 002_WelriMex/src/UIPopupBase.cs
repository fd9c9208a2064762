/*
 * Shared base for popups. A controller sets the depth and a delegate, and every button path goes
 * through buttonClickEvent. That method plays a click sound, reports the button index to the
 * delegate and then, by default, destroys the popup. Destruction raises a static event first, so
 * listeners can drop the popup while it still exists.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

using PelbeLor.Library;

public abstract class UIPopupBase : MonoBehaviour, IUIPopUp {
    public const int cancelButtonIndex = 0;

    public static event Action<IUIPopUp> PopupDestroyedEvent;

    [SerializeField] protected Image imageBackgroundAlpha;
	protected PopupViewDelegate popupViewDelegate;
	protected int depth;
	protected bool ignoreESCKey;


	public void SetDepth(int depth) {
		this.depth = depth;
		SetBackgroundImage();
		// Only the popup at depth 0 keeps its enlarged alpha background, so stacked popups do not
		// add extra background layers.
		if (depth != 0) {
			DisableAlphaBackgroundImage();
		}
	}

	protected virtual void SetBackgroundImage() {
		imageBackgroundAlpha.rectTransform.sizeDelta = new Vector2(5000, 5000);
	}

	protected virtual void DisableAlphaBackgroundImage() {
		imageBackgroundAlpha.enabled = false;
	}

	public int GetDepth() {
		return depth;
	}

	public bool IsActive() {
		return gameObject.activeSelf;
	}
	
	public virtual bool OnBackPressed() {
		// When ESC is ignored the press is still reported as handled, so nothing else reacts and
		// the popup stays open.
		if (ignoreESCKey) {
			return true;
		}

		if (IsActive()) {
			buttonClickEvent(cancelButtonIndex);
			return true;
		}
		// An inactive popup returns false, letting the caller pass the back press on.
		return false;
	}
	
	public void DestroyPopup() {
		if (PopupDestroyedEvent != null) {
			PopupDestroyedEvent(this);
		}
		GameObject.Destroy(gameObject);
	}
	
	public void SetViewDelegate(PopupViewDelegate popupViewDelegate, bool ignoreESCKey = false) {
		this.popupViewDelegate = popupViewDelegate;
		this.ignoreESCKey = ignoreESCKey;
	}

	protected virtual void buttonClickEvent(int index, bool destroy = true) {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(CommonAudioClip.bt_smallButton));
		
		if ( popupViewDelegate != null && popupViewDelegate.ButtonClicked != null ) {
			popupViewDelegate.ButtonClicked(index);
		}

		if (destroy) {
			DestroyPopup();
		}
	}
}
