/*
 * Holds a single static method, InformDBProvider, which always returns false and has no other
 * effect.
 */
namespace MeldaVexContent
{
    public static class DBProviderDBAvailable
    {
        public static bool InformDBProvider()
        {
            return false;
        }
    }
}
