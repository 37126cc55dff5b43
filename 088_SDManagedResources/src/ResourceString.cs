/*
 * Turns a progress step, given as an M_EPROGTYPE value, into a localized status line. It looks up
 * one resource key for the step and puts a shared "attempt" or "failure" prefix in front of it. A
 * second method does a plain key-to-string lookup. Both methods read through the single
 * process-wide SDResourceAccessor instance, so the base name that first created that instance
 * decides which resource set every later lookup here reads. Lookups go through
 * ResourceManager.GetString, which picks the text for the current UI culture and returns null for
 * a key the set lacks.
 */
using System;
using System.Resources;
using System.Text;
using SDManagedInterfaces;

namespace SDManagedResources
{
    /// <summary>
    /// Function to obtain resources.dll strings. The call to this function is generated 
    /// to the c# dll. Since c# dlls does not support strings in resource files, this function
    /// is written to provide equivalent functionality
    /// 
    /// </summary>
   public static class ResourceString
    {
       /// <summary>
       /// Builds the result as prefix text plus step text, with nothing added between them. For
       /// example, PROG_VLD_MOUNT with bAttachErrorString true gives the text of IDS_FAILURE_OP
       /// followed directly by the text of IDS_PROG_VLD_MOUNT; with false the prefix comes from
       /// IDS_ATTEMPT_OP instead. Any spacing or punctuation between prefix and step must therefore
       /// be part of the resource texts themselves.
       /// </summary>
       public static String GetString(M_EPROGTYPE eProgress,bool bAttachErrorString)
       {
           // Starts empty so that an M_EPROGTYPE value with no case below leaves only the prefix
           // in the result.
           string sProg = "";
           string strTemp ="";
           // The argument only takes effect if no accessor exists yet; once any caller has created
           // the instance, this name is ignored and the existing resource set is used.
           SDResourceAccessor snapInResAccessor = SDResourceAccessor.GetUniqueInstance("SDManagedResources.SnapDriveResource");
        
           // Each case maps one enum value to one resource key. There is no default, so a value
           // not listed falls through with sProg still empty. Most keys are the enum name with an
           // IDS_ prefix, but a few differ, so adding or renaming a step means checking the key
           // spelling in the resource set rather than copying the pattern.
           switch(eProgress)
           {
               case  M_EPROGTYPE.PROG_POLICY_CHECK:
              {
                  sProg =   snapInResAccessor.resourceManager.GetString("IDS_PROG_POLICY_CHECK");
                  break;
              }
               case M_EPROGTYPE.PROG_POLICY_RECHECK:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_POLICY_RECHECK");
                   break;
               }
               case M_EPROGTYPE.PROG_CONFIRM:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_CONFIRM");
                   break;
               }
               case M_EPROGTYPE.PROG_QTREESTYLE_ENFORCE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_QTREESTYLE_ENFORCE");
                   break;
               } 
                case  M_EPROGTYPE.PROG_NFSACCESS_ENFORCE:
                {
                    sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_NFSACCESS_ENFORCE");
                   break;
                   }
                case M_EPROGTYPE.PROG_NFSSEC_ENFORCE:
                {
                    sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_NFSSEC_ENFORCE");
                     break;
                }
               case M_EPROGTYPE.PROG_SNAPSCHED_ENFORCE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_SNAPSCHED_ENFORCE");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_EXPAND_DISK:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_EXPAND_DISK");
                    break;
               }
               case M_EPROGTYPE.PROG_VLD_EXPAND_PARTITION:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_EXPAND_PARTITION");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_EXPAND_NTFS:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_EXPAND_NTFS");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_PARTITION: 
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_PARTITION");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_MOUNT:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_MOUNT");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_DISMOUNT:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_DISMOUNT");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_REMOUNT:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_REMOUNT");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_CREATE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_CREATE");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_CONNECT:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_CONNECT");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_SPACE_RESERVATION_ON:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_SPACE_RESERVATION_ON");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_DELETE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_DELETE");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_DISCONNECT:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_DISCONNECT");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_FORCE_DISCONNECT:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_FORCE_DISCONNECT");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_SNAPCREATE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_SNAPCREATE");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_SNAPRESTORE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_SNAPRESTORE");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_FORMAT:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_FORMAT");
                   break;
               }
               case M_EPROGTYPE.PROG_PARAMETER_CHECK:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_PARAMETER_CHECK");
                   break;
               }
               case M_EPROGTYPE.PROG_CLUSTER_INFO:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_CLUSTER_INFO");
                   break;
               }
               case M_EPROGTYPE.PROG_CONFIG_OWNER_NODE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_CONFIG_OWNER_NODE");
                   break;
               }
               case M_EPROGTYPE.PROG_CONFIG_NON_OWNER_NODE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_CONFIG_NON_OWNER_NODE");
                   break;
               }
               
              
               case M_EPROGTYPE.PROG_CONFIG_SHARED_VLD:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_CONFIG_SHARED_VLD");
                   break;
               }
               case M_EPROGTYPE.PROG_CONNECT_NON_OWNER_NODE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_CONNECT_NON_OWNER_NODE");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_SNAP_PREPARE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_SNAP_PREPARE");
                   break;
               }
               case M_EPROGTYPE.PROG_VLD_SNAP_CONSISTENCY_CHECK:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_SNAP_CONSISTENCY_CHECK");
                   break;
               }
               
               case M_EPROGTYPE.PROG_SENDING_SNAPMIRROR_UPDATE:
               {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_SENDING_SNAPMIRROR_UPDATE");
                   break;
               } 
        case  M_EPROGTYPE.PROG_VLD_SHRINK_DISK:
              {
	          sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_SHRINK_DISK");
                  break;
                  }
        case  M_EPROGTYPE.PROG_VLD_SHRINK_PARTITION:
                  {
                   sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_SHRINK_PARTITION");
                   break;
           }
        case M_EPROGTYPE.PROG_VLD_SHRINK_NTFS:
                  {
                  sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_SHRINK_NTFS");
                   break;
           } 
       case M_EPROGTYPE.PROG_CHECK_RBAC:
           {
               // This key lacks the PROG_ part that the enum name carries, so the resource set
               // must hold it under exactly this spelling.
               sProg = snapInResAccessor.resourceManager.GetString("IDS_CHECK_RBAC");
               break;
           }
       case M_EPROGTYPE.PROG_VLD_SNAP_INCONSISTENT:
           {
               sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_VLD_SNAP_INCONSISTENT");
               break;
           }
       case M_EPROGTYPE.PROG_ADD_TO_CSV:
           {
               sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_ADD_TO_CSV");
               break;
           }
       case M_EPROGTYPE.PROG_REMOVE_FROM_CSV:
           {
               sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_REMOVE_FROM_CSV");
               break;
           }
       case M_EPROGTYPE.PROG_MOUNT_BACKUP_FROM_SMVI:
           {
               // The key is worded differently from the enum value (MOUNTING_BACKUP rather than
               // MOUNT_BACKUP_FROM_SMVI), so it does not follow the IDS_PROG_ plus enum-name
               // pattern.
               sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_MOUNTING_BACKUP");
               break;
           }
       case M_EPROGTYPE.PROG_UNMOUNT_BACKUP_FROM_SMVI:
           {
               // Same mismatch as the case above: the key uses UNMOUNTING_BACKUP, not the enum's
               // own wording.
               sProg = snapInResAccessor.resourceManager.GetString("IDS_PROG_UNMOUNTING_BACKUP");
               break;
           }
        } 

        // Both branches build the result the same way and differ only in the prefix key. If
        // GetString returns null for either key, appending null adds nothing, so a missing prefix
        // or step text shortens the line instead of throwing.
        if (bAttachErrorString)
           {
               // Prefix used when bAttachErrorString is true.
               string sFailureOp = snapInResAccessor.resourceManager.GetString("IDS_FAILURE_OP");
               strTemp += sFailureOp;
               strTemp += sProg;
           }
           else
           {
               // Prefix used when bAttachErrorString is false.
               string sAttempOp =   snapInResAccessor.resourceManager.GetString("IDS_ATTEMPT_OP");
               strTemp += sAttempOp;
               strTemp += sProg;
           }
           // Never null, because it starts as an empty string and appending null leaves it
           // unchanged. An unlisted step combined with a missing prefix resource gives an empty
           // string.
           return strTemp;
      }

        /// <summary>
        /// Gets String from resource dat file with name of the file is given as input
        /// </summary>
        /// <param name="key"> key/recource id to be returned from the desired file</param>
        /// <returns> The string corresponding to the given key</returns>
        public static string GetString(string key)
        {
            // Unlike the progress overload, the raw GetString result is returned, so a key missing
            // from the resource set comes back as null and callers must handle that.
            string message = "";
            // Same shared instance and same first-caller-wins rule as above; this performs the
            // same lookup as SDResourceAccessor.GetString.
            SDResourceAccessor sdResAccessor = SDResourceAccessor.GetUniqueInstance("SDManagedResources.SnapDriveResource");
            message = sdResAccessor.resourceManager.GetString(key);
            return message;
        }
   }
}
