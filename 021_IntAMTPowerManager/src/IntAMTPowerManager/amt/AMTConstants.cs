/*
 * Holds the numeric codes the tool exchanges with the management firmware: one status enumeration
 * split into separate value ranges, and the IANA enterprise numbers. INTEL_PT_STATUS places
 * general errors from 0 to 38, connection and authentication failures from 234 to 239, power
 * states from 240 to 255, and interface errors from 2048 to 2066, all in one int-based type.
 * Because of this, a caller can hold either a status or a power state in the same variable, but
 * must check the range to know which one it has. Many members take their value from the member
 * before them, so inserting or reordering one shifts every derived value after it in that run.
 */
using System.Security;

namespace IntAMTPowerManager.amt
{
    /// <summary>
    /// Static holder whose only members are the two nested enumerations, reached as
    /// AMTConstants.INTEL_PT_STATUS and AMTConstants.IanaNumbers.
    /// </summary>
    public static class AMTConstants
    {
        /// <summary>
        ///   Intel_PTStatus
        /// </summary>
        public enum INTEL_PT_STATUS
        {
            /// <summary>
            ///   PT_STATUS_SUCCESS -> 0
            /// </summary>
            PT_STATUS_SUCCESS = 0,
            /// <summary>
            ///   PT_STATUS_INTERNAL_ERROR -> PT_STATUS_SUCCESS + 1
            /// </summary>
            PT_STATUS_INTERNAL_ERROR = 1,
            /// <summary>
            ///   PT_STATUS_INVALID_PT_MODE -> PT_STATUS_INTERNAL_ERROR + 2
            /// </summary>
            PT_STATUS_INVALID_PT_MODE = 3,
            /// <summary>
            ///   PT_STATUS_INVALID_MESSAGE_LENGTH -> PT_STATUS_INVALID_PT_MODE + 7
            /// </summary>
            PT_STATUS_INVALID_MESSAGE_LENGTH = 10,
            /// <summary>
            ///   PT_STATUS_INVALID_NAME -> PT_STATUS_INVALID_MESSAGE_LENGTH + 2
            /// </summary>
            PT_STATUS_INVALID_NAME = 12,
            /// <summary>
            ///   PT_STATUS_INVALID_BYTE_COUNT -> PT_STATUS_INVALID_NAME + 3
            /// </summary>
            PT_STATUS_INVALID_BYTE_COUNT = 15,
            /// <summary>
            ///   PT_STATUS_NOT_PERMITTED -> PT_STATUS_INVALID_BYTE_COUNT + 1
            /// </summary>
            PT_STATUS_NOT_PERMITTED = 16,
            /// <summary>
            ///   PT_STATUS_MAX_LIMIT_REACHED -> PT_STATUS_NOT_PERMITTED + 7
            /// </summary>
            PT_STATUS_MAX_LIMIT_REACHED = 23,
            /// <summary>
            /// The offsets in this run leave gaps: it yields 24, 26, 27, 28, 32, 34 and 35, so 25,
            /// 29 to 31 and 33 name no member. INVALID_INDEX at 35 meets the literal 36 below
            /// without overlap.
            /// </summary>
            PT_STATUS_INVALID_AUTH_TYPE = PT_STATUS_MAX_LIMIT_REACHED + 1,
            PT_STATUS_INVALID_DHCP_MODE = PT_STATUS_INVALID_AUTH_TYPE + 2,
            PT_STATUS_INVALID_IP_ADDRESS = PT_STATUS_INVALID_DHCP_MODE + 1,
            PT_STATUS_INVALID_DOMAIN_NAME = PT_STATUS_INVALID_IP_ADDRESS + 1,
            PT_STATUS_INVALID_PROVISIONING_STATE = PT_STATUS_INVALID_DOMAIN_NAME + 4,
            PT_STATUS_INVALID_TIME = PT_STATUS_INVALID_PROVISIONING_STATE + 2,
            PT_STATUS_INVALID_INDEX = PT_STATUS_INVALID_TIME + 1,
            /// <summary>
            ///   PT_STATUS_INVALID_PARAMETER -> PT_STATUS_INVALID_INDEX + 1
            /// </summary>
            PT_STATUS_INVALID_PARAMETER = 36,
            /// <summary>
            ///   PT_STATUS_INVALID_NETMASK -> PT_STATUS_INVALID_PARAMETER + 1
            /// </summary>
            PT_STATUS_INVALID_NETMASK = 37,
            /// <summary>
            ///   PT_STATUS_FLASH_WRITE_LIMIT_EXCEEDED -> PT_STATUS_INVALID_NETMASK + 1
            /// </summary>
            PT_STATUS_FLASH_WRITE_LIMIT_EXCEEDED = 38,
            /// <summary>
            ///   PT_STATUS_CONF_READ_ERROR -> 234
            /// </summary>
            PT_STATUS_CONF_READ_ERROR = 234,
            /// <summary>
            /// Counts up by one from 234, giving 235 to 239, so UNKNOWN_ERROR at 239 sits directly
            /// below POWER_UP_WORKING at 240 and the two ranges touch without sharing a value.
            /// </summary>
            PT_STATUS_PROXY_ERROR = PT_STATUS_CONF_READ_ERROR + 1,
            PT_STATUS_CONNECT_FAILURE = PT_STATUS_PROXY_ERROR + 1,
            PT_STATUS_NON_AMT = PT_STATUS_CONNECT_FAILURE + 1,
            PT_STATUS_AUTHEN_ERROR = PT_STATUS_NON_AMT + 1,
            PT_STATUS_UNKNOWN_ERROR = PT_STATUS_AUTHEN_ERROR + 1,
            /// <summary>
            ///   POWER_UP_WORKING -> 240
            /// </summary>
            POWER_UP_WORKING = 240,
            /// <summary>
            /// Power states climb by one from 240, so POWER_UP_SLEEP is 241, POWER_SOFT_OFF is 245,
            /// POWER_MECH_OFF is 247 and POWER_LEGACY_OFF is 252.
            /// </summary>
            POWER_UP_SLEEP = POWER_UP_WORKING + 1,
            POWER_SLEEP_NO_CONTEXT = POWER_UP_SLEEP + 1,
            POWER_SLEEP_WITH_MEM = POWER_SLEEP_NO_CONTEXT + 1,
            POWER_SLEEP_SUSPENDED = POWER_SLEEP_WITH_MEM + 1,
            POWER_SOFT_OFF = POWER_SLEEP_SUSPENDED + 1,
            POWER_SOFT_OFF_UNK = POWER_SOFT_OFF + 1,
            POWER_MECH_OFF = POWER_SOFT_OFF_UNK + 1,
            POWER_LEGACY_SLEEP = POWER_MECH_OFF + 1,
            POWER_SLEEP_UNK = POWER_LEGACY_SLEEP + 1,
            POWER_OVERRIDE = POWER_SLEEP_UNK + 1,
            POWER_LEGACY_ON = POWER_OVERRIDE + 1,
            POWER_LEGACY_OFF = POWER_LEGACY_ON + 1,
            /// <summary>
            /// The step of two here skips 253, so POWER_UNK is 254 and POWER_RESERVED is 255, the
            /// top of the power range.
            /// </summary>
            POWER_UNK = POWER_LEGACY_OFF + 2,
            POWER_RESERVED = POWER_UNK + 1,
            /// <summary>
            ///   PT_STATUS_NETWORK_IF_ERROR_BASE -> 2048
            /// </summary>
            PT_STATUS_NETWORK_IF_ERROR_BASE = 2048,
            /// <summary>
            /// Counts up from 2048 by one per member, so this block spans 2049 to 2065; moving an
            /// entry renumbers every entry after it in the chain.
            /// </summary>
            PT_STATUS_UNSUPPORTED_OEM_NUMBER = PT_STATUS_NETWORK_IF_ERROR_BASE + 1,
            PT_STATUS_UNSUPPORTED_BOOT_OPTION = PT_STATUS_UNSUPPORTED_OEM_NUMBER + 1,
            PT_STATUS_INVALID_COMMAND = PT_STATUS_UNSUPPORTED_BOOT_OPTION + 1,
            PT_STATUS_INVALID_SPECIAL_COMMAND = PT_STATUS_INVALID_COMMAND + 1,
            PT_STATUS_INVALID_HANDLE = PT_STATUS_INVALID_SPECIAL_COMMAND + 1,
            PT_STATUS_INVALID_PASSWORD = PT_STATUS_INVALID_HANDLE + 1,
            PT_STATUS_INVALID_REALM = PT_STATUS_INVALID_PASSWORD + 1,
            PT_STATUS_STORAGE_ACL_ENTRY_IN_USE = PT_STATUS_INVALID_REALM + 1,
            PT_STATUS_DATA_MISSING = PT_STATUS_STORAGE_ACL_ENTRY_IN_USE + 1,
            PT_STATUS_DUPLICATE = PT_STATUS_DATA_MISSING + 1,
            PT_STATUS_EVENTLOG_FROZEN = PT_STATUS_DUPLICATE + 1,
            PT_STATUS_PKI_MISSING_KEYS = PT_STATUS_EVENTLOG_FROZEN + 1,
            PT_STATUS_PKI_GENERATING_KEYS = PT_STATUS_PKI_MISSING_KEYS + 1,
            PT_STATUS_INVALID_KEY = PT_STATUS_PKI_GENERATING_KEYS + 1,
            PT_STATUS_INVALID_CERT = PT_STATUS_INVALID_KEY + 1,
            PT_STATUS_CERT_KEY_NOT_MATCH = PT_STATUS_INVALID_CERT + 1,
            /// <summary>
            /// MAX_KERB_DOMAIN_REACHED works out to 2065, which puts the tool's own failure code
            /// below it at 2066, clear of every firmware code in the enumeration.
            /// </summary>
            PT_STATUS_MAX_KERB_DOMAIN_REACHED = PT_STATUS_CERT_KEY_NOT_MATCH + 1,
            /// <summary>
            /// The tool's own code for a failed or unreachable service call, one past the
            /// firmware's last code.
            /// </summary>
            PT_STATUS_OPERATION_FAILED = PT_STATUS_MAX_KERB_DOMAIN_REACHED + 1,

        }

        /// <summary>
        ///   Intel_IanaNumber
        /// </summary>
        public enum IanaNumbers : uint
        {
            /// <summary>
            ///   INTEL_IANA_NUMBER -> 343
            /// </summary>
            IntelIanaNumber = 343, // 0x00000157
            /// <summary>
            ///   ASF_IANA_NUMBER -> 4542
            /// </summary>
            ASFIanaNumber = 4542, // 0x000011BE
        }
    }

}
