using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace SDManagedInterfaces
{

    /// <summary>
    /// Process-wide logger that writes to a file in the executing assembly's folder. Every line
    /// opens, appends to and closes the file.
    /// </summary>
    public class LogUtility
    {


        public static bool scambled = true;
        private FileStream Writer;
        private string fileName;
        private static LogUtility uniqueInstance = null;
        /// <summary>
        /// Rollover size in bytes: 20971520 = 20 * 1024 * 1024. It is checked before a write, so
        /// the last line can push a file past it.
        /// </summary>
        static long MAX_LENGTH = 20971520;
        string szFullFileName = null;
        string sdir = null;

        /// <summary>
        /// Only the first caller's file name takes effect. Later calls ignore sFileName and return
        /// the existing instance.
        /// </summary>
        public static LogUtility GetUniqueInstance(string sFileName)
        {

            if (LogUtility.uniqueInstance == null)
            {
                uniqueInstance = new LogUtility(sFileName);
            }

            return LogUtility.uniqueInstance;
        }

        /// <summary>
        /// Messages sent before GetUniqueInstance has been called are dropped.
        /// </summary>
        public static void WriteLog(string sMessage)
        {
            if (LogUtility.uniqueInstance != null)
            {
                LogUtility.uniqueInstance.WriteLine(sMessage);
            }
        }

        private object obj = new object();

        #region
        //Instance operations
        private LogUtility(string sFileName)
        {
            fileName = sFileName;
            Writer = null;
            // scambled is static. Any value other than "0" keeps scrambling on.
            if (SnapDriveRegistryManager.ReadParametersValue("ScrambleLog").Equals("0"))
            {
                scambled = false;
            }
            else
            {
                // change the extention of log file to .dat
                fileName = fileName.Replace(".log", ".dat");
            }
            // Get DLL path
            string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            sdir = System.IO.Path.GetDirectoryName(path);
            // Fixed here. Setting FileName later does not change the file written to.
            szFullFileName = sdir + "\\" + fileName;
        }

        private string FormatMessage(string szLogMessage)
        {
            string szFormattedMessage;
            DateTime now = DateTime.Now;


            //Format Date and Time
            string strFormat = "MM/dd/yyyy hh:mm:ss";
            string szDate = now.ToString(strFormat);

            int milli = now.Millisecond;
            // Milliseconds are padded to three digits, e.g. 7 becomes 007.
            szFormattedMessage = szDate + ":" + milli.ToString("000");


            //Format Message begin:
            szFormattedMessage = szFormattedMessage + " :  " + "ProcessID= " + Process.GetCurrentProcess().Id.ToString() + " " + "ThreadID= " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + " " + szLogMessage;


            return szFormattedMessage;
        }


        private void Close()
        {
            if (Writer != null)
            {
                Writer.Flush();
                Writer.Close();
                Writer = null;
            }
        }

        private void CreateStreamWriter()
        {
            System.IO.FileInfo file = new System.IO.FileInfo(szFullFileName);

            // create file if not exsist and return

            if (!file.Exists)
            {
                CreateNewfile(file);
                return;
            }

            // if file length >= max then backup file and create a new file

            long length = file.Length;
            if (length >= MAX_LENGTH)
            {
                // The backup must happen before CreateNewfile, because Create truncates the
                // existing file.
                BackpLogFile(file);
                CreateNewfile(file);
                return;
            }

            Writer = file.Open(FileMode.Append, FileAccess.Write);
        }

        private void BackpLogFile(System.IO.FileInfo file)
        {
            Close();

            // copy file to a backup file
            string extention = scambled ? ".dat" : ".log";
            // Only one backup is kept, e.g. "trace.dat" is copied to "trace001.dat".
            string name = System.IO.Path.GetFileNameWithoutExtension(file.Name) + "001" + extention;
            string szBackupFile = sdir + "\\" + name;

            System.IO.FileInfo copied = new System.IO.FileInfo(szBackupFile);
            // CopyTo without overwrite throws if the target exists, so the old backup is deleted
            // first.
            if (copied.Exists)
            {
                copied.Delete();
            }
            file.CopyTo(szBackupFile);
            file.Delete();
        }

        private void CreateNewfile(System.IO.FileInfo file)
        {
            Writer = file.Create();
            // The marker is written raw, not XORed, and only into newly created files.
            if (scambled)
                Writer.Write(marker.markerdata, 0, marker.markerdata.Length);

        }

        private void WriteText(string message)
        {
            byte[] data = null;
            if (scambled)
            {
                UTF8Encoding encoding = new UTF8Encoding();

                // write message utf8 encoding
                data = encoding.GetBytes(message + "\r\n");
                int i = 0;
                foreach (byte by in data)
                {
                    // XOR each byte with predefined key
                    data[i++] = (byte)(by ^ marker.key);
                }
            }
            else
            {
                data = new UTF8Encoding(true).GetBytes(message + "\r\n");
            }


            Writer.Write(data, 0, data.Length);
        }

        /*
         * Log Properties
         */
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /*
         * Log Functinalities
         */
        private void WriteLine(string sMessage)
        {
            // There is a single instance, so this lock serializes writes within the process only.
            lock (obj)        // lock the thread, so no other write
            {
                try
                {
                    //what if the user wants to change the file and start appending to new
                    //file. So we open the stream to the required file only when the
                    //user requests to write into file.
                    //Following command ensures that if inst of class has any open stream.
                    //Close it

                    Close();
                    // Close first, so that a stream left open by an earlier failure is released.
                    CreateStreamWriter();

                    //Format message
                    string szNewMessage = FormatMessage(sMessage);
                    //Write message to file
                    WriteText(szNewMessage);

                    Writer.Flush();
                }
                catch (Exception e)
                {
                    // Errors are only traced and never reach the caller. The line is lost.
                    Trace.WriteLine(e.Message);
                    Close();
                }
                finally
                {
                    // The file is never held between calls, so each size check sees the on-disk
                    // length.
                    Close();
                }


            }
        }
        #endregion
    }
}
