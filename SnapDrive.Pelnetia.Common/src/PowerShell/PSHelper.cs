using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Common.PowerShell
{
    /// <summary>
    /// Runs PowerShell commands in a runspace of its own, opened by the constructor and closed by
    /// Dispose. Every failure of the engine comes back as a PSHelperException.
    /// </summary>
    public class PSHelper : PelnetiaDisposableBase
    {
        private readonly Runspace runspace;

        public PSHelper()
        {
            try
            {
                runspace = RunspaceFactory.CreateRunspace();
                runspace.Open();
            }
            catch (Exception ex)
            {
                throw new PSHelperException(SDResources.PSHELPER_FAILEDCREA_214, ex);
            }
        }

        /// <summary>Imports a module into the runspace, as Import-Module NAME.</summary>
        protected void ImportModule(string name)
        {
            Command import = new Command("Import-Module");
            import.Parameters.Add("Name", name);
            try
            {
                NewPipeline(import).Invoke();
            }
            catch (Exception ex)
            {
                throw new PSHelperException(SDResources.PSHELPER_IMPORTMODU_211 + " " + name, ex);
            }
        }

        /// <summary>A pipeline holding the one command, not yet invoked.</summary>
        public Pipeline NewPipeline(Command command)
        {
            if (command == null)
            {
                throw new PSHelperException(SDResources.PSHELPER_INPUTCOMMA_213);
            }
            try
            {
                Pipeline pipeline = runspace.CreatePipeline();
                pipeline.Commands.Add(command);
                return pipeline;
            }
            catch (Exception ex)
            {
                throw new PSHelperException(SDResources.PSHELPER_FAILEDTOCR_217, ex);
            }
        }

        /// <summary>
        /// Runs the command and returns what it wrote. storageSystemName names the controller in the
        /// error message when one is given.
        /// </summary>
        public Collection<PSObject> RunCommand(Command command, string storageSystemName = null)
        {
            Pipeline pipeline = NewPipeline(command);
            try
            {
                return pipeline.Invoke();
            }
            catch (Exception ex)
            {
                string message = string.Format(SDResources.PSHELPER_FAILEDTORU_216, command);
                if (!string.IsNullOrEmpty(storageSystemName))
                {
                    message += " (" + storageSystemName + ")";
                }
                throw new PSHelperException(message, ex);
            }
            finally
            {
                pipeline.Dispose();
            }
        }

        /// <summary>Runs the command and keeps the objects of type T that it wrote.</summary>
        public IEnumerable<T> RunCommand<T>(Command command, string storageSystemName = null)
        {
            return RunCommand(command, storageSystemName).Select(o => o.BaseObject).OfType<T>().ToList();
        }

        protected override void DisposeManaged()
        {
            runspace.Dispose();
        }
    }

    /// <summary>A PSHelper whose runspace has the storage controller toolkit module loaded.</summary>
    public class DataOntapPSTHelper : PSHelper
    {
        public const string ModuleName = "DataONTAP";

        public DataOntapPSTHelper()
        {
            ImportModule(ModuleName);
        }
    }

    /// <summary>A PowerShell command failed, or the runspace for it could not be made.</summary>
    public class PSHelperException : PelnetiaException
    {
        public PSHelperException(string message)
            : base(message)
        {
        }

        public PSHelperException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
