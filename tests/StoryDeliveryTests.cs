/*
 * Plays the story, truck and delivery levels by dragging pieces and holding or tapping buttons.
 * Each test reads positions, sprite names, sounds and the loaded level at chosen moments to pin
 * down the timing. It also checks that a piece which is dropped wrongly, or is not yet armed,
 * leaves the scene as it was.
 */
using UnityEngine;
using Xunit;

public class StoryDeliveryTests : PlayerTest
{
    [Fact]
    public void SheepStoryFillsTheTruckDrivesItOffAndChoosesLevel2()
    {
        Play("load 1", "wait 0.5");
        for (int sheep = 1; sheep <= 6; sheep++)
        {
            // The move button is expected only after all six sheep are in the truck.
            Assert.Null(Find("move"));
            DragTo("s" + sheep, -6, 0);
            Play("wait 0.5");
            // After each drop the pen sprite names the count, from "1 sheep" up to "6 sheep".
            Assert.Equal(sheep + " sheep", Find("s11").GetComponent<tk2dSprite>().CurrentSpriteName);
        }
        Assert.NotNull(Find("back"));
        // Holding move for 0.5 s and letting go must leave the truck still a second later.
        Play("press move", "wait 0.5", "release");
        float stopped = X("truck");
        Play("wait 1");
        Assert.Equal(stopped, X("truck"));
        Play("press back", "wait 0.25", "release");
        // A 0.25 s hold on back is expected to move the truck 2 units left, to the nearest whole
        // unit.
        Assert.Equal(stopped - 2, X("truck"), 0);
        // A 2 s hold on move and 4 s more take the truck to x ≥ 0.9. By then the move button is
        // gone and next is enabled.
        Play("press move", "wait 2", "release", "wait 4");
        Assert.True(X("truck") >= 0.9f);
        Assert.Null(Find("move"));
        Assert.True(Enabled("next"));
        Play("tap next", "wait 7");
        Assert.Equal(2, Application.loadedLevel);
        // The way to level 2 runs through the loading scene, level 16, which the scene log in
        // Output shows.
        Assert.Contains("scene 16: loadingScript", Output);
    }

    [Fact]
    public void TruckDrivesFor8SecondsThenShearingLoads()
    {
        Play("load 2", "wait 4.3");
        Assert.True(Playing("truck_s"));
        // Expects 8.75 − 4.5 = 4.25, to one decimal, 4.3 s after level 2 loads.
        Assert.Equal(8.75f - 9 / 2f, X("truck"), 1);
        Play("wait 4.1");
        // At 8.4 s the truck is expected at 17.5 with its sound stopped, while still on level 2.
        // Level 4 loads by 8.9 s.
        Assert.Equal(17.5f, X("truck"), 2);
        Assert.False(Playing("truck_s"));
        Assert.Equal(2, Application.loadedLevel);
        Play("wait 0.5");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void DeliveryTakesTheBoxesFromB6ToB1ThenReplayHomeAndRate()
    {
        Play("load 15", "wait 0.1");
        // The Chartboost interstitial is expected as soon as level 15 loads.
        Assert.Contains("Chartboost: interstitial shown at Default", Output);
        for (int box = 6; box >= 1; box--)
        {
            // The boxes go from b6 down to b1. Each one is given 1.1 s to settle at x 2.05.
            DragTo("b" + box, 2, -0.4f);
            Play("wait 1.1");
            Assert.Equal(2.05f, X("b" + box), 2);
        }
        Play("wait 4");
        Assert.Equal(-3.42f, X("replay"), 2);
        Play("tap rate");
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.game", Output);
        // scene_count is set to 2 by hand, so the checks after replay and home show that each
        // button sets it back to 0.
        cutting.scene_count = 2;
        Play("tap replay", "wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, cutting.scene_count);
        Play("load 15", "wait 0.1");
        cutting.scene_count = 2;
        Play("tap home", "wait 0.1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(0, cutting.scene_count);
    }

    [Fact]
    public void PieceDroppedOutsideItsAreaGoesBackAtItsOldScaleWithItsHintHidden()
    {
        // s1 is picked up at 0.7 s. The next test shows that s2 cannot yet be picked up at 0.5 s.
        Play("load 1", "wait 0.7");
        Transform sheep = Find("s1").transform;
        Vector3 grabbedAt = sheep.position, scale = sheep.localScale;
        Play("press s1", "move 3 3");
        // While the sheep is held it is at scale 1 and the truck hint is shown at scale 1.
        Assert.Equal(1, Scale("ind_truck"));
        Assert.Equal(1, sheep.localScale.x);
        Play("release");
        // Dropped away from the truck, the sheep returns to where it was grabbed and to its old
        // scale, to one decimal. The hint drops to scale 0 and the pen stays "empty pen".
        Assert.Equal(grabbedAt, sheep.position);
        Assert.Equal(scale.x, sheep.localScale.x, 1);
        Assert.Equal(0, Scale("ind_truck"));
        Assert.Equal("empty pen", Find("s11").GetComponent<tk2dSprite>().CurrentSpriteName);
    }

    [Fact]
    public void PieceNotArmedYetCannotBePickedUp()
    {
        Play("load 1", "wait 0.5");
        Vector3 start = Find("s2").transform.position;
        DragTo("s2", -6, 0);
        Play("wait 0.5");
        Assert.Equal(start, Find("s2").transform.position);
        Assert.Equal(0, Scale("s11"));
        // At 0.5 s s2 has no Drag component, so the drag moves nothing and the pen stays at scale
        // 0.
        Assert.Null(Find("s2").GetComponent<Drag>());
    }
}
