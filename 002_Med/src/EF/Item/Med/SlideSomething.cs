/*
 * Turns hand motion along the parent's local z into a sliding pull, between the local z of Pin and
 * of End. Pulling past End detaches it: the hand is moved to Pin, which gets a Rigidbody, object
 * lists are toggled and OnDetach is raised. Update drives this every frame until detach disables
 * the component. CustomPowerUp subscribes to OnDetach.
 */
using System.Collections.Generic;
using UnityEngine;
using FistVR;

namespace EF.Item.Med
{
    public class SlideSomething : FVRInteractiveObject
    {
        public List<GameObject> DisableObjsWhenDetach;
        public List<GameObject> EnableObjsWhenDetach; 
        public FVRPhysicalObject Master;

        public GameObject End;

        public FVRPhysicalObject Pin;

        private Vector3 m_StartSliderPos;

        private float m_TotalPosChange;

        /// <summary>
        /// Slide progress at grab start; hand travel in this grab is added to it, so progress
        /// carries across regrabs.
        /// </summary>
        private float m_ThisInteractionTotalPos;

        private float m_handZOffset;

        private bool m_hasPinDetached;

        private float m_MinPos; 

        private float m_MaxPos;       

        private float m_CurrentHandDistance;     

        public delegate void Detach();
        public WaggleJoint Waggle;

        public bool UseWagge;

        public event Detach OnDetach;

        public Vector3 GrabEuler;

        public AudioEvent AudEvent_Pinpull;





        public bool HasPinDetached()
        {
            return this.m_hasPinDetached;
        }    

        public override void Start()
        {
            this.m_StartSliderPos = base.transform.localPosition;

            this.m_MinPos = this.Pin.transform.localPosition.z;
            this.m_MaxPos = this.End.transform.localPosition.z;

            base.Start();           
        }

        public override void BeginInteraction(FVRViveHand hand)
        {           
            // Hand z is taken in the slider's parent space, which the slider does not move, so the
            // grab offset subtracts out and the cap does not jump.
            this.m_handZOffset = base.transform.parent.InverseTransformPoint(hand.Input.FilteredPos).z;         
            // Keep the progress from earlier grabs as the base for this one.
            this.m_ThisInteractionTotalPos = this.m_TotalPosChange;
            Pin.GrabPointTransform.localPosition = Vector3.zero;
            base.GrabPointTransform.position = this.Pin.transform.position;           
            base.BeginInteraction(hand);
        }


        public override void EndInteraction(FVRViveHand hand)
        {
            if (UseWagge)
            {
                Waggle.ResetParticlePos();
            }          
            // Clears the smoothed distance so the next grab starts from zero hand travel.
            this.m_CurrentHandDistance = 0f;
            base.EndInteraction(hand);
        }

        public void UpdatePinPos()
        {
            if (base.IsHeld && !this.m_hasPinDetached)
            {               
                float handZ = base.transform.parent.InverseTransformPoint(this.m_hand.Input.FilteredPos).z;                
                float handDistance = handZ - this.m_handZOffset;                
                // Averages the new reading with the last: with travel held at 0.04 from 0, the
                // value goes 0.02, then 0.03, easing toward 0.04.
                this.m_CurrentHandDistance = (this.m_CurrentHandDistance + handDistance) * 0.5f;
                this.m_TotalPosChange = this.m_ThisInteractionTotalPos + this.m_CurrentHandDistance;


                // Supports End on either side of Pin; when End's z is below Pin's, the comparisons
                // and clamp bounds swap.
                if (this.m_MaxPos > this.m_MinPos)
                {
                    // Example: Pin z 0 and End z 0.05; a total of 0.06 detaches, and 0.03 places
                    // the slider 0.03 beyond its start.
                    if (this.m_TotalPosChange > this.m_MaxPos)
                    {
                        this.DetachPin();
                        return;
                    }
                    else
                    {
                        this.m_TotalPosChange = Mathf.Clamp(this.m_TotalPosChange, this.m_MinPos, this.m_MaxPos);
                        base.transform.localPosition = new Vector3(this.m_StartSliderPos.x, this.m_StartSliderPos.y, this.m_StartSliderPos.z + this.m_TotalPosChange);

                        // Pin follows the slider while attached and its grab point stays at its
                        // origin.
                        this.Pin.transform.position = base.transform.position;
                        Pin.GrabPointTransform.localPosition = Vector3.zero;
                    }
                }
                else
                {
                    if (this.m_TotalPosChange < this.m_MaxPos)
                    {
                        this.DetachPin();
                        return;
                    }
                    else
                    {
                        this.m_TotalPosChange = Mathf.Clamp(this.m_TotalPosChange, this.m_MaxPos, this.m_MinPos);
                        base.transform.localPosition = new Vector3(this.m_StartSliderPos.x, this.m_StartSliderPos.y, this.m_StartSliderPos.z + this.m_TotalPosChange);

                        this.Pin.transform.position = base.transform.position;
                        Pin.GrabPointTransform.localPosition = Vector3.zero;
                    }
                }
            }
          
            // While held the hinge graphic is fixed at GrabEuler; otherwise the waggle joint runs
            // its own motion.
            if (UseWagge)
            {
                if (base.IsHeld)
                    Waggle.hingeGraphic.localEulerAngles = GrabEuler;
                else
                    Waggle.Execute();
            }
        }

        public void DetachPin()
        {
            // Detach happens once; later calls do nothing.
            if (this.m_hasPinDetached)
            {
                return;
            }               
            // Position and hand are captured before the interaction is broken so the same hand can
            // take the Pin.
            Vector3 position = this.Pin.transform.position;
            this.m_hasPinDetached = true;
            FVRViveHand hand = this.m_hand;
            this.ForceBreakInteraction();
            // The slider is parented to Pin so it travels with the pulled pin.
            base.transform.SetParent(this.Pin.transform);
            this.Pin.enabled = true;
            hand.ForceSetInteractable(this.Pin);
            this.Pin.BeginInteraction(hand);
            // Restores the Pin position captured before the hand was switched.
            this.Pin.transform.position = position;
            // A light Rigidbody lets the detached pin move with physics.
            this.Pin.RootRigidbody = this.Pin.gameObject.AddComponent<Rigidbody>();
            this.Pin.RootRigidbody.mass = 0.02f;
            SM.PlayCoreSound(FVRPooledAudioType.UIChirp, this.AudEvent_Pinpull, base.transform.position);
            // Disabling the component stops Update, so UpdatePinPos no longer runs.
            base.GetComponent<Collider>().enabled = false;
            this.enabled = false;

            if (DisableObjsWhenDetach != null && DisableObjsWhenDetach.Count > 0)
            {
                foreach (GameObject go in DisableObjsWhenDetach)
                {
                    go.SetActive(false);
                }
            }

            if (EnableObjsWhenDetach != null && EnableObjsWhenDetach.Count > 0)
            {
                foreach (GameObject go in EnableObjsWhenDetach)
                {
                    go.SetActive(true);
                }
            }
            // Raised last, after the objects are toggled, so subscribers see the detached state.
            if (this.OnDetach != null)
                this.OnDetach();
        }

        public void Update()
        {
            // The collider is off while the Master object sits in a quickbelt slot, so it can't be
            // grabbed there.
            if (Master.QuickbeltSlot == null)
            {
                GetComponent<Collider>().enabled = true;          
            }
            else
            {
                GetComponent<Collider>().enabled = false;               
            }            
            this.UpdatePinPos();
        }
    }
}
