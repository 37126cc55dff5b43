/*
 * Exposes CopyUnique, which passes the destination and source UniqueHandle pointers unchanged to
 * Module1.ekv and returns nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct UniqueHandle
	{
		
		[SpecialName]
		public unsafe static void CopyUnique(UniqueHandle* destination, UniqueHandle* source)
		{
			Module1.ekv(destination, source);
		}
	}
}
