/*
 * Keeps buff items per patch name and, when a power-up type is used, applies each matching item's
 * immediate effect to the current player body and queues its delayed effect on its own clock.
 * Effects change health and maximum health directly or set named timed statuses, one entry per
 * name through SetStatus. Update, once a frame, advances that clock, drains health for Bleeding,
 * heals for ContinuedHeal, counts every status down, drops expired ones and applies delayed
 * effects that have come due.
 */
using System;
using System.Collections.Generic;
using FistVR;
using UnityEngine;

namespace EF.Essential.BuffSystem
{
    public class BuffStatus
    {
        public string Name;
        public int Level;
        public float TimeLeft;
    }

    /// <summary>
    /// The buff runtime: applies the registered items of a used PowerupType to the player body and
    /// counts the statuses down each frame. The game reads the statuses it acts on itself.
    /// </summary>
    public class BuffManager
    {
        public readonly Dictionary<string, List<BuffItem>> Patches = new Dictionary<string, List<BuffItem>>();

        public readonly List<BuffStatus> Statuses = new List<BuffStatus>();

        // Delayed effects with the clock time at which they begin.
        private readonly List<KeyValuePair<float, BuffEffect>> delayed = new List<KeyValuePair<float, BuffEffect>>();

        private float clock;

        public void Register(string patchName, List<BuffItem> items)
        {
            Patches[patchName] = items;
        }

        public void Use(PowerupType type)
        {
            // An item for this type found in several patches is applied once per entry; a type
            // with no item changes nothing.
            foreach (List<BuffItem> items in Patches.Values)
                foreach (BuffItem item in items)
                {
                    if (item.PowerupType != (int)type) continue;
                    Apply(item.Effect);
                    // Queued for every match, keyed by clock plus delay, so even a delay of 0
                    // waits for the next Update rather than applying here.
                    delayed.Add(new KeyValuePair<float, BuffEffect>(clock + item.DelayedEffectTime, item.DelayedEffect));
                }
        }

        /// <summary>Replaces the status of that name; a time of 0 or less ends it.</summary>
        public void SetStatus(string name, int level, float time)
        {
            // Removing first means a newer status replaces the old one's level and time instead of
            // adding to them.
            Statuses.RemoveAll(s => s.Name == name);
            if (time > 0) Statuses.Add(new BuffStatus { Name = name, Level = level, TimeLeft = time });
        }

        public void Update(float deltaTime)
        {
            clock += deltaTime;
            FVRPlayerBody body = GM.CurrentPlayerBody;
            bool bleedingStopped = Statuses.Exists(s => s.Name == "BleedingKillers");
            foreach (BuffStatus status in Statuses)
            {
                // Level percent of the maximum each second.
                float perSecond = status.Level * 0.01f * body.MaxHealth;
                // A status's last frame counts only its time left. Bleeding level 1 at maximum 100
                // drains 1 per second; with 0.01 s left in a 0.02 s frame it takes 0.01.
                float seconds = Math.Min(deltaTime, status.TimeLeft);
                if (status.Name == "ContinuedHeal") AddHealth(body, perSecond * seconds);
                if (status.Name == "Bleeding" && !bleedingStopped) AddHealth(body, -perSecond * seconds);
                status.TimeLeft -= deltaTime;
            }
            Statuses.RemoveAll(s => s.TimeLeft <= 0);
            // Due effects are collected before applying and then dropped by the same test against
            // the clock.
            foreach (KeyValuePair<float, BuffEffect> effect in delayed.FindAll(d => d.Key <= clock))
                Apply(effect.Value);
            delayed.RemoveAll(d => d.Key <= clock);
        }

        private void Apply(BuffEffect effect)
        {
            FVRPlayerBody body = GM.CurrentPlayerBody;
            // The maximum changes before the health gain, which is a fraction of the new maximum;
            // -0.25 turns 100 into 75.
            body.MaxHealth += body.MaxHealth * effect.MaxHealthReducePercent;
            // Called even with 0, so a health above a lowered maximum is clamped down to it at
            // once.
            AddHealth(body, effect.isAddHealthPercent ? effect.AddHealthPercent * body.MaxHealth : 0f);
            if (effect.isRemoveBleeding) SetStatus("Bleeding", 0, 0);
            if (effect.isRemovePain) SetStatus("Pain", 0, 0);
            if (effect.isPainkillers) SetStatus("Painkillers", 0, effect.PainkillersTime);
            if (effect.isFracture) SetStatus("Fracture", 0, effect.FractureTime);
            if (effect.isBleedingKillers) SetStatus("BleedingKillers", 0, effect.BleedingKillersTime);
            if (effect.isLowHealthKillers) SetStatus("LowHealthKillers", 0, effect.LowHealthKillersTime);
            if (effect.isTunnelvision) SetStatus("Tunnelvision", 0, effect.TunnelvisionTime);
            if (effect.isTremor) SetStatus("Tremor", 0, effect.TremorTime);
            SetStatus("ContinuedHeal", effect.ContinuedHeal);
            SetStatus("StrengthUp", effect.StrengthUp);
            SetStatus("SpeedUp", effect.SpeedUp);
            SetStatus("DamageResist", effect.DamageResist);
            SetStatus("DamageScaler", effect.DamageScaler);
            SetStatus("AddMaxHealth", effect.AddMaxHealth);
            // Set after isRemoveBleeding, so an effect that does both ends with the new Bleeding.
            SetStatus("Bleeding", effect.Bleeding);
        }

        private void SetStatus(string name, LevelEffect effect)
        {
            // A disabled LevelEffect leaves the status alone; an enabled one with Time 0 or less
            // ends it.
            if (effect.Enable) SetStatus(name, effect.Level, effect.Time);
        }

        // Health stays between 0 and the maximum.
        private static void AddHealth(FVRPlayerBody body, float amount)
        {
            body.Health = Mathf.Clamp(body.Health + amount, 0f, body.MaxHealth);
        }
    }
}
