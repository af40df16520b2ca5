using HDB.Engine.HdbInterfaces;

namespace HDB.Engine.ServiceRefNoe
{
    public static class ServiceExtensions
    {
        /// <summary>Takes the site values of a Lower Austria site; a null source copies nothing.</summary>
        public static void CopyFrom(IStandortType dest, standortType src)
        {
            StandortExtensions.CopyFrom(dest, src);
        }
    }
}
