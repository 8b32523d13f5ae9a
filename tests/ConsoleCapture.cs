using System;
using System.IO;
using System.Linq;
using Xunit;

// Tests that read the console must not run in parallel with each other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Takes what is written to the console until disposed.
internal sealed class ConsoleCapture : IDisposable
{
    /// <summary>
    /// Field initialisers run before the constructor's SetOut, so this holds the writer that was in
    /// place before, and Dispose restores it.
    /// </summary>
    private readonly TextWriter previous = Console.Out;
    private readonly StringWriter output = new StringWriter();

    public ConsoleCapture()
    {
        Console.SetOut(output);
    }

    public string Output => output.ToString();

    /// <summary>
    /// Empty entries are dropped, so a trailing newline adds no empty last line.
    /// </summary>
    public string[] Lines => Output.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

    // The lines that the Statistics stand-in printed, the escaped quotes of JSON values shown as '.
    public string[] Sent => Lines.Where(l => l.StartsWith("log")).Select(l => l.Replace("\\\"", "'")).ToArray();

    public void Dispose()
    {
        Console.SetOut(previous);
    }
}

internal static class StatisticsAssert
{
    // The line is the call, e.g. "logCustomEvent native_action_vr {", carrying every field given.
    public static void Sent(string line, string call, params string[] fields)
    {
        // Only the prefix and each field's presence are checked, so field order and extra fields
        // pass.
        Assert.StartsWith(call, line);
        foreach (var field in fields)
            Assert.Contains(field, line);
    }
}
