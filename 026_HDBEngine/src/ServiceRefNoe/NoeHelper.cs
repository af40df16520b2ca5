/*
 * Maps the service's fuel kind to the engine's BrstType from HdbInterfaces and back, member by
 * member.
 */
using HDB.Engine.HdbInterfaces;

namespace HDB.Engine.ServiceRefNoe
{
    public static class NoeHelper
    {
        /// <summary>
        /// Any value outside the three named members falls back to fest. SetBrstType does the same
        /// in the other direction, so the three kinds survive a round trip through both methods.
        /// </summary>
        internal static BrstType GetBrstType(brennstoffType brennstoff)
        {
            switch (brennstoff)
            {
                case brennstoffType.fest:
                    return BrstType.fest;
                case brennstoffType.fluessig:
                    return BrstType.fluessig;
                case brennstoffType.gasfoermig:
                    return BrstType.gasfoermig;
                default:
                    return BrstType.fest;
            }
        }

        internal static brennstoffType SetBrstType(BrstType brennstoff)
        {
            switch (brennstoff)
            {
                case BrstType.fest:
                    return brennstoffType.fest;
                case BrstType.fluessig:
                    return brennstoffType.fluessig;
                case BrstType.gasfoermig:
                    return brennstoffType.gasfoermig;
                default:
                    return brennstoffType.fest;
            }
        }
    }
}
