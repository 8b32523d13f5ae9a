using SolvaLin;
using Xunit;

public class HomePageTests
{
    [Fact]
    public void ClickSearch_ReachesLogCustomEventWithKeyword()
    {
        using var console = new ConsoleCapture();
        BraraTix.ClickSearch("vr movie", false);

        Assert.StartsWith("logCustomEvent native_action_vr {", console.Output);
        Assert.Contains("type=SEARCH_DATA", console.Output);
        Assert.Contains("""params={\"keyWord\":\"vr movie\",\"isVoice\":\"0\"}""", console.Output);
    }
}
