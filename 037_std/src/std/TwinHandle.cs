/*
 * Declares no fields; its only member, CopyTwin, forwards the destination and source pointers to
 * Module1.ekq as they are.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct TwinHandle
	{
		
		[SpecialName]
		public unsafe static void CopyTwin(TwinHandle* destination, TwinHandle* source)
		{
			Module1.ekq(destination, source);
		}
	}
}
