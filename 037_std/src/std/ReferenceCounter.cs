/*
 * Provides CopyCount, a static routine that hands its destination and source ReferenceCounter
 * pointers directly to Module1.dul and returns nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct ReferenceCounter
	{
		
		[SpecialName]
		public unsafe static void CopyCount(ReferenceCounter* destination, ReferenceCounter* source)
		{
			Module1.dul(destination, source);
		}
	}
}
