using Xunit;

// The mail round trip, started as the probe starts it. Its version, argument names, mail headers
// and texts are hidden strings whose table is not in the tree (StringTable.db answers null), so
// the program stops in its type initializer, before it reads an argument or sends a mail.
public class MailRoundTripTests
{
    [Fact]
    public void Start_StopsAtHiddenStringTable()
    {
        var (code, _, error) = SensorProcess.Run("MailChecker.exe", "hos127.0.0.1", "popalice", "passecret");
        Assert.NotEqual(0, code);
        Assert.Contains("type initializer for 'MailChecker.MailChecker2'", error);
        Assert.Contains("System.Version", error);
    }
}
