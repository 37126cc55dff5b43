using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

/// <summary>The HL7 receiver stand-in from stubs/ on a free port of 127.0.0.1.</summary>
public sealed class Receiver : IDisposable
{
    public readonly int Port;
    readonly Process _process;

    public Receiver()
    {
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HL7Receiver.exe");
        _process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" 0") { UseShellExecute = false, RedirectStandardOutput = true });
        Port = int.Parse(_process.StandardOutput.ReadLine().Split(' ')[1]);
    }

    public void Dispose()
    {
        _process.Kill();
        _process.WaitForExit();
    }
}

public class HL7SensorTests : IClassFixture<Receiver>
{
    readonly Receiver _receiver;

    public HL7SensorTests(Receiver receiver) { _receiver = receiver; }

    static string Run(int port, string message)
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, message);
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HL7Sensor.exe");
        var info = new ProcessStartInfo("mono", $"\"{exe}\" -host=127.0.0.1 -port={port} -sendapp=PROBE -message={file}") { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(info))
        {
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            File.Delete(file);
            return output;
        }
    }

    static string Channel(int id, int value) => $"<channelid>{id}</channelid>\n    <value>{value}</value>".Replace("\n", Environment.NewLine);

    [Fact]
    public void AcceptedMessageReportsAckAndMatchingControlId()
    {
        var output = Run(_receiver.Port, "MSH|^~\\&|LAB|NORTH|EHR|SOUTH|202401011200||ADT^A01|MSG0001|P|2.5\rPID|1||12345||Doe^John\r");
        Assert.Contains(Channel(1, 0), output);
        Assert.Contains(Channel(2, 1), output);
        Assert.Contains("<channelid>0</channelid>", output);
    }

    [Fact]
    public void MessageWithRepeatedSegmentsIsSent()
    {
        var output = Run(_receiver.Port, "MSH|^~\\&|LAB|NORTH|EHR|SOUTH|202401011200||ORU^R01|MSG0004|P|2.5\rOBX|1|NM|HR||72\rOBX|2|NM|BP||120\r");
        Assert.Contains(Channel(1, 0), output);
        Assert.Contains(Channel(2, 1), output);
    }

    [Theory]
    [InlineData("2.5", "<text>AE:101 Required field missing</text>")]
    [InlineData("2.3", "<text>AE:101 Required field missing. MSH-9 missing</text>")]
    public void ApplicationErrorReadsCodeFromErrSegment(string version, string text)
    {
        var output = Run(_receiver.Port, $"MSH|^~\\&|LAB|NORTH|EHR|SOUTH|202401011200|||MSG0002|P|{version}\rPID|1\r");
        Assert.Contains(Channel(1, 1), output);
        Assert.Contains(text, output);
    }

    [Fact]
    public void FileWithoutHeaderFieldsIsAnError()
    {
        var output = Run(_receiver.Port, "this is not an HL7 message\n");
        Assert.Contains("<error>1</error>", output);
        Assert.Contains("Failed to set MSH fields", output);
    }

    /// <summary>Sends the message to a one-shot peer on a free port that answers with the given acknowledgment.</summary>
    static string RunAgainstAck(string ack, string message)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var peer = Task.Run(() =>
        {
            using (var client = listener.AcceptTcpClient())
            {
                var stream = client.GetStream();
                while (stream.ReadByte() != 0x1C) { }
                stream.ReadByte();
                var bytes = Encoding.ASCII.GetBytes("\x0bMSH|^~\\&|EHR|SOUTH|LAB|NORTH|202401011200||ACK|A1|P|2.5\r" + ack + "\r\x1c\r");
                stream.Write(bytes, 0, bytes.Length);
            }
        });
        var output = Run(((IPEndPoint)listener.LocalEndpoint).Port, message);
        peer.Wait();
        listener.Stop();
        return output;
    }

    [Fact]
    public void AckForAnotherControlIdIsFlagged()
    {
        var output = RunAgainstAck("MSA|AA|OTHER", "MSH|^~\\&|LAB|NORTH|EHR|SOUTH|202401011200||ADT^A01|MSG0003|P|2.5\r");
        Assert.Contains(Channel(1, 0), output);
        Assert.Contains(Channel(2, 2), output);
    }

    [Fact]
    public void ErrorAckWithoutErrSegmentReportsItsStatus()
    {
        var output = RunAgainstAck("MSA|AE|MSG0005|Patient unknown", "MSH|^~\\&|LAB|NORTH|EHR|SOUTH|202401011200||ADT^A01|MSG0005|P|2.5\r");
        Assert.Contains(Channel(1, 1), output);
        Assert.Contains("<text>AE: Patient unknown</text>", output);
    }
}
