/*
 * Tests play scenes 7 to 14 of the hat sequence through scripted commands (load, wait, tap, press,
 * move) and check positions, scales, emitters, sounds and which level loads after next. The colour
 * picked in scene 9 is kept in GameManager.Instance.color and steers scenes 10 to 14, so
 * WithColour picks it first, and tests that skip it show what happens with no hat chosen.
 */
using UnityEngine;
using Xunit;

public class HatTests : PlayerTest
{
    /// <summary>Picks the colour in scene 9, as a player does, then opens the scene.</summary>
    void WithColour(string colour, int scene)
    {
        // The 4.2-second wait matters: the painting test shows that a tap at 2 seconds leaves the
        // colour at 0, while a tap at about 4.2 seconds sets it.
        Play("load 9", "wait 4.2", "tap " + colour, "load " + scene);
    }

    void DropPieces(string colour, float x, float y)
    {
        // Pieces are named colour plus 1 to 3; each drag gets 1.1 seconds to settle before the
        // next.
        for (int piece = 1; piece <= 3; piece++)
        {
            DragTo(colour + piece, x, y);
            Play("wait 1.1");
        }
    }

    [Fact]
    public void WhiteningTakesFourPullsOneHatEachAndAFifthDoesNothing()
    {
        Play("load 7", "wait 2.1");
        Assert.Equal(-3.09f, X("h1"), 2);
        for (int hat = 1; hat <= 4; hat++)
        {
            // Each pull takes 7.7 seconds, after which hat n is shown white, its plain version
            // hidden, and hat n+1 shown, except after the fourth, which has no successor.
            Play("tap handle", "wait 7.7");
            Assert.Equal(1, Scale("h" + hat + "_white"));
            Assert.Equal(0, Scale("h" + hat));
            if (hat < 4) Assert.Equal(1, Scale("h" + (hat + 1)));
        }
        // After four pulls the handle is disabled, so the fifth tap leaves the hats unchanged and
        // only the machine's x of 3.1 is checked.
        Assert.False(Enabled("handle"));
        Play("wait 2.5", "tap handle", "wait 1");
        Assert.Equal(3.1f, X("machine"), 2);
        Play("wait 1", "tap next", "wait 0.1");
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void CardingTakesThreePressesOnePieceEach()
    {
        Play("load 8", "wait 1.6");
        for (int piece = 1; piece <= 3; piece++)
        {
            // Every piece waits at x 0.1 before its press; 6.8 seconds later it is hidden and its
            // shade sits at x 7.
            Assert.Equal(0.1f, X("pes" + piece), 2);
            Play("tap handle", "wait 6.8");
            Assert.Equal(0, Scale("pes" + piece));
            Assert.Equal(7, X("shade" + piece), 2);
        }
        Play("wait 3", "tap next", "wait 0.1");
        Assert.Equal(9, Application.loadedLevel);
    }

    [Fact]
    public void PaintingSetsTheColourOfTheLastTapAndShowsItsPes()
    {
        Play("load 9", "wait 2", "tap black", "wait 0.5");
        // Colour codes seen here: 0 before a valid pick, 1 for black, 2 for red; a later tap
        // replaces the earlier one.
        Assert.Equal(0, GameManager.Instance.color);
        Play("wait 1.7", "tap black", "wait 0.5");
        Assert.Equal(1, GameManager.Instance.color);
        Assert.Equal(1, Scale("black_pes"), 2);
        Play("tap red", "wait 0.5");
        Assert.Equal(2, GameManager.Instance.color);
        Assert.Equal(0, Scale("black_pes"));
        Assert.Equal(1, Scale("red_pes"), 2);
        Play("wait 6");
        // Both celebrations have ended: next pulses once, from its own scale of 1.
        Assert.InRange(Scale("next"), 1, 1.07f);
        Play("tap next", "wait 0.1");
        Assert.Equal(10, Application.loadedLevel);
        // The colour survives loading scene 10, which later scenes depend on.
        Assert.Equal(2, GameManager.Instance.color);
    }

    [Fact]
    public void FreezingRidesTheChosenHatInSmokesItAndRidesItOut()
    {
        WithColour("black", 10);
        Play("wait 2.1");
        // Only the chosen hat rides in, to about -0.08; the others stay off-screen at -11.
        Assert.Equal(-0.08f, X("black"), 2);
        Assert.Equal(-11, X("red"));
        Play("tap machine", "wait 0.3");
        // Smoke starts within 0.3 seconds of the tap and stops by 5.3; the hat has left to x 11 by
        // 7.3.
        Assert.True(Emitting("smoke1"));
        Play("wait 5");
        Assert.False(Emitting("smoke1"));
        Play("wait 2");
        Assert.Equal(11, X("black"), 2);
        Play("wait 3.2", "tap next", "wait 0.1");
        Assert.Equal(11, Application.loadedLevel);
    }

    [Fact]
    public void WithNoColourChosenFreezingMovesNoHatAndArmsNoMachine()
    {
        // With no pick in this test, every hat stays at -11 and the machine is never enabled.
        Play("load 10", "wait 3");
        Assert.Equal(-11, X("black"));
        Assert.Equal(-11, X("red"));
        Assert.Equal(-11, X("pink"));
        Assert.False(Enabled("machine"));
    }

    [Fact]
    public void SewingSewsTheChosenPathForAbout49Seconds()
    {
        WithColour("red", 11);
        Play("wait 25");
        // Red selects path2; by 25 seconds it has turned past 200 degrees and the sound stops
        // before 49.5 seconds.
        Assert.Equal(1, Scale("path2"));
        Assert.Equal(0, Scale("path1"));
        Assert.True(Find("path2").transform.eulerAngles.z > 200);
        Assert.True(Playing("sewingSound"));
        Play("wait 24.5");
        Assert.False(Playing("sewingSound"));
        Play("wait 3", "tap next", "wait 0.1");
        Assert.Equal(12, Application.loadedLevel);
    }

    [Fact]
    public void TableTakesTheChosenPiecesInOrderThenChoosesLevel13()
    {
        WithColour("pink", 12);
        Play("wait 2.1");
        Assert.Equal(0, X("pink_hat"), 2);
        DropPieces("pink", 3, -0.8f);
        Assert.Equal(2.11f, X("pink3"), 2);
        // Pieces of other colours stay at x -5; next here needs 7 seconds, not 0.1, before scene
        // 13 loads.
        Assert.Equal(-5, X("black1"));
        Play("wait 3", "tap next", "wait 7");
        Assert.Equal(13, Application.loadedLevel);
    }

    [Fact]
    public void DesigningBlackTakesBlackDThenBlackD1()
    {
        WithColour("black", 13);
        Play("wait 2.1", "tap black_d", "wait 1.1");
        // Checked to three digits, unlike the two used elsewhere.
        Assert.Equal(-0.0298f, X("black_d"), 3);
        // Next stays disabled until black_d1 is taken as well.
        Assert.False(Enabled("next"));
        Play("tap black_d1", "wait 4.1");
        Assert.Equal(0.74f, X("black_d1"), 2);
        Play("tap next", "wait 0.1");
        Assert.Equal(14, Application.loadedLevel);
    }

    [Fact]
    public void PackingTakesTheChosenPiecesIntoTheBoxAndClosesIt()
    {
        WithColour("red", 14);
        Play("wait 2.1");
        Assert.Equal(-4.65f, X("red_hat"), 2);
        DropPieces("red", 5, -2);
        Play("wait 1");
        // Once all three pieces are packed, the closed box replaces the open one.
        Assert.Equal(1, Scale("close_box"));
        Assert.Equal(0, Scale("box"));
        Play("wait 3", "tap next", "wait 0.1");
        Assert.Equal(15, Application.loadedLevel);
    }

    [Fact]
    public void SamePieceNamesReportToPutOnTableInScene12AndToPackingInScene14()
    {
        WithColour("pink", 12);
        Play("wait 2.1", "press pink1", "move 0 0");
        // Pressing a piece and moving it to the origin shows the table indicator in scene 12 and
        // the box indicator in scene 14.
        Assert.Equal(1, Scale("ind_hat"));
        Play("move 3 -0.8", "wait 1.1");
        Assert.Equal(4.31f, X("pink1"), 2);
        Play("load 14", "wait 2.1", "press pink1", "move 0 0");
        Assert.Equal(1, Scale("ind_box"));
        Play("move 5 -2", "wait 1.1");
        // The same pink1 ends at 4.31 on the table but 7.52 in the box.
        Assert.Equal(7.52f, X("pink1"), 2);
    }
}
