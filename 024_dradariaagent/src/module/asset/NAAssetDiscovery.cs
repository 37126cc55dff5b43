/*
 * Plugs asset discovery into the agent's module framework: Execute hands the request to NAAssetMgr
 * and returns the response it leaves behind.
 */
using dradaria.agent.framework;
using System;


namespace dradaria.agent.module.asset
{
    public class NAAssetDiscovery : NBaseModule
    {

        #region "Methods"
        public NAAssetDiscovery()
        {
            if (Logger.IsDebugEnabled) Logger.Debug("NAAssetDiscovery ctor");
            moduleName = "NAAssetDiscovery.dll";

        }

        public override DTOResponse Execute(DTORequest taskParmeters)
        {
            DTOResponse dtoResponse = null;
            try
            {
                Logger.Info("NAAssetDiscovery Execute start");

                NAAssetMgr naAssetDiscovery = new NAAssetMgr();
                // The response is passed by ref so that Run can supply it.
                naAssetDiscovery.Run(taskParmeters, ref dtoResponse);

                Logger.Info("NAAssetDiscovery Execute end");
                return dtoResponse;
            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown. The caller always gets a response object, an
                // empty one if Run never set it.
                if (Logger.IsFatalEnabled)
                    Logger.Fatal("NAAssetDiscovery Exception", e);
                if (dtoResponse == null)
                    dtoResponse = new DTOResponse();
                return dtoResponse;
            }
        }

        #endregion
    }
}
