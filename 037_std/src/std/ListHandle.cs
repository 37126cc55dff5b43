/*
 * Exposes CopyList, which passes the destination and source ListHandle pointers unchanged to
 * Module1.egl and returns nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct ListHandle
	{
		
		[SpecialName]
		public unsafe static void CopyList(ListHandle* destination, ListHandle* source)
		{
			Module1.egl(destination, source);
		}
	}
}
