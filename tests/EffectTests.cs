/*
 * Each test builds one effect component on a new object and advances the engine, by single frames
 * or by a run of seconds. It then checks the sprite's alpha or the object's z angle against a
 * value worked out from the effect's step and timing. Add loads level 0 before it builds the
 * object.
 */
using UnityEngine;
using Xunit;

/// <summary>The effect components that no scene script adds, run on a sprite of their own.</summary>
public class EffectTests : PlayerTest
{
    /// <summary>
    /// Returns the new component T on an object named "effect". That object also carries a
    /// tk2dSprite whose starting alpha is the given value, with red, green and blue at 1.
    /// </summary>
    static T Add<T>(float alpha) where T : Component
    {
        Engine.SetBuildSettings(delegate { });
        Engine.LoadLevel(0);
        GameObject go = new GameObject("effect");
        // The sprite is added before T, so it is already on the object when T is added and first
        // runs.
        go.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
        return go.AddComponent<T>();
    }

    [Fact]
    public void FaddingEffectBlinksDownToZeroAndBackToOne()
    {
        // The effect starts at alpha 1, so the alpha has to fall first and only then rise.
        tk2dSprite sprite = Add<FaddingEffect>(1).GetComponent<tk2dSprite>();
        float lowest = 1, highestAfter = 0;
        for (int frame = 0; frame < 130; frame++)
        {
            Engine.Step();
            lowest = System.Math.Min(lowest, sprite.color.a);
            // highestAfter is only updated once the alpha has touched zero. The second assertion
            // therefore checks that the alpha climbs back to one after reaching zero, not merely
            // that it started at one.
            if (lowest <= 0) highestAfter = System.Math.Max(highestAfter, sprite.color.a);
        }
        Assert.True(lowest <= 0);
        Assert.True(highestAfter >= 1);
    }

    [Fact]
    public void FadeInRaisesAlphaEveryThirdOfASecondUntilOne()
    {
        tk2dSprite sprite = Add<FadeIn>(0.99f).GetComponent<tk2dSprite>();
        Engine.Run(0.35f);
        // By 0.35 s two raises of 0.1/60 are expected, giving 0.99 + 0.00333 ≈ 0.99333, compared
        // to four decimals.
        Assert.Equal(0.99f + 2 * 0.1f / 60, sprite.color.a, 4);
        Engine.Run(3);
        float reached = sprite.color.a;
        Assert.True(reached >= 1);
        Engine.Run(3);
        // Once the alpha reaches one, a further 3 s must leave it exactly where it stopped.
        Assert.Equal(reached, sprite.color.a);
    }

    [Fact]
    public void FadeOutLowersAlphaEveryThirdOfASecondUntilZero()
    {
        tk2dSprite sprite = Add<FadeOut>(0.01f).GetComponent<tk2dSprite>();
        Engine.Run(0.35f);
        // Mirrors the fade-in case: two steps of 0.1/60 down from 0.01 give about 0.00667 by 0.35
        // s.
        Assert.Equal(0.01f - 2 * 0.1f / 60, sprite.color.a, 4);
        Engine.Run(3);
        float reached = sprite.color.a;
        Assert.True(reached <= 0);
        Engine.Run(3);
        Assert.Equal(reached, sprite.color.a);
    }

    [Fact]
    public void RotationTurnsTowardsMinus15000AtSpeed20()
    {
        Transform turned = Add<Rotation>(1).transform;
        Engine.Run(10);
        // Expects 5 − 20 × 10 = −195 degrees, compared after rounding both values to whole
        // degrees.
        Assert.Equal(5 - 20 * 10, turned.eulerAngles.z, 0);
    }
}
