using System;
using System.IO;
using Xunit;

// Tests that read the console must not run in parallel with each other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Takes what is written to the console until disposed.
internal sealed class ConsoleCapture : IDisposable
{
    private readonly TextWriter previous = Console.Out;
    private readonly StringWriter output = new StringWriter();

    public ConsoleCapture()
    {
        Console.SetOut(output);
    }

    public string Output => output.ToString();

    public string[] Lines => Output.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

    public void Dispose()
    {
        Console.SetOut(previous);
    }
}
