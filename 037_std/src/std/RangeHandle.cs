/*
 * Declares no fields; its only member, CopyRange, forwards the destination and source pointers to
 * Module1.dxd as they are.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct RangeHandle
	{
		
		[SpecialName]
		public unsafe static void CopyRange(RangeHandle* destination, RangeHandle* source)
		{
			Module1.dxd(destination, source);
		}
	}
}
