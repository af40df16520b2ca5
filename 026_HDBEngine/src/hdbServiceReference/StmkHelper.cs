/*
 * Maps the fuel state between the service enum brennstoffType and the interface enum BrstType:
 * GetBrstType converts to BrstType and SetBrstType converts back. The three states correspond by
 * name.
 */
using HDB.Engine.HdbInterfaces;

namespace HDB.Engine.hdbServiceReference
{
    internal static class StmkHelper
    {
        internal static BrstType GetBrstType(brennstoffType brennstoff)
        {
            // A value outside the three named states, such as a cast integer, returns fest instead
            // of throwing; SetBrstType uses the same fallback.
            switch(brennstoff)
            {
                case brennstoffType.fest:
                    return HdbInterfaces.BrstType.fest;
                case  brennstoffType.fluessig:
                    return HdbInterfaces.BrstType.fluessig;
                case brennstoffType.gasfoermig:
                    return HdbInterfaces.BrstType.gasfoermig;
                default:
                    return HdbInterfaces.BrstType.fest;
            }
        }
        internal static brennstoffType SetBrstType(BrstType brennstoff)
        {
            switch (brennstoff)
            {
                case HdbInterfaces.BrstType.fest:                    
                    return brennstoffType.fest;
                case HdbInterfaces.BrstType.fluessig:                    
                    return brennstoffType.fluessig;
                case HdbInterfaces.BrstType.gasfoermig:
                    return brennstoffType.gasfoermig;                    
                default:
                    return brennstoffType.fest;
            }
        }
    }
}
