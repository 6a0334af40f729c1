/*
 * Registers a fixed table of medical and stimulant buff definitions with the BuffSystemPatch base
 * class. Initial sets PatchName and then calls eight builder methods in turn. Each builder creates
 * new BuffItem objects and fills in their immediate Effect; for some it also sets a DelayedEffect
 * block and a DelayedEffectTime. It then appends each item to the inherited BuffItemsList. The
 * builders share no state except that list, so their call order only decides the order of its
 * entries. The PowerupType keys run from 114514 to 114547 and each value is used exactly once, but
 * entries are appended in builder order, not key order.
 */
using BepInEx;
using EF.Essential.PatchSystem;

namespace EF.Patch.M2BS
{
    /// <summary>
    /// Subclass whose only override is Initial; all it contributes is data appended to the
    /// inherited BuffItemsList, with no runtime logic of its own.
    /// </summary>
    public class Med_BuffSystemPatch_Plugin : BuffSystemPatch
    {
        /// <summary>
        /// Fills the patch in one pass. Nothing here clears or checks BuffItemsList before adding,
        /// so the PowerupType keys stay unique in the list only if it holds none of these values
        /// beforehand.
        /// </summary>
        public override void Initial()
        {
            // PatchName is set before any entry is added and matches the namespace string.
            PatchName = "EF.Patch.M2BS";
            HP();
            PainKillers();
            Splint();
            Bandage();
            SurgicalKit();

            // Most entries added by the three stimulator builders also fill DelayedEffect, a
            // second effect block with its own DelayedEffectTime; none of the items added above
            // use it.
            LongTimeEffectStimulators();
            AssultStimulators();
            MiscStimulators();
        }

        /// <summary>
        /// Builds six healing tiers keyed 114514 to 114519. AddHealthPercent climbs in steps of
        /// 0.15, from 0.15 up to 0.75, then jumps by 0.25 to 1.00 for the last tier.
        /// </summary>
        void HP()
        {
            // Writing through hp.Effect right after construction relies on the BuffItem
            // constructor having created Effect; otherwise these assignments throw
            // NullReferenceException. The same holds for DelayedEffect and every sub-object used
            // below.
            var hp = new EF.Essential.BuffSystem.BuffItem();
            hp.PowerupType = 114514;
            hp.Effect.isAddHealthPercent = true;
            hp.Effect.AddHealthPercent = 0.15f;
            // Add is the only link between this builder and the patch; once the method returns,
            // the list holds the only reference this class keeps to the entry.
            BuffItemsList.Add(hp);

            var hp2 = new EF.Essential.BuffSystem.BuffItem();
            hp2.PowerupType = 114515;
            hp2.Effect.isAddHealthPercent = true;
            hp2.Effect.AddHealthPercent = 0.3f;
            BuffItemsList.Add(hp2);

            var hp3 = new EF.Essential.BuffSystem.BuffItem();
            hp3.PowerupType = 114516;
            hp3.Effect.isAddHealthPercent = true;
            hp3.Effect.AddHealthPercent = 0.45f;
            // hp3 is the first tier that also clears bleeding; hp4, hp5 and hp6 keep that flag,
            // while hp and hp2 only heal.
            hp3.Effect.isRemoveBleeding = true;
            BuffItemsList.Add(hp3);

            var hp4 = new EF.Essential.BuffSystem.BuffItem();
            hp4.PowerupType = 114517;
            hp4.Effect.isAddHealthPercent = true;
            hp4.Effect.AddHealthPercent = 0.60f;
            hp4.Effect.isRemoveBleeding = true;
            BuffItemsList.Add(hp4);

            var hp5 = new EF.Essential.BuffSystem.BuffItem();
            hp5.PowerupType = 114518;
            hp5.Effect.isAddHealthPercent = true;
            hp5.Effect.AddHealthPercent = 0.75f;
            hp5.Effect.isRemoveBleeding = true;
            BuffItemsList.Add(hp5);

            var hp6 = new EF.Essential.BuffSystem.BuffItem();
            hp6.PowerupType = 114519;
            hp6.Effect.isAddHealthPercent = true;
            hp6.Effect.AddHealthPercent = 1.00f;
            hp6.Effect.isRemoveBleeding = true;
            BuffItemsList.Add(hp6);
        }
        /// <summary>
        /// Five painkiller tiers keyed 114520 to 114524 that differ only in PainkillersTime: 90,
        /// 160, 300, 450, 600. None sets isRemovePain, which HotshotPlus, AmfetaMine and
        /// NotMorphine pair with isPainkillers.
        /// </summary>
        void PainKillers()
        {
            var pk = new EF.Essential.BuffSystem.BuffItem();
            pk.PowerupType = 114520;
            pk.Effect.isPainkillers = true;
            pk.Effect.PainkillersTime = 90;
            BuffItemsList.Add(pk);

            var pk2 = new EF.Essential.BuffSystem.BuffItem();
            pk2.PowerupType = 114521;
            pk2.Effect.isPainkillers = true;
            pk2.Effect.PainkillersTime = 160;
            BuffItemsList.Add(pk2);

            var pk3 = new EF.Essential.BuffSystem.BuffItem();
            pk3.PowerupType = 114522;
            pk3.Effect.isPainkillers = true;
            pk3.Effect.PainkillersTime = 300;
            BuffItemsList.Add(pk3);

            var pk4 = new EF.Essential.BuffSystem.BuffItem();
            pk4.PowerupType = 114523;
            pk4.Effect.isPainkillers = true;
            pk4.Effect.PainkillersTime = 450;
            BuffItemsList.Add(pk4);

            var pk5 = new EF.Essential.BuffSystem.BuffItem();
            pk5.PowerupType = 114524;
            pk5.Effect.isPainkillers = true;
            pk5.Effect.PainkillersTime = 600;
            BuffItemsList.Add(pk5);
        }

        /// <summary>
        /// One entry keyed 114525 that sets only the fracture flag and FractureTime. Its -100000 is
        /// the only negative time value in this file.
        /// </summary>
        void Splint()
        {
            var Splint = new EF.Essential.BuffSystem.BuffItem();
            Splint.PowerupType = 114525;
            Splint.Effect.isFracture = true;
            Splint.Effect.FractureTime = -100000;
            BuffItemsList.Add(Splint);
        }
        /// <summary>
        /// Five bleeding treatments keyed 114526 to 114530. All set isRemoveBleeding. The first
        /// stops there; the other four also set isBleedingKillers, with BleedingKillersTime rising
        /// 30, 90, 200, 360.
        /// </summary>
        void Bandage()
        {
            var Bandage = new EF.Essential.BuffSystem.BuffItem();
            Bandage.PowerupType = 114526;
            Bandage.Effect.isRemoveBleeding = true;
            BuffItemsList.Add(Bandage);

            var Bandage2 = new EF.Essential.BuffSystem.BuffItem();
            Bandage2.PowerupType = 114527;
            Bandage2.Effect.isRemoveBleeding = true;
            Bandage2.Effect.isBleedingKillers = true;
            Bandage2.Effect.BleedingKillersTime = 30;
            BuffItemsList.Add(Bandage2);

            var Bandage3 = new EF.Essential.BuffSystem.BuffItem();
            Bandage3.PowerupType = 114528;
            Bandage3.Effect.isRemoveBleeding = true;
            Bandage3.Effect.isBleedingKillers = true;
            Bandage3.Effect.BleedingKillersTime = 90;
            BuffItemsList.Add(Bandage3);

            var Bandage4 = new EF.Essential.BuffSystem.BuffItem();
            Bandage4.PowerupType = 114529;
            Bandage4.Effect.isRemoveBleeding = true;
            Bandage4.Effect.isBleedingKillers = true;
            Bandage4.Effect.BleedingKillersTime = 200;
            BuffItemsList.Add(Bandage4);

            var Bandage5 = new EF.Essential.BuffSystem.BuffItem();
            Bandage5.PowerupType = 114530;
            Bandage5.Effect.isRemoveBleeding = true;
            Bandage5.Effect.isBleedingKillers = true;
            Bandage5.Effect.BleedingKillersTime = 360;
            BuffItemsList.Add(Bandage5);
        }
        /// <summary>
        /// Two entries keyed 114531 and 114532 that set MaxHealthReducePercent to a negative amount
        /// and turn on ContinuedHeal at level 1. The second doubles both numbers of the first:
        /// -0.25 becomes -0.5, and ContinuedHeal.Time goes from 30 to 60. Unlike AddHealthPercent,
        /// MaxHealthReducePercent is set without any companion is... flag.
        /// </summary>
        void SurgicalKit()
        {
            var SurgicalKit = new EF.Essential.BuffSystem.BuffItem();
            SurgicalKit.PowerupType = 114531;
            SurgicalKit.Effect.MaxHealthReducePercent = -0.25f;
            // ContinuedHeal, like StrengthUp, SpeedUp, DamageResist, DamageScaler, AddMaxHealth
            // and Bleeding, is a sub-object with Enable, Level and Time; wherever this file uses
            // one of them, it sets all three.
            SurgicalKit.Effect.ContinuedHeal.Enable = true;
            SurgicalKit.Effect.ContinuedHeal.Level = 1;
            SurgicalKit.Effect.ContinuedHeal.Time = 30;
            BuffItemsList.Add(SurgicalKit);


            var SurgicalKit2 = new EF.Essential.BuffSystem.BuffItem();
            SurgicalKit2.PowerupType = 114532;
            SurgicalKit2.Effect.MaxHealthReducePercent = -0.5f;
            SurgicalKit2.Effect.ContinuedHeal.Enable = true;
            SurgicalKit2.Effect.ContinuedHeal.Level = 1;
            SurgicalKit2.Effect.ContinuedHeal.Time = 60;
            BuffItemsList.Add(SurgicalKit2);
        }
        /// <summary>
        /// Five stimulants, each with a DelayedEffect block, and every Level set inside those
        /// blocks here is negative. The keys are not consecutive: 114533, 114537, 114545, 114542,
        /// 114540.
        /// </summary>
        void LongTimeEffectStimulators()
        {
            var PSVdrugs = new EF.Essential.BuffSystem.BuffItem();
            PSVdrugs.PowerupType = 114533;
            PSVdrugs.Effect.StrengthUp.Enable = true;
            PSVdrugs.Effect.StrengthUp.Level = 2;
            PSVdrugs.Effect.StrengthUp.Time = 200;
            // DelayedEffectTime is a field of the BuffItem itself, not of Effect. Here it is 180,
            // which is 20 less than the StrengthUp.Time of 200.
            PSVdrugs.DelayedEffectTime = 180;
            PSVdrugs.DelayedEffect.SpeedUp.Enable = true;
            PSVdrugs.DelayedEffect.SpeedUp.Level = -3;
            PSVdrugs.DelayedEffect.SpeedUp.Time = 30;
            PSVdrugs.DelayedEffect.isTunnelvision = true;
            PSVdrugs.DelayedEffect.TunnelvisionTime = 20;
            BuffItemsList.Add(PSVdrugs);

            // DMT's delayed block sets no Level at all, only the tremor and tunnel-vision flags,
            // with times of 30 and 40.
            var DMT = new EF.Essential.BuffSystem.BuffItem();
            DMT.PowerupType = 114537;
            DMT.Effect.SpeedUp.Enable = true;
            DMT.Effect.SpeedUp.Level = 2;
            DMT.Effect.SpeedUp.Time = 300;
            DMT.DelayedEffectTime = 200;
            DMT.DelayedEffect.isTremor = true;
            DMT.DelayedEffect.TremorTime = 30;
            DMT.DelayedEffect.isTunnelvision = true;
            DMT.DelayedEffect.TunnelvisionTime = 40;
            BuffItemsList.Add(DMT);


            // BerserkStim's delayed block stacks three effects, and SpeedUp and DamageResist there
            // share the same level of -2 and time of 60.
            var BerserkStim = new EF.Essential.BuffSystem.BuffItem();
            BerserkStim.PowerupType = 114545;
            BerserkStim.Effect.DamageScaler.Enable = true;
            BerserkStim.Effect.DamageScaler.Level = 2;
            BerserkStim.Effect.DamageScaler.Time = 180;
            BerserkStim.DelayedEffectTime = 160;
            BerserkStim.DelayedEffect.isTremor = true;
            BerserkStim.DelayedEffect.TremorTime = 40;
            BerserkStim.DelayedEffect.SpeedUp.Enable = true;
            BerserkStim.DelayedEffect.SpeedUp.Level = -2;
            BerserkStim.DelayedEffect.SpeedUp.Time = 60;
            BerserkStim.DelayedEffect.DamageResist.Enable = true;
            BerserkStim.DelayedEffect.DamageResist.Level = -2;
            BerserkStim.DelayedEffect.DamageResist.Time = 60;
            BuffItemsList.Add(BerserkStim);


            var Eucalin = new EF.Essential.BuffSystem.BuffItem();
            Eucalin.PowerupType = 114542;
            Eucalin.Effect.DamageResist.Enable = true;
            Eucalin.Effect.DamageResist.Level = 2;
            Eucalin.Effect.DamageResist.Time = 600;
            Eucalin.Effect.SpeedUp.Enable = true;
            Eucalin.Effect.SpeedUp.Level = 1;
            Eucalin.Effect.SpeedUp.Time = 600;
            Eucalin.Effect.StrengthUp.Enable = true;
            Eucalin.Effect.StrengthUp.Level = 1;
            Eucalin.Effect.StrengthUp.Time = 600;
            // Eucalin's delay of 30 against its 600-long effects is the widest gap between main
            // effect time and DelayedEffectTime in this method.
            Eucalin.DelayedEffectTime = 30;
            Eucalin.DelayedEffect.ContinuedHeal.Enable = true;
            Eucalin.DelayedEffect.ContinuedHeal.Level = -1;
            Eucalin.DelayedEffect.ContinuedHeal.Time = 45;
            BuffItemsList.Add(Eucalin);


            var Adrenaline = new EF.Essential.BuffSystem.BuffItem();
            Adrenaline.PowerupType = 114540;
            Adrenaline.Effect.AddMaxHealth.Enable = true;
            Adrenaline.Effect.AddMaxHealth.Level = 5;
            Adrenaline.Effect.AddMaxHealth.Time = 1200;
            Adrenaline.Effect.StrengthUp.Enable = true;
            Adrenaline.Effect.StrengthUp.Level = 2;
            Adrenaline.Effect.StrengthUp.Time = 1200;
            Adrenaline.Effect.DamageResist.Enable = true;
            Adrenaline.Effect.DamageResist.Level = 1;
            Adrenaline.Effect.DamageResist.Time = 1200;
            Adrenaline.Effect.SpeedUp.Enable = true;
            Adrenaline.Effect.SpeedUp.Level = 1;
            Adrenaline.Effect.SpeedUp.Time = 1200;
            // The delay equals the 1200 given to all four main effects. Each of the four delayed
            // effects runs for 3600, three times that.
            Adrenaline.DelayedEffectTime = 1200;
            Adrenaline.DelayedEffect.DamageResist.Enable = true;
            Adrenaline.DelayedEffect.DamageResist.Level = -3;
            Adrenaline.DelayedEffect.DamageResist.Time = 3600;
            Adrenaline.DelayedEffect.DamageScaler.Enable = true;
            Adrenaline.DelayedEffect.DamageScaler.Level = -2;
            Adrenaline.DelayedEffect.DamageScaler.Time = 3600;
            Adrenaline.DelayedEffect.ContinuedHeal.Enable = true;
            Adrenaline.DelayedEffect.ContinuedHeal.Level = -1;
            Adrenaline.DelayedEffect.ContinuedHeal.Time = 3600;
            Adrenaline.DelayedEffect.isTunnelvision = true;
            Adrenaline.DelayedEffect.TunnelvisionTime = 3600;
            BuffItemsList.Add(Adrenaline);
        }
        /// <summary>
        /// Six combat stimulants, each pairing an immediate block with a DelayedEffect. Rush and
        /// Mvnmnd both use a delay of 65, five more than their 60-long DamageResist.
        /// </summary>
        void AssultStimulators()
        {
            var Rush = new EF.Essential.BuffSystem.BuffItem();
            Rush.PowerupType = 114534;
            // isRemovePain is set here without isPainkillers, unlike HotshotPlus, AmfetaMine and
            // NotMorphine, which set both.
            Rush.Effect.isRemovePain = true;
            Rush.Effect.ContinuedHeal.Enable = true;
            Rush.Effect.ContinuedHeal.Level = 2;
            Rush.Effect.ContinuedHeal.Time = 30;
            Rush.Effect.DamageResist.Enable = true;
            Rush.Effect.DamageResist.Level = 4;
            Rush.Effect.DamageResist.Time = 60;
            Rush.DelayedEffectTime = 65;
            Rush.DelayedEffect.SpeedUp.Enable = true;
            Rush.DelayedEffect.SpeedUp.Level = -3;
            Rush.DelayedEffect.SpeedUp.Time = 20;
            Rush.DelayedEffect.ContinuedHeal.Enable = true;
            Rush.DelayedEffect.ContinuedHeal.Level = -2;
            Rush.DelayedEffect.ContinuedHeal.Time = 10;
            BuffItemsList.Add(Rush);


            var HotshotPlus = new EF.Essential.BuffSystem.BuffItem();
            HotshotPlus.PowerupType = 114538;
            HotshotPlus.Effect.SpeedUp.Enable = true;
            HotshotPlus.Effect.SpeedUp.Level = 2;
            HotshotPlus.Effect.SpeedUp.Time = 30;
            HotshotPlus.Effect.isRemovePain = true;
            HotshotPlus.Effect.isPainkillers = true;
            HotshotPlus.Effect.PainkillersTime = 120;
            HotshotPlus.Effect.AddMaxHealth.Enable = true;
            HotshotPlus.Effect.AddMaxHealth.Level = 2;
            HotshotPlus.Effect.AddMaxHealth.Time = 90;
            HotshotPlus.Effect.isAddHealthPercent = true;
            // This 0.10 is below every HP tier (the lowest is 0.15), and it is one of five
            // immediate effects HotshotPlus sets at once.
            HotshotPlus.Effect.AddHealthPercent = 0.10f;
            HotshotPlus.Effect.ContinuedHeal.Enable = true;
            HotshotPlus.Effect.ContinuedHeal.Level = 2;
            HotshotPlus.Effect.ContinuedHeal.Time = 30;
            HotshotPlus.DelayedEffectTime = 100;
            HotshotPlus.DelayedEffect.isTremor = true;
            HotshotPlus.DelayedEffect.TremorTime = 60;
            HotshotPlus.DelayedEffect.isTunnelvision = true;
            HotshotPlus.DelayedEffect.TunnelvisionTime = 40;
            HotshotPlus.DelayedEffect.DamageResist.Enable = true;
            HotshotPlus.DelayedEffect.DamageResist.Level = -3;
            HotshotPlus.DelayedEffect.DamageResist.Time = 40;
            BuffItemsList.Add(HotshotPlus);


            var Mvnmnd = new EF.Essential.BuffSystem.BuffItem();
            Mvnmnd.PowerupType = 114539;
            Mvnmnd.Effect.DamageResist.Enable = true;
            // Level 6 is the highest DamageResist level in this file; the next highest is Rush's
            // 4.
            Mvnmnd.Effect.DamageResist.Level = 6;
            Mvnmnd.Effect.DamageResist.Time = 60;
            Mvnmnd.Effect.isAddHealthPercent = true;
            Mvnmnd.Effect.AddHealthPercent = 0.08f;
            Mvnmnd.Effect.isBleedingKillers = true;
            Mvnmnd.Effect.BleedingKillersTime = 60;
            Mvnmnd.DelayedEffectTime = 65;
            Mvnmnd.DelayedEffect.StrengthUp.Enable = true;
            Mvnmnd.DelayedEffect.StrengthUp.Level = -2;
            Mvnmnd.DelayedEffect.StrengthUp.Time = 60;
            Mvnmnd.DelayedEffect.SpeedUp.Enable = true;
            Mvnmnd.DelayedEffect.SpeedUp.Level = -2;
            Mvnmnd.DelayedEffect.SpeedUp.Time = 60;
            Mvnmnd.DelayedEffect.DamageScaler.Enable = true;
            Mvnmnd.DelayedEffect.DamageScaler.Level = -2;
            Mvnmnd.DelayedEffect.DamageScaler.Time = 60;
            BuffItemsList.Add(Mvnmnd);


            // SUBSiocolin joins Bandage-style bleeding control (180) with a 0.25 heal and level-1
            // ContinuedHeal; its delay of 170 is 10 short of the BleedingKillersTime.
            var SUBSiocolin = new EF.Essential.BuffSystem.BuffItem();
            SUBSiocolin.PowerupType = 114544;
            SUBSiocolin.Effect.isRemoveBleeding = true;
            SUBSiocolin.Effect.isBleedingKillers = true;
            SUBSiocolin.Effect.BleedingKillersTime = 180;
            SUBSiocolin.Effect.isAddHealthPercent = true;
            SUBSiocolin.Effect.AddHealthPercent = 0.25f;
            SUBSiocolin.Effect.ContinuedHeal.Enable = true;
            SUBSiocolin.Effect.ContinuedHeal.Level = 1;
            SUBSiocolin.Effect.ContinuedHeal.Time = 30;
            SUBSiocolin.DelayedEffectTime = 170;
            SUBSiocolin.DelayedEffect.isTunnelvision = true;
            SUBSiocolin.DelayedEffect.TunnelvisionTime = 20;
            SUBSiocolin.DelayedEffect.SpeedUp.Enable = true;
            SUBSiocolin.DelayedEffect.SpeedUp.Level = -2;
            SUBSiocolin.DelayedEffect.SpeedUp.Time = 20;
            BuffItemsList.Add(SUBSiocolin);


            var AmfetaMine = new EF.Essential.BuffSystem.BuffItem();
            AmfetaMine.PowerupType = 114543;
            AmfetaMine.Effect.StrengthUp.Enable = true;
            AmfetaMine.Effect.StrengthUp.Level = 3;
            AmfetaMine.Effect.StrengthUp.Time = 100;
            AmfetaMine.Effect.SpeedUp.Enable = true;
            AmfetaMine.Effect.SpeedUp.Level = 20;
            AmfetaMine.Effect.SpeedUp.Time = 15;
            AmfetaMine.Effect.isRemovePain = true;
            AmfetaMine.Effect.isPainkillers = true;
            AmfetaMine.Effect.PainkillersTime = 180;
            // The delay of 15 equals the main SpeedUp.Time of 15, and the delayed SpeedUp level of
            // -4 is the lowest in the file.
            AmfetaMine.DelayedEffectTime = 15;
            AmfetaMine.DelayedEffect.SpeedUp.Enable = true;
            AmfetaMine.DelayedEffect.SpeedUp.Level = -4;
            AmfetaMine.DelayedEffect.SpeedUp.Time = 45;
            // Bleeding at level 1 is the only positive Level set inside any DelayedEffect in this
            // file.
            AmfetaMine.DelayedEffect.Bleeding.Enable = true;
            AmfetaMine.DelayedEffect.Bleeding.Level = 1;
            AmfetaMine.DelayedEffect.Bleeding.Time = 60;
            BuffItemsList.Add(AmfetaMine);

            var NotMorphine = new EF.Essential.BuffSystem.BuffItem();
            NotMorphine.PowerupType = 114546;
            NotMorphine.Effect.isRemovePain = true;
            NotMorphine.Effect.isPainkillers = true;
            NotMorphine.Effect.PainkillersTime = 60;
            NotMorphine.Effect.StrengthUp.Enable = true;
            NotMorphine.Effect.StrengthUp.Level = 2;
            NotMorphine.Effect.StrengthUp.Time = 60;
            NotMorphine.Effect.SpeedUp.Enable = true;
            NotMorphine.Effect.SpeedUp.Level = 1;
            NotMorphine.Effect.SpeedUp.Time = 60;
            NotMorphine.Effect.ContinuedHeal.Enable = true;
            NotMorphine.Effect.ContinuedHeal.Level = 2;
            NotMorphine.Effect.ContinuedHeal.Time = 15;
            // NotMorphine is the only entry that sets isLowHealthKillers. Its LowHealthKillersTime
            // of 60 matches its PainkillersTime, StrengthUp and SpeedUp times and its
            // DelayedEffectTime; only ContinuedHeal differs, at 15.
            NotMorphine.Effect.isLowHealthKillers = true;
            NotMorphine.Effect.LowHealthKillersTime = 60;
            NotMorphine.DelayedEffectTime = 60;
            NotMorphine.DelayedEffect.SpeedUp.Enable = true;
            NotMorphine.DelayedEffect.SpeedUp.Level = -1;
            NotMorphine.DelayedEffect.SpeedUp.Time = 30;
            NotMorphine.DelayedEffect.StrengthUp.Enable = true;
            NotMorphine.DelayedEffect.StrengthUp.Level = -2;
            NotMorphine.DelayedEffect.StrengthUp.Time = 30;
            BuffItemsList.Add(NotMorphine);
        }
        /// <summary>
        /// Four entries. Morphine, Salewater and Trigen set only PowerupType, leaving every other
        /// field as the BuffItem constructor sets it. ZagustinTablets fills a single Effect block
        /// and no DelayedEffect.
        /// </summary>
        void MiscStimulators()
        {
            var Morphine = new EF.Essential.BuffSystem.BuffItem();
            Morphine.PowerupType = 114535;
            BuffItemsList.Add(Morphine);

            var Salewater = new EF.Essential.BuffSystem.BuffItem();
            Salewater.PowerupType = 114536;
            BuffItemsList.Add(Salewater);

            var Trigen = new EF.Essential.BuffSystem.BuffItem();
            Trigen.PowerupType = 114541;
            BuffItemsList.Add(Trigen);

            var ZagustinTablets = new EF.Essential.BuffSystem.BuffItem();
            // 114547 is the highest PowerupType in the file. This entry repeats hp's 0.15
            // AddHealthPercent and adds the bleeding treatment of the later Bandage tiers, with a
            // BleedingKillersTime of 120.
            ZagustinTablets.PowerupType = 114547;
            ZagustinTablets.Effect.isAddHealthPercent = true;
            ZagustinTablets.Effect.AddHealthPercent = 0.15f;
            ZagustinTablets.Effect.isRemoveBleeding = true;
            ZagustinTablets.Effect.isBleedingKillers = true;
            ZagustinTablets.Effect.BleedingKillersTime = 120;
            BuffItemsList.Add(ZagustinTablets);
        }
    }
}
