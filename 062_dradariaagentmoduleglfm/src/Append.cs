using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;
using Logger = dradaria.agent.framework.AgentLog;

namespace dradaria.agent.module.glfm
{
    /// <summary>
    /// Append working mode: only the lines added since the last scan are
    /// processed, using the signature of the last processed line
    /// </summary>
    public class Append : Batch
    {
        #region ISubModule Members
        public Append()
        {
            moduleName = "GLFMModule.dll";
            // This must be set after the base constructor runs; Batch's field initializer sets it
            // back to true first.
            isBatch = false;
        }
        #endregion
    }
}
