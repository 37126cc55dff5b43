/*
 * Builds message strings in which each resource key is wrapped in the "|||||" delimiter.
 * Convert_String later turns them back into text by looking up each key in a ResourceManager
 * loaded from framework.dll in the application base directory. A separate helper probes TCP port
 * 16992 on a host.
 */
using System;
using System.Text;
using System.Resources;

using System.Reflection;

using System.Net.Sockets;

namespace IntAMTPowerManager.util
{
   public class NLocalMsg
   {
      /// <summary>
      /// Created by the static initializer, so an assembly that cannot be loaded surfaces as a
      /// TypeInitializationException.
      /// </summary>
      static ResourceManager rm = new ResourceManager("dradaria.agent.framework.Nframework",
         Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "framework.dll"));
      static string strDelimiter = "|||||";

      public NLocalMsg() { }

      #region CEmulateMsg functions
      /// <summary>
      /// Example: "KEY" gives "|||||KEY|||||".
      /// </summary>
      public static string Get_Exception_String(string strExce, int iDelimiter)
      {
         StringBuilder strTmp = new StringBuilder();
         try
         {
            strTmp.Append(strDelimiter).Append(strExce).Append(strDelimiter);
            return strTmp.ToString();
         }
         catch (Exception exc)
         {
            throw new Exception(exc.Message);
         }
      }//Function

      public static string Get_Exception_String(string strExce)
      {
         return Get_Exception_String(strExce, 3);
      }

      /// <summary>
      /// Each element is followed by a delimiter, so {"A","B"} gives "|||||A|||||B|||||"; an empty
      /// array gives a single delimiter.
      /// </summary>
      public static string Get_Exception_String(string[] strExce)
      {
         StringBuilder strTmp = new StringBuilder();
         try
         {
            strTmp.Append(strDelimiter);
            foreach (string str in strExce)
            {
               strTmp.Append(str);
               strTmp.Append(strDelimiter);
            }
         }
         catch (Exception exc)
         {

            throw new Exception(exc.Message);
         }
         return strTmp.ToString();
      }


      public static string Get_Message_Value(string strMsg)
      {
         string strMatch = "";
         // The key is trimmed for lookup, but a missing or blank resource returns the original,
         // untrimmed text.
         strMatch = rm.GetString(strMsg.Trim());
         if (strMatch == null || strMatch.Trim() == "")
         {
            strMatch = strMsg;
         }
         return strMatch;
      }

      /// <summary>
      /// Text without the delimiter comes back unchanged. Otherwise empty pieces are dropped, each
      /// piece is resolved through Get_Message_Value, and the results are joined with single
      /// spaces, so "|||||A|||||B|||||" becomes the text for A, a space, then the text for B.
      /// </summary>
      public static string Convert_String(string input)
      {
         string strTmp = null;
         if (input.IndexOf(strDelimiter) != -1)
         {
            StringBuilder strBld = new StringBuilder();
            string[] strMsg = input.Split(new String[] { strDelimiter }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < strMsg.Length; i++)
            {
               if (strBld.Length > 0)
               {
                  strBld.Append(" ");
               }
               strBld.Append(Get_Message_Value(strMsg[i]));
            }//For
            strTmp = strBld.ToString();
         }
         else
         {
            strTmp = input;
         }
         return strTmp;
      }
      #endregion

      /// <summary>
      /// Check if AMT service enabled.
      /// i.e. Try AMT connection with TCP 16992 
      /// </summary>
      /// <param name="host">IP or host name</param>
      public static bool IsAMTEnabled(string host, out string description)
      {
         bool result = false;

         using (Socket tcpScanner = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
         {
            try
            {
               // Connects over IPv4 only and waits at most 30 seconds. A timeout is raised as a
               // SocketException, so it takes the same path as a refused connection: the result
               // stays false and description carries the exception text.
               System.IAsyncResult conn = tcpScanner.BeginConnect(host, 16992, null, null);
               bool waitResult = conn.AsyncWaitHandle.WaitOne(30000, true);
               if (!waitResult)
                  throw new SocketException((int)SocketError.TimedOut);

               result = tcpScanner.Connected;
               description = "TCPScan: Connection for " + host + ":16992 " + result.ToString();
            }
            catch (Exception e)
            {
               description = "TCPScan: Connection for " + host + ":16992 Exception " + e.ToString();
            }
         }
         return result;
      }
   }
}
