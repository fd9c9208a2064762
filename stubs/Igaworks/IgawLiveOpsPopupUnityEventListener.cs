// Stand-in for the Igaworks plug-in's LiveOps popup listener interface (the game's LiveOpsPopupEventManager implements it).
namespace IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
    public interface IgawLiveOpsPopupUnityEventListener
    {
        void onPopupClick();
        void onCancelPopupBtnClick();
    }
}
