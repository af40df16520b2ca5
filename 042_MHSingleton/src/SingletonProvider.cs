namespace MHSingleton
{
    /// <summary>
    /// One shared instance of T per process, created on first use.
    /// </summary>
    public static class SingletonProvider<T> where T : new()
    {
        private static readonly object instanceLock = new object();
        private static T instance;
        private static bool created;

        public static T Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (!created)
                    {
                        instance = new T();
                        created = true;
                    }
                    return instance;
                }
            }
        }
    }
}
