/*
 * Each test sets LanreTo's header level and log level, then captures the console and compares the
 * exact lines. The expected lines wrap each message as a colour tag, the message and a closing
 * tag. Warning and error output carries Debug's Warning: or Error: prefix. A message more verbose
 * than the set level is dropped: at Warning, LogInfo prints nothing, and at Debug, Verbose prints
 * nothing.
 */
using System;
using LorroLin;
using Xunit;

// The console side of the logger; LanreTo is one instance per process, so each test sets the level and header it needs.
public class LanreToTests
{
    [Fact]
    public void LogError_ReachesConsoleWhenLevelAllows()
    {
        // With the header level None, no header is written, so the colour tag is followed only by
        // a space and the message.
        LanreTo.SetLogHeaderLevel(IXTALORLogHeaderLevel.None);
        LanreTo.SetLogLevel(IXTALORLogLevel.Error);

        using var console = new ConsoleCapture();
        LanreTo.LogError("disk full");

        // Lines drops empty entries, so the one-element array also proves that nothing else was
        // printed.
        Assert.Equal(new[] {"Error: <color=#800000> disk full</color>"}, console.Lines);
    }

    [Fact]
    public void Levels_DropMessagesAboveTheLevel_AndColourEachLevel()
    {
        LanreTo.SetLogHeaderLevel(IXTALORLogHeaderLevel.None);
        LanreTo.SetLogLevel(IXTALORLogLevel.Warning);

        using (var console = new ConsoleCapture())
        {
            LanreTo.LogWarning("low memory");
            LanreTo.LogInfo("started");
            // A false Assert is expected as a warning-coloured line, while the true one on the
            // next line prints nothing.
            LanreTo.Assert(false, "no network");
            LanreTo.Assert(true, "holds");
            // An exception is logged at error level as its ToString text: the type name, a colon,
            // then the message.
            LanreTo.LogException(new InvalidOperationException("boom"));

            Assert.Equal(new[]
            {
                "Warning: <color=#FFD700> low memory</color>",
                "Warning: <color=#FFD700> no network</color>",
                "Error: <color=#800000> System.InvalidOperationException: boom</color>"
            }, console.Lines);
        }

        // At Debug, Info is expected in white and Debug in black, and neither line carries a
        // Warning: or Error: prefix.
        LanreTo.SetLogLevel(IXTALORLogLevel.Debug);
        using (var console = new ConsoleCapture())
        {
            LanreTo.LogInfo("started");
            // Arguments are applied as with string.Format, so {0} with 3 gives "cache 3 hit".
            LanreTo.Log(IXTALORLogLevel.Debug, "cache {0} hit", 3);
            LanreTo.Log(IXTALORLogLevel.Verbose, "frame");

            Assert.Equal(new[] {"<color=white> started</color>", "<color=black> cache 3 hit</color>"}, console.Lines);
        }
    }

    [Fact]
    public void SetLogColor_ColoursThatLevel()
    {
        LanreTo.SetLogHeaderLevel(IXTALORLogHeaderLevel.None);
        LanreTo.SetLogLevel(IXTALORLogLevel.Verbose);
        // Setting the same level's colour twice keeps the later value, so #00FF00 is expected.
        LanreTo.SetLogColor(IXTALORLogLevel.Verbose, "#008000");
        LanreTo.SetLogColor(IXTALORLogLevel.Verbose, "#00FF00");

        using var console = new ConsoleCapture();
        LanreTo.Log(IXTALORLogLevel.Verbose, "frame");

        Assert.Equal(new[] {"<color=#00FF00> frame</color>"}, console.Lines);
    }

    [Fact]
    public void HeaderLevel_NamesTheCallersClassAndMethod()
    {
        // The header is the class and method name joined by an underscore inside brackets, and
        // with a header the message follows it with no leading space.
        const string header = "Warning: <color=#FFD700>[LanreToTests_" + nameof(HeaderLevel_NamesTheCallersClassAndMethod) + "] ";
        LanreTo.SetLogLevel(IXTALORLogLevel.Warning);
        LanreTo.SetLogHeaderLevel(IXTALORLogHeaderLevel.ClassAndMethodName);

        using var console = new ConsoleCapture();
        LanreTo.LogWarning("low memory");
        LanreTo.LogInfo("dropped by the level");
        // Neither the Info call dropped by the level nor the passing Assert adds output, so three
        // lines are expected for five calls.
        LanreTo.Assert(true, "holds");
        LanreTo.Log(IXTALORLogLevel.Warning, "slow frame {0}", 7);
        LanreTo.Log(IXTALORLogLevel.Warning, "direct");

        Assert.Equal(new[]
        {
            header + "low memory</color>",
            header + "slow frame 7</color>",
            header + "direct</color>"
        }, console.Lines);
    }

    [Fact]
    public void SetLogInfo_LogsOneDebugLineOfProductAppAndExtras()
    {
        LanreTo.SetLogHeaderLevel(IXTALORLogHeaderLevel.None);
        LanreTo.SetLogLevel(IXTALORLogLevel.Debug);

        using var console = new ConsoleCapture();
        // The four parts are expected joined by underscores into one Debug-level line, in black.
        LanreTo.SetLogInfo("VideoApp", "android", "1.0.0.0", "git-abc");

        Assert.Equal(new[] {"<color=black> VideoApp_android_1.0.0.0_git-abc</color>"}, console.Lines);
    }
}
