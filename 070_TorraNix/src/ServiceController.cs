/*
 * Starts and stops the three managers in a fixed order, each time on a newly created thread so the
 * caller is not blocked. Start brings up AdministrationManager, then UpdateManager, then
 * CommunicationManager, and Stop takes them down in the reverse order.
 */
using System.Threading;

namespace TorraNix
{
    class ServiceController
    {
        AgentLog _log;

        public ServiceController()
        {
            // Logger 
            _log = new AgentLog(AgentLog.LoggerType.UpdateManager);
        }

        public void Start()
        {
            // The thread object is not kept, so a caller has no way to wait for startup to finish.
            Thread thread = new Thread(() => { DoStart(); });
            _log.Trace("ServiceController: starting async");
            thread.Start();
        }

        /// <summary>
        /// Each manager is started only if IsStarted reports false, so a repeated Start skips
        /// managers that are already running.
        /// </summary>
        private void DoStart()
        {
            _log.Trace("ServiceController: starting AdministrationManager");
            if (!AdministrationManager.Instance().IsStarted())
            {
                AdministrationManager.Instance().Start();
            }

            _log.Trace("ServiceController: starting UpdateManager");
            if (!UpdateManager.Instance().IsStarted())
            {
                UpdateManager.Instance().Start();
            }

            _log.Trace("ServiceController: starting CommunicationManager");
            if (!CommunicationManager.Instance().IsStarted())
            {
                CommunicationManager.Instance().Start();
            }

            _log.Trace("ServiceController: done");
        }

        /// <summary>
        /// Returns as soon as the thread is launched; the managers are stopped later, on that
        /// thread.
        /// </summary>
        public void Stop()
        {
            Thread thread = new Thread(() => { DoStop(); });
            _log.Trace("ServiceController: stopping async");
            thread.Start();
        }

        /// <summary>
        /// Reverses DoStart's order, and Stop is called only on a manager that reports itself
        /// started.
        /// </summary>
        private void DoStop()
        {
            _log.Trace("ServiceController: stopping CommunicationManager");
            if (CommunicationManager.Instance().IsStarted())
            {
                CommunicationManager.Instance().Stop();
            }

            _log.Trace("ServiceController: stopping UpdateManager");
            if (UpdateManager.Instance().IsStarted())
            {
                UpdateManager.Instance().Stop();
            }

            _log.Trace("ServiceController: stopping AdministrationManager");
            if (AdministrationManager.Instance().IsStarted())
            {
                AdministrationManager.Instance().Stop();
            }

            _log.Trace("ServiceController: done");
        }
    }
}
