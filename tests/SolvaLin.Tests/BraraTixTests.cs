/*
 * Each test captures the console, calls BraraTix, and matches the printed logCustomEvent,
 * logQualityEvent, logUserLogin or logUserLogout lines in order. The expectations fix which calls
 * become quality events with numeric types (19, 14, 22, 15, 10, 4) and which become custom events
 * under native_action_vr. They also fix whether caller values land in a params JSON object, in an
 * extra object, or as flat map entries. Several expectations differ from PackageStatisticsTests
 * for the same BraraTix call: there, BottomTabClick is expected as CLICK_BOTTOM_TAB and
 * HomePageLoadTime as flat entries, while here they are expected as INTERACTION_TAB and as a
 * params object.
 */
using System.Collections.Generic;
using LorroLin;
using SolvaLin;
using Xunit;
using static StatisticsAssert;

// The app's statistics SDK, through BraraTix, read from what reached the Statistics stand-in.
public class BraraTixTests
{
    private const string Custom = "logCustomEvent native_action_vr {";
    private const string Quality = "logQualityEvent {";

    [Fact]
    public void SendEvent_SendsTheSevenQualityTypesAsQualityEvents_AndOthersAsCustomEvents()
    {
        using var console = new ConsoleCapture();
        // PictureDownloadTimeEvent is one of the quality types and is expected as type 19, with
        // flat fields and an eventTs entry added.
        BraraTix.SendEvent(new PictureDownloadTimeEvent {picID = "pic-1", size = "2048"});
        BraraTix.SendEvent(new BuyVipEvent {@params = new BuyVipEvent.EventParams {vipId = "vip-3", location = "banner"}});

        Assert.Collection(console.Sent,
            l =>
            {
                Sent(l, Quality, "type=19", "picID=pic-1", "size=2048", "eventTs=");
                // networkType was never set, and it must be absent from the map, so unset fields
                // are expected to be left out rather than sent empty.
                Assert.DoesNotContain("networkType", l);
            },
            l => Sent(l, Custom, "type=INTERACTION_BUY_VIP", "params={'vipId':'vip-3','location':'banner'}"));
    }

    [Fact]
    public void RawMaps_ReachTheSdkWithTheirEntries_AndCustomAndQualityMapsAreLogged()
    {
        LanreTo.SetLogHeaderLevel(IXTALORLogHeaderLevel.None);
        LanreTo.SetLogLevel(IXTALORLogLevel.Info);
        // The null note checks that null values are dropped from every map the SDK receives, yet
        // still appear as null in the logged JSON.
        var map = new Dictionary<string, string> {["type"] = "PLAY_CLICK", ["programId"] = "p-42", ["note"] = null};

        // The level is set to Info above so that the two logged JSON lines pass the level filter.
        using var console = new ConsoleCapture();
        BraraTix.SendEvent(map);
        BraraTix.SendCustomEvent(map);
        BraraTix.SendQualityEvent(map);
        BraraTix.MediaPlayer(map);

        const string logged = "<color=white> {\"type\":\"PLAY_CLICK\",\"programId\":\"p-42\",\"note\":null}</color>";
        // Four calls print six lines: the SDK lines hold only the two non-null entries, and two
        // calls also log the whole map as white Info JSON. Unlike in the package test,
        // MediaPlayer's raw map is expected as a custom event.
        Assert.Equal(new[]
        {
            "logCustomEvent native_action_vr {type=PLAY_CLICK, programId=p-42}",
            logged,
            "logCustomEvent native_action_vr {type=PLAY_CLICK, programId=p-42}",
            logged,
            "logQualityEvent {type=PLAY_CLICK, programId=p-42}",
            "logCustomEvent native_action_vr {type=PLAY_CLICK, programId=p-42}"
        }, console.Lines);
    }

    [Fact]
    public void HomePageClicks_SendTheirTypesWithTheCallersValues()
    {
        using var console = new ConsoleCapture();
        BraraTix.BottomTabClick("bottom", "page_home", "Home", "1");
        // A true voice flag is expected as inPut '2', with the keyword under type.
        BraraTix.ClickSearch("vr movie", true);
        BraraTix.ClickUserCenter("1");
        BraraTix.ClickLogin("top_bar");

        // The user-centre params are matched only as far as loginStatus and a comma, so further
        // fields follow that this test leaves unchecked.
        Assert.Collection(console.Sent,
            l => Sent(l, Custom, "type=INTERACTION_TAB",
                "params={'location':'bottom','pageId':'page_home','pageName':'Home','index':'1'}"),
            l => Sent(l, Custom, "type=INTERACTION_SEARCH", "params={'type':'vr movie','inPut':'2'}"),
            l => Sent(l, Custom, "type=INTERACTION_USERCENTER", "params={'loginStatus':'1',"),
            l => Sent(l, Custom, "type=INTERACTION_LOGIN", "params={'location':'top_bar'}"));
    }

    [Fact]
    public void NavigationAndExposure_SendTheirTypesWithTheCallersValues()
    {
        using var console = new ConsoleCapture();
        // The dictionary is expected as a separate extra object beside params, and the int index 3
        // as the string '3'.
        BraraTix.JumpInnerNewPageStatistics("page_vip", "floor2", "VIP", 3,
            new Dictionary<string, string> {["vipId"] = "vip-3"});
        // Page id and group are expected to be joined with # into the location
        // 'page_home#group-5'.
        BraraTix.ExposeData("page_home", "group-5", 2);
        BraraTix.ExposeProgramData(4, "p-42", "floor1", "Home", "Moon Landing");
        // The fifth argument, p-41, is expected as lastProgramId and the sixth, floor1, as
        // lastLocation, though params list lastLocation first.
        BraraTix.PageView("page_detail", "Detail", "p-42", "Moon Landing", "p-41", "floor1");

        Assert.Collection(console.Sent,
            l => Sent(l, Custom, "type=JUMP_INNER_NEW_PAGE",
                "params={'location':'floor2','pageId':'page_vip','pageName':'VIP','index':'3',", "extra={'vipId':'vip-3'}"),
            l => Sent(l, Custom, "type=EXPOSE_DATA",
                "params={'location':'page_home#group-5','index':'2','pageId':'page_home'}"),
            l => Sent(l, Custom, "type=EXPOSE_PROGRAM_DATA",
                "params={'location':'floor1','index':'4','programId':'p-42','programName':'Moon Landing','pageName':'Home'}"),
            l => Sent(l, Custom, "type=PAGE_VIEW",
                "params={'pageId':'page_detail','pageName':'Detail','programId':'p-42','programName':'Moon Landing'," +
                "'lastLocation':'floor1','lastProgramId':'p-41'}"));
    }

    [Fact]
    public void Downloads_SendTheirTypesWithTheCallersValues()
    {
        using var console = new ConsoleCapture();
        BraraTix.ClickDownload("c-7", "detail", 5);
        BraraTix.PictureDownloadFinished("img/7.png", "127.0.0.1", 4096, "pic-7", "0", "120", "acc-1");
        BraraTix.VideoDownloadFinished("900", "HD", "c-7", "video/7.mp4", "7.mp4", "3000", "dl-1", "acc-1", "ch-2",
            "dns-1", "WIFI");
        // This failure goes through the quality call but keeps a named type and a params object.
        // Index and breakpoint are not arguments, and both are expected as '0'.
        BraraTix.VideoDownloadFailed("c-8", "md5", "detail", "500", "100", "dl-2");
        // Only location stays in params, and the app's id, name, version and package move to
        // extra.
        BraraTix.AppDownloadFinished("app-1", "Player", "2.1", "com.example.player", "store");

        Assert.Collection(console.Sent,
            l => Sent(l, Custom, "type=INTERACTION_DOWNLOAD",
                "params={'contentID':'c-7','location':'detail','index':'5'}"),
            l => Sent(l, Quality, "type=19", "programeUrl=img/7.png", "picIP=127.0.0.1", "size=4096", "picID=pic-7",
                "result=0", "loadTime=120", "account=acc-1"),
            l => Sent(l, Quality, "type=14", "size=900", "rateType=HD", "ContentID=c-7", "downloadUrl=video/7.mp4",
                "cacheFileName=7.mp4", "downloadTime=3000", "downloadSession=dl-1", "account=acc-1", "channelID=ch-2",
                "localDns=dns-1", "networkType=WIFI", "result=0"),
            l => Sent(l, Quality, "type=INTERACTION_DOWNLOAD_FAIL",
                "params={'ContentID':'c-8','location':'detail','index':'0','reason':'md5'," +
                "'requiredspaceinbytes':'500','butfreespaceinbytes':'100','breakpointinbytes':'0',",
                "'downloadSession':'dl-2'}"),
            l => Sent(l, Quality, "type=APP_DOWNLOAD_FINISH", "params={'location':'store'}",
                "extra={'appId':'app-1','appName':'Player','version':'2.1','pkgName':'com.example.player'}"));
    }

    [Fact]
    public void LoadTimes_SendQualityEventsWithTheCallersValues()
    {
        using var console = new ConsoleCapture();
        // The play url event is expected with contentID in lower camel case here, where the
        // package test expects ContentID.
        BraraTix.GetPlayUrl("c-9", "ps-1", "video/9.m3u8", "0", "320", "acc-1", "4G");
        // Detail and home page load times are expected as types 15 and 10 with their values inside
        // params. The home page's second argument becomes totalTime.
        BraraTix.VideoDetailPageLoadTime("c-9", "450", "0", "acc-1", "dns-1", "ch-2", "cl-3");
        BraraTix.HomePageLoadTime("600", "900", "acc-1", "WIFI", "ch-2", "cl-3", "0");

        Assert.Collection(console.Sent,
            l => Sent(l, Quality, "type=22", "contentID=c-9", "playSessionID=ps-1", "playurl=video/9.m3u8", "result=0",
                "loadTime=320", "account=acc-1", "networkType=4G"),
            l => Sent(l, Quality, "type=15",
                "params={'contentId':'c-9','loadTime':'450','result':'0','account':'acc-1','localDNS':'dns-1'," +
                "'channelID':'ch-2','clientID':'cl-3'}"),
            l => Sent(l, Quality, "type=10",
                "params={'account':'acc-1','clientID':'cl-3','channelID':'ch-2','loadTime':'600'," +
                "'networkType':'WIFI','result':'0','totalTime':'900'}"));
    }

    [Fact]
    public void Account_LoginSendsTheQualityEventThenTheUser_OnlyWithAUserId_AndLogoutIsSent()
    {
        using var console = new ConsoleCapture();
        // With a user id, a logUserLogin line follows the quality event, and the true flag is
        // expected as accountType '1'.
        BraraTix.AccountLogin("acc-1", "2", "0", "850", "ch-2", "cl-3", "user-1", "alice", true);
        // Without a user id, only the type 4 quality event is sent and no logUserLogin line
        // follows.
        BraraTix.AccountLogin("acc-2", "4", "1", "90", "ch-2", "cl-3");
        BraraTix.AccountLogout();
        // Passing false with a StatisticLoginEvent is expected to reach logUserLogin directly,
        // keeping accountType '0' and adding loginType '1'.
        BraraTix.SendEvent(false, new StatisticLoginEvent {userId = "user-2", accountName = "bob", accountType = "0"});

        Assert.Collection(console.Sent,
            l => Sent(l, Quality, "type=4", "account=acc-1", "Logintype=2", "result=0", "loginDuration=850",
                "channelID=ch-2", "clientID=cl-3"),
            l => Assert.Equal(
                "logUserLogin {'userId':'user-1','accountName':'alice','accountType':'1','loginType':'1'}".Replace('\'', '"'), l),
            l => Sent(l, Quality, "type=4", "account=acc-2", "Logintype=4", "result=1"),
            l => Assert.Equal("logUserLogout", l),
            l => Assert.Equal(
                "logUserLogin {'userId':'user-2','accountName':'bob','accountType':'0','loginType':'1'}".Replace('\'', '"'), l));
    }

    [Fact]
    public void Legao_RaisesAnIndexOfZeroOrMore_AndFallsBackToContentIdForProgramId()
    {
        using var console = new ConsoleCapture();
        // A JSON index of 0 is expected as 1, and a missing index as -1. programId falls back to
        // contentID only when it is absent, and a missing program name is sent as null.
        BraraTix.Legao("{\"type\":\"CLICK_LEGAO\",\"params\":{\"contentID\":\"c-1\",\"index\":0}}", "Moon Landing");
        BraraTix.Legao("{\"type\":\"CLICK_LEGAO\",\"params\":{\"programId\":\"p-9\",\"contentID\":\"c-2\"}}");

        Assert.Collection(console.Sent,
            l => Sent(l, Custom, "type=CLICK_LEGAO", "'contentID':'c-1','programId':'c-1','programName':'Moon Landing','index':1,"),
            l => Sent(l, Custom, "type=CLICK_LEGAO", "'contentID':'c-2','programId':'p-9','programName':null,'index':-1,"));
    }
}
