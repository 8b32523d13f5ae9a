using SolvaLin;
using Xunit;

public class HomePageTests
{
    [Fact]
    public void ClickSearch_ReachesLogCustomEventWithKeyword()
    {
        var output = ConsoleCapture.Run(() => BraraTix.ClickSearch("vr movie", false));

        Assert.StartsWith("logCustomEvent native_action_vr {", output);
        Assert.Contains("type=SEARCH_DATA", output);
        Assert.Contains("""params={\"keyWord\":\"vr movie\",\"isVoice\":\"0\"}""", output);
    }
}
