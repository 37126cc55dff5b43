using System;
using System.Diagnostics;
using Xunit;

// The program always talks to port 16992 (16993 with -tls), so the firmware stand-in listens there.
public class PowerTests
{
    private static Process Mono(string args, bool redirect)
    {
        var psi = new ProcessStartInfo("mono", args) { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = redirect };
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        return Process.Start(psi);
    }

    // The power calls run the program's Main in this process: under load Mono sometimes hangs while a process that
    // made web requests exits.
    private static int Run(string args)
    {
        var main = typeof(IntAMTPowerManager.amt.AMTConstants).Assembly.GetType("IntAMTPowerManager.Program")
            .GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
        return (int)main.Invoke(null, new object[] { ("-h 127.0.0.1 -t 1 " + args).Split(' ') });
    }

    private static int WithFirmware(int state, Func<int> body)
    {
        using (var fw = Mono("AmtFirmware.exe admin P@ss1 16992 " + state, true))
        {
            fw.StandardOutput.ReadLine();
            try { return body(); }
            finally { fw.Kill(); fw.WaitForExit(5000); }
        }
    }

    [Fact]
    public void StatusReportsSoftOff()
    {
        Assert.Equal(245, WithFirmware(5, () => Run("-u admin -p P@ss1 -c STATUS")));
    }

    [Fact]
    public void PowerOnWakesMachine()
    {
        Assert.Equal(240, WithFirmware(5, () => Run("-u admin -p P@ss1 -c POWERON") + Run("-u admin -p P@ss1 -c STATUS")));
    }

    [Fact]
    public void PowerOffTurnsMachineOff()
    {
        Assert.Equal(245, WithFirmware(0, () => Run("-u admin -p P@ss1 -c POWEROFF") + Run("-u admin -p P@ss1 -c STATUS")));
    }

    [Fact]
    public void WrongPasswordIsAuthenticationError()
    {
        Assert.Equal(238, WithFirmware(0, () => Run("-u admin -p wrong -c STATUS")));
    }

    [Fact]
    public void PlainConfigFileGivesTheCredentials()
    {
        string conf = System.IO.Path.GetFullPath("wsp.exe.config");
        System.IO.File.WriteAllText(conf, "<configuration><CredentialConfig><encryptedData>&lt;XmlSerializerSection&gt;&lt;CredentialConfig&gt;"
            + "&lt;AMTUserName&gt;admin&lt;/AMTUserName&gt;&lt;AMTPassword&gt;P@ss1&lt;/AMTPassword&gt;&lt;/CredentialConfig&gt;&lt;/XmlSerializerSection&gt;</encryptedData></CredentialConfig></configuration>");
        try { Assert.Equal(245, WithFirmware(5, () => Run("-c STATUS"))); }
        finally { System.IO.File.Delete(conf); }
    }

    private static int RunProcess(string args)
    {
        using (var p = Mono("IntAMTPowerManager.exe -h 127.0.0.1 -t 1 " + args, false))
        {
            Assert.True(p.WaitForExit(30000));
            return p.ExitCode;
        }
    }

    [Fact]
    public void BadArgumentsAreRejected()
    {
        Assert.Equal(36, RunProcess("-u admin -p P@ss1 -c JUMP"));
        Assert.Equal(2057 & 0xFF, RunProcess("-u admin -c STATUS -v"));
    }
}
