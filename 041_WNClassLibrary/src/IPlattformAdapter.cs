/*
 * Platform entry point: a setup call and the configuration it exposes.
 */
namespace WNClassLibrary
{
    public interface IPlattformAdapter
    {
        IConfiguration Configuration { get; }

        void Initialize();
    }
}
