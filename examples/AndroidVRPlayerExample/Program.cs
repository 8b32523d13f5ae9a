using SolvaLin;

// The app's part with the package's statistics: home page clicks, a play url load and a VR event.
HomePageStatistics.BottomTabClick("bottom", "page_vr", "VR", "2");
HomePageStatistics.ClickSearch("roller coaster", true);
MediaPlayerStatistics.GetPlayUrl("c-501", "session-8", "https://video.example/501.m3u8", "0", "320",
    "demo-account", "WIFI");
BraraTix.SendEvent(new AngleViewResetEvent
{
    @params = new AngleViewResetEvent.EventParams {vrMode = "cardboard", programId = "c-501"}
});
