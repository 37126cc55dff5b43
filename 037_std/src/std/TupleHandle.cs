/*
 * Exposes CopyTuple, which passes the destination and source TupleHandle pointers unchanged to
 * Module1.egd and returns nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct TupleHandle
	{
		
		[SpecialName]
		public unsafe static void CopyTuple(TupleHandle* destination, TupleHandle* source)
		{
			Module1.egd(destination, source);
		}
	}
}
