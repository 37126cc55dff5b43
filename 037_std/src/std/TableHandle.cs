/*
 * Declares no fields; its only member, CopyTable, forwards the destination and source pointers to
 * Module1.eko as they are.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct TableHandle
	{
		
		[SpecialName]
		public unsafe static void CopyTable(TableHandle* destination, TableHandle* source)
		{
			Module1.eko(destination, source);
		}
	}
}
