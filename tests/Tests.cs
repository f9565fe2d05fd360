using UnityEngine;
using Xunit;

public class Tests
{
    const string Still = "(0.000, 0.000, 0.000, 1.000)";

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
        Assert.StartsWith("sum=3", Host.Frame("Escape"));
        Assert.True(Application.quit);
    }
}
