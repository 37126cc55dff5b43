/*
 * Forwards a MapRelocator relocation to Module1.PassThroughAxk, passing both pointers in the order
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
	internal struct MapRelocator
	{
		[SpecialName]
		public unsafe static void Relocate(MapRelocator* first, MapRelocator* second)
		{
			Module1.PassThroughAxk(first, second);
			return;
		}
	}
}
