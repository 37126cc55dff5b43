using SDManagedInterfaces;
using SDManagedResources;
using Xunit;

public class ResourceStringTests
{
    [Fact]
    public void ProgressLineIsPrefixAndStepText()
    {
        Assert.Equal("IDS_ATTEMPT_OPIDS_PROG_VLD_EXPAND_DISK", ResourceString.GetString(M_EPROGTYPE.PROG_VLD_EXPAND_DISK, false));
        Assert.Equal("IDS_FAILURE_OPIDS_PROG_VLD_EXPAND_DISK", ResourceString.GetString(M_EPROGTYPE.PROG_VLD_EXPAND_DISK, true));
        // a progress type with no step text gives the prefix alone
        Assert.Equal("IDS_ATTEMPT_OP", ResourceString.GetString(M_EPROGTYPE.PROG_NO_ERROR, false));
        Assert.Equal("IDS_HOLE_PUNCH_NOT_REQUIRED {0}", ResourceString.GetString(MessageConstants.IDS_HOLE_PUNCH_NOT_REQUIRED));
    }
}
