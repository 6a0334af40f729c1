using BepInEx;
using EF.Essential.BuffSystem;
using EF.Essential.PatchSystem;
using FistVR;
using UnityEngine;

namespace EF.Essential
{
    /// <summary>
    /// Loads the buff patches from the plugin folder, applies power-ups used in the scene, and
    /// advances the buffs each frame.
    /// </summary>
    [BepInPlugin("Ax.EscapeFrame_Essential", "EscapeFrame_Essential", "1.0.0")]
    public class EscapeFrame_EssentialPlugin : BaseUnityPlugin
    {
        public readonly BuffManager Buffs = new BuffManager();

        private void Awake()
        {
            PatchLoader.LoadPatches(Buffs);
            GM.CurrentSceneSettings.PowerupUsed += Buffs.Use;
        }

        private void Update()
        {
            Buffs.Update(Time.deltaTime);
        }
    }
}
