/*
 * Drives both particle scripts by hand, setting the stub's static Time fields in place of an
 * engine loop, and checks when they act.
 */
using UnityEngine;
using Xunit;

// The scripts keep static state and tests read the console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ParticleEffectTests
{
    [Fact]
    public void DestroyThisTimedRemovesItsObjectFiveSecondsAfterStart()
    {
        GameObject go = new GameObject();
        Time.time = 1;
        go.AddComponent<destroyThisTimed>().Start();
        Time.time = 5.9f;
        // The stub's == counts an object as null once Time.time reaches its destroy time: 1 + 5 =
        // 6, so at 5.9 it is still alive.
        Assert.True(go != null);
        Time.time = 6;
        Assert.True(go == null);
    }

    [Fact]
    public void RampDownParticleWaitsThenRampsEmissionToZero()
    {
        GameObject go = new GameObject();
        ParticleEmitter emitter = go.AddComponent<ParticleEmitter>();
        emitter.minEmission = 8;
        emitter.maxEmission = 16;
        rampDownParticle ramp = go.AddComponent<rampDownParticle>();
        ramp.delayTime = 1;
        ramp.delayPlusTime = 1;
        ramp.Start();
        Assert.False(emitter.emit);

        // Time.time stays put, so the Updates advance by deltaTime: emission starts on the second
        // 0.5 s frame, is halved on the fifth and reaches zero by the seventh.
        Time.deltaTime = 0.5f;
        ramp.Update();
        Assert.False(emitter.emit);
        ramp.Update();
        Assert.True(emitter.emit);
        ramp.Update();
        ramp.Update();
        Assert.Equal(8, emitter.minEmission);
        ramp.Update();
        Assert.Equal(4, emitter.minEmission);
        Assert.Equal(8, emitter.maxEmission);
        ramp.Update();
        ramp.Update();
        Assert.Equal(0, emitter.minEmission);
        Assert.Equal(0, emitter.maxEmission);
        Assert.Equal(0, ramp.rampDownTime);
    }
}
