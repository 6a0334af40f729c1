/*
 * Consumes a powerup item when it is brought close to the player's head while held in a hand and
 * not mounted, then destroys it. Update measures distance to a point 0.1 below the head and fires
 * once on entering the radius. If a slide is assigned, its detach event sets ReadyForUse.
 */
using FistVR;
using UnityEngine;

namespace EF.Item.Med
{
    public class CustomPowerUp : MonoBehaviour
    {
        public int PowerupType;

        public AudioEvent AudEvent_DIng;

        public FVRFireArmAttachment Parent;

        public SlideSomething SlideObj;

        /// <summary>
        /// Re-arms only after leaving past 0.19, so hovering around 0.15 fires once rather than
        /// every frame.
        /// </summary>
        private bool isInAlreadyHeadRange = false;

        public bool ReadyForUse = true;

        private void Start()
        {
            if (!SlideObj) return;          
            SlideObj.OnDetach += ActiveThis;
        }


        private void ActiveThis() {
            ReadyForUse = true;
        }

        private void Update() {
            float MaxDist = 0.15f;
            float MaxDist2 = 0.19f;
            float dist = Vector3.Distance(base.transform.position, GM.CurrentPlayerBody.Head.transform.position + (Vector3.up * -0.1f));           
            // Example: at 0.17 nothing changes; at 0.14 it fires if unarmed; the item must reach
            // 0.19 before firing again.
            if(dist >= MaxDist2)
            {                
                isInAlreadyHeadRange = false;
            }
            if (dist >= MaxDist) return;

            if (Parent.curMount == null && !isInAlreadyHeadRange && Parent.m_hand != null && ReadyForUse)
            {
                PowerUp(Parent.m_hand);
            }
            isInAlreadyHeadRange = true;          
        }       

        public void PowerUp(FVRViveHand hand)
        {           
            SM.PlayCoreSound(FVRPooledAudioType.UIChirp, AudEvent_DIng, base.transform.position);            
            GM.CurrentSceneSettings.OnPowerupUse((PowerupType)this.PowerupType);    
            // The hand is released before the object is destroyed, so it holds no reference to a
            // dead interactable.
            Parent.EndInteraction(hand);
            hand.ForceSetInteractable(null);
            GM.CurrentPlayerBody.ActivatePower((PowerupType)PowerupType, PowerUpIntensity.Medium, PowerUpDuration.Full, false, false, -1f);
            UnityEngine.Object.Destroy(base.gameObject);    
        }      
    }
}
