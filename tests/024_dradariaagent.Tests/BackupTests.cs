using System;
using System.IO;
using dradaria.agent.framework.util;
using Xunit;

namespace dradaria.agent.Tests
{
    /// <summary>017 against the stand-in API assembly (stubs/AsigraDSClientApi) and the DS-Client state it reads.</summary>
    public class BackupTests
    {
        static string State(int backupAgeHours)
        {
            long start = DateTimeOffset.UtcNow.AddHours(-backupAgeHours).ToUnixTimeSeconds();
            string path = Path.Combine(AgentRunner.TempDir(), "dsclient.xml");
            File.WriteAllText(path,
                "<dsclient user='admin' password='secret' address='127.0.0.1:4404'>" +
                "<set id='7' name='Docs' dataType='EDataType__FileSystem' setType='ESetType__Backup' lastSync='" + (start + 600) +
                "' lastSuccess='" + (start + 600) + "' storedSize='100' onlineSize='300'>" +
                "<activity type='EActivityType__Backup' start='" + start + "' end='" + (start + 600) +
                "' completion='ECompletionType__UserStop' warnings='1' errors='2' />" +
                "<item id='1' size='200' /><item id='2' size='50' /></set></dsclient>");
            return path;
        }

        static string[] Args(string password, string timeout)
        {
            return new[] { "BackupModule.dll", "dradaria.agent.module.backup.BackupModule", "TASK_ID=5", "ASIGRA_URI=127.0.0.1",
                "ASIGRA_PORT=4404", "ASIGRA_SET_ID=7", "ASIGRA_USERNAME=" + Utility.Base64Encode("admin"),
                "ASIGRA_PASSWORD=" + Utility.Base64Encode(password), "ASIGRA_JOB_TIMEOUT=" + timeout };
        }

        static string RunAgent(string state, string[] args)
        {
            Environment.SetEnvironmentVariable("DSCLIENT_STATE", state);
            return AgentRunner.Run("agent.exe", args);
        }

        [Fact]
        public void AgentReportsBackupSetStatus()
        {
            string output = RunAgent(State(1), Args("secret", "24"));
            Assert.Contains("BACKUP_STATUS=1", output);
            Assert.Contains("BACKUP_STATUS_DESC=UserStop", output);
            Assert.Contains("BACKUP_DURATION=600", output);
            Assert.Contains("NATIVE_SIZE=250", output);
            Assert.Contains("ERROR_COUNT=2", output);
        }

        [Fact]
        public void WrongPasswordGives201LogonFailure()
        {
            string output = RunAgent(State(1), Args("wrong", "24"));
            Assert.Contains("error: 201 Logon failure", output);
        }

        [Fact]
        public void BackupOlderThanTimeoutGives205()
        {
            string output = RunAgent(State(30), Args("secret", "24"));
            Assert.Matches("error: 205 +AG_ERR_VERIT_037 +24 +AG_ERR_VERIT_038", output);
        }

        [Fact]
        public void MissingTimeoutGives102()
        {
            string output = RunAgent(State(1), Array.FindAll(Args("secret", "24"), a => !a.StartsWith("ASIGRA_JOB_TIMEOUT")));
            Assert.Matches("error: 102 +AG_ERR_INV_017", output);
        }
    }
}
