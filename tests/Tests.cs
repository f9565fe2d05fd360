/*
 * Runs whole games through Host and checks the last printed frame: Play reloads the level, feeds
 * each line as one frame and keeps only the final frame's output. Each test first starts the
 * sensor program and waits up to five seconds for it to create a COM3 file, and Dispose kills it
 * along with its child processes.
 */
using System.Diagnostics;
using UnityEngine;
using Xunit;

public class Tests : IDisposable
{
    const string Still = "(0.000, 0.000, 0.000, 1.000)";
    Process sensor;

    public Tests()
    {
        File.Delete("COM3");
        sensor = Process.Start("../../../../stubs/sensor", "3 x4.0y-8.0,z1");
        SpinWait.SpinUntil(() => File.Exists("COM3"), 5000);
    }

    public void Dispose() => sensor.Kill(true);

    static string Play(params string[] lines)
    {
        Host.Load(0);
        return lines.Aggregate("", (_, line) => Host.Frame(line));
    }

    [Fact]
    public void HitTakesOnlyItemsWhilePaused()
    {
        Assert.StartsWith("sum=3 | count=2 | clear= | time=0.00 | frame=00001 frame | Board=" + Still + " | Item2=" + Still, Play("hit Item1", "hit Board"));
        Assert.StartsWith("sum= | count= | clear=Game Clear |", Play("hit Item1", "hit Item2", "hit Item3"));
    }

    [Fact]
    public void RRestartsAndEscapeQuits()
    {
        Assert.EndsWith("Item3=" + Still, Play("hit Item1", "hit Item2", "hit Item3", "R", ""));
        Host.Frame("Escape");
        Assert.True(Application.quit);
    }

    [Fact]
    public void ReturnOpensThePortAndReadingsTiltTheBoard()
    {
        // German culture makes the printed numbers use decimal commas.
        Thread.CurrentThread.CurrentCulture = new("de-DE");
        Assert.Contains("time=0,02 | frame=00002 frame | Board=(-0,015, -0,001, -0,031, 0,999)", Play("3", "Return", ""));
    }

    [Fact]
    public void TimerAndSpinRunUntilGameClear()
    {
        // SIGSTOP suspends the sensor process for this test.
        Process.Start("kill", "-STOP " + sensor.Id).WaitForExit();
        Assert.Contains("Item1=(0.000, 0.016, 0.000, 1.000)", Play("3", "Return", ""));
        Assert.Contains("time=0.04", Play("3", "Return", "hit Item1", "hit Item2", "hit Item3"));
    }
}
