/*
 * Exposes CopyUpdate, which passes the destination and source UpdateHandle pointers unchanged to
 * Module1.eks and returns nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct UpdateHandle
	{
		
		[SpecialName]
		public unsafe static void CopyUpdate(UpdateHandle* destination, UpdateHandle* source)
		{
			Module1.eks(destination, source);
		}
	}
}
