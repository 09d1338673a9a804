// Plays Unity's part for the game's scripts: makes the objects, steps the frames, then makes the
// calls that the rest of the game and the Android activity would make.
using System;
using UnityEngine;

GameObject timed = new GameObject();
destroyThisTimed destroyer = timed.AddComponent<destroyThisTimed>();
GameObject smoke = new GameObject();
ParticleEmitter emitter = smoke.AddComponent<ParticleEmitter>();
emitter.minEmission = 10;
emitter.maxEmission = 20;
rampDownParticle ramp = smoke.AddComponent<rampDownParticle>();
ramp.delayTime = 2;
ramp.delayPlusTime = 1;

destroyer.Start();
ramp.Start();
while (Time.time <= 5)
{
    Time.deltaTime = 0.25f;
    Time.time += Time.deltaTime;
    destroyer.Update();
    ramp.Update();
    Console.WriteLine($"time {Time.time}: emit {emitter.emit}, min {emitter.minEmission}, max {emitter.maxEmission}, first object gone {timed == null}");
}

ADBEvent.SetImsi("460011234567890");
Console.WriteLine($"SetImsi: mImsiNum {ADBEvent.mImsiNum}, carrier code {ADBEvent.mImsi}");
AliPay.GetStore("120");
AliPay.GetStore("80");
Console.WriteLine($"GetStore 120, then 80: TmepStore {AliPay.TmepStore}");
AliPay.Pay(10);
AliPay.OnPurchaseCancelled(2);
Console.WriteLine($"Pay 10, cancelled: mBuyId {AliPay.mBuyId}, mBuyState {AliPay.mBuyState}");
AliPay.Board((int)AliPay.TmepStore);
GameCenterCore.StartAuthenticate();
GameCenterCore.ReportScore("best", AliPay.TmepStore);
GameCenterCore.ReportProgress("firstBuy", 100);
GameCenterCore.ShowLeaderboard();
GameCenterCore.ShowAchievements();
