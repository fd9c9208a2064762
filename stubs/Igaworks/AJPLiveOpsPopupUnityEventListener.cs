// Stand-in for the Igaworks plug-in's Java proxy of the LiveOps popup listener: forwards the native callbacks to the listener.
namespace IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
    public class AJPLiveOpsPopupUnityEventListener
    {
        private readonly IgawLiveOpsPopupUnityEventListener m_listener;

        public AJPLiveOpsPopupUnityEventListener(IgawLiveOpsPopupUnityEventListener listener)
        {
            m_listener = listener;
        }

        public void onPopupClick()
        {
            m_listener.onPopupClick();
        }

        public void onCancelPopupBtnClick()
        {
            m_listener.onCancelPopupBtnClick();
        }
    }
}
