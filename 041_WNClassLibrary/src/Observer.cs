namespace WNClassLibrary
{
    /// <summary>Receives the state changes of a publisher it is registered with.</summary>
    public interface IObserver
    {
        void NotifyStateChange(IPublisher sender);
    }

    /// <summary>Holds a state and tells its registered observer when it changes.</summary>
    public interface IPublisher
    {
        void RegisterObserver(IObserver obsrv);

        void RemoveObserver(IObserver obsrv);

        object GetState();
    }
}
