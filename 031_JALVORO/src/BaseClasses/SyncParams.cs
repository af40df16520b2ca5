/*
 * Declares what a PC sync service exposes: a task object that stores logging and loads history for
 * two dates.
 */
using WNClassLibrary;
using MeldaVex.DBLoader;
using JALVORO.Engine.Helper;
using JALVORO.Engine.ViewModels;

namespace JALVORO.BaseClasses
{
    public interface ISyncPcTasks
    {
        void StoreLogging();
        void LoadHistory(TwoDates dates);
    }

    public interface ISyncServicePc
    {
        ISyncPcTasks PcTasks { get; }
    }
}
