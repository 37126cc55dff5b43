using System;
using System.IO;

namespace NUSClientPublic
{
    internal class Logger
    {
        public static readonly Logger Instance = new Logger();

        private Logger()
        {

        }

        public void Log(string msg)
        {
            // Every failure is swallowed, so logging never throws into a caller, not even in the
            // middle of a download.
            try
            {
                var filename = Path.Combine(Path.GetTempPath(), "NUSClientPublic.log");

                // check size of log file and reset if needed
                if (File.Exists(filename))
                {
                    var file = new FileInfo(filename);
                    // 3145728 bytes is 3 MB (3 x 1024 x 1024). Past that size the log is deleted
                    // and started over, not rotated.
                    if (file.Length > 3145728)
                    {
                        // file is greater than 3MB
                        // delete file to start a new logfile
                        try
                        {
                            File.Delete(filename);
                        }
                        catch (Exception)
                        {
                            // failed to delete file
                            // and cannnot log since ex might
                            // be cause due to loggin to that file
                        }
                    }
                }

                // The file is opened in append mode on each call and closed at once. This also
                // recreates it if it was just deleted.
                using (var writer = new StreamWriter(filename, true))
                {
                    writer.WriteLine("{0} | {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), msg);
                }
            }
            catch (Exception)
            {
                // unable to log to the logger
            }
        }
    }
}
