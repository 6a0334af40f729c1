using System.Collections.Generic;
using EF.Essential.BuffSystem;

namespace EF.Essential.PatchSystem
{
    /// <summary>
    /// Base of every buff patch. The patch loader creates each subclass it finds, calls Initial(),
    /// and hands BuffItemsList to the buff system under PatchName.
    /// </summary>
    public abstract class BuffSystemPatch
    {
        public string PatchName;

        public List<BuffItem> BuffItemsList = new List<BuffItem>();

        public abstract void Initial();
    }
}
