namespace EF.Essential.BuffSystem
{
    /// <summary>
    /// What using one PowerupType does: Effect at once, DelayedEffect after DelayedEffectTime
    /// seconds. Every field of a new effect is off.
    /// </summary>
    public class BuffItem
    {
        public int PowerupType;

        public BuffEffect Effect = new BuffEffect();

        public BuffEffect DelayedEffect = new BuffEffect();

        public int DelayedEffectTime;
    }

    public class BuffEffect
    {
        public bool isAddHealthPercent;
        public float AddHealthPercent;

        public bool isRemoveBleeding;
        public bool isRemovePain;

        public bool isPainkillers;
        public int PainkillersTime;
        public bool isFracture;
        public int FractureTime;
        public bool isBleedingKillers;
        public int BleedingKillersTime;
        public bool isLowHealthKillers;
        public int LowHealthKillersTime;
        public bool isTunnelvision;
        public int TunnelvisionTime;
        public bool isTremor;
        public int TremorTime;

        /// <summary>Fraction by which the maximum health changes; negative lowers it.</summary>
        public float MaxHealthReducePercent;

        public LevelEffect ContinuedHeal = new LevelEffect();
        public LevelEffect StrengthUp = new LevelEffect();
        public LevelEffect SpeedUp = new LevelEffect();
        public LevelEffect DamageResist = new LevelEffect();
        public LevelEffect DamageScaler = new LevelEffect();
        public LevelEffect AddMaxHealth = new LevelEffect();
        public LevelEffect Bleeding = new LevelEffect();
    }

    /// <summary>An effect with a level, which may be negative, lasting Time seconds.</summary>
    public class LevelEffect
    {
        public bool Enable;
        public int Level;
        public int Time;
    }
}
