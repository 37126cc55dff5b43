namespace dradaria.agent.framework.util
{
    /// <summary>
    /// The framework's name for the message helper built from 021's IntAMTPowerManager.util.NLocalMsg:
    /// messages carry AG_ERR_* keys between delimiters, looked up in this assembly's Nframework resources.
    /// </summary>
    public class NLocalMsg : IntAMTPowerManager.util.NLocalMsg
    {
        /// <summary>The parts of one message, given one by one or as an array.</summary>
        public static new string Get_Exception_String(params string[] strExce)
        {
            return IntAMTPowerManager.util.NLocalMsg.Get_Exception_String(strExce);
        }
    }
}
