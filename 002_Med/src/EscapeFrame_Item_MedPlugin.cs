/*
 * BepInEx plugin that, on Awake, registers the plugin's folder with OtherLoader twice, once per
 * bundle name in a different argument slot.
 */
using BepInEx;
using System.IO;
using System.Reflection;
using UnityEngine;

[BepInDependency("h3vr.otherloader", "1.1.5")]

[BepInPlugin("Ax.EscapeFrame_Item_Med", "EscapeFrame_Item_Med", "1.0.1")]
[BepInProcess("h3vr.exe")]
public class EscapeFrame_Item_MedPlugin : BaseUnityPlugin
{
    /// <summary>
    /// Folder of the loaded plugin DLL, where the asset bundles are looked up.
    /// </summary>
    private static readonly string BasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
    private void Awake()
    {
        this.LoadAssets();
    } 
    private void LoadAssets()
    {
        OtherLoader.OtherLoader.RegisterDirectLoad(BasePath, "Ax.EscapeFrame_Item_Med", "", "", "ef.item.med", "");
        OtherLoader.OtherLoader.RegisterDirectLoad(BasePath, "Ax.EscapeFrame_Item_Med", "", "", "", "ef.item.med.coli");       
    }
}
