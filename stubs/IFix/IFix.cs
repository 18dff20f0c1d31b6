// Stand-in for InjectFix (IFix, IFix.Core), written from the game's callers: no patch is ever loaded, so nothing is patched.
using System;

namespace IFix.Core
{
    /// <summary>Marks a method for the hot-fix tool ([IFix.Core.IDTag(n)]); has no effect here.</summary>
    public sealed class IDTagAttribute : Attribute
    {
        public IDTagAttribute(int id)
        {
        }
    }
}

namespace IFix
{
    /// <summary>Patch lookup of the injected method prologues: "if (IsPatched(id)) GetPatch(id).__Gen_Wrap_N(this, ...)".</summary>
    public static class WrappersManagerImpl
    {
        public static bool IsPatched(int id)
        {
            return false;
        }

        public static PatchWrapper GetPatch(int id)
        {
            throw new InvalidOperationException("IFix: no patch is loaded (id " + id + ")");
        }
    }

    /// <summary>A loaded patch; never made, since no patch is loaded.</summary>
    public sealed class PatchWrapper
    {
        private PatchWrapper()
        {
        }

        public void __Gen_Wrap_1(object self)
        {
            throw new InvalidOperationException("IFix: no patch is loaded");
        }

        public void __Gen_Wrap_20(object self, bool arg)
        {
            throw new InvalidOperationException("IFix: no patch is loaded");
        }
    }
}
