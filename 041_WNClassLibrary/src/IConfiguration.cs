/*
 * Read-only view of a program's paths, device identity and settings, which ReloadConfiguration
 * reads again.
 */
namespace WNClassLibrary
{
    public interface IConfiguration
    {
        string IniPath { get; }
        string DataPath { get; }
        string DeviceName { get; }
        string ApplicationName { get; }
        bool IsPc { get; }
        ISettings Settings { get; }
        string TempPath { get; }

        void ReloadConfiguration();
    }
}
