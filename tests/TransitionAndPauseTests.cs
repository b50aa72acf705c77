/*
 * Feeds command scripts through Program.Run and checks the status lines it prints, mostly the fill
 * amount at the end of each. Every status line covers one second of simulated time, so a sequence
 * of fills shows how the transition moves second by second.
 */
using System.IO;
using System.Linq;
using Xunit;

public class TransitionAndPauseTests
{
    private static string[] Play(params string[] lines)
    {
        StringWriter writer = new StringWriter();
        Program.Run(new StringReader(string.Join("\n", lines) + "\n"), writer);
        // TrimEnd drops the final newline so Split yields exactly one entry per status line.
        return writer.ToString().TrimEnd().Split(writer.NewLine);
    }

    private static string Fills(params string[] lines)
    {
        // Takes the last three characters, e.g. "fill=0.3" gives "0.3".
        return string.Join(" ", Play(lines).Select(shown => shown[^3..]));
    }

    [Fact]
    public void LevelStartClearsTheScreen()
    {
        // The checked run follows an earlier one in the same process, where static fields such as
        // Time.timeScale persist.
        Play("");
        Assert.Equal("0.3 0.0", Fills("", ""));
    }

    [Fact]
    public void LevelEndCoversTheScreen()
    {
        Assert.Equal("0.3 0.0 0.7 1.0", Fills("", "", "end", ""));
    }

    [Fact]
    public void DeathFillsHoldsAndClearsTheScreen()
    {
        Assert.Equal("0.3 0.0 1.0 1.0 1.0 0.0", Fills("", "", "die", "", "", ""));
    }

    [Fact]
    public void PauseShowsTheOverlayAndFreezesTimeUntilPressedAgain()
    {
        Assert.Equal(new[] { "paused=True timeScale=0 fill=0.9", "paused=True timeScale=0 fill=0.9", "paused=False timeScale=1 fill=0.3" }, Play("pause", "", "pause"));
    }

    [Fact]
    public void QuitEndsTheGameOnlyFromTheShownOverlay()
    {
        // The first quit is ignored with the overlay hidden, pause shows it, and the second quit
        // ends the loop before the final line is read, leaving three status lines.
        Assert.Equal(3, Play("quit", "pause", "quit", "").Length);
    }

    [Fact]
    public void PauseFreezesTheRunningTransition()
    {
        Assert.Equal("0.3 0.0 1.0 1.0 1.0 1.0 1.0 0.0", Fills("", "", "die", "", "pause", "", "pause", ""));
    }

    [Fact]
    public void NewTransitionStopsTheRunningOne()
    {
        Assert.Equal("0.3 0.0 1.0 0.7 1.0 1.0", Fills("", "", "die", "end", "", ""));
    }
}
