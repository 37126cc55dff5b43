using Xunit;

// The POP3 mail-count sensor, started as the probe starts it. The mail component is the locked
// stand-in (stubs/Chilkat), so the sensor stops at its POP3 connection with its error result.
public class MailCountTests
{
    [Fact]
    public void LockedComponent_EndsWithConnectionError()
    {
        var (code, output, _) = SensorProcess.Run("CustomSensors.Bootstrap.exe", "popalice@mail.test", "passecret", "hos127.0.0.1", "por1110", "fil/filter_from%253dreport%2f");
        Assert.Equal("<telbeto><error>1</error><text>Connecting to Pop3 server, fail</text></telbeto>", output);
        Assert.Equal(9, code);
    }

    [Fact]
    public void MissingHost_EndsWithUsageError()
    {
        var (code, output, _) = SensorProcess.Run("CustomSensors.Bootstrap.exe", "popalice@mail.test", "passecret", "-to=ops@mail.test");
        Assert.Equal("<telbeto><error>1</error><text>missing mandatory parameters (in EmailCount)</text></telbeto>", output);
        Assert.Equal(9, code);
    }
}
