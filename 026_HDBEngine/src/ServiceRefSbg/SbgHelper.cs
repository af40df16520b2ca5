/*
 * Maps the service fuel kind brennstoffType to the engine's BrstType and back, member by member
 * with matching names.
 */
using HDB.Engine.HdbInterfaces;

namespace HDB.Engine.ServiceRefSbg
{
    static class SbgHelper
    {
        /// <summary>
        /// Any value outside the three named members falls back to fest, in both directions.
        /// </summary>
        internal static BrstType GetBrstType(brennstoffType brennstoff)
        {
            switch (brennstoff)
            {
                case brennstoffType.fest: return BrstType.fest;
                case brennstoffType.fluessig: return BrstType.fluessig;
                case brennstoffType.gasfoermig: return BrstType.gasfoermig;
                default: return BrstType.fest;
            }
        }
        internal static brennstoffType SetBrstType(BrstType brennstoff)
        {
            switch (brennstoff)
            {
                case BrstType.fest: return brennstoffType.fest;
                case BrstType.fluessig: return brennstoffType.fluessig;
                case BrstType.gasfoermig: return brennstoffType.gasfoermig;
                default: return brennstoffType.fest;
            }
        }
    }
}
