/*
 * Creates the Android-side popup event manager, giving it the running Unity activity and a wrapped
 * C# listener so Java callbacks reach that listener.
 */
using UnityEngine;

namespace IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
    internal class LiveOpsPopupEventManagerPlugin
    {
        private AndroidJavaObject popupEventMgrAndroidObject;

        public LiveOpsPopupEventManagerPlugin(IgawLiveOpsPopupUnityEventListener listener)
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            // The Java object needs the activity Unity is currently running.
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            // Arguments follow the Java constructor: activity, then listener proxy.
            this.popupEventMgrAndroidObject = new AndroidJavaObject("com.igaworks.unity.plugin.IgawLiveOpsPopupEventManager", currentActivity, new AJPLiveOpsPopupUnityEventListener(listener));
        }
    }
}
