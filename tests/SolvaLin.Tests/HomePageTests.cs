using SolvaLin;
using Xunit;

public class HomePageTests
{
    [Fact]
    public void ClickSearch_ReachesLogCustomEventWithKeyword()
    {
        var output = ConsoleCapture.Run(() => BraraTix.ClickSearch("vr movie", true));

        Assert.StartsWith("logCustomEvent native_action_vr {", output);
        Assert.Contains("type=INTERACTION_SEARCH", output);
        Assert.Contains("""params={\"type\":\"vr movie\",\"inPut\":\"2\"}""", output);
    }
}
