using System;
using System.Diagnostics;
using System.Xml;
using Activation;
using Calvenia.My;
using Xunit;

// 082: the program started as the probe starts it, and its request dispatcher against the
// monitoring service stand-in (stubs/MonitoringService).
public class ActivationTests
{
    [Fact]
    public void HiddenOptionPrefixes_LeaveArgumentsUnread_AndHiddenUsageStopsTheJob()
    {
        var (code, output, _) = ProbeRun.Run("Activation.exe", "-n=web -u=monitor -p=secret");
        Assert.Equal("Object reference not set to an instance of an object", output);
        Assert.Equal(9, code);
    }

    [Fact]
    public void Dispatcher_HandsTheChecksOrTheRefusalToTheCallback()
    {
        var info = new ProcessStartInfo("python3", "monitoring_service.py --port 0 --app-key k1")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        using (var service = Process.Start(info))
        {
            try
            {
                string port = service.StandardOutput.ReadLine().Split(' ')[1];
                MySettings.Default["ServiceUrl"] = "http://127.0.0.1:" + port + "/checks";
                XmlDocument response = null;
                Exception error = null;
                var dispatcher = new RequestDispatcher();
                dispatcher.AddCallback((r, e) => { response = r; error = e; });

                dispatcher.Send("k1", "monitor", "secret", string.Empty, string.Empty, string.Empty);
                Assert.Null(error);
                Assert.Equal("up", response.SelectSingleNode("/response/checks[name='web']/status").InnerText);
                Assert.Equal("down", response.SelectSingleNode("/response/checks[name='mail']/status").InnerText);

                dispatcher.Send("k1", "monitor", "wrong", string.Empty, string.Empty, string.Empty);
                Assert.Null(response);
                Assert.Contains("401", error.Message);
            }
            finally
            {
                service.Kill();
            }
        }
    }
}
