/*
 * Contract for a component that can be started, stopped and asked whether it is running.
 */
namespace TorraNix
{
    interface IManager
    {
        bool IsStarted();
        void Start();
        void Stop();
    }
}
