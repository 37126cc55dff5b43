/*
 * Declares no fields; CopyIterator simply forwards the destination and source IteratorState
 * pointers to Module1.dwr and returns nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[NativeCppClass]
	internal struct IteratorState
	{
		
		[SpecialName]
		public unsafe static void CopyIterator(IteratorState* destination, IteratorState* source)
		{
			Module1.dwr(destination, source);
		}
	}
}
