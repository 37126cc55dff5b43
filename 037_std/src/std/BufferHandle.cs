/*
 * Exposes CopyBuffer, which passes the destination and source BufferHandle pointers unchanged to
 * Module1.dvp and returns nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct BufferHandle
	{
		
		[SpecialName]
		public unsafe static void CopyBuffer(BufferHandle* destination, BufferHandle* source)
		{
			Module1.dvp(destination, source);
		}
	}
}
