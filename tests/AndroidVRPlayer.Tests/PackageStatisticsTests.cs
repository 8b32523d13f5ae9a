/*
 * Each test calls BraraTix while a ConsoleCapture holds the console, then checks the printed lines
 * in call order with Assert.Collection. Each line is checked with Sent, which needs the line to
 * start with the given call prefix and to contain every listed field anywhere after it. Custom
 * events are expected on logCustomEvent under native_action_vr, and quality events on
 * logQualityEvent. JSON params show single quotes because Sent turns escaped double quotes into
 * them.
 */
using System.Collections.Generic;
using SolvaLin;
using Xunit;
using static StatisticsAssert;

// What the com.unity.androidvrplayer package holds in its own version, through BraraTix as the app calls it.
public class PackageStatisticsTests
{
    /// <summary>
    /// Sent checks only the start of the line, so this prefix pins both the method and the
    /// native_action_vr type, while the fields may appear in any order.
    /// </summary>
    private const string Custom = "logCustomEvent native_action_vr {";
    private const string Quality = "logQualityEvent {";

    [Fact]
    public void HomePageClicks_SendThePackagesTypesWithTheCallersValues()
    {
        using var console = new ConsoleCapture();
        // The tab index goes in as the string "2" and is expected back quoted as '2' inside
        // params.
        BraraTix.BottomTabClick("bottom", "page_vr", "VR", "2");
        // A false voice flag is expected as isVoice '0', so the boolean reaches the event as a
        // digit string.
        BraraTix.ClickSearch("vr movie", false);
        BraraTix.ClickUserCenter("1");
        BraraTix.ClickLogin("top_bar");

        // Assert.Collection also fails when the count differs, so exactly one SDK line per call
        // must be printed.
        Assert.Collection(console.Sent,
            l => Sent(l, Custom, "type=CLICK_BOTTOM_TAB",
                "params={'location':'bottom','pageId':'page_vr','pageName':'VR','index':'2'}"),
            l => Sent(l, Custom, "type=SEARCH_DATA", "params={'keyWord':'vr movie','isVoice':'0'}"),
            l => Sent(l, Custom, "type=VR_PERSONAL_CENTER_CLICK", "params={'loginStatus':'1'}"),
            l => Sent(l, Custom, "type=INTERACTION_LOGIN", "params={'location':'top_bar'}"));
    }

    [Fact]
    public void LoadTimes_SendThePackagesQualityEvents()
    {
        using var console = new ConsoleCapture();
        // The detail page load is expected as quality type 11, with its values as flat map entries
        // such as ContentID=c-9 rather than inside params.
        BraraTix.VideoDetailPageLoadTime("c-9", "450", "0", "acc-1", "dns-1", "ch-2", "cl-3");
        BraraTix.HomePageLoadTime("600", "900", "acc-1", "WIFI", "ch-2", "cl-3", "0");

        Assert.Collection(console.Sent,
            l => Sent(l, Quality, "type=11", "ContentID=c-9", "loadTime=450", "result=0", "account=acc-1",
                "localDns=dns-1", "channelID=ch-2", "clientID=cl-3"),
            l => Sent(l, Quality, "type=10", "loadTime=600", "totalLoadTime=900", "account=acc-1", "networkType=WIFI",
                "channelID=ch-2", "clientID=cl-3", "result=0"));
    }

    [Fact]
    public void MediaPlayer_SendsThePlayUrlAndRawMapsAsQualityEvents()
    {
        using var console = new ConsoleCapture();
        BraraTix.GetPlayUrl("c-501", "session-8", "video/501.m3u8", "0", "320", "acc-1", "WIFI");
        // A raw dictionary passes straight through: the expected line is the exact map text, with
        // its entries in insertion order and nothing added.
        BraraTix.MediaPlayer(new Dictionary<string, string> {["type"] = "20003", ["eventId"] = "56000004"});

        Assert.Collection(console.Sent,
            l => Sent(l, Quality, "type=22", "ContentID=c-501", "playSessionID=session-8", "playurl=video/501.m3u8",
                "result=0", "loadTime=320", "account=acc-1", "networkType=WIFI"),
            l => Assert.Equal("logQualityEvent {type=20003, eventId=56000004}", l));
    }

    [Fact]
    public void VrAndPlayerEvents_SentThroughBraraTix_CarryTheirFields()
    {
        using var console = new ConsoleCapture();
        BraraTix.SendEvent(new AngleViewResetEvent
        {
            @params = new AngleViewResetEvent.EventParams {vrMode = "cardboard", programId = "c-501"}
        });
        // The first-render event is expected as a custom event of type 56000004, with its
        // properties as top-level map entries.
        BraraTix.SendEvent(new PlayerFirstRenderEvent {ContentId = "c-501", MG_MSG_FFRAME_TIME = "180"});

        Assert.Collection(console.Sent,
            l => Sent(l, Custom, "type=VR_RESET_VIEW", "params={'vrMode':'cardboard','programId':'c-501'}"),
            l => Sent(l, Custom, "type=56000004", "ContentId=c-501", "MG_MSG_FFRAME_TIME=180"));
    }
}
