/*
 * Scans every DLL under the plugin folder, subfolders included, creates each concrete
 * BuffSystemPatch subclass with its parameterless constructor, runs Initial and registers its
 * items under PatchName.
 */
using System;
using System.IO;
using System.Reflection;
using BepInEx;
using EF.Essential.BuffSystem;

namespace EF.Essential.PatchSystem
{
    /// <summary>
    /// Finds the buff patches in the DLLs under the plugin folder and registers their items.
    /// </summary>
    public static class PatchLoader
    {
        public static void LoadPatches(BuffManager buffs)
        {
            foreach (string file in Directory.GetFiles(Paths.PluginPath, "*.dll", SearchOption.AllDirectories))
            {
                foreach (Type type in Assembly.LoadFrom(file).GetTypes())
                {
                    if (type.IsAbstract || !type.IsSubclassOf(typeof(BuffSystemPatch))) continue;
                    BuffSystemPatch patch = (BuffSystemPatch)Activator.CreateInstance(type);
                    patch.Initial();
                    // A later patch with the same PatchName replaces the earlier one's items,
                    // since Register overwrites the key.
                    buffs.Register(patch.PatchName, patch.BuffItemsList);
                }
            }
        }
    }
}
