/*
 * Declares no fields; its only member, CopyState, forwards the destination and source pointers to
 * Module1.ewh as they are.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[NativeCppClass]
	internal struct CopyableHandle
	{
		
		[SpecialName]
		public unsafe static void CopyState(CopyableHandle* destination, CopyableHandle* source)
		{
			Module1.ewh(destination, source);
		}
	}
}
