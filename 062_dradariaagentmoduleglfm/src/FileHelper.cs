/*
 * Finds the most recently written file that matches a directory-plus-wildcard spec, reads it line
 * by line, and builds a response of named statistics: size, line count, times, line snippets, a
 * last-line signature and per-pattern match results. processFile drives the sequence: it reads the
 * parameters and patterns, then loadFile picks the file, parseFile makes one full pass,
 * regexProcessForAppend may make a second pass, and makeResponse builds the result. In append mode
 * (isBatch false), a stored line count and an MD5 signature of the previously last line decide
 * where new lines start, and parseFile writes the new count and signature back into the caller's
 * parameter table. RegexInfo keeps each pattern's match state, and MD5Helper turns a line into its
 * signature. Batch.Execute builds a new FileHelper for each run, and processFile does not reset
 * the snippet buffers or pattern counters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.util;
using log4net;
using Logger = dradaria.agent.framework.AgentLog;

namespace dradaria.agent.module.glfm
{
    /// <summary>
    /// Read the file in notepad  style and create the response message to
    /// be sent back
    /// </summary>
    public class FileHelper
    {
        #region Member Variables and Constructor
        private long mNumOfLinesInFile = 0;
        private string mLastDateInFile = null;
        private FileInfo mFileInfo = null;
        private string mErrorMessage = null;
        private string mFileSpec = null;
        private string mTaskId = null;
        private string mGenericLogPrefix = null;
        private string mMD5Signature = null;
        private bool isBatch = true;
        /// <summary>
        /// When true, append mode hashes each line until the first one whose MD5 equals the stored
        /// signature, instead of hashing only the line at the stored line number.
        /// </summary>
        private bool mCheckSignatureOnly = false;
        /// <summary>
        /// Counts the lines already appended to mFirstFiveLines, so only the first five lines read
        /// are kept there.
        /// </summary>
        private int mFirstFiveIdx = 0;
        /// <summary>
        /// Holds the text of the latest line read; once parseFile finishes it is the file's last
        /// line, whose hash becomes the new signature.
        /// </summary>
        private string mLastLineProcessed = null;
        /// <summary>
        /// On input this is the line count from the previous scan (0 when absent); parseFile
        /// replaces it with the current count if the file has any lines.
        /// </summary>
        private long mLastLineNumber = 0;
        /// <summary>
        /// Set by parseFile in append mode: -1 means no second pattern pass, 0 means re-scan every
        /// line, and a positive n means scan from line n onward.
        /// </summary>
        private long mStartLineNumber = 0;

        // each element in the following arrylist is of type RegexInfo
        private ArrayList mRegexList = new ArrayList();

        //keep the first 5 line of the log file for building response
        private StringBuilder mFirstFiveLines = new StringBuilder();

        //keep the Last 5 line of the log file for building response
        private ArrayList mLastFiveLines = new ArrayList();

        /// <summary>
        /// Initialize fileHelper class
        /// </summary>
        /// <param name="pIsBatch"></param>
        public FileHelper(bool pIsBatch)
        {
            isBatch = pIsBatch;
        }

        /// <summary>
        /// Builds one RegexInfo for each parameter Reg1, Reg2, ... in numeric order and stops at
        /// the first key whose value is missing or blank, so a gap ends the list (with Reg1, Reg2
        /// and Reg4 set, Reg4 is ignored).
        /// </summary>
        private static ArrayList FindRegexKeys(Hashtable t, string prefix)
        {

            if (Logger.IsDebugEnabled)
                Logger.DebugFormat("OCT27 FindRegexKeys: in");

            ArrayList ary_regex = new ArrayList();

            bool moreRegex = true;
            int i = 1;
            // The i < 50 bound caps the search at keys Reg1 through Reg49.
            while (moreRegex && i < 50)
            {
                String key = String.Empty;
                try
                {
                    key = String.Format("Reg{0}", i);
                    if (Logger.IsDebugEnabled)
                        Logger.DebugFormat("FindRegexKeys: looking for key:{0} ", key);

                    String regex1 = (string) t[key];

                    // A null value (key absent) and a whitespace-only value both end the search.
                    if (!string.IsNullOrWhiteSpace(regex1))
                    {
                        regex1 = regex1.Trim();

                        if (Logger.IsDebugEnabled)
                            Logger.DebugFormat("Found Regex key:{0} = [{1}] ", key, regex1);

                        // Response entry names are the prefix plus a numbered suffix; with prefix
                        // "APP" and i = 2 they are "APPREGEX2", "APPREG2LINE" and "APPREG2COUNT".
                        RegexInfo info = new RegexInfo(regex1,
                                 String.Format("REGEX{0}", i),
                                 String.Format("REG{0}LINE", i),
                                 String.Format("REG{0}COUNT", i), prefix);

                        ary_regex.Add(info);
                    }
                    else
                    {
                        moreRegex = false;
                    }

                }
                catch (Exception ex)
                {
                    // An exception for one key is only logged; moreRegex stays true, so the search
                    // goes on with the next number.
                    if (Logger.IsErrorEnabled)
                        Logger.ErrorFormat("excepion caught: processFile:FindRegexKeys: key:{0} : {1}", key, ex.Message);
                }
                i++;
            }

            if (Logger.IsDebugEnabled)
                Logger.DebugFormat("FindRegexKeys: out: found {0} regex keys", ary_regex.Count);

            return ary_regex;
        }
        #endregion



        /// <summary>
        /// Called by batch/append classes to process file by validate and read
        /// </summary>
        /// <param name="pTaskId"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public DTOResponse processFile(string pTaskId, Hashtable t)
        {
            mFileSpec = (string)t[Keys.FILE_SPEC];
            mGenericLogPrefix = (string)t[Keys.GENERIC_LOG_PREFIX];

            mTaskId = pTaskId;
            mGenericLogPrefix = (string)t[Keys.GENERIC_LOG_PREFIX];
            mFileSpec = (string)t[Keys.FILE_SPEC];
            String strCheckSigOnly;

            // The flag is set only when the value equals "true" ignoring case; any other value, or
            // no key at all, leaves the line-number based check in force.
            if (t.Contains(Keys.GENERIC_LOG_CHECK_SIGNATURE_ONLY))
            {
                strCheckSigOnly = (string)t[Keys.GENERIC_LOG_CHECK_SIGNATURE_ONLY];

                if (string.Compare(strCheckSigOnly, "true", true) == 0)
                {
                    mCheckSignatureOnly = true;
                }
            }

            // The list must be built before parseFile, which feeds every line to these patterns
            // during its pass.
            mRegexList = FindRegexKeys(t, mGenericLogPrefix);

            //Get the last row of the line we read last time
            mMD5Signature = (string)t[Keys.LOG_SIGNATURE];

            if (Logger.IsDebugEnabled)
                Logger.Debug(("The LogSignature is: " + mMD5Signature));

            // A non-numeric value makes int.Parse throw a FormatException, which leaves
            // processFile and reaches Batch.Execute's general handler as a 201 reply.
            string LastLineProcessed = (string)t[Keys.LAST_LINE_PROCESSED];
            if (string.IsNullOrEmpty(LastLineProcessed))
                mLastLineNumber = 0;
            else
                mLastLineNumber = int.Parse(LastLineProcessed);

            if (Logger.IsDebugEnabled)
                Logger.Debug(("The LastLineProcessed is: " + mLastLineNumber.ToString()));

            //Load the proper file according to the fileSpec
            loadFile();

            //Parse the fileSpec into each file and calculate statitics of the file (create file map)
            parseFile(t);

            // The second pass runs only in append mode, only when parseFile found new or changed
            // content (mStartLineNumber not -1), and only when there are patterns to apply.
            if ((!isBatch) && (mStartLineNumber != -1) && (mRegexList.Count > 0))
            {
                regexProcessForAppend();
            }

            //Build response message according to the file map parsed
            return makeResponse();
        }


        /// <summary>
        /// Parse the file to get the file statitics and map it to the DTOResponse
        /// </summary>
        protected void parseFile(Hashtable t)
        {
            StreamReader streamReader = null;
            try
            {
                string line = null;
                mNumOfLinesInFile = 0;
                bool signatureMatched = false;
                long signatureAt = 0;

                // FileShare.ReadWrite lets the file be opened while another process still has it
                // open for writing, as a live log usually is.
                FileStream mineFileStream = new FileStream(mFileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                streamReader = new StreamReader(mineFileStream);

                //Read file line by line to get the max line number and the last line
                while ((line = streamReader.ReadLine()) != null)
                {
                    mLastLineProcessed = line;
                    mNumOfLinesInFile++;


                    // Runs for every line in both modes, so the first-five and last-five holders
                    // always reflect the whole file.
                    updateLineHolder(line);

                    if (!isBatch)
                    {

                        // In the normal case only the line whose number equals the stored count is
                        // hashed; in signature-only mode every line is hashed until one matches,
                        // and later lines are skipped. With a stored count of 0 the first branch
                        // never fires, because counting starts at 1.
                        if (((mNumOfLinesInFile == mLastLineNumber) && (!mCheckSignatureOnly)) ||
                             ((mCheckSignatureOnly) && !signatureMatched))
                        {
                            String MD5SignatureForTargetLine = MD5Helper.encodeString(line);
                            if (!mCheckSignatureOnly)
                            {
                                if (Logger.IsDebugEnabled)
                                    Logger.Debug("The target line in file is: " + line);
                                if (Logger.IsDebugEnabled)
                                    Logger.Debug("The MD5 checksum for the target line is: " + MD5SignatureForTargetLine);
                            }

                            // The comparison is exact and case-sensitive, so the stored signature
                            // must have the uppercase hex form that MD5Helper produces.
                            if (MD5SignatureForTargetLine.Equals(mMD5Signature))
                            {
                                signatureMatched = true;
                                signatureAt = mNumOfLinesInFile;

                                if (Logger.IsDebugEnabled)
                                    Logger.Debug("Signature matched");

                                if ((mCheckSignatureOnly) && (Logger.IsDebugEnabled))
                                    Logger.DebugFormat("Matched at line $0: $1", mNumOfLinesInFile, line);
                            }
                        }
                    }

                    // no need to process regx patterns if this was an Append (and prev line processed was non-zero)
                    if (isBatch || (mLastLineNumber == 0))
                    {
                        // Patterns are applied here in batch mode, and in append mode when no
                        // earlier count exists; otherwise they wait for regexProcessForAppend, so
                        // lines seen on an earlier scan are not counted twice.
                        foreach (RegexInfo info in mRegexList)
                        {
                            info.collectLineStats(line);
                        }
                    }
                }

                if (!isBatch)
                {
                    // No second pass is needed in two cases: the signature matched on the current
                    // last line, so nothing was appended, or the stored count was 0, so the
                    // patterns already covered every line in this pass.
                    if ((signatureMatched && (mNumOfLinesInFile == signatureAt)) || (mLastLineNumber == 0))
                    {
                        mStartLineNumber = -1;
                    }
                    else if (signatureMatched && (mNumOfLinesInFile > signatureAt))
                    {
                        mStartLineNumber = signatureAt + 1;
                    }
                    else
                    {
                        // No match means the earlier content is no longer where it was recorded,
                        // so the start is 0 and the second pass scans every line. A file shorter
                        // than the stored count also ends here, because its target line is never
                        // reached.
                        mStartLineNumber = 0;
                    }

                    if (mStartLineNumber == -1)
                    {
                        if (Logger.IsDebugEnabled)
                            Logger.Debug("File has not changed - will not process");
                    }
                    else
                    {
                        if (Logger.IsDebugEnabled)
                            Logger.Debug("Start reading from line: " + mStartLineNumber.ToString());
                    }
                }

                if (Logger.IsDebugEnabled)
                    Logger.Debug(("The line number in the file is: " + mNumOfLinesInFile.ToString()));

                //Get last row's signature and update the regitry
                if (mNumOfLinesInFile > 0)
                {
                    // The current count replaces the stored one only for a non-empty file; an
                    // empty file leaves the earlier count and signature in place.
                    mLastLineNumber = mNumOfLinesInFile;

                    if (!isBatch)
                    {
                        mMD5Signature = MD5Helper.encodeString(mLastLineProcessed);

                        if (Logger.IsDebugEnabled)
                            Logger.Debug(("The last line is: " + mLastLineProcessed));

                        if (Logger.IsDebugEnabled)
                            Logger.Debug(("The new signature is: " + mMD5Signature));

                        // Writing into t puts the new signature and count into the caller's
                        // parameter table, so whoever keeps that table has the values the next
                        // append scan compares against.
                        t[Keys.LOG_SIGNATURE] = mMD5Signature;
                        t[Keys.LAST_LINE_PROCESSED] = mLastLineNumber.ToString();
                    }
                }
            }
            catch (Exception exx)
            {
                throw exx;
            }
            finally
            {
                //Release the streamReader
                if (streamReader != null)
                    streamReader.Close();
            }
        }

        /// <summary>
        /// Apply the regex patterns to the lines starting at mStartLineNumber,
        /// as determined by parseFile().
        /// Invoked by processFile() if this is an Append and if mStartLineNumber is not -1
        /// </summary>
        protected void regexProcessForAppend()
        {
            StreamReader streamReader = null;
            try
            {
                // The file is reopened and read from its start, because lines before the start
                // point must still be counted to find where the new lines begin.
                FileStream mineFileStream = new FileStream(mFileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                streamReader = new StreamReader(mineFileStream);

                string line = null;

                //Read file line by line
                long lineNum = 0;
                while ((line = streamReader.ReadLine()) != null)
                {
                    lineNum++;

                    //the line we already processed do not have to be processed again
                    if (lineNum >= mStartLineNumber)
                    {
                        // if a regex pattern was indicated then collect pertinent data 
                        foreach (RegexInfo info in mRegexList)
                        {
                            // Each line is offered to every pattern, so one line can raise the
                            // counts of several patterns.
                            if (info.collectLineStats(line))
                            {
                                if (Logger.IsDebugEnabled)
                                    Logger.DebugFormat("match: regx[{0}] line[{1}]", info.getRegEx(), line);
                            }
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                throw exx;
            }
            finally
            {
                //Release the streamReader
                if (streamReader != null)
                    streamReader.Close();
            }
        }



        /// <summary>
        /// Keep the first 5 lines and last 5 lines of the log
        /// </summary>
        /// <param name="line"></param>
        protected void updateLineHolder(string line)
        {
            // Each line is trimmed and cut to its first 40 characters before it is stored in
            // either holder.
            string temp = line.Trim();
            int lineLen = temp.Length;

            //Get the first 5 line of the file
            if (mFirstFiveIdx < 5)
            {
                // The first five trimmed lines are appended with no separator between them.
                if (lineLen > 40)
                    mFirstFiveLines.Append(temp.Remove(40));
                else
                    mFirstFiveLines.Append(temp);

                mFirstFiveIdx++;
            }

            //Get the last 5 lines of the log
            if (mLastFiveLines.Count == 5)
                mLastFiveLines.RemoveAt(0);

            // After a removal at index 0 when the list is full, the list holds the most recent
            // five lines, oldest first, like a rolling window.
            if (lineLen > 40)
                mLastFiveLines.Add(temp.Remove(40));
            else
                mLastFiveLines.Add(temp);

        }



        /// <summary>
        /// Build the response message according to the file attributes
        /// </summary>
        /// <returns>DTOResponse to be returned to the agent system</returns>
        protected DTOResponse makeResponse()
        {
            DTOResponse res = null;
            string scantime = dradaria.agent.framework.util.Utility.GetCurrentTimeString();
            // Builds the statistics response only when no error message was recorded; otherwise it
            // returns an error reply carrying the task id and that message.
            if (mErrorMessage == null)
            {
                //Build individual response for each fileSpec
                T_Data model = new T_Data();
                // The task id must parse as an integer here; a non-numeric id throws a
                // FormatException.
                model.TaskID = int.Parse(mTaskId);
                model.LocalScanTime = Utility.GetCurrentTimeString();

                ArrayList statList = new ArrayList();

                //Construct response object for file size
                StringBuilder s1 = new StringBuilder(mGenericLogPrefix).Append("SIZE");
                T_Cooked res_file_size = new T_Cooked();
                res_file_size.ScanDetail = s1.ToString();
                // The file length in bytes, as the FileInfo reports it.
                res_file_size.CookedData = mFileInfo.Length.ToString();
                statList.Add(res_file_size);

                //Construct response object for file line count
                StringBuilder s2 = new StringBuilder(mGenericLogPrefix).Append("LINECNT");
                T_Cooked res_num_lines = new T_Cooked();
                res_num_lines.ScanDetail = s2.ToString();
                res_num_lines.CookedData = mNumOfLinesInFile.ToString();
                statList.Add(res_num_lines);

                //Construct response object for file creation time
                StringBuilder s3 = new StringBuilder(mGenericLogPrefix).Append("CTIME");
                T_Cooked res_create_time = new T_Cooked();
                res_create_time.ScanDetail = s3.ToString();
                res_create_time.CookedData = dradaria.agent.framework.util.Utility.FormatTimeString(mFileInfo.CreationTime);
                statList.Add(res_create_time);

                //Construct response object for file modified time
                StringBuilder s4 = new StringBuilder(mGenericLogPrefix).Append("MTIME");
                T_Cooked res_modify_time = new T_Cooked();
                res_modify_time.ScanDetail = s4.ToString();
                res_modify_time.CookedData = dradaria.agent.framework.util.Utility.FormatTimeString(mFileInfo.LastWriteTime);
                statList.Add(res_modify_time);

                // Elapsed time since the file's last write, measured against local time on both
                // sides.
                TimeSpan ts = DateTime.Now - mFileInfo.LastWriteTime;


                if (isBatch)
                {
                    //Construct response object for file offset
                    StringBuilder s41 = new StringBuilder(mGenericLogPrefix).Append("LOFFSET");
                    T_Cooked res_offset = new T_Cooked();
                    res_offset.ScanDetail = s41.ToString();
                    // Whole minutes since the last write, truncated toward zero, so 59.9 minutes
                    // gives "59".
                    res_offset.CookedData = ((int)ts.TotalMinutes).ToString();
                    statList.Add(res_offset);

                    StringBuilder s5 = new StringBuilder(mGenericLogPrefix).Append("LTZ");
                    T_Cooked res_ltz = new T_Cooked();
                    res_ltz.ScanDetail = s5.ToString();
                    // The local UTC offset in whole hours, truncated toward zero: an offset of
                    // +5:30 gives "5" and -3:30 gives "-3".
                    TimeSpan ts2 = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
                    res_ltz.CookedData = ((int)ts2.TotalHours).ToString();
                    statList.Add(res_ltz);

                    // The creation time is converted to UTC here, unlike CTIME, which is formatted
                    // in local time.
                    DateTime dt = mFileInfo.CreationTime.ToUniversalTime();
                    StringBuilder s6 = new StringBuilder(mGenericLogPrefix).Append("LTIME");
                    T_Cooked res_ltime = new T_Cooked();
                    res_ltime.ScanDetail = s6.ToString();
                    res_ltime.CookedData = dradaria.agent.framework.util.Utility.FormatTimeString(dt);
                    statList.Add(res_ltime);
                }

                if (!isBatch)
                {
                    //Construct response object for file offset
                    StringBuilder s41 = new StringBuilder(mGenericLogPrefix).Append("MOFFSET");
                    T_Cooked res_offset = new T_Cooked();
                    res_offset.ScanDetail = s41.ToString();
                    res_offset.CookedData = ((int)ts.TotalMinutes).ToString();
                    statList.Add(res_offset);

                    T_Cooked res_first_5 = new T_Cooked();
                    res_first_5.ScanDetail = new StringBuilder(mGenericLogPrefix).Append("FIRST5").ToString();
                    string first5 = mFirstFiveLines.ToString();

                    // Joins at most five pieces of up to 40 characters each, so the text can run
                    // to 200 characters before the trim.
                    if (first5.Length > 250)
                        first5 = first5.Substring(0, 250);

                    res_first_5.CookedData = first5.Trim();
                    statList.Add(res_first_5);

                    //Construct response object for last 5 lines
                    T_Cooked res_last_5 = new T_Cooked();
                    res_last_5.ScanDetail = new StringBuilder(mGenericLogPrefix).Append("LAST5").ToString();

                    StringBuilder lastFives = new StringBuilder();
                    // Joins the rolling window from oldest to newest with no separator between
                    // lines.
                    for (int i = 0; i < mLastFiveLines.Count; i++)
                    {
                        string line = (String)mLastFiveLines[i];
                        if (line != null)
                        {
                            lastFives.Append(line);
                        }
                    }

                    string last5 = lastFives.ToString();

                    if (last5.Length > 250)
                        last5 = last5.Substring(0, 250);

                    res_last_5.CookedData = last5.Trim();
                    statList.Add(res_last_5);

                    //Construct response object for last signature
                    T_Cooked res_signature = new T_Cooked();
                    res_signature.ScanDetail = new StringBuilder(mGenericLogPrefix).Append("SIGNATURE").ToString();
                    // This is the hash of the file's current last line, or the incoming signature
                    // unchanged when the file was empty.
                    res_signature.CookedData = mMD5Signature;
                    statList.Add(res_signature);
                }

                // Each pattern adds three entries, in this order: match status, match count and
                // first matching line.
                foreach (RegexInfo info in mRegexList)
                {
                    //Construct response object for regex  status
                    T_Cooked res_regx_status = info.getRegexStatusInfo();
                    statList.Add(res_regx_status);

                    //Construct response object for regex  count
                    T_Cooked res_regx_count = info.getRegexCountInfo();
                    statList.Add(res_regx_count);

                    T_Cooked res_regx_line = info.getFirstLineInfo();
                    statList.Add(res_regx_line);
                }


                statList.TrimToSize();
                if (statList.Count > 0)
                {
                    // The ArrayList is copied into a typed array because T_Data.Cooked takes a
                    // T_Cooked array.
                    T_Cooked[] statArray = new T_Cooked[statList.Count];
                    statList.CopyTo(statArray);
                    model.Cooked = statArray;
                }
                T_Data[] modelArray = { model };
                res = new DTOResponse(modelArray);
            }
            else
                res = new DTOResponse(mTaskId, scantime, mErrorMessage);
            return res;
        }

        /// <summary>
        /// Load the proper file acording to the configured fileSpec
        /// </summary>
        protected void loadFile()
        {
            // The spec is split at its last backslash, so "C:\logs\app*.log" gives the directory
            // "C:\logs\" and the wildcard "app*.log"; a spec without a backslash is rejected.
            int lastIndex = mFileSpec.LastIndexOf('\\');
            if (lastIndex == -1)
            {
                mErrorMessage = "FileSpec parameter is invalid because it doesn't contain a \\";
                throw new InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_GLFM_001"));
            }

            // The directory part keeps its trailing backslash, because the substring runs through
            // lastIndex.
            string path = mFileSpec.Substring(0, lastIndex + 1);
            if (!Directory.Exists(path))
            {
                mErrorMessage = "Path not found. FileSpec: " + mFileSpec;
                throw new InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_GLFM_002", 2) + mFileSpec);
            }

            string fileWildCard = mFileSpec.Substring(lastIndex + 1);
            DirectoryInfo dirInfo = null;

            //Get the directory with error checking
            try
            {
                dirInfo = new DirectoryInfo(path);
            }
            catch (ArgumentException ex1)
            {
                mErrorMessage = ex1.Message + "FileSpec: " + mFileSpec;
                throw new InvalidParameterException(mErrorMessage);
            }
            catch (PathTooLongException ex2)
            {
                mErrorMessage = ex2.Message + "FileSpec: " + mFileSpec;
                throw new InvalidParameterException(mErrorMessage);
            }

            //Got the directory, now find the file that matches the wiledcard 
            if (Logger.IsDebugEnabled)
                Logger.Debug(("The directory is: " + path));
            // Only the top directory is searched, using the wildcard as the search pattern.
            FileInfo[] fileInfos = dirInfo.GetFiles(fileWildCard);

            // Keeps the file with the latest last-write time. The comparison is strictly
            // greater-than, so on a tie the first file returned is kept, and a file written on or
            // before the 1900 start date is never chosen.
            DateTime lastWriteTime = new DateTime(1900, 1, 1);
            foreach (FileInfo tempFileInfo in fileInfos)
            {
                if (tempFileInfo.LastWriteTime > lastWriteTime)
                {
                    lastWriteTime = tempFileInfo.LastWriteTime;
                    mFileInfo = tempFileInfo;
                }
            }

            // No match leaves mFileInfo null, and this is reported as a general Exception rather
            // than an InvalidParameterException, so Batch.Execute answers with code 201.
            if (mFileInfo == null)
                throw new Exception(NLocalMsg.Get_Exception_String("AG_ERR_GLFM_003", 2) + mFileSpec);
            if (Logger.IsDebugEnabled)
                Logger.Debug(("The file will be read is: " + mFileInfo.FullName));




        }

        #region sub classes
        /// <summary>
        /// The shared log for this class; the field has the same name as the Logger alias imported
        /// above, so the class's logging calls go through this one instance.
        /// </summary>
        private static Logger Logger = new Logger(LogManager.GetLogger(typeof(FileHelper)));
        #endregion
    }

    class MD5Helper
    {
        /// <summary>
        /// Encodes the string with the platform default encoding, hashes it with MD5, and returns
        /// the 16-byte digest as 32 uppercase hex characters with the dashes from BitConverter
        /// removed.
        /// </summary>
        public static string encodeString(string original_string)
        {
            //use default encoding to get the byte array from string   
            byte[] oringinalBytes = System.Text.Encoding.Default.GetBytes(original_string);
            //use MD5CryptoServiceProvider class   

            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            //get the encoded bytes from original one byte array   
            byte[] encodedBytes = md5.ComputeHash(oringinalBytes);

            //convert the encoded byte array back to a string    
            return BitConverter.ToString(encodedBytes).Replace("-", "");
        }
    }



    /// <summary>
    /// Store Regex related data
    /// </summary>
    public class RegexInfo
    {
        /// <summary>
        /// The three name fields hold full response entry names (prefix plus suffix), which the
        /// constructor builds.
        /// </summary>
        private string m_scan_regex_name;
        private string m_scan_regCount_name;
        private string m_scan_regline_value;
        /// <summary>
        /// The number of lines matched so far; it starts at 0 and is never reset.
        /// </summary>
        private int m_scan_regCount_value;
        private string m_scan_regLine_name = "0";
        /// <summary>
        /// The match status reported for the pattern: "0" until the first match, then "1" for good.
        /// </summary>
        private string m_scan_regex_value = "0";
        private string m_regex;

        /// <summary>
        /// The three name arguments are suffixes, and each one is prefixed with the log prefix to
        /// form the ScanDetail of one response entry.
        /// </summary>
        public RegexInfo(String pRegex, String p_scan_regex_name,
            String p_scan_regLine_name,
            String p_scan_regCount_name, String prefix)
        {
            m_regex = pRegex;

            m_scan_regex_name = new StringBuilder(prefix).Append(p_scan_regex_name).ToString();
            m_scan_regLine_name = new StringBuilder(prefix).Append(p_scan_regLine_name).ToString();
            m_scan_regCount_name = new StringBuilder(prefix).Append(p_scan_regCount_name).ToString();
        }

        public String getRegEx()
        {
            return m_regex;
        }

        public bool collectLineStats(String line)
        {
            bool matched = false;

            try
            {
                // The pattern is first treated as a .NET regular expression and may match anywhere
                // in the line.
                matched = System.Text.RegularExpressions.Regex.IsMatch(line, m_regex);
            }
            catch (ArgumentException)
            {
                // An invalid pattern makes IsMatch throw ArgumentException, and the pattern text
                // is then searched for as a plain substring, ignoring case under the current
                // culture.
                matched = (line.IndexOf(m_regex,
                                        0,
                                        StringComparison.CurrentCultureIgnoreCase) >= 0);
            }

            if (matched)
            {
                m_scan_regex_value = "1";

                this.m_scan_regCount_value++;
                // Only the line that takes the count from 0 to 1 is stored, so later matches do
                // not replace the first one.
                if (this.m_scan_regCount_value == 1)
                {
                    this.m_scan_regline_value = line;
                }
            }
            return matched;
        }

        /// <summary>
        /// The CookedData is "1" if any line matched, otherwise "0".
        /// </summary>
        public T_Cooked getRegexStatusInfo()
        {
            T_Cooked res_regx_status = new T_Cooked();
            res_regx_status.ScanDetail = m_scan_regex_name;

            res_regx_status.CookedData = m_scan_regex_value;
            return res_regx_status;
        }

        public T_Cooked getRegexCountInfo()
        {
            T_Cooked res_regx_count = new T_Cooked();
            res_regx_count.ScanDetail = m_scan_regCount_name;

            res_regx_count.CookedData = this.m_scan_regCount_value.ToString();
            return res_regx_count;
        }

        /// <summary>
        /// When no line matched, the entry is returned with empty text instead of null.
        /// </summary>
        public T_Cooked getFirstLineInfo()
        {
            //Construct response object for the first all mathing regex pattern
            T_Cooked res_regx_line = new T_Cooked();
            res_regx_line.ScanDetail = this.m_scan_regLine_name;
            String tmp = "";

            if (m_scan_regline_value != null)
            {
                string str = m_scan_regline_value.Trim();
                tmp = str;
                // The trimmed line is cut to its first 250 characters.
                if (str.Length > 250)
                    tmp = str.Remove(250);
            }

            res_regx_line.CookedData = tmp;
            return res_regx_line;
        }
    }
}
