/*
 * Forwards LiveOps popup callbacks from the Android plugin into C# events. The constructor builds
 * the plugin with this instance as its listener, and each explicit interface method raises the
 * matching event with empty arguments.
 */
using System;

namespace IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
    internal class LiveOpsPopupEventManager : IgawLiveOpsPopupUnityEventListener
    {
        LiveOpsPopupEventManagerPlugin mLiveOpsPopupEventManagerPlugin;

        public LiveOpsPopupEventManager()
        {
            // Passing this lets the plugin route both popup callbacks back to this instance.
            this.mLiveOpsPopupEventManagerPlugin = new LiveOpsPopupEventManagerPlugin(this);
        }

        /// <summary>
        /// Starts with an empty handler, so raising works without subscribers.
        /// </summary>
        public event EventHandler<EventArgs> OnPopupClick = delegate {};

        void IgawLiveOpsPopupUnityEventListener.onPopupClick()
        {
            if (this.OnPopupClick != null)
            {
                this.OnPopupClick(this, EventArgs.Empty);
            }
        }
        public event EventHandler<EventArgs> OnCancelPopupBtnClick = delegate {};

        void IgawLiveOpsPopupUnityEventListener.onCancelPopupBtnClick()
        {
            if (this.OnCancelPopupBtnClick != null)
            {
                this.OnCancelPopupBtnClick(this, EventArgs.Empty);
            }
        }
    }
}
