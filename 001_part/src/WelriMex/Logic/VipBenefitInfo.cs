/*
 * Holds a signed benefitType, an unsigned value and a long lastcheck.
 */
namespace WelriMex.Logic
{
    public class VipBenefitInfo
    {
        public int benefitType;
        public uint value;
        public long lastcheck;
    }
}
