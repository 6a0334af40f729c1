// Runs the host's part from the command line: each number is a PowerupType to use, in order;
// --seconds N then runs N seconds of frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using EF.Essential.BuffSystem;
using EF.Item.Med;
using FistVR;

List<int> types = new List<int>();
float seconds = 0f;
for (int i = 0; i < args.Length; i++)
{
    // --seconds takes the next argument as its value; every other argument must be an integer,
    // read with the invariant culture, or parsing throws.
    if (args[i] == "--seconds") seconds = float.Parse(args[++i], CultureInfo.InvariantCulture);
    else types.Add(int.Parse(args[i], CultureInfo.InvariantCulture));
}

Host.Start();
// Lists the registrations the OtherLoader stub recorded while the med plugin started.
foreach (OtherLoader.DirectLoad load in OtherLoader.OtherLoader.DirectLoads)
    Console.WriteLine($"OtherLoader: {load.Guid} {load.Bundle} in {load.Slot} from {load.Folder}: {(load.Found ? "found" : "not found")}");
foreach (KeyValuePair<string, List<BuffItem>> patch in Host.Essential.Buffs.Patches)
    Console.WriteLine($"EF.Essential: patch {patch.Key} with {patch.Value.Count} items");
PrintPlayer();

foreach (int type in types)
{
    Console.WriteLine($"Item {type}:");
    // Each item is held by its own new hand while a second new hand pulls the cap in 0.03 steps.
    CustomPowerUp item = Host.BuildMedItem(type, new FVRViveHand());
    foreach (float z in Host.PullCap(item.SlideObj, new FVRViveHand(), 0.03f))
        Console.WriteLine($"  cap at z {z:0.000}");
    Console.WriteLine(item.SlideObj.HasPinDetached() ? "  cap came off" : "  cap stayed on");
    Host.ToMouth(item);
    // A destroyed item tests false, which this line takes as the power-up having fired.
    Console.WriteLine(item ? "  power-up did not fire" : "  power-up fired");
    PrintPlayer();
}

// With no --seconds, or 0, no further frames run.
if (seconds > 0)
{
    Host.Run(seconds);
    Console.WriteLine($"After {seconds} s:");
    PrintPlayer();
}

static void PrintPlayer()
{
    Console.WriteLine($"  health {GM.CurrentPlayerBody.Health:0.0} of {GM.CurrentPlayerBody.MaxHealth:0.0}");
    foreach (BuffStatus status in Host.Essential.Buffs.Statuses)
        Console.WriteLine($"  {status.Name} level {status.Level}, {status.TimeLeft:0.0} s left");
}
