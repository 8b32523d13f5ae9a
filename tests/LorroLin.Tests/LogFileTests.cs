using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorroLin;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// The log files. SetLogDirPath takes effect once per process, so the fixture sets the folder and the tests
// run in the order they are written: the clean-up that SetLogDirPath ran first, ClearLogFiles last.
[TestCaseOrderer("LogFileTests+DeclarationOrder", "LorroLin.Tests")]
public class LogFileTests : IClassFixture<LogFileTests.LogFolder>
{
    private readonly string folder;

    public LogFileTests(LogFolder logFolder)
    {
        folder = logFolder.Path;
        LanreTo.SetLogHeaderLevel(IXTALORLogHeaderLevel.None);
        LanreTo.SetLogLevel(IXTALORLogLevel.Info);
    }

    [Fact]
    public void SetLogDirPath_DeletesTheOldestFilesPastTheCount()
    {
        // Of the fixture's twelve files, old-00 and old-01, the two oldest by creation time, are
        // gone. That leaves old-02 to old-11, hence Range(2, 10).
        var left = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n);

        Assert.Equal(Enumerable.Range(2, 10).Select(i => $"old-{i:00}.log"), left);
    }

    [Fact]
    public void LogInfo_WritesTheMessageWithItsTimeToTheLogFile()
    {
        LanreTo.LogInfo("settings saved");

        var line = LogLines().Single(l => l.EndsWith(" settings saved"));
        // A file line is the time, one space, then the message. The prefix is read with the
        // current culture.
        var time = DateTime.Parse(line.Substring(0, line.Length - " settings saved".Length));
        Assert.InRange(DateTime.Now - time, TimeSpan.Zero, TimeSpan.FromMinutes(1));
        // The file's name holds the hour of the day, 0 to 23, so files twelve hours apart don't share a name.
        var file = LogFiles().Single(f => File.ReadAllText(f).Contains(" settings saved"));
        Assert.StartsWith(time.ToString("yyyy-MM-dd-HH-"), Path.GetFileName(file));
    }

    [Fact]
    public void SetLogOutBySpace_StartsANewFileWhenTheByteLimitIsPassed()
    {
        // Each line is over 200 bytes, so a second one can't fit under the 300-byte limit and must
        // start another file.
        LanreTo.SetLogOutBySpace(10, 300);
        string first = new string('a', 200), second = new string('b', 200);

        LanreTo.LogInfo(first);
        LanreTo.LogInfo(second);

        var newest = LogFiles().Select(File.ReadAllText).Single(text => text.Contains(second));
        Assert.DoesNotContain(first, newest);
        Assert.Single(LogFiles(), f => File.ReadAllText(f).Contains(first));
    }

    [Fact]
    public void SetLogOutBySpace_KeepsWritingOneFileOnceTheCountOfFilesIsReached()
    {
        // Two files have been made so far: the count is reached.
        LanreTo.SetLogOutBySpace(2, 1024 * 1024);

        LanreTo.LogInfo("next file opened");
        LanreTo.LogInfo("next file continued");

        // Both messages in one file shows no third file was opened past the count of two.
        Assert.Single(LogFiles(), f => File.ReadAllText(f) is var text &&
                                       text.Contains("next file opened") && text.Contains("next file continued"));
    }

    [Fact]
    public void SetLogOutBySpace_AddsToAFileWhoseNameComesAgain()
    {
        // One message a file and two files: the third message, in the same second, goes to the first one's name.
        LanreTo.SetLogOutBySpace(2, 1);
        // Sleeps to the start of the next second, 1 to 1000 ms, so the three writes fall in the
        // same second.
        System.Threading.Thread.Sleep(1000 - DateTime.Now.Millisecond);

        LanreTo.LogInfo("burst 1");
        LanreTo.LogInfo("burst 2");
        LanreTo.LogInfo("burst 3");

        // Only that each message survives is checked, not which file holds it.
        Assert.All(new[] { " burst 1", " burst 2", " burst 3" }, m => Assert.Contains(LogLines(), l => l.EndsWith(m)));
    }

    [Fact]
    public void SetLruFlag_DeletesFilesPastTheHourLimit_ButNotTheOpenOne()
    {
        // With a one-hour limit, the open file back-dated three hours is kept only because it is
        // open.
        LanreTo.SetLogOutByTime(1);
        LanreTo.LogInfo("kept open");
        var open = LogFiles().Single(f => File.ReadAllText(f).Contains(" kept open"));
        File.SetCreationTime(open, DateTime.Now.AddHours(-3));

        LanreTo.SetLruFlag(true);

        AssertDeletedByTheCleanUp(StaleFile());
        Assert.True(File.Exists(open));
    }

    [Fact]
    public void SetLruFlag_TurnedOffAndOnAgain_StartsTheCleanUpAgain()
    {
        var stale = StaleFile();

        // Only turning the flag off and on again restarts the clean-up. Nothing else in this test
        // would delete the stale file.
        LanreTo.SetLruFlag(false);
        LanreTo.SetLruFlag(true);

        AssertDeletedByTheCleanUp(stale);
        // Left off so no timer thread deletes files while the later tests run.
        LanreTo.SetLruFlag(false);
    }

    [Fact]
    public void ClearLogFiles_DeletesEveryFileOfTheFolder_AndLaterMessagesGoToANewFile()
    {
        LanreTo.ClearLogFiles();

        // Every file goes, the fixture's old- files and the open log file alike.
        Assert.Empty(Directory.GetFiles(folder));

        LanreTo.LogInfo("after clearing");
        Assert.Contains(LogLines(), l => l.EndsWith(" after clearing"));
    }

    // A file made three hours ago, past the hour limit.
    private string StaleFile()
    {
        var file = Path.Combine(folder, "old-stale.log");
        File.WriteAllText(file, "");
        File.SetCreationTime(file, DateTime.Now.AddHours(-3));
        return file;
    }

    // The clean-up runs on a timer thread: waits for it to delete the file, then for the rest of its run.
    private static void AssertDeletedByTheCleanUp(string file)
    {
        // Polls up to 50 times at 100 ms, about five seconds, before failing.
        for (var i = 0; i < 50 && File.Exists(file); i++)
            System.Threading.Thread.Sleep(100);
        Assert.False(File.Exists(file));
        System.Threading.Thread.Sleep(200);
    }

    private IEnumerable<string> LogFiles()
    {
        // The fixture's old- files are left out, so only files the logger made are counted.
        return Directory.GetFiles(folder, "*.log").Where(f => !Path.GetFileName(f).StartsWith("old-"));
    }

    private IEnumerable<string> LogLines()
    {
        return LogFiles().SelectMany(File.ReadAllLines);
    }

    // A folder holding twelve files, two more than the logger keeps, old-00.log the oldest; file output goes there.
    public sealed class LogFolder : IDisposable
    {
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LorroLin.Tests-" + Guid.NewGuid());

        public LogFolder()
        {
            Directory.CreateDirectory(Path);
            for (var i = 0; i < 12; i++)
            {
                var file = System.IO.Path.Combine(Path, $"old-{i:00}.log");
                File.WriteAllText(file, "");
                // Creation times run from 12 minutes ago for old-00 to 1 minute ago for old-11, so
                // name order is age order.
                File.SetCreationTime(file, DateTime.Now.AddMinutes(i - 12));
            }

            LanreTo.SetLogFileOn(true);
            // File output is on before the folder is set, so the clean-up that SetLogDirPath runs
            // has happened before the first test reads the folder.
            LanreTo.SetLogDirPath(Path);
        }

        public void Dispose()
        {
            // Turned off first so nothing is written into the folder while it is deleted.
            LanreTo.SetLogFileOn(false);
            Directory.Delete(Path, true);
        }
    }

    public sealed class DeclarationOrder : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases)
            where TTestCase : ITestCase
        {
            // Tests are sorted by their methods' metadata tokens, which within one class follow
            // declaration order.
            return testCases.OrderBy(t => t.TestMethod.Method.ToRuntimeMethod().MetadataToken);
        }
    }
}
