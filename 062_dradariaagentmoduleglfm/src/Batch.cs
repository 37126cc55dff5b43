using System;
using System.Collections;
using System.Text;
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;
using Logger = dradaria.agent.framework.AgentLog;

namespace dradaria.agent.module.glfm
{
    /// <summary>
    /// This class read the last file of a log file set which match the given wild card expression
    /// Execution Flows:
    /// 1. DataCollectThread create task object with the given tasklet information and call the run method of the module
    /// 2. This class parse the additional parameters to get the FileSpec full path of log file and task id
    /// 3. FileHelper class collect all the information of FileSpec and build file statitics response
    /// </summary>
    public class Batch : NBaseModule
    {

        /// <summary>
        /// Append turns this off; every mode-specific branch in Batch and FileHelper reads this
        /// flag.
        /// </summary>
        protected bool isBatch = true;

        #region ISubModule Members
        private static NBaseModule instance = new Append();
        public Batch()
        {
            moduleName = "GLFMModule.dll";
        }

        /// <summary>
        /// Execute GLFM Service task:
        /// Get the file from the fileSpec and parse the file to build the response message
        /// </summary>
        /// <param name="taskParmeter"></param>
        /// <returns></returns>
        public override DTOResponse Execute(DTORequest taskParmeter)
        {
            DTOResponse reply = null;
            // The scan time is taken before any work, so error replies carry the time the task
            // started.
            string scantime = Utility.GetCurrentTimeString();
            // This stays "0" if the task id is missing, so the error reply still has an id to
            // report.
            string taskId = "0";

            try
            {
                Hashtable additionalParam = taskParmeter.getTaskParameter();

                // Checking the key here is required: ValidateInput calls ToString on this entry
                // without a null check.
                if (additionalParam.Contains(Keys.TASK_ID))
                    taskId = additionalParam[Keys.TASK_ID].ToString();
                else
                    throw new InvalidParameterException(NLocalMsg.Get_Exception_String(new string[] { "AG_ERR_INV_008", ":", Keys.TASK_ID }));

                if (Logger.IsDebugEnabled)
                    Logger.Debug(("Preparing to scan GLFM service with task id= " + taskId));

                //Validate tasklet parameter for GLFM
                ValidateInput(additionalParam);

                //Process files to get the value for all configured keys
                FileHelper filehelper = new FileHelper(isBatch);
                // The helper is created new for each run, so regex counts and line buffers never
                // carry over between tasks.
                reply = filehelper.processFile(taskId, additionalParam);
            }
            catch (MissingParameterException eEx2)
            {
                if (Logger.IsErrorEnabled)
                    Logger.Error(eEx2);
                reply = new DTOResponse(taskId, scantime,
                  ("101 " + eEx2.Message));
            }
            catch (InvalidParameterException eEx1)
            {
                if (Logger.IsErrorEnabled)
                    Logger.Error(eEx1);
                reply = new DTOResponse(taskId, scantime,
                   ("102 " + eEx1.Message));
            }
            catch (Exception eEx)
            {
                if (Logger.IsErrorEnabled)
                    Logger.Error(eEx);
                reply = new DTOResponse(taskId, scantime,
                  ("201 " + eEx.Message));
            }
            if (Logger.IsDebugEnabled)
                Logger.Debug(("GLFM service scan completed for task id= " + taskId));

            return reply;
        }
        #endregion


        /// <summary>
        /// Validate the tasklet parameter
        /// </summary>
        /// <param name="additionalParam"></param>
        protected void ValidateInput(Hashtable additionalParam)
        {
            // This builder is never read; validation reports only through the exceptions below.
            StringBuilder invalidParam = new StringBuilder(ErrorCode.INVALID_PARAM);

            string pTaskId = additionalParam[Keys.TASK_ID].ToString();
            string prefix = (string)additionalParam[Keys.GENERIC_LOG_PREFIX];
            string pFileSpec = (string)additionalParam[Keys.FILE_SPEC];

            if (string.IsNullOrEmpty(pTaskId))
                throw new MissingParameterException(NLocalMsg.Get_Exception_String(new string[] { "AG_ERR_DEF_002", ":", Keys.TASK_ID }));

            if (string.IsNullOrEmpty(prefix))
                throw new MissingParameterException(NLocalMsg.Get_Exception_String(new string[] { "AG_ERR_DEF_002", ":", Keys.GENERIC_LOG_PREFIX }));

            if (string.IsNullOrEmpty(pFileSpec))
                throw new MissingParameterException(NLocalMsg.Get_Exception_String(new string[] { "AG_ERR_DEF_002", ":", Keys.FILE_SPEC }));

            if (Logger.IsDebugEnabled)
                Logger.Debug(("The file Spec is: " + pFileSpec));

            // Only Append needs a signature, and only after a previous run has recorded a line
            // number.
            if (!isBatch)
            {

                string LastLineProcessed = (string)additionalParam[Keys.LAST_LINE_PROCESSED];
                if (string.IsNullOrEmpty(LastLineProcessed))
                {
                    if (Logger.IsDebugEnabled)
                        Logger.Debug("Failed to read LastLineProcessed value from configuration, assume is 0");
                }
                else
                {
                    // A value that is not numeric throws FormatException here, which Execute
                    // reports with code 201.
                    if (int.Parse(LastLineProcessed) != 0)
                    {
                        //Signature check is required only when Last file line number > 0

                        string LOG_SIGNATURE = (string)additionalParam[Keys.LOG_SIGNATURE];
                        if (string.IsNullOrEmpty(LOG_SIGNATURE))
                            throw new MissingParameterException(NLocalMsg.Get_Exception_String(new string[] { "AG_ERR_DEF_002", ":", Keys.LOG_SIGNATURE }));
                    }
                }
            }
        }

    }
}
