/*
 * Declares no fields; its only member, CopyUnit, forwards the destination and source pointers to
 * Module1.ekr as they are.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct UnitHandle
	{
		
		[SpecialName]
		public unsafe static void CopyUnit(UnitHandle* destination, UnitHandle* source)
		{
			Module1.ekr(destination, source);
		}
	}
}
