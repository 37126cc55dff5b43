namespace IntAMTPowerManager.amt
{
   /// <summary>
   /// Static helper that turns a power state read from the management service into display text,
   /// plus the command codes sent to it.
   /// </summary>
   public static class SystemPowerType
   {
      /// <summary>
      /// convert CIM_Boot SubSys value to sys. pwr. state
      /// </summary>
      /// <param name="value">Get Power State in CIM_Boot SubSys as input</param>
      public static string ConvertPowerStateToString(uint value)
      {
         string ret = null;
         // The raw value is cast straight to the status enum, so any value with no matching case,
         // including status codes, falls to "UNKNOWN".
         switch ((AMTConstants.INTEL_PT_STATUS)value)
         {
            case AMTConstants.INTEL_PT_STATUS.POWER_UP_WORKING:
               ret = "Working";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_UP_SLEEP:
               ret = "Sleeping with system h/w & processor context maintained";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_SLEEP_NO_CONTEXT:
               ret = "Sleeping, processor context lost";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_SLEEP_WITH_MEM:
               ret = "Sleeping, processor & h/w context lost, memory retained.";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_SLEEP_SUSPENDED:
               ret = "Non-volatile sleep / suspend-to disk";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_SOFT_OFF:
               ret = "Soft-off";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_SOFT_OFF_UNK:
               ret = "Soft-off with error";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_MECH_OFF:
               ret = "Mechanical Off";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_LEGACY_SLEEP:
               ret = "Legacy Sleep";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_SLEEP_UNK:
               ret = "Sleeping with error";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_OVERRIDE:
               ret = "Entered by override";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_LEGACY_ON:
               ret = "Legacy ON";
               break;
            case AMTConstants.INTEL_PT_STATUS.POWER_LEGACY_OFF:
               ret = "Legacy OFF";
               break;
            // POWER_UNK and every unmatched value share one branch, so the result is never null.
            case AMTConstants.INTEL_PT_STATUS.POWER_UNK:
            default:
               ret = "UNKNOWN";
               break;
         }
         return ret;
      }

      /// <summary>
      /// remote power control enumerations
      /// </summary>
      public enum RemoteControlCommand : byte
      {
         /// <summary>
         /// Get Power State
         /// </summary>
         Status = 0x01,
         /// <summary>
         /// Do NOT use. This command is deprecated. The AMT SHALL always consider the command invalid.
         /// </summary>
         Reset = 0x10,
         /// <summary>
         /// Power up to S0 state
         /// </summary>
         PowerUp = 0x11,
         /// <summary>
         /// Power down to S5 state
         /// </summary>
         PowerDown = 0x12,
         /// <summary>
         /// Do NOT use. This command is deprecated. The AMT SHALL always consider the command invalid.
         /// </summary>
         PowerCycleReset = 0x13,
         /// <summary>
         /// Setting boot options
         /// </summary>
         SetBootOptions = 0x21
      }
   }
}
