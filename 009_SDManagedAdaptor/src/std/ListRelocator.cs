/*
 * Forwards a ListRelocator relocation to Module1.PassThroughAxc, passing both pointers in the
 * order received and adding no logic.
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
	internal struct ListRelocator
	{
		[SpecialName]
		public unsafe static void Relocate(ListRelocator* first, ListRelocator* second)
		{
			Module1.PassThroughAxc(first, second);
			return;
		}
	}
}
