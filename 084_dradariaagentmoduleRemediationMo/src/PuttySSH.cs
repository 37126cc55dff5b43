/*
 * Runs one PuTTY command-line tool as a child process and collects the lines it prints.
 * RequestInfo starts the tool with redirected streams, and two background threads append stdout
 * and stderr lines to a shared list under a lock. It waits up to five minutes for the first line,
 * answers the host-key prompt, writes the commands and exit, and waits for the process to end.
 * IsExists and GetMatch search that list, which is never cleared, so the caller here creates a new
 * instance for each run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using dradaria.agent.framework.util;
using dradaria.agent.framework;

namespace dradaria.agent.module.RemediationModule
{
    class PuttySSH
    {
        private string tool;
        private string args;
        private AgentLog log;
        private readonly object objLock = new object();
        private bool keepReading;
        List<string> output = new List<string>();
        string sshExecPath = Utility.GetCacheFolder();
        public PuttySSH(string tool, string args, AgentLog log) 
        { 
            this.tool = tool; this.args = args; this.log = log; 
            // plink.exe runs from the cache folder and any other tool, such as pscp.exe, from the
            // bin folder; this replaces the field initializer's value.
            if (tool == "plink.exe")
            {
                sshExecPath = Utility.GetCacheFolder();
            }
            else
            {
                sshExecPath = Utility.GetBinFolder();
            }
        }

        public List<string> RequestInfo(string[] cmds)
        {
            ProcessStartInfo start = new ProcessStartInfo();
            start.WorkingDirectory = sshExecPath;
            start.UseShellExecute = false;
            start.CreateNoWindow = true;
            start.FileName = Path.Combine(sshExecPath, tool);
            start.RedirectStandardError = true;
            start.RedirectStandardOutput = true;
            start.RedirectStandardInput = true;
            start.Arguments = args;

            Process process = System.Diagnostics.Process.Start(start);

            if (process == null)
                throw new Exception(tool + " couldn't be launched.");

            keepReading = true;
            AsyncReadFeedback(process.StandardOutput);
            AsyncReadFeedback(process.StandardError);
            StreamWriter streamWriter = process.StandardInput;

            DateTime start_time = DateTime.UtcNow;
            // Waits until the first line arrives or five minutes pass. With no output it only logs
            // a warning and still sends the commands.
            while (output.Count == 0 && DateTime.UtcNow - start_time < TimeSpan.FromMinutes(5))  //wait at most 5mins
            {
                Thread.Sleep(10);
            }
            if (output.Count == 0) { if (log.IsWarnEnabled) { log.Warn("No output received after 5 minutes."); } }
            
            // Answers y to the unknown host key prompt so a first connection does not stall
            // waiting for input.
            if(IsExists("The server's host key is not cached in the registry")) streamWriter.WriteLine("y");
            if (tool == "plink.exe")
            {
                foreach (string cmd in cmds)
                {
                    streamWriter.WriteLine(cmd);
                }
            }
            // exit is written for every tool, after the commands for plink, so the remote shell
            // ends and WaitForExit can return.
            streamWriter.WriteLine("exit");

            process.WaitForExit();
            // Returns a copy taken under the lock so callers can iterate while reader threads may
            // still be adding lines.
            lock (objLock) return new List<string>(output);
        }


        public bool IsExists(string m)
        {
            lock (objLock)
            {
                foreach (string s in output)
                {
                    if (s.Contains(m))
                        return true;
                }
            }
            return false;
        }
        public string GetMatch(string m)
        {
            lock (objLock)
            {
                foreach (string s in output)
                {
                    if (s.Contains(m))
                        return s;
                }
            }
            return string.Empty;
        }
        private void AsyncReadFeedback(StreamReader strr)
        {
            Thread otThread = new Thread(new ParameterizedThreadStart(ReadOutput));
            otThread.Start(strr);
        }
        private void ReadOutput(object objStreamReader)
        {
            StreamReader streamReader = (StreamReader)objStreamReader;
            while (!streamReader.EndOfStream && keepReading)
            {
                string s = streamReader.ReadLine();
                lock (objLock)
                {
                    output.Add(s);
                }
                // Lines containing echo are not logged, which keeps the sudo command lines that
                // carry the password out of the info log if they appear in the output.
                if (log.IsInfoEnabled&&!s.Contains("echo"))
                    log.InfoFormat("PLINK output:{0}", s);
            }    
        }
    }
}
