// Stand-in for OtherLoader: records each direct-load registration, bundle by bundle with the slot
// it was passed in and whether its file is in the folder. Asset bundles are not loaded.
using System.Collections.Generic;
using System.IO;

namespace OtherLoader
{
    public enum LoadSlot { LoadFirst, LoadAny, LoadLast }

    public class DirectLoad
    {
        public string Folder;
        public string Guid;
        public LoadSlot Slot;
        public string Bundle;
        public bool Found;
    }

    public static class OtherLoader
    {
        public static readonly List<DirectLoad> DirectLoads = new List<DirectLoad>();

        public static void RegisterDirectLoad(string folderPath, string guid, string dependencies, string loadFirst, string loadAny, string loadLast)
        {
            string[] bundles = { loadFirst, loadAny, loadLast };
            for (int slot = 0; slot < bundles.Length; slot++)
                if (bundles[slot] != "")
                    DirectLoads.Add(new DirectLoad
                    {
                        Folder = folderPath,
                        Guid = guid,
                        Slot = (LoadSlot)slot,
                        Bundle = bundles[slot],
                        Found = File.Exists(Path.Combine(folderPath, bundles[slot]))
                    });
        }
    }
}
