/*
 * Carries the task ID and error text shared between Execute's steps.
 */
namespace dradaria.agent.module.IntelQSTModule
{
    public class IntelQSTMonitorParam
    {
        public int taskID;
        public string errorMsg = "";
    }
}
