// Stand-in for BepInEx: the plugin base class, the attributes the plugins carry, and the plugin
// folder, which the host sets. Nothing here loads plugins; the host creates them.
using System;
using UnityEngine;

namespace BepInEx
{
    public class BaseUnityPlugin : MonoBehaviour { }

    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public BepInDependency(string guid, string minimumVersion) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInProcess : Attribute
    {
        public BepInProcess(string processName) { }
    }

    public static class Paths
    {
        /// <summary>The folder that plugins are loaded from.</summary>
        public static string PluginPath { get; set; }
    }
}
