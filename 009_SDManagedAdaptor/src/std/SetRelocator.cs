/*
 * Forwards a SetRelocator relocation to Module1.PassThroughAxo, passing both pointers in the order
 * received and adding no logic.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using SDManagedAdaptor;
using SDManagedInterfaces;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct SetRelocator
	{
		[SpecialName]
		public unsafe static void Relocate(SetRelocator* first, SetRelocator* second)
		{
			Module1.PassThroughAxo(first, second);
			return;
		}
	}
}
