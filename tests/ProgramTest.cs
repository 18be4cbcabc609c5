/*
 * Runs the program under a pseudo-terminal, checks six output lines in order, and confirms it
 * waits for a key before exiting with code 0.
 */
using System;
using System.Diagnostics;
using Xunit;

public class ProgramTest
{
    [Fact]
    public void PrintsSingleThenChainedCallsAndEndsOnAKey()
    {
        // ReadKey needs a terminal, so script gives the program a pseudo-terminal.
        var start = new ProcessStartInfo("script", "-qec \"dotnet Ex14-10CS.dll\" /dev/null")
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var program = Process.Start(start)!;
        // EndsWith and TrimEnd tolerate leading text and trailing whitespace, such as carriage
        // returns, on each line.
        foreach (var expected in new[] {
            "Delegate in C#",
            "static SomeClass::Func - single",
            "static SomeClass::Func - chained",
            "static SomeClass::Func - chained",
            "OtherClass::Method - chained, num = 99",
            "OtherClass::Method - chained, num = 100" })
            Assert.EndsWith(expected, program.StandardOutput.ReadLine()!.TrimEnd());
        // Still running after 500 ms means the program is blocked waiting for a key.
        Assert.False(program.WaitForExit(500));
        program.StandardInput.Write("x");
        // Without Flush the key may stay buffered and the exit wait would time out.
        program.StandardInput.Flush();
        Assert.True(program.WaitForExit(10000));
        Assert.Equal(0, program.ExitCode);
    }
}
