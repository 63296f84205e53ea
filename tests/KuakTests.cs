/*
 * Feeds Program.Run whole input scripts and checks chosen output lines, one per frame plus a
 * "scene" or "quit" line where those occur; Run and Build reset the scene, input and flags, so
 * each test starts alike.
 */
using System.IO;
using Xunit;

// The scripts share the engine's static state, so these tests run one after another in one class.
public class KuakTests
{
    static string[] Play(string input)
    {
        var output = new StringWriter();
        Program.Run(new StringReader(input), output);
        // TrimEnd drops the last newline so no empty line is left at the end.
        return output.ToString().TrimEnd().Split(output.NewLine);
    }

    [Fact]
    public void MouseAimsWithinTheLimitOnBothSides()
    {
        // 25 exceeds the 20-degree limit; the later lines expect angles below zero read back in
        // 0..360, -10 as 350.
        var lines = Play("mouse 25 -25\nmouse -30 30\nmouse -15 15\n");
        Assert.StartsWith("aim 20 20 |", lines[0]);
        Assert.StartsWith("aim 350 350 |", lines[1]);
        Assert.StartsWith("aim 340 340 |", lines[2]);
    }

    [Fact]
    public void FireSpendsACorkAndNothingHappensWithNoneLeft()
    {
        var lines = Play("mouse 25 0\nfire\nfire\nfire\nfire\n");
        Assert.StartsWith("aim 0 20 | balas 2 | patos 0", lines[1]);
        // At yaw 20 a speed of 20 gives 20·sin 20° = 6.84 and 20·cos 20° = 18.79; the stub moves
        // nothing, so position stays 0,0,0.
        Assert.EndsWith("| bala 0,0,0 v 6.84,0,18.79", lines[1]);
        Assert.StartsWith("aim 0 20 | balas 0 |", lines[4]);
        // Only three corks exist, as the fourth fire found none left.
        Assert.Equal(3, lines[4].Split("| bala ").Length - 1);
    }

    [Fact]
    public void CorkIsRemovedAfterFiveSeconds()
    {
        var lines = Play("fire" + new string('\n', 54));
        Assert.Contains("| bala ", lines[49]);
        Assert.DoesNotContain("| bala ", lines[52]);
    }

    [Fact]
    public void DuckOnTheFloorScoresAndGoesTenSecondsLaterButACorkDoesNot()
    {
        var lines = Play("enter suelo pato1\nfire\nenter suelo bala" + new string('\n', 100));
        Assert.Contains("| patos 1 |", lines[0]);
        Assert.Contains("| patos 1 | pato1 -1,2,10 | pato2 1,2,10 | bala ", lines[2]);
        Assert.Contains("| patos 1 | pato1 ", lines[95]);
        Assert.Contains("| patos 1 | pato2 ", lines[100]);
    }

    [Fact]
    public void BeltsCarryDucksAndGravityReturnsOnLeaving()
    {
        // Belt speed 2 over a 0.1-second frame moves 0.2: pato1 goes from -1 to -0.8.
        var lines = Play("stay derecha pato1\nstay izquierda pato2\nstay arriba pato2\nexit arriba pato2\n");
        Assert.EndsWith("| pato1 -0.8,2,10 | pato2 1,2,10", lines[0]);
        Assert.EndsWith("| pato2 0.8,2,10", lines[1]);
        Assert.EndsWith("| pato2 0.8,2.2,10 no gravity", lines[2]);
        Assert.EndsWith("| pato2 0.8,2.2,10", lines[3]);
    }

    [Fact]
    public void JumpRestartsEvenWithEscapeAndEscapeQuits()
    {
        var lines = Play("fire\njump esc\nfire\nesc\nfire\n");
        Assert.Equal("scene Kuak", lines[2]);
        Assert.EndsWith("| balas 2 | patos 0 | pato1 -1,2,10 | pato2 1,2,10 | bala 0,0,0 v 0,0,20", lines[3]);
        Assert.Equal(new[] { "quit" }, lines[5..]);
    }
}
