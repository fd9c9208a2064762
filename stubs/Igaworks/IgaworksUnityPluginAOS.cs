// Stand-in for IgaworksUnityAOS.IgaworksUnityPluginAOS (Igaworks Android plug-in): LiveOps popups are logged, none is shown.
using System;

namespace IgaworksUnityAOS
{
    public static class IgaworksUnityPluginAOS
    {
        public static class LiveOps
        {
            public static void showPopUp(string spaceKey)
            {
                Console.WriteLine("[Igaworks] LiveOps.showPopUp " + spaceKey);
            }
        }
    }
}
