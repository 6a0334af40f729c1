// Stand-in for the game's FistVR classes: only the members this project calls. Holding and
// letting go are kept; the game's power-ups, sound, physics and waggle simulation are not rebuilt.
using System;
using UnityEngine;

namespace FistVR
{
    /// <summary>The game's own values are not needed; mods cast their own numbers.</summary>
    public enum PowerupType { }

    /// <summary>
    /// These enums hold only the one value each that the project passes, unlike the game's fuller
    /// lists.
    /// </summary>
    public enum PowerUpIntensity { Medium }

    public enum PowerUpDuration { Full }

    public enum FVRPooledAudioType { UIChirp }

    public class AudioEvent { }

    public static class SM
    {
        public static void PlayCoreSound(FVRPooledAudioType type, AudioEvent audioEvent, Vector3 position) { }
    }

    public static class GM
    {
        public static FVRPlayerBody CurrentPlayerBody;
        public static FVRSceneSettings CurrentSceneSettings;
    }

    public class FVRSceneSettings
    {
        public event Action<PowerupType> PowerupUsed;

        public void OnPowerupUse(PowerupType type)
        {
            if (PowerupUsed != null) PowerupUsed(type);
        }
    }

    public class FVRPlayerBody : MonoBehaviour
    {
        public Transform Head;
        public float Health;
        public float MaxHealth;

        public void ActivatePower(PowerupType type, PowerUpIntensity intensity, PowerUpDuration duration, bool option1, bool option2, float durationOverride) { }
    }

    public class HandInput
    {
        public Vector3 FilteredPos;
    }

    public class FVRViveHand
    {
        public HandInput Input = new HandInput();
        public FVRInteractiveObject CurrentInteractable;

        public void ForceSetInteractable(FVRInteractiveObject interactable)
        {
            CurrentInteractable = interactable;
        }
    }

    public class FVRInteractiveObject : MonoBehaviour
    {
        public Transform GrabPointTransform;
        public FVRViveHand m_hand;

        public bool IsHeld { get; private set; }

        public virtual void Start() { }

        public virtual void BeginInteraction(FVRViveHand hand)
        {
            IsHeld = true;
            m_hand = hand;
        }

        public virtual void EndInteraction(FVRViveHand hand)
        {
            IsHeld = false;
            m_hand = null;
        }

        /// <summary>Lets go as the holding hand would: the hand holds nothing after it.</summary>
        public void ForceBreakInteraction()
        {
            if (!IsHeld) return;
            m_hand.ForceSetInteractable(null);
            EndInteraction(m_hand);
        }
    }

    public class FVRQuickBeltSlot : MonoBehaviour { }

    public class FVRPhysicalObject : FVRInteractiveObject
    {
        public FVRQuickBeltSlot QuickbeltSlot;
        public Rigidbody RootRigidbody;
    }

    public class FVRFireArmAttachmentMount : MonoBehaviour { }

    public class FVRFireArmAttachment : FVRPhysicalObject
    {
        public FVRFireArmAttachmentMount curMount;
    }

    public class WaggleJoint : MonoBehaviour
    {
        public Transform hingeGraphic;

        public void ResetParticlePos() { }

        public void Execute() { }
    }
}
