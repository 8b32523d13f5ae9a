using System;
using System.IO;
using Xunit;

// Tests that read the console must not run in parallel with each other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class ConsoleCapture
{
    // Runs the action and returns what it wrote to the console.
    public static string Run(Action action)
    {
        var previous = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(previous);
        }
        return output.ToString();
    }
}
