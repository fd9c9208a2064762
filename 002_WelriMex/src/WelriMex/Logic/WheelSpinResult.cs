using System.Collections.Generic;

namespace WelriMex.Logic
{
    /// <summary>
    /// The symbols of one wheel after a spin, from the top slot (0) down.
    /// </summary>
    public class WheelSpinResult
    {
        public List<SlotType> slots;
    }
}
