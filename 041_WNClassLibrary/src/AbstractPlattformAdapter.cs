namespace WNClassLibrary
{
    /// <summary>
    /// Adapter to the platform: Initialize creates the configuration of the program.
    /// </summary>
    public abstract class AbstractPlattformAdapter : IPlattformAdapter
    {
        public IConfiguration Configuration { get; private set; }

        public virtual void Initialize()
        {
            Configuration = CreateConfiguration();
        }

        protected abstract IConfiguration CreateConfiguration();
    }
}
