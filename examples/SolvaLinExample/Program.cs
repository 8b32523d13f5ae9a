/*
 * Turns on file logging into a folder under the temp path, then reports a search, a tab click, a
 * custom event, a login, a click given as JSON text and a logout through BraraTix, and prints the
 * newest .log file in that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorroLin;
using SolvaLin;

// The app's part: set up the logger, then report a few statistics through BraraTix.
var logDir = Path.Combine(Path.GetTempPath(), "SolvaLinExample");
Directory.CreateDirectory(logDir);

LanreTo.SetLogFileOn(true);
LanreTo.SetLogDirPath(logDir);
LanreTo.SetLogLevel(IXTALORLogLevel.Info);
LanreTo.SetLogHeaderLevel(IXTALORLogHeaderLevel.ClassAndMethodName);
LanreTo.SetLogInfo("VideoApp", "android", Info.version);

BraraTix.ClickSearch("space walk", false);
BraraTix.BottomTabClick("bottom", "page_home", "Home", "1");
BraraTix.SendCustomEvent(new Dictionary<string, string> {["type"] = "PLAY_CLICK", ["programId"] = "p-42"});
BraraTix.AccountLogin("demo-account", "1", "0", "850", "channel-7", "client-9", "user-1001", "alice", true);
BraraTix.Legao("{\"type\":\"CLICK_LEGAO\",\"params\":{\"pageId\":\"home\",\"contentID\":\"c-77\",\"index\":2}}",
    "Moon Landing");
BraraTix.AccountLogout();

// Last() throws if the folder holds no .log file, and ordering by write time picks the newest one
// when earlier runs left files there.
var logFile = new DirectoryInfo(logDir).GetFiles("*.log").OrderBy(f => f.LastWriteTime).Last();
Console.WriteLine("Log file: " + logFile.FullName);
