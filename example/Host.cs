// The host's part, in place of the game and BepInEx: sets up the stand-in scene and a hurt player,
// creates the plugins as BepInEx does, and builds and handles a med item as its prefab and the
// player's hands would.
using System;
using System.Collections.Generic;
using BepInEx;
using EF.Essential;
using EF.Item.Med;
using FistVR;
using UnityEngine;

public static class Host
{
    public const float FrameTime = 0.02f;

    public static EscapeFrame_EssentialPlugin Essential;

    public static void Start()
    {
        GM.CurrentSceneSettings = new FVRSceneSettings();
        GM.CurrentPlayerBody = new GameObject().AddComponent<FVRPlayerBody>();
        GM.CurrentPlayerBody.MaxHealth = 100f;
        GM.CurrentPlayerBody.Health = 50f;
        GM.CurrentPlayerBody.Head = new GameObject().transform;
        GM.CurrentPlayerBody.Head.position = new Vector3(0f, 1.6f, 0f);
        Paths.PluginPath = AppContext.BaseDirectory;
        GameObject plugins = new GameObject();
        plugins.AddComponent<EscapeFrame_Item_MedPlugin>();
        Essential = plugins.AddComponent<EscapeFrame_EssentialPlugin>();
        Essential.Buffs.SetStatus("Bleeding", 1, 60f);
        Essential.Buffs.SetStatus("Fracture", 0, 300f);
        Essential.Buffs.SetStatus("Pain", 0, 300f);
    }

    /// <summary>A med item as its prefab is, held in the hand: a capped attachment with its cap, Pin and End.</summary>
    public static CustomPowerUp BuildMedItem(int powerupType, FVRViveHand hand)
    {
        GameObject item = new GameObject();
        FVRFireArmAttachment attachment = item.AddComponent<FVRFireArmAttachment>();
        SlideSomething cap = Child(item).AddComponent<SlideSomething>();
        cap.gameObject.AddComponent<Collider>();
        cap.GrabPointTransform = Child(cap.gameObject).transform;
        cap.Master = attachment;
        cap.Pin = Child(item).AddComponent<FVRPhysicalObject>();
        cap.Pin.GrabPointTransform = Child(cap.Pin.gameObject).transform;
        cap.Pin.enabled = false;
        cap.End = Child(item);
        cap.End.transform.localPosition = new Vector3(0f, 0f, 0.05f);
        cap.DisableObjsWhenDetach = new List<GameObject> { Child(item) };
        cap.EnableObjsWhenDetach = new List<GameObject> { Child(item) };
        cap.EnableObjsWhenDetach[0].SetActive(false);
        CustomPowerUp powerUp = item.AddComponent<CustomPowerUp>();
        powerUp.PowerupType = powerupType;
        powerUp.Parent = attachment;
        powerUp.SlideObj = cap;
        powerUp.ReadyForUse = false;
        item.transform.position = new Vector3(0.3f, 1f, 0.3f);
        Grab(attachment, hand);
        return powerUp;
    }

    private static GameObject Child(GameObject parent)
    {
        GameObject child = new GameObject();
        child.transform.SetParent(parent.transform);
        return child;
    }

    public static void Grab(FVRInteractiveObject obj, FVRViveHand hand)
    {
        hand.Input.FilteredPos = obj.transform.position;
        hand.ForceSetInteractable(obj);
        obj.BeginInteraction(hand);
    }

    /// <summary>The hand grabs the cap and moves along z by step, frames running between, until the cap comes off; returns the cap's z after each step.</summary>
    public static List<float> PullCap(SlideSomething cap, FVRViveHand hand, float step)
    {
        List<float> positions = new List<float>();
        Grab(cap, hand);
        for (int i = 0; i < 100 && !cap.HasPinDetached(); i++)
        {
            hand.Input.FilteredPos += new Vector3(0f, 0f, step);
            Run(FrameTime * 5);
            positions.Add(cap.transform.position.z);
        }
        return positions;
    }

    /// <summary>Brings the item to 0.1 below the head and runs a frame.</summary>
    public static void ToMouth(CustomPowerUp item)
    {
        item.transform.position = GM.CurrentPlayerBody.Head.position + Vector3.up * -0.1f;
        Run(FrameTime);
    }

    public static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++) Frame.Run(FrameTime);
    }
}
