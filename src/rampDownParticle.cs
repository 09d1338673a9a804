/*
 * Keeps a legacy particle emitter silent for delayTime seconds, then lets it emit, and
 * delayPlusTime seconds later scales its cached emission rates linearly down to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class rampDownParticle : MonoBehaviour {
    public float delayTime, delayPlusTime, rampDownTime;
    private float origMinEmission, origMaxEmission;
    public rampDownParticle() => this.rampDownTime = 1;
    public void Start() {
        this.origMinEmission = this.particleEmitter.minEmission;
        this.origMaxEmission = this.particleEmitter.maxEmission;
        this.particleEmitter.emit = false;
    }
    public void Update() {
        // delayTime keeps falling below zero until it reaches minus delayPlusTime, so delayTime 1
        // with delayPlusTime 2 starts emitting at 1s and ramping at 3s.
        if (!(this.delayTime + this.delayPlusTime <= 0)) this.delayTime -= Time.deltaTime;
        if (!(this.delayTime > 0) && !this.particleEmitter.emit) this.particleEmitter.emit = true;
        if (!(this.delayTime + this.delayPlusTime > 0)) {
            this.particleEmitter.minEmission = this.origMinEmission * this.rampDownTime;
            this.particleEmitter.maxEmission = this.origMaxEmission * this.rampDownTime;
            // rampDownTime doubles as the multiplier, so the default 1 fades emission out over one
            // second.
            this.rampDownTime -= Time.deltaTime;
            if (!(this.rampDownTime >= 0)) this.rampDownTime = 0; }
    }
    public void Main() { }
}
