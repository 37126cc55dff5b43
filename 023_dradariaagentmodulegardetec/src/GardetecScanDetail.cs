/*
 * Reads a backup job log described by a GardetecParam and turns it into a monitoring result: an
 * availability code, a detail text, the job duration in seconds, a backed-up amount and, for XML
 * logs, a job status code. ParseLogFile uses the XML parser when GardetecVersion is "9" and the
 * line-based text parser otherwise. Both parsers fill the same start time, end time, status and
 * amount fields, and both use formatDate for timestamps. validateDataCollection then checks those
 * fields, derives the duration and rejects logs that are too old, and only when it passes does the
 * matching compute method set availability and detail. MakeResponse packs the fields into a
 * DTOResponse, so it belongs after ParseLogFile; called earlier, it reports the initial field
 * values.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework;
using System.Collections.Generic;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.gardetec
{
    /// <summary>
    /// Holds the results of one scan as instance state, so each log file needs its own instance.
    /// </summary>
    public class GardetecScanDetail
    {
        /// <summary>
        /// One logger shared by every instance; each call is guarded by its Is*Enabled check so no
        /// message text is built when that level is off.
        /// </summary>
        private static AgentLog Logger = new AgentLog(
            log4net.LogManager.GetLogger(typeof(GardetecScanDetail)),
            null, /* ILayout */
            null /* ILayout */
        );

        /// <summary>
        /// Set to true as soon as any line of a text log matches the search regex, and never
        /// cleared afterwards.
        /// </summary>
        private bool       mSearchStringFound    = false;
        /// <summary>
        /// Running total; the text parser adds truncated whole numbers and the XML parser adds
        /// integers from every matching line.
        /// </summary>
        private ulong      mBytesBackedUp        = 0;
        private string     mDetail               = "";
        private string     mStatus               = null;
        private string     mDuration             = "0";
        /// <summary>
        /// Availability code sent as VER_AVAIL: "0" for missing file, stale log, search hit or
        /// failed status, "2" for warning status, "1" otherwise.
        /// </summary>
        private string     mAvailable            = "0";
        private GardetecParam   mParam            = null;
        private string     mError                = null;
        /// <summary>
        /// Raw text after the start-time label or tag; validation only checks that it is non-empty,
        /// while mStartTime holds the parsed value.
        /// </summary>
        private string     mStartTimeString      = null;
        private string     mEndTimeString        = null;
        /// <summary>
        /// Stays at the DateTime default until a timestamp parses; validation throws on empty
        /// strings before these values are used.
        /// </summary>
        private DateTime   mStartTime;
        private DateTime   mEndTime;
        private string     mSearchString         = null;

        /// <summary>
        /// Only stores the parameters; nothing is read until ParseLogFile is called.
        /// </summary>
        public GardetecScanDetail(GardetecParam pParam)
        {
            mParam = pParam;
        }

        /// <summary>
        /// Exceptions from opening, parsing or validation are not caught here and reach the caller;
        /// only errors raised while closing the file are swallowed.
        /// </summary>
        public void ParseLogFile()
        {
            System.IO.FileInfo file = mParam.FileInfo;

            // A missing file is reported through mAvailable and mDetail instead of an exception,
            // and duration and amount keep their initial "0" and 0.
            if (null == file || !file.Exists)
            {
                mAvailable = "0";
                mDetail = ErrorCode.GARDETEC_FILE_NOT_FOUND + mParam.SearchPattern;
                if (Logger.IsDebugEnabled)
                {
                   Logger.Debug(ErrorCode.GARDETEC_FILE_NOT_FOUND + mParam.SearchPattern);
                }
                return;
            }

            // Determine job status and duration
            string gardetecVersion = mParam.GardetecVersion;
            mSearchString = mParam.SearchString;

            FileStream inFile = null;
            StreamReader reader = null;

            try
            {
                // FileShare.ReadWrite allows the log to be opened even while another process still
                // has it open for writing.
                inFile     = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                reader     = new StreamReader(inFile);

                if ("9".Equals(gardetecVersion))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.Debug("Parsing XML logfile for gardetec 9: " + file.FullName);
                    }

                    processXMLFile(reader);
                    // validateDataCollection throws when data is missing and returns false only
                    // for a stale log; in that case the offset error it stored is kept because the
                    // compute step is skipped.
                    if (validateDataCollection())
                    {
                        computeXMLFileResults();
                    }
                }
                else
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.Debug("Parsing text logfile for gardetec : " + file.FullName);
                    }
                    processTextFile(reader);

                    if (validateDataCollection())
                    {
                        computeTextFileResults();
                    }
                }
            }
            finally
            {
                // Closing errors are logged and dropped so they cannot replace an exception
                // already propagating from the parse.
                try
                {
                    if (inFile != null)
                    {
                        inFile.Close();
                    }
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                catch (System.Exception e)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error("Ignoring file closing errors");
                    }
                    
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error(e);
                    }
                }
            }
        }

        /*
        Example gardetec (backupexec) logfile contents may be:
        Job started: 2009-09-04 at 9:17:46 AM.

        Connected to <server>.

        Logged on to <server>.
        Windows 2003 Server Edition (Build 3790, Service Pack 1)
        Scanning for selections specified...
        Backed up 1 directories
        Backed up 730 files in 23 directories
        Backed up 954.34 MB in 753 selected files and directories
        Skipped 3 files
        Processed 0 NTFS hard links.
        Processed 954.34 MB of data on Client\ Desktops\ (1)\ Laptops(5)
        Processed 0 NTFS hard links.
        Job Set duration: 00:02:07
        Job ended: 2009-09-04 at 9:19:56 AM
        |FG0CD
           |F0000

        Return 0 :~/
        */
        protected void processTextFile(StreamReader reader)
        {
            string line = null;
            bool extractNextBackedUpData = false;          

            // Each line is trimmed first, so the label checks below also match indented lines.
            while ((line = reader.ReadLine()) != null)
            {   
                line = line.Trim();

                // mSearchString is used as an unanchored regex pattern, so it matches anywhere in
                // the line.
                bool matched = Regex.IsMatch(line, mSearchString);

                if (matched)
                {
                    mSearchStringFound = true;
                }

                if (line.StartsWith("Job started:"))
                {
                    // The substring skips the label plus the single character after it; "Job
                    // started: Aug 9, 2009 10:40:00 AM" yields "Aug 9, 2009 10:40:00 AM" for
                    // formatDate, which throws if the text cannot be parsed.
                    mStartTimeString = line.Substring("Job started:".Length + 1).Trim();
                    if (null != mStartTimeString)
                    {
                        mStartTime = formatDate(mStartTimeString);
                    }
                }
                else if (line.StartsWith("Job ended:"))
                {
                    mEndTimeString = line.Substring("Job ended:".Length + 1).Trim();
                    if (null != mEndTimeString)
                    {
                        mEndTime = formatDate(mEndTimeString);
                    }
                }
                else if (line.StartsWith("Backed up"))
                {
                    // Data is by "Processed XXXX.XX MB of data"
                    extractNextBackedUpData = true;
                }
                else if (line.StartsWith("Processed"))
                {
                    // Only the first "Processed ... of data" line after a "Backed up" line counts
                    // toward the total, and the flag is cleared after it. A second such line with no
                    // new "Backed up" line in between is ignored.
                    if (extractNextBackedUpData && line.Contains(" of data"))
                    {
                       // With the sample log, the "Backed up" lines set the flag, "Processed 0
                       // NTFS hard links." lacks " of data" and leaves it set, and "Processed
                       // 954.34 MB of data ..." adds 954 and clears it.
                       string fiveToEnd = line.Substring("Processed".Length + 1);
                       if (null != fiveToEnd)
                       {
                          string [] splits = fiveToEnd.Trim().Split(' ');
                          if (null != splits && splits.Length > 0)
                          {
                             // The value is parsed after removing thousands separators, and a
                             // decimal figure such as "954.34" is truncated to a whole number. The
                             // result is a sum of the first number on each counted
                             // "Processed" line, whatever unit follows it.
                             mBytesBackedUp += (ulong)decimal.Parse(splits[0].Replace(",",""), CultureInfo.InvariantCulture);
                          }
                       }

                       extractNextBackedUpData = false;
                    }
                }
            }
        } // processTextFile

        // Not sure whether vscan logfile xml file does not guarantee every tag on a new line.
        // Writing this to deal with whether the entire <Job status>Job Success</Job status>
        // element is on the same line or not.
        protected void processXMLFile(StreamReader reader)
        {
            // Scans every line, and each of status, start time and end time is taken from the
            // first line where it yields a non-empty value; the amount is summed over all lines.
            string line = null;
            string [] splits = null;

            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();

                if (System.String.IsNullOrEmpty(mStatus))
                {
                   // e.g <Job status = "1">Job Successful</Job status >
                   splits = mParam.StatusSpec.Split(',');
             
                   foreach (string s in splits)
                   {
                       int index = line.IndexOf(s);
                       if (-1 != index)
                       {
                          string temp = line.Substring(index + s.Length);
                          // The status is the first run of digits after the marker, e.g. marker
                          // "<Job status" on the sample line gives "1"; with no digits the result
                          // is "" and later lines are still searched.
                          mStatus     = (Regex.Match(temp, "[0-9]+", RegexOptions.IgnoreCase)).Groups[0].ToString();
                          break;
                       }
                   }
                }

                if (System.String.IsNullOrEmpty(mStartTimeString))
                {    
                   // e.g <Job_start_time>Tue Aug 08 15:41:31 2006<Job_start_time />
                   splits = mParam.Starttime_spec.Split(',');
             
                   foreach (string s in splits)
                   {    
                       int index = line.IndexOf(s);

                       if (-1 != index)
                       {
                           // The stored string keeps any closing tag; only the text handed to
                           // formatDate is clipped.
                           mStartTimeString = line.Substring(index + s.Length);

                           if (mStartTimeString == null)
                           {
                              break;
                           }
                           int endTagIndex = mStartTimeString.IndexOf("<");
                           // Clips at the first '<', so "Tue Aug 08 15:41:31 2006<Job_start_time
                           // />" becomes "Tue Aug 08 15:41:31 2006"; without a '<' the whole
                           // remainder is used.
                           int clipIndex = endTagIndex == -1 ? mStartTimeString.Length : endTagIndex;

                           mStartTime = formatDate(mStartTimeString.Substring(0,clipIndex).Trim());

                           break;
                       }
                   }
                }

                if (System.String.IsNullOrEmpty(mEndTimeString))
                {    
                   // e.g <Job_end_time>Tue Aug 08 15:41:31 2006</Job_end_time>
                   splits = mParam.Endtime_spec.Split(',');
             
                   foreach (string s in splits)
                   {    
                       int index = line.IndexOf(s);

                       if (-1 != index)
                       {
                           mEndTimeString = line.Substring(index + s.Length);
                           if (mEndTimeString == null)
                           {
                              break;
                           }
                           int endTagIndex = mEndTimeString.IndexOf("<");
                           int clipIndex = endTagIndex == -1 ? mEndTimeString.Length : endTagIndex;

                           mEndTime = formatDate(mEndTimeString.Substring(0,clipIndex).Trim());

                           break;
                       }
                   }
                }

               // Unlike the fields above, the amount is checked on every line, so each line
               // carrying a marker adds to the total.
               splits = mParam.DataAmountSpec.Split(',');
             
                foreach (string s in splits)
                {    
                    int index = line.IndexOf(s);

                    if (-1 != index)
                    {
                        string temp = line.Substring(index + s.Length).Trim();

                        string [] temps = temp.Split(' ');
                     
                        if (null != temps && temps.Length > 0)
                        {
                           // The first space-separated token after the marker has its commas
                           // removed and is parsed as an integer, so "1,234 bytes" adds 1234,
                           // while a decimal such as "12.5" throws.
                           mBytesBackedUp += ulong.Parse(temps[0].Replace(",",""));
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Throws for a missing start or end time, an end before the start, or a missing status on
        /// version 9; returns false only when the job started too long ago.
        /// </summary>
        protected bool validateDataCollection()
        {
           bool ret = true;
           StringBuilder sb = new StringBuilder();

           if (System.String.IsNullOrEmpty(mStartTimeString))
           {
               throw new System.Exception(ErrorCode.GARDETEC_JOB_START_TIME_ERROR);
           }
           
           if (System.String.IsNullOrEmpty(mEndTimeString))
           {
               throw new System.Exception(ErrorCode.GARDETEC_JOB_END_TIME_ERROR);
           }

           if (mEndTime < mStartTime)
           {
               throw new System.Exception(ErrorCode.GARDETEC_JOB_START_TIME_LESS + mParam.FullFilename);
           }

           if (mParam.GardetecVersion== "9" && System.String.IsNullOrEmpty(mStatus))
           {
               throw new System.Exception(ErrorCode.GARDETEC_JOB_STATUS_ERROR);
           }

           // Duration is whole seconds, truncated; 9:17:46 to 9:19:56 gives "130".
           TimeSpan span = new TimeSpan(mEndTime.Ticks - mStartTime.Ticks);
           int durationSecs = (int)span.TotalSeconds;
           mDuration = durationSecs.ToString();
        
           // Elapsed time is measured from the job start to the local clock now, not from the job
           // end.
           TimeSpan elapsedspan = new TimeSpan(DateTime.Now.Ticks - mStartTime.Ticks);
           int elapsedtime = (int)elapsedspan.TotalSeconds;

           // Offset is in hours; with Offset 24 a job that started more than 86400 seconds ago is
           // reported as unavailable with the offset error.
           if ((elapsedtime) > (mParam.Offset * 3600))
           {
               mAvailable = "0";
               mDetail = ErrorCode.GARDETEC_OFFSET_ERROR;

               if (Logger.IsErrorEnabled)
               {
                   Logger.Error("Error processing gardetec logfile: " + mParam.FullFilename);
               }

               if (Logger.IsErrorEnabled)
               {
                   Logger.Error(mDetail);
               }

               ret = false;
           }

           return ret;
        }

        protected void computeTextFileResults()
        {
            // Any match of the search pattern anywhere in the log marks the job unavailable and
            // names the pattern in the detail.
            if (mSearchStringFound)
            {
                mAvailable = "0";
                mDetail = ReturnString.GARDETEC_SEARCH_FOUND + mSearchString;
            }
            else
            {
               mAvailable = "1";
               mDetail = string.Empty;
            }
        }

        /// <summary>
        /// The failed list is checked before the warning list, so a status listed in both yields
        /// "0".
        /// </summary>
        protected void computeXMLFileResults()
        {
            bool found = false;
            string [] splits = mParam.JobStatusFailedList.Split(',');

            foreach (string s in splits)
            {
               // Entries are compared exactly and untrimmed, so in a list like "1, 2" the second
               // entry is " 2" and does not equal "2".
               if (s.Equals(mStatus))
               {
                  found = true;

                  mAvailable = "0";
                  mDetail = ReturnString.GARDETEC_JOBSTATUS_FOUND + mStatus;
                  break;
               }
            }

            if (!found)
            {
               splits = mParam.JobStatusListWarn.Split(',');

               foreach (string s in splits)
               {
                  if (s.Equals(mStatus))
                  {
                     found = true;
   
                     mAvailable = "2";
                     mDetail    = ReturnString.GARDETEC_JOBSTATUS_FOUND + mStatus;
                     break;
                  }
               }
 
            }

            // A status in neither list counts as available with an empty detail.
            if (!found)
            {
               mAvailable = "1";
               mDetail    = "";
            }
        }

        /// <summary>
        /// e.g Sat Aug  5 17:50:05 2006
        ///     Aug 9, 2009 10:40:00 AM
        /// </summary>
        /// <param name="dateString"></param>
        /// <returns></returns>
        protected DateTime formatDate(string dateString)
        {
            // -1 marks a part not yet found; every part must be set before a DateTime is built.
            int month  = -1;
            int year   = -1;
            int day    = -1;
            int hour   = -1;
            int minute = -1;
            int second = -1;
            int pm     = 0;
            int am     = 0;
            int gardetecDate = 0;

            string time = null;

            try
            {
               //    Sat  Aug   5 17:55:25 2006
               // => Sat Aug 5 17:55:25 2006
               string [] splits = dateString.Split(' ');

               foreach (string s in splits)
               {
                   // Reset to 0 when the token is not a month, AM/PM or time, so the digit check
                   // below treats it as a day or year.
                   gardetecDate = 1;

                   // Month names are matched case-insensitively on their first three or four
                   // letters, so "August", "aout" and "Août" all give 8; weekday tokens such as
                   // "Sat" fall through as non-numeric.
                   if (0 == string.Compare(s,0,"Jan",0,3,true))
                      month = 1;
                   else if (0 == string.Compare(s,0,"Feb",0,3,true) ||
                            0 == string.Compare(s,0,"Fev",0,3,true))
                      month = 2;
                   else if (0 == string.Compare(s,0,"Mar",0,3,true))
                      month = 3;
                   else if (0 == string.Compare(s,0,"Apr",0,3,true) ||
                            0 == string.Compare(s,0,"Avr",0,3,true))
                      month = 4;
                   else if (0 == string.Compare(s,0,"May",0,3,true) ||
                            0 == string.Compare(s,0,"Mai",0,3,true))
                      month = 5;
                   else if (0 == string.Compare(s,0,"Jun",0,3,true) ||
                            0 == string.Compare(s,0,"Juin",0,4,true))
                      month = 6;
                   else if (0 == string.Compare(s,0,"Jul",0,3,true) ||
                            0 == string.Compare(s,0,"juillet",0,7,true))
                      month = 7;
                   else if (0 == string.Compare(s,0,"Aug",0,3,true) ||
                            0 == string.Compare(s,0,"aout",0,4,true) ||
                            0 == string.Compare(s,0,"Août",0,4,true))
                      month = 8;
                   else if (0 == string.Compare(s,0,"Sep",0,3,true))
                      month = 9;
                   else if (0 == string.Compare(s,0,"Oct",0,3,true))
                      month = 10;
                   else if (0 == string.Compare(s,0,"Nov",0,3,true))
                      month = 11;
                   else if (0 == string.Compare(s,0,"Dec",0,3,true))
                       month = 12;
                   else if (0 == string.Compare(s,0,"PM",0,2,true))
                       pm = 1;
                   else if (0 == string.Compare(s,0,"AM",0,2,true))
                       am = 1;
                   else if (s.Contains(":"))
                       time = s; // 5:50:25          
                   else
                       gardetecDate = 0; // not an old Gardetec date.
            
                   // Commas and other non-digits are ignored by taking the first digit run, so
                   // "9," yields 9.
                   if (0 == gardetecDate)
                   {
                       Match digitMatch = Regex.Match(s, "[0-9]+", RegexOptions.IgnoreCase);
                       if (digitMatch.Success)
                       {
                          int temp = int.Parse(digitMatch.Groups[0].ToString());
                          // A number from 1 to 31 is taken as the day and any other as the year;
                          // if several numbers appear, the last of each kind wins.
                          if (temp > 0 && temp < 32)
                             day = temp; // 5
                          else 
                             year = temp; // 2006
                       }
                   }
             
               }// foreach
       
               // The time must have exactly three colon-separated parts, each reduced to its
               // leading digit run; "10:40" leaves the hour unset and the parse fails.
               if (!System.String.IsNullOrEmpty(time))
               {
                  splits = time.Split(':');
                  if (splits.Length == 3)
                  {
                      hour   = int.Parse((Regex.Match(splits[0], "[0-9]+", RegexOptions.IgnoreCase)).Groups[0].ToString());
                      minute = int.Parse((Regex.Match(splits[1], "[0-9]+", RegexOptions.IgnoreCase)).Groups[0].ToString());
                      second = int.Parse((Regex.Match(splits[2], "[0-9]+", RegexOptions.IgnoreCase)).Groups[0].ToString());
                  }
               }

               // 12-hour conversion: 5 PM becomes 17 and 12 PM stays 12, while 12 AM becomes 0
               // below.
               if (pm == 1 && hour < 12)
               {
                   hour += 12;
               }

               if (am == 1 && hour == 12)
               {
                   hour = 0;
               }

               if ((hour != -1) &&
                   (day  != -1) &&
                   (minute != -1) &&
                   (month  != -1) &&
                   (year   != -1) &&
                   (second != -1))
               {
                  // The DateTime constructor rejects invalid combinations such as day 31 in a
                  // 30-day month; that exception is wrapped below like any other.
                  DateTime date = new DateTime(year,month,day,hour,minute,second);
                  return date;
               }
               else
               {
                  throw new System.Exception();
               }

            }
            catch (System.Exception)
            {
               string error = ErrorCode.GARDETEC_TIMEFORMAT_ERROR + dateString;
               if (Logger.IsErrorEnabled)
               {
                  Logger.Error(error);
               }

               throw new System.Exception(error);
            }

        }

        /// <summary>
        /// Builds one T_Data carrying the task id, the local scan time and a list of named values,
        /// then wraps it in a single-element DTOResponse.
        /// </summary>
        public DTOResponse MakeResponse()
        {
            DTOResponse response = null;

            string localScanTime = dradaria.agent.framework.util.Utility.GetCurrentTimeString();

            T_Data data = new T_Data();

            // TaskId is parsed as an integer, so a non-numeric id throws here.
            data.TaskID = int.Parse(mParam.TaskId);
            data.LocalScanTime = dradaria.agent.framework.util.Utility.GetCurrentTimeString();

            ArrayList cookedArray = new ArrayList();          
           
            T_Cooked scanResult = new T_Cooked();
            // Each scan value is sent as a T_Cooked pair of a fixed key and its string value.
            scanResult.ScanDetail = "VER_AVAIL";
            scanResult.CookedData = mAvailable;
            cookedArray.Add(scanResult);

            T_Cooked scanError = new T_Cooked();
            scanError.ScanDetail = "VER_DETAIL";
            scanError.CookedData = mDetail;
            cookedArray.Add(scanError);

            T_Cooked scanDuration = new T_Cooked();
            scanDuration.ScanDetail = "VER_DURATION";
            scanDuration.CookedData = mDuration;
            cookedArray.Add(scanDuration);

            T_Cooked bytesBackedUp = new T_Cooked();
            bytesBackedUp.ScanDetail = "VER_BYTESBACKEDUP";
            bytesBackedUp.CookedData = mBytesBackedUp.ToString();
            cookedArray.Add(bytesBackedUp);

            // The text parser never sets mStatus, so a text log's response carries four entries,
            // while an XML log adds VER_STATUS as a fifth.
            if (null != mStatus)
            {
               T_Cooked scanStatus = new T_Cooked();
               scanStatus.ScanDetail = "VER_STATUS";
               scanStatus.CookedData = mStatus;
               cookedArray.Add(scanStatus);
            }

            cookedArray.TrimToSize();

            if (cookedArray.Count> 0)
            {
               // The list is copied into a typed array because Cooked takes a T_Cooked[], not an
               // ArrayList.
               T_Cooked[] cookeds = new T_Cooked[cookedArray.Count];
               cookedArray.CopyTo(cookeds);
               data.Cooked = cookeds;
            }

            T_Data[] datas = new T_Data[] { data };
            response = new DTOResponse(datas);

            return response;
        }
    }
}
