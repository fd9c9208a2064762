using System.Collections.Generic;

namespace WelriMex.Logic
{
    /// <summary>
    /// The symbols a spin shows, by wheel index (0 to 4).
    /// </summary>
    public class SlotMachineSpinResult
    {
        public Dictionary<int, WheelSpinResult> wheels;
    }
}
