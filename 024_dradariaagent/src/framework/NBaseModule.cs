using log4net;

namespace dradaria.agent.framework
{
    /// <summary>
    /// Base of every agent module: the agent creates the module class with its parameterless
    /// constructor and calls Execute once per poll with the task's DTORequest.
    /// </summary>
    public abstract class NBaseModule
    {
        /// <summary>File name of the module's DLL, set by each module's constructor.</summary>
        protected string moduleName;

        /// <summary>Logger named after the module's class.</summary>
        protected AgentLog Logger;

        protected NBaseModule()
        {
            Logger = new AgentLog(LogManager.GetLogger(GetType()));
        }

        public string ModuleName
        {
            get { return moduleName; }
        }

        public abstract DTOResponse Execute(DTORequest taskParameter);
    }
}
