// The rules that the jobs rest on: the cap's travel, when a power-up fires, and the buff runtime.
using System.Linq;
using EF.Essential.BuffSystem;
using EF.Item.Med;
using FistVR;
using UnityEngine;
using Xunit;

public class RuleTests : HostStarted
{
    private static BuffManager Buffs { get { return Host.Essential.Buffs; } }

    private static FVRPlayerBody Body { get { return GM.CurrentPlayerBody; } }

    private static bool Has(string status)
    {
        return Buffs.Statuses.Any(s => s.Name == status);
    }

    [Fact]
    public void CapColliderIsOffInAQuickbeltSlotAndARegrabResumesItsTravel()
    {
        SlideSomething cap = Host.BuildMedItem(114516, new FVRViveHand()).SlideObj;
        // Any slot object marks the item as in a quickbelt; one frame turns the cap collider off.
        cap.Master.QuickbeltSlot = new GameObject().AddComponent<FVRQuickBeltSlot>();
        Host.Run(Host.FrameTime);
        Assert.False(cap.GetComponent<Collider>().enabled);

        cap.Master.QuickbeltSlot = null;
        FVRViveHand hand = new FVRViveHand();
        for (int grab = 1; grab <= 2; grab++)
        {
            Host.Grab(cap, hand);
            hand.Input.FilteredPos += new Vector3(0f, 0f, 0.04f);
            Host.Run(Host.FrameTime);
            cap.EndInteraction(hand);
            // Each grab puts the hand at the cap and moves it 0.04 for one frame, which moves the
            // cap 0.02: 0.32, then 0.34, so the second grab goes on from where the first stopped.
            Assert.Equal(0.3f + 0.02f * grab, cap.transform.position.z, 3);
        }
        Assert.True(cap.GetComponent<Collider>().enabled);
    }

    [Fact]
    public void PowerUpFiresOnlyOnEnteringRangeWhileHeldAndNotMounted()
    {
        FVRViveHand hand = new FVRViveHand();
        CustomPowerUp item = Host.BuildMedItem(114516, hand);
        Host.ToMouth(item);
        Host.PullCap(item.SlideObj, new FVRViveHand(), 0.03f);
        Vector3 mouth = item.transform.position;
        System.Action<float> fromMouth = distance =>
        {
            item.transform.position = mouth + new Vector3(distance, 0f, 0f);
            Host.Run(Host.FrameTime);
        };
        // A move of 0.17 and back does not fire, while the last case fires after 0.2, so 0.17 is
        // expected to leave the item within range.
        fromMouth(0.17f);
        Host.ToMouth(item);
        Assert.True(item);

        fromMouth(0.2f);
        // Coming from 0.2 while mounted, or below while no hand holds it, does not fire; held and
        // unmounted, the last case does.
        item.Parent.curMount = new GameObject().AddComponent<FVRFireArmAttachmentMount>();
        Host.ToMouth(item);
        Assert.True(item);

        item.Parent.curMount = null;
        fromMouth(0.2f);
        item.Parent.EndInteraction(hand);
        Host.ToMouth(item);
        Assert.True(item);

        fromMouth(0.2f);
        Host.Grab(item.Parent, hand);
        Host.ToMouth(item);
        Assert.False(item);
    }

    [Fact]
    public void SplintEndsAFractureAndAnUnknownTypeChangesNothing()
    {
        // No registered item has type 999, so health and the statuses, in the order Host.Start set
        // them, stay as they were.
        GM.CurrentSceneSettings.OnPowerupUse((PowerupType)999);
        Assert.Equal(50f, Body.Health);
        Assert.Equal(new[] { "Bleeding", "Fracture", "Pain" }, Buffs.Statuses.Select(s => s.Name));

        GM.CurrentSceneSettings.OnPowerupUse((PowerupType)114525);
        Assert.False(Has("Fracture"));
    }

    [Fact]
    public void DelayedEffectBeginsOnlyAfterDelayedEffectTime()
    {
        GM.CurrentSceneSettings.OnPowerupUse((PowerupType)114533);
        // 179 s of frames stay short of the 180 s delay; two more seconds pass it.
        Host.Run(179f);
        Assert.False(Has("SpeedUp"));

        Host.Run(2f);
        Assert.Equal(-3, Buffs.Statuses.Single(s => s.Name == "SpeedUp").Level);
        Assert.True(Has("StrengthUp"));
    }

    [Fact]
    public void BleedingDrainsUntilBleedingKillersAndContinuedHealHealsForItsTime()
    {
        Host.Run(10f);
        // Bleeding level 1 at maximum 100 costs 1 per second: 50 minus 10.
        Assert.Equal(40f, Body.Health, 2);

        Buffs.SetStatus("BleedingKillers", 0, 20f);
        Buffs.SetStatus("ContinuedHeal", 2, 5f);
        Host.Run(10f);
        // BleedingKillers stops the drain for all 10 s, and ContinuedHeal level 2 gives 2 per
        // second only for its 5 s: 40 plus 10.
        Assert.Equal(50f, Body.Health, 2);
    }

    [Fact]
    public void SurgicalKitLowersTheMaximumAndHealthStaysWithinIt()
    {
        Buffs.SetStatus("Bleeding", 0, 0f);
        Body.Health = 100f;
        GM.CurrentSceneSettings.OnPowerupUse((PowerupType)114531);
        Host.Run(10f);

        Assert.Equal(75f, Body.MaxHealth, 3);
        // Apply lowers the maximum to 75 and at once clamps health 100 down to it; no healing in
        // the 10 s can pass 75.
        Assert.Equal(75f, Body.Health, 3);
    }

    [Fact]
    public void StatusEndsWhenItsTimeRunsOutAndANewerOneReplacesIt()
    {
        GM.CurrentSceneSettings.OnPowerupUse((PowerupType)114520);
        Host.Run(50f);
        GM.CurrentSceneSettings.OnPowerupUse((PowerupType)114520);
        Host.Run(80f);
        // Present 130 s after the first use only because the second use restarted its time; it is
        // gone 91 s after that second use.
        Assert.True(Has("Painkillers"));

        Host.Run(11f);
        Assert.False(Has("Painkillers"));
    }
}
