/*
 * Runs one Gardetec scan task. Execute takes the task id from the request's parameter table, then
 * GardetecParam validates the parameters and loads its file, and GardetecScanDetail parses the log
 * and builds the response, in that order. Failures come back as a DTOResponse whose message
 * carries a code prefix: 101 for a missing parameter, 102 for an invalid one and 201 for anything
 * else.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.rpc;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.gardetec
{
    public class Gardetec : NBaseModule
    {
        public Gardetec()
        {
            moduleName = "GardetecModule.dll";
        }

        public override DTOResponse Execute(DTORequest taskParmeter)
        {
            DTOResponse resp = null;
            string sCurrentTime = Utility.GetCurrentTimeString();
            // Starts as "0" so that an error response still carries a task id when reading the
            // parameter table throws before the real id is known.
            string sTaskID = "0";
            try
            {
                Hashtable mapTaskParameter = taskParmeter.getTaskParameter();
                sTaskID = mapTaskParameter[Keys.TASK_ID].ToString();
                if(Logger.IsDebugEnabled){
                    Logger.Debug("Preparing to scan Vertias task: " + sTaskID);
                }
                GardetecParam param = new GardetecParam(sTaskID);
                // ValidateParam must run before loadFile, and loadFile before the scan detail is
                // built, because each step relies on the state the step before it sets on param.
                param.ValidateParam(mapTaskParameter);
                param.loadFile();

                GardetecScanDetail scanDetail = new GardetecScanDetail(param);
                scanDetail.ParseLogFile();
                resp = scanDetail.MakeResponse();
                
            }
            catch (MissingParameterException e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }
                // The error response has no scan data, only the task id, the time taken before the
                // scan and the code-prefixed message.
                resp = new DTOResponse(sTaskID, sCurrentTime, "101 " + e.Message);
            }
            catch (InvalidParameterException e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }
                resp = new DTOResponse(sTaskID, sCurrentTime, "102 " + e.Message);
            }
            catch (Exception e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }
                resp = new DTOResponse(sTaskID, sCurrentTime, "201 " + e.Message);
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Scan completed for Gardetec task: " + sTaskID);
            }
            return resp;
        }
    }
}
