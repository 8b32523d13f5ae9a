using SolvaLin;
using Xunit;

public class HomePageTests
{
    [Fact]
    public void ClickSearch_ReachesLogCustomEventWithKeyword()
    {
        using var console = new ConsoleCapture();
        BraraTix.ClickSearch("vr movie", true);

        Assert.StartsWith("logCustomEvent native_action_vr {", console.Output);
        Assert.Contains("type=INTERACTION_SEARCH", console.Output);
        Assert.Contains("""params={\"type\":\"vr movie\",\"inPut\":\"2\"}""", console.Output);
    }
}
