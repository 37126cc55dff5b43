/*
 * Finds the local IPv4 address of the interface with the lowest-metric default route and reports
 * whether it differs from the address given as the task target. Execute validates TARGET_URI and
 * calls getLocalIPAddress, which reads the Windows route table and address table through iphlpapi
 * P/Invoke calls into unmanaged buffers. MakeResponse then packs two cooked values: LIP, which is
 * "50" when unchanged and "100" when changed, and LIP_IP, the address itself. The FIRST_TIME entry
 * in the request's parameter Hashtable carries state between runs: until it holds "1", the change
 * value is forced to "100". Missing, invalid and other failures map to error codes 101, 102 and
 * 201.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Net;
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;
using dradaria.agent.framework.serverproxy;
using System.Text;

namespace dradaria.agent.module.tcp
{
    /// <summary>Win32 status codes the IP helper calls return.</summary>
    public enum ERROR : uint { NO_ERROR = 0, INSUFFICIENT_BUFFER = 122 }

    public class LocalIp : NBaseModule
    {

        /// <summary>
        /// Both imports follow a two-call pattern. The first call passes IntPtr.Zero with size 0
        /// and gets INSUFFICIENT_BUFFER (122) back with size set to the bytes needed. The second
        /// call passes a buffer of that size.
        /// </summary>
        [DllImport("Iphlpapi.dll", EntryPoint = "GetIpForwardTable")]
        public static extern uint GetIpForwardTable(IntPtr pIpForwardTable,ref int pdwSize, bool bOrder);

        [DllImport("iphlpapi.dll", EntryPoint = "GetIpAddrTable")]
        [return: MarshalAs(UnmanagedType.U4)]
        public static extern uint GetIpAddrTable(IntPtr pIpAddrTable, ref int pdwSize, bool bOrder);

        /// <summary>
        /// The field order and types must match the native row exactly, because rows are read one
        /// after another at a stride of Marshal.SizeOf. Fourteen uint fields give 56 bytes per row.
        /// </summary>
        public struct MIB_IPFORWARDROW
        {
            public uint dwForwardDest;
            public uint dwForwardMask;
            public uint dwForwardPolicy;
            public uint dwForwardNextHop;
            public uint dwForwardIfIndex;
            public uint dwForwardType;
            public uint dwForwardProto;
            public uint dwForwardAge;
            public uint dwForwardNextHopAS;
            public uint dwForwardMetric1;
            public uint dwForwardMetric2;
            public uint dwForwardMetric3;
            public uint dwForwardMetric4;
            public uint dwForwardMetric5;
        }

        /// <summary>
        /// This layout gives a 24-byte row: five Int32 fields plus two UInt16 fields.
        /// getLocalIPAddress reads only dwIndex and dwAddr.
        /// </summary>
        public struct MIB_IPADDRROW
        {
            public Int32 dwAddr;
            public Int32 dwIndex;
            public Int32 dwMask;
            public Int32 dwBCastAddr;
            public Int32 dwReasmSize;
            public UInt16 unused1;
            public UInt16 unused2;
        }


        public LocalIp() : base()
        {
            moduleName = "TCPModule.dll";
        }

        public override DTOResponse Execute(DTORequest taskParmeter)
        {
            string scanTime = Utility.GetCurrentTimeString();
            String taskid = "0";
            String currentIPAddress = null;
            DTOResponse dto = null;
            try
            {
                Hashtable taskparameters = taskParmeter.getTaskParameter();
                // TARGET_URI is dereferenced here before validateInput runs. A missing key
                // therefore throws NullReferenceException and is reported as "201", not "101".
                currentIPAddress = taskparameters[Keys.TARGET_URI].ToString();
                taskid = taskparameters[Keys.TASK_ID].ToString();

                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Preparing to scan LOCALIP task: "+taskid);
                }
                
                validateInput(taskparameters);

                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug(new StringBuilder("Validation passed for task id: "));
                }

                // Reporting a change is forced unless FIRST_TIME is present and equal to "1".
                bool localIpValueChangeFlag = true;
                if (taskparameters.Contains(Keys.FIRST_TIME))
                {
                    if (taskparameters[Keys.FIRST_TIME].ToString().Equals("1"))
                    {
                        localIpValueChangeFlag = false;
                    }
                }

                

                String currentLocalIp = getLocalIPAddress();

               
                String localIpValueChanged = "50";
                if (!(currentIPAddress).Equals(currentLocalIp))
                {
                    localIpValueChanged = "100";
                }

                // On a first run the result is "100" whatever the comparison found. FIRST_TIME is
                // then written into this same parameter table, so a later Execute that receives
                // the same table reports only real differences.
                if (localIpValueChangeFlag == true)
                {
                    localIpValueChanged = "100";
                    taskparameters[Keys.FIRST_TIME] = "1";
                }

                dto = MakeResponse(taskid, scanTime, currentLocalIp, localIpValueChanged);
            }
            catch (MissingParameterException e)
            {

                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }

                // Each exception type maps to its own code prefix: 101 for missing, 102 for
                // invalid, and 201 for anything else. The response carries the message and no
                // cooked data.
                dto = new DTOResponse(taskid, scanTime,
                    "101 " + e.Message);
            }
            catch (InvalidParameterException e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }

                dto = new DTOResponse(taskid, scanTime,
                        "102 " + e.Message);
            }
            catch (Exception e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }

                dto = new DTOResponse(taskid, scanTime,
                        "201 " + e.Message);
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Scan completed for LOCALIP task: " + taskid);
            }
            return dto;
        }
        
        /// <summary>
        /// An empty string throws MissingParameterException. A missing key never gets here because
        /// ToString on null throws first.
        /// </summary>
        protected void validateInput(Hashtable param)
        {
            String remoteHost = param[Keys.TARGET_URI].ToString();
            if (String.IsNullOrEmpty(remoteHost))
            {
                StringBuilder sb = new StringBuilder(ErrorCode.INVALID_PARAM).Append("TargetURI");
                throw new MissingParameterException(sb.ToString());
            }
        }


        /// <summary>
        /// Reads the IPv4 route table and picks the default route (destination 0, mask 0) with the
        /// smallest Metric1. It then scans the address table for the row whose dwIndex matches that
        /// route's interface. Any failed call, a missing default route, or no matching address
        /// throws. Both unmanaged buffers are released in finally on every path.
        /// </summary>
        protected String getLocalIPAddress()
        {
            String localIPAddress = null;
            IntPtr buffer = IntPtr.Zero;
            IntPtr bufferDup = IntPtr.Zero;

            int size = 0;
            uint retVal = 0;

            try
            {
                retVal = GetIpForwardTable(IntPtr.Zero, ref size, false);
                if (retVal == (UInt32)ERROR.INSUFFICIENT_BUFFER)
                {
                    buffer = Marshal.AllocHGlobal(size);
                    retVal = GetIpForwardTable(buffer, ref size, false);
                }

                // Any status other than NO_ERROR throws, including a failure on the second, sized
                // call.
                if (retVal != (UInt32)ERROR.NO_ERROR)
                {
                    throw new Exception("GetIpForwardTable" +
                        NLocalMsg.Get_Exception_String("AG_ERR_CMN_003", 3) + retVal);
                }

                // size still holds the route table's byte count, so it must be reset to 0 before
                // probing the address table.
                size = 0;
                retVal = GetIpAddrTable(IntPtr.Zero, ref size, false);
                if (retVal == (UInt32)ERROR.INSUFFICIENT_BUFFER)
                {
                    bufferDup = Marshal.AllocHGlobal(size);
                    retVal = GetIpAddrTable(bufferDup, ref size, false);
                }
                if (retVal != (UInt32)ERROR.NO_ERROR)
                {
                    throw new Exception("GetIpForwardTable" +
                        NLocalMsg.Get_Exception_String("AG_ERR_CMN_003", 3) + retVal);
                }

                bool hasRoute = false, hasIp = false;
                uint minMetric = 0;
                uint minIfIndex = 0;

                Type ipFwdRowType = typeof(MIB_IPFORWARDROW);
                // Each table starts with a 4-byte row count, and the rows follow directly. The
                // pointer is moved with Int64 arithmetic so it is not truncated in a 64-bit
                // process.
                int routeCount = Marshal.ReadInt32(buffer);

                IntPtr ipFwdRowPtr = (IntPtr)((Int64)buffer + 4);
                while (routeCount-- > 0)
                {
                    MIB_IPFORWARDROW ipFwdRow = (MIB_IPFORWARDROW)
                        Marshal.PtrToStructure(ipFwdRowPtr, ipFwdRowType);

                    if (ipFwdRow.dwForwardDest == 0 && ipFwdRow.dwForwardMask == 0)
                    {
                        // The first default route found seeds the minimum, and later rows replace
                        // it only with a strictly lower metric, so a tie keeps the earlier row.
                        // For example, metrics 25 on interface 11 and then 10 on interface 7
                        // select interface 7.
                        if (!hasRoute)
                        {
                            minMetric = ipFwdRow.dwForwardMetric1;
                            minIfIndex = ipFwdRow.dwForwardIfIndex;
                            hasRoute = true;
                        }
                        else if (ipFwdRow.dwForwardMetric1 < minMetric)
                        {
                            minMetric = ipFwdRow.dwForwardMetric1;
                            minIfIndex = ipFwdRow.dwForwardIfIndex;
                        }
                    }
                    ipFwdRowPtr = (IntPtr)((Int64)ipFwdRowPtr + Marshal.SizeOf(ipFwdRowType));
                }
                if (!hasRoute)
                {
                    throw new Exception(NLocalMsg.
                        Get_Exception_String("AG_ERR_TCP_001"));
                }
                Type ipAddrRowType = typeof(MIB_IPADDRROW);
                int ipCount = Marshal.ReadInt32(bufferDup);
                IntPtr ipAddrRowPtr = (IntPtr)((Int64)bufferDup + 4);
                while (ipCount-- > 0)
                {
                    MIB_IPADDRROW ipAddrRow = (MIB_IPADDRROW)
                        Marshal.PtrToStructure(ipAddrRowPtr, ipAddrRowType);
                    // The scan stops at the first address row on the chosen interface. If the
                    // interface has several addresses, the earliest row wins.
                    if (ipAddrRow.dwIndex == minIfIndex)
                    {
                        localIPAddress = IPToString(IPAddress.NetworkToHostOrder(ipAddrRow.dwAddr));
                        hasIp = true;
                        break;
                    }
                    ipAddrRowPtr = (IntPtr)((Int64)ipAddrRowPtr + Marshal.SizeOf(ipAddrRowType));
                }
                if (!hasIp)
                {
                    throw new Exception(NLocalMsg.Get_Exception_String("AG_ERR_CMN_001", 2) +
                        "IP in IpAddrTable");
                }
                return localIPAddress;
            }
            finally
            {
                if (buffer != IntPtr.Zero) Marshal.FreeHGlobal(buffer);
                if (bufferDup != IntPtr.Zero) Marshal.FreeHGlobal(bufferDup);

            }
        }

        protected String IPToString(int ipaddr)
        {
            string IpAddress = string.Format("{0}.{1}.{2}.{3}", (ipaddr >> 24) & 0xFF, (ipaddr >> 16) & 0xFF, (ipaddr >> 8) & 0xFF, (ipaddr) & 0xFF);
            
            return IpAddress;
        }

        /// <summary>
        /// Builds one T_Data holding two cooked entries in a fixed order, LIP and then LIP_IP.
        /// Int32.Parse throws on a non-numeric task id, and Execute reports that as "201".
        /// </summary>
        protected DTOResponse MakeResponse(String taskId, String scanTime,
                                       String LIP_IP_value, String LIP_value)
        {
            
            T_Cooked LIP = new T_Cooked();
            LIP.ScanDetail = "LIP";
            LIP.CookedData = LIP_value;
          
            T_Cooked LIP_IP = new T_Cooked();
            LIP_IP.ScanDetail = "LIP_IP";
            LIP_IP.CookedData = LIP_IP_value;

            T_Cooked[] cooked = new T_Cooked[2];
            cooked[0] = LIP;
            cooked[1] = LIP_IP;

            T_Data taskData = new T_Data();
            taskData.TaskID = new Nullable<int>(Int32.Parse(taskId));
            taskData.LocalScanTime = scanTime;
            taskData.Cooked = cooked;

            T_Data[] taskDataArray = new T_Data[1];
            taskDataArray[0] = taskData;
            DTOResponse dto = new DTOResponse(taskDataArray);

            return dto;
        }
    }
}
