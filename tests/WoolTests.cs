/*
 * Plays the shearing, refining, pressing and cutting levels by dragging the cutter and the wool,
 * and by tapping the handle and next. Tests check alphas, positions, sounds, particles,
 * scene_count and the loaded level at set moments. Pairs of waits a fraction of a second apart
 * bracket each expected change.
 */
using UnityEngine;
using Xunit;

public class WoolTests : PlayerTest
{
    [Fact]
    public void ShearingFadesTheFleeceInAbout182FramesThenTheWoolGoesIntoTheBucket()
    {
        // The cutter is held on the sheep from 0.8 s. After 2.95 s of shearing the fleece should
        // be between 0.1 and 0.2 alpha, and gone 0.1 s later, a window around the 182 frames in
        // the test's name.
        Play("load 4", "wait 0.8", "press cutter", "move -2 0", "wait 2.95");
        Assert.InRange(Alpha("wool_sheep"), 0.1f, 0.2f);
        Assert.True(Playing("cutter_s") && Emitting("wool_p"));
        Play("wait 0.1");
        Assert.Equal(0, Alpha("wool_sheep"));
        Assert.Equal(1, Alpha("sheep"));
        // Once the fleece is gone the bare sheep is fully shown, the first wool is almost fully
        // faded in, and the star sound plays.
        Assert.InRange(Alpha("w1"), 0.9f, 1);
        Assert.True(Playing("star_s"));
        Play("release", "wait 1.5");
        // Released, the cutter is expected back at x −7 within 1.5 s, with the bucket at 3.1.
        Assert.Equal(-7, X("cutter"), 2);
        Assert.Equal(3.1f, X("bucket"), 2);
        for (int wool = 1; wool <= 3; wool++)
        {
            // next stays disabled until the last of the three wools is in the bucket.
            Assert.False(Enabled("next"));
            DragTo("w" + wool, 3, -2.3f);
            Play("wait 0.5");
        }
        Play("wait 1.5");
        Assert.Equal(8, X("bucket"), 2);
        // The bucket leaves from 3.1 to 8, a shift of 4.9. w1 goes with it, from 2.73 to 8 − 3.1 +
        // 2.73 = 7.63.
        Assert.Equal(8 - 3.1f + 2.73f, X("w1"), 2);
        Play("wait 4", "tap next", "wait 0.1");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void CutterHeldAwayFromTheSheepChangesNothingAndFallsSilent()
    {
        Play("load 4", "wait 0.8", "press cutter", "move -2 0", "wait 0.5");
        float shorn = Alpha("wool_sheep");
        Assert.True(Playing("cutter_s"));
        Play("move 6 3", "wait 1");
        // Moved away from the sheep, the cutter leaves the fleece alpha where it was and stops its
        // sound and both particle systems.
        Assert.Equal(shorn, Alpha("wool_sheep"));
        Assert.False(Playing("cutter_s") || Emitting("wool_p") || Emitting("dust"));
        Play("release");
        // Just after release the cutter is expected between x 3.03 and 3.25.
        Assert.InRange(X("cutter"), 3.03f, 3.25f);
    }

    [Fact]
    public void RefinementTakesThreeWoolsStopsTheMachineAndLoadsScene5After0Point8Seconds()
    {
        Play("load 3", "wait 0.5");
        foreach (string wool in new[] { "w11", "w22", "w33" })
        {
            DragTo(wool, 2.5f, 1.2f);
            // Each wool is given 1.6 s after its drop. The last one, w33, is then expected at x
            // 5.2.
            Play("wait 1.6");
        }
        Assert.Equal(5.2f, X("w33"), 2);
        Assert.True(Playing("gasLeakSound"));
        Play("wait 2.5");
        Assert.False(Playing("gasLeakSound"));
        Vector3 machine = Find("machine").transform.localScale;
        Play("wait 3.5");
        // The machine's scale, read once the gas sound has stopped, must not change over a further
        // 3.5 s.
        Assert.Equal(machine, Find("machine").transform.localScale);
        Assert.True(Enabled("next"));
        Play("tap next", "wait 0.65");
        // After next, level 3 is still loaded at 0.65 s and level 5 at 0.85 s.
        Assert.Equal(3, Application.loadedLevel);
        Play("wait 0.2");
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void PressingRunsByItselfForAbout13SecondsThenNextGoesToTheLoadingScreen()
    {
        Play("load 5", "wait 7");
        // The level runs with no input. At 7 s w33 is at scale 0 while wool1_p and rushAirSound
        // run, and by 10 s both have stopped, along with machineSound.
        Assert.Equal(0, Scale("w33"));
        Assert.True(Emitting("wool1_p") && Playing("rushAirSound"));
        Play("wait 3");
        Assert.False(Emitting("wool1_p") || Playing("machineSound"));
        Assert.False(Playing("rushAirSound"));
        Play("wait 4.5");
        // next is still disabled at 14.5 s and works when tapped at 14.8 s.
        Assert.False(Enabled("next"));
        Play("wait 0.3", "tap next", "wait 0.1");
        Assert.Equal(16, Application.loadedLevel);
    }

    [Fact]
    public void CuttingRunsThreePassesReloadingTheSceneTwiceThenCelebrates()
    {
        Play("load 6");
        for (int pass = 1; pass <= 3; pass++)
        {
            Play("wait 1.6", "tap handle", "wait 10.5");
            Assert.Equal(pass, cutting.scene_count);
            // Each load prints "scene 6: cutting", and the split yields one more part than there
            // are matches. After pass 1 two loads are expected and after pass 2 three. After pass
            // 3 the count must not be 4, since the third pass does not reload.
            Assert.Equal(pass < 3, Output.Split("scene 6: cutting").Length - 1 == pass + 1);
        }
        // After the third pass the pes piece is expected at x 7.7. next then leads to level 7.
        Assert.Equal(7.7f, X("pes"), 2);
        Play("wait 3", "tap next", "wait 0.1");
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void HandleIsDisabledDuringAPassSoASecondTapStartsNoSecondPass()
    {
        Play("load 6", "wait 1.6", "tap handle", "wait 0.2");
        // 0.2 s into a pass the handle is disabled, so the second tap leaves scene_count at 1.
        Assert.False(Enabled("handle"));
        Play("tap handle", "wait 0.2");
        Assert.Equal(1, cutting.scene_count);
    }
}
