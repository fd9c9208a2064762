/*
 * Holds a single unsigned benefitType, which VipBenefitInfo stores as a signed int.
 */
namespace WelriMex.Logic
{
    public class VipBenefitUseRequest
    {
        public uint benefitType;
    }
}
