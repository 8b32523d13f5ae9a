using LorroLin;
using Xunit;

public class LanreToTests
{
    [Fact]
    public void LogError_ReachesConsoleWhenLevelAllows()
    {
        LanreTo.SetLogLevel(IXTALORLogLevel.Error);

        var output = ConsoleCapture.Run(() => LanreTo.LogError("disk full"));

        Assert.Contains("Error: <color=#800000> disk full</color>", output);
    }
}
