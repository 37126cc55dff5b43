/*
 * Declares thirteen opaque value types, PointerSwapE through PointerSwapQ, each with a static
 * Exchange that passes its two pointers, target first and source second, to its own Module1
 * function. The managed side does no work of its own: it has no null check, no copying and no
 * state. The effect of each call therefore depends entirely on the Module1 function it reaches.
 * NativeCppClass marks each struct as an unmanaged type.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapE
    {
        /// <summary>
        /// SpecialName flags the method name for tools; callers still invoke Exchange as an
        /// ordinary static method.
        /// </summary>
        [SpecialName]
        public static unsafe void Exchange(PointerSwapE* ptr, PointerSwapE* arg)
        {
            // Both pointers reach Module1 unchecked and in the order received, so a null pointer
            // is passed through as given.
            Module1.CopyAssignAje(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapF
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapF* ptr, PointerSwapF* arg)
        {
            // Same forwarding shape as PointerSwapE; only the Module1 target differs.
            Module1.CopyAssignAjk(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapG
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapG* ptr, PointerSwapG* arg)
        {
            Module1.CopyAssignAjo(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapH
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapH* ptr, PointerSwapH* arg)
        {
            Module1.CopyAssignAjt(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapI
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapI* ptr, PointerSwapI* arg)
        {
            // Argument order is ptr then arg here, as in every Exchange in this file.
            Module1.CopyAssignAjx(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapJ
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapJ* ptr, PointerSwapJ* arg)
        {
            Module1.CopyAssignAkb(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapK
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapK* ptr, PointerSwapK* arg)
        {
            Module1.CopyAssignAkf(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapL
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapL* ptr, PointerSwapL* arg)
        {
            // Each struct has a distinct Module1 target, so changing one Exchange does not affect
            // the others.
            Module1.CopyAssignAkj(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapM
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapM* ptr, PointerSwapM* arg)
        {
            Module1.CopyAssignAkn(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapN
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapN* ptr, PointerSwapN* arg)
        {
            Module1.CopyAssignAkr(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapO
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapO* ptr, PointerSwapO* arg)
        {
            // Nothing is returned; any result is visible only through the memory the pointers
            // address.
            Module1.CopyAssignAkv(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapP
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapP* ptr, PointerSwapP* arg)
        {
            Module1.CopyAssignAkz(ptr, arg);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapQ
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapQ* ptr, PointerSwapQ* arg)
        {
            // Unlike the other twelve, this one forwards to AlfIdentity rather than a CopyAssign
            // function, with the same argument order.
            Module1.AlfIdentity(ptr, arg);
        }
    }
}
