// One test a job, through the plugins as the host (example/Host) starts them.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EF.Essential.BuffSystem;
using EF.Item.Med;
using FistVR;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a new scene with the plugins started and the player hurt.</summary>
public abstract class HostStarted
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every one: clearing takes the
    /// previous test's objects out of the frame loop, and DirectLoads is emptied because each
    /// Host.Start adds the med plugin's registrations again. These shared statics are why parallel
    /// tests are off.
    /// </summary>
    protected HostStarted()
    {
        Frame.Clear();
        OtherLoader.OtherLoader.DirectLoads.Clear();
        Host.Start();
    }
}

public class JobTests : HostStarted
{
    [Fact]
    public void MedPluginRegistersItsBundlesFromItsFolder()
    {
        string folder = Path.GetDirectoryName(typeof(EscapeFrame_Item_MedPlugin).Assembly.Location);
        // No LoadFirst entry means the plugin passed it empty, which the stub skips; Found needs
        // both bundle files beside the med plugin's DLL.
        Assert.Equal(new[] { "ef.item.med LoadAny", "ef.item.med.coli LoadLast" },
            OtherLoader.OtherLoader.DirectLoads.Select(l => l.Bundle + " " + l.Slot));
        Assert.All(OtherLoader.OtherLoader.DirectLoads, l => Assert.True(l.Folder == folder && l.Found && l.Guid == "Ax.EscapeFrame_Item_Med"));
    }

    [Fact]
    public void EssentialRegistersThePatchItemsFromThePluginFolder()
    {
        var items = Host.Essential.Buffs.Patches["EF.Patch.M2BS"];
        // Range(114514, 34) is 114514 through 114547: one item per type, none twice, in any list
        // order.
        Assert.Equal(Enumerable.Range(114514, 34), items.Select(i => i.PowerupType).OrderBy(t => t));
        BuffItem surgicalKit = items.Single(i => i.PowerupType == 114531);
        Assert.Equal(-0.25f, surgicalKit.Effect.MaxHealthReducePercent);
        Assert.True(surgicalKit.Effect.ContinuedHeal.Enable && surgicalKit.Effect.ContinuedHeal.Level == 1 && surgicalKit.Effect.ContinuedHeal.Time == 30);
        BuffItem psvDrugs = items.Single(i => i.PowerupType == 114533);
        Assert.Equal(180, psvDrugs.DelayedEffectTime);
        Assert.True(psvDrugs.DelayedEffect.SpeedUp.Enable && psvDrugs.DelayedEffect.SpeedUp.Level == -3 && psvDrugs.DelayedEffect.isTunnelvision);
    }

    [Fact]
    public void PulledCapFollowsTheHandThenComesOff()
    {
        CustomPowerUp item = Host.BuildMedItem(114516, new FVRViveHand());
        SlideSomething cap = item.SlideObj;
        GameObject disabled = cap.DisableObjsWhenDetach[0], enabled = cap.EnableObjsWhenDetach[0];
        int detached = 0;
        cap.OnDetach += () => detached++;
        FVRViveHand hand = new FVRViveHand();

        var positions = Host.PullCap(cap, hand, 0.03f);

        // Grab puts the hand at the cap's z of 0.3, so after each 5-frame step the hand stands at
        // 0.33, then 0.36; the cap reads 0.329 and 0.345, and the loop stops after the second step
        // because the cap has come off.
        Assert.Equal(new[] { 0.329f, 0.345f }, positions.Select(z => (float)System.Math.Round(z, 3)));
        Assert.Same(cap.Pin, hand.CurrentInteractable);
        Assert.True(cap.Pin.IsHeld && cap.Pin.enabled);
        Assert.Equal(0.02f, cap.Pin.RootRigidbody.mass);
        Assert.False(disabled.activeSelf);
        Assert.True(enabled.activeSelf);
        Assert.False(cap.GetComponent<Collider>().enabled || cap.enabled);
        Assert.Equal(1, detached);
    }

    [Fact]
    public void UncappedItemAtTheMouthFiresItsPowerUpOnce()
    {
        FVRViveHand hand = new FVRViveHand();
        CustomPowerUp item = Host.BuildMedItem(114516, hand);
        List<PowerupType> used = new List<PowerupType>();
        GM.CurrentSceneSettings.PowerupUsed += used.Add;
        Vector3 held = item.transform.position;

        Host.ToMouth(item);
        // With the cap still on, the mouth does nothing and the item stays alive.
        Assert.Empty(used);
        Assert.True(item);

        // Going back to the held position first makes the next ToMouth a new approach from outside
        // the range.
        item.transform.position = held;
        Host.PullCap(item.SlideObj, new FVRViveHand(), 0.03f);
        Host.ToMouth(item);
        Host.Run(1f);

        // Fired exactly once despite the extra second of frames; the holding hand is freed and the
        // item is destroyed, so it tests false.
        Assert.Equal(new[] { (PowerupType)114516 }, used);
        Assert.Null(hand.CurrentInteractable);
        Assert.False(item);
    }

    [Fact]
    public void Hp3HealsAHurtBleedingPlayerAndStopsTheBleeding()
    {
        GM.CurrentSceneSettings.OnPowerupUse((PowerupType)114516);

        // Use runs inside OnPowerupUse through the handler added in the plugin's Awake, so the
        // heal from 50 to 95 and the end of Bleeding need no frames.
        Assert.Equal(95f, GM.CurrentPlayerBody.Health, 3);
        Assert.DoesNotContain(Host.Essential.Buffs.Statuses, s => s.Name == "Bleeding");
    }
}
