/*
 * Exposes CopyPair, which passes the destination and source PairHandle pointers unchanged to
 * Module1.ebi and returns nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct PairHandle
	{
		
		[SpecialName]
		public unsafe static void CopyPair(PairHandle* destination, PairHandle* source)
		{
			Module1.ebi(destination, source);
		}
	}
}
