/*
 * Exposes CopyString, which passes the destination and source StringHandle pointers unchanged to
 * Module1.dvc and returns nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[NativeCppClass]
	internal struct StringHandle
	{
		
		[SpecialName]
		public unsafe static void CopyString(StringHandle* destination, StringHandle* source)
		{
			Module1.dvc(destination, source);
		}
	}
}
