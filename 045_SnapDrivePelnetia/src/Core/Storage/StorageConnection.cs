/*
 * Opens a connection to a Data ONTAP storage controller by running the Connect-NcController cmdlet
 * through a PowerShell helper and keeping the controller object it returns. A StorageSystemId is
 * checked and turned into cmdlet parameters. After a successful connect, the same id is updated
 * with the controller's ONTAPI versions, version string and mode. The connection is refused when
 * the controller's ONTAPI version is below the configured minimum. The helper created during
 * initialization belongs to the connection: a failed initialization releases it, and otherwise it
 * is disposed with the connection.
 */
using System;
using System.Security;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Logging;



using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Resources;
using DataONTAP.C.PowerShell.SDK;

namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// Disposable wrapper around one controller connection. Only Initialize sets the three
    /// properties, so the parameterless constructor leaves them all null.
    /// </summary>
    public class StorageConnection : PelnetiaDisposableBase
    {

        #region Properties

        /// <summary>
        /// Controller returned by the cmdlet; it is non-null once Initialize has returned normally.
        /// </summary>
        public NcController StorageSystem { get; private set; }

        /// <summary>
        /// Holds the caller's own id object, which Initialize also writes version and mode into, so
        /// the caller sees those updates.
        /// </summary>
        public SDStorageSystemId StorageSystemId { get; private set; }

        /// <summary>
        /// Builds and runs the PowerShell pipeline; it is null again after a failed Initialize.
        /// </summary>
        public DataOntapPSTHelper PSInvoker { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates an unconnected object; because Initialize is protected, only a derived type can
        /// connect it afterwards.
        /// </summary>
        public StorageConnection()
        {
        }

        /// <summary>
        /// Connects at once and throws PelnetiaException on any failure, so a constructed object is
        /// connected.
        /// </summary>
        public StorageConnection(SDStorageSystemId storageSystemId)
        {
            Initialize(storageSystemId);
        }

        /// <summary>
        /// Connection failures surface as PelnetiaException from the constructor, so this never returns
        /// null.
        /// </summary>
        public static StorageConnection GetStorageConnection(SDStorageSystemId storageSystemId)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // The begin and end log calls bracket construction even when the constructor
                // throws.
                StorageConnection storageConnection = new StorageConnection(storageSystemId);
                return storageConnection;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion

        #region Initialization

        protected void Initialize(SDStorageSystemId storageSystemId)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A null or invalid id is rejected before the helper exists; the catch below then
                // finds no helper to release.
                if ((null == storageSystemId) || !storageSystemId.IsValid)
                {
                    PelnetiaException ex = new PelnetiaException(SDResources.STORAGEC_STORAGESYS_274, SDResources.STORAGEC_PLEASECHEC_275);
                    PelnetiaLogger.LogError(ex.ToString());
                    throw ex;
                }

                // store storage system identity
                StorageSystemId = storageSystemId;

                PelnetiaLogger.LogTrace("Creating PS helper");
                // The helper is owned by this connection and disposed in DisposeManaged. If
                // Initialize fails, the helper is released before the exception leaves it.
                PSInvoker = new DataOntapPSTHelper();

                PelnetiaLogger.LogTrace(String.Format("Connecting to StorageSystem: {0}", storageSystemId.Identity));
                Command psCommand = new Command("Connect-NcController");

                psCommand.Parameters.Add("Name", StorageSystemId.Identity);
                if (storageSystemId.TransportType.HasValue)
                {
                    PelnetiaLogger.LogTrace(String.Format("TransportType: {0}", storageSystemId.TransportType.Value.ToString()));
                    // The name of the transport enum value itself becomes a switch parameter set
                    // to true, rather than being the value of a named parameter.
                    psCommand.Parameters.Add(storageSystemId.TransportType.Value.ToString(), true);
                }
                if (storageSystemId.Port.HasValue)
                {
                    PelnetiaLogger.LogTrace(String.Format("Port: {0}", storageSystemId.Port.Value));
                    psCommand.Parameters.Add("Port", storageSystemId.Port.Value);
                }
                if (storageSystemId.Timeout.HasValue)
                {
                    // A timeout of zero or less is left out, so the cmdlet's own default applies.
                    if (storageSystemId.Timeout.Value > 0)
                    {
                        PelnetiaLogger.LogTrace(String.Format("Timeout: {0}", storageSystemId.Timeout.Value));
                        psCommand.Parameters.Add("Timeout", storageSystemId.Timeout.Value);
                    }
                }
                
                // A failure while building the credential reaches the generic handler below and is
                // reported as a connect failure for this system.
                PSCredential psCredentials = new PSCredential(storageSystemId.UserName, storageSystemId.Password);
                psCommand.Parameters.Add("Credential", psCredentials);

                Pipeline pipeLine = PSInvoker.NewPipeline(psCommand);
                PelnetiaLogger.LogTrace("invoking cmdlet");

                // Every object the cmdlet writes is examined. Any object that is not an
                // NcController throws. If the pipeline writes nothing, a connect failure is
                // thrown after the loop.
                foreach (PSObject psObject in pipeLine.Invoke())
                {
                    if (psObject.BaseObject is NcController)
                    {
                        PelnetiaLogger.LogTrace("Connect-NcController-successful");
                        StorageSystem = psObject.BaseObject as NcController;

                        //Get the mode while connecting to storage controller and set it to Storage System ID.
                        StorageSystemId.Mode = string.Empty;

                        if (StorageSystem != null)
                        {
                            PelnetiaLogger.LogTrace(String.Format("storage system = {0}, OntapiMajorVersion = {1}, OntapiMinorVersion = {2}, Version = {3}", storageSystemId.Identity, StorageSystem.OntapiMajorVersion, StorageSystem.OntapiMinorVersion, StorageSystem.Version));

                            StorageSystemId.OntapiMajorVersion = StorageSystem.OntapiMajorVersion;
                            StorageSystemId.OntapiMinorVersion = StorageSystem.OntapiMinorVersion;
                            StorageSystemId.Version = StorageSystem.Version;
						    StorageSystemId.Mode = StorageSystem.Mode;

                            // now check for the minimum supported version

                            int requiredOntapiMajorVersion = SiConfigSettings.OntapMajorVersion;
                            int requiredOntapiMinorVersion = SiConfigSettings.OntapMinorVersion;

                            PelnetiaLogger.LogTrace(String.Format("Required OntapiMajorVersion = {0}, OntapiMinorVersion = {1}", requiredOntapiMajorVersion, requiredOntapiMinorVersion));

                            // The major version decides first, and the minor version counts only
                            // when the major versions are equal. For example, with a required
                            // 1.20, a controller at 1.19 is refused, while 1.21 and 2.0 are both
                            // accepted.
                            if (StorageSystem.OntapiMajorVersion < requiredOntapiMajorVersion ||
                                StorageSystem.OntapiMajorVersion == requiredOntapiMajorVersion &&
                                StorageSystem.OntapiMinorVersion < requiredOntapiMinorVersion)
                            {
                                PelnetiaException ex = new PelnetiaException(String.Format(SDResources.DATAONTAP_VERSION, storageSystemId.Identity, StorageSystem.Version), SDResources.DATAONTAP_SN_VERSION);
                                PelnetiaLogger.LogError(ex.ToString());
                                throw ex;
                            }
                        }
                    }
                    else
                    {
                        // Any object other than a controller ends the loop by throwing, even if a
                        // controller was already seen.
                        PelnetiaException ex = new PelnetiaException(String.Format(SDResources.STORAGEC_FAILEDTOCO_276, storageSystemId.Identity), SDResources.STORAGEC_PLEASECHEC_277);
                        PelnetiaLogger.LogError(ex.ToString());
                        throw ex;
                    }
                }

                // Reached with no controller only when the pipeline wrote no objects at all.
                if (StorageSystem == null)
                {
                    PelnetiaException ex = new PelnetiaException(String.Format(SDResources.STORAGEC_FAILEDTOCO_276, storageSystemId.Identity), SDResources.STORAGEC_PLEASECHEC_277);
                    PelnetiaLogger.LogError(ex.ToString());
                    throw ex;
                }
            }
            catch (PelnetiaException ex)
            {
                // PelnetiaExceptions raised above, such as an invalid id, an unexpected result or a
                // version that is too old, are rethrown here. This keeps the generic handler below
                // from wrapping them in a second connect-failure message.
                ReleasePSInvoker();
                throw ex;
            }
            catch (Exception ex)
            {
                // Falls back to an empty name when the id is null or has no identity, so the
                // message can still be formatted.
                string storageSystemName = string.Empty;
                if (storageSystemId != null && !String.IsNullOrEmpty(storageSystemId.Identity))
                {
                    storageSystemName = storageSystemId.Identity;
                }

                // The two resource strings are joined with a newline, and the system name is
                // filled into the placeholder.
                string fMessage = String.Format(SDResources.STORAGEC_FAILEDTOCO_276 + Environment.NewLine + SDResources.STORAGEC_PLEASECHEC_277, storageSystemName);
                PelnetiaLogger.LogError(fMessage, ex);

                // The original exception is kept as the inner exception, so callers receive only
                // PelnetiaException but the cause is preserved.
                PelnetiaException pelnetiaEx = new PelnetiaException(fMessage, ex);
                ReleasePSInvoker();
                throw pelnetiaEx;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Disposes the helper when the connection is disposed; after a failed Initialize the field
        /// is already null, so nothing is disposed twice.
        /// </summary>
        protected override void DisposeManaged()
        {
            if (PSInvoker != null)
            {
                PSInvoker.Dispose();
            }
        }

        /// <summary>
        /// Called on both failure paths of Initialize. Clearing the field after disposing keeps
        /// DisposeManaged and later callers from using or disposing the same helper again.
        /// </summary>
        private void ReleasePSInvoker()
        {
            if (PSInvoker != null)
            {
                PSInvoker.Dispose();
                PSInvoker = null;
            }
        }
        #endregion
    }
}
