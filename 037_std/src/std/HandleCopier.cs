/*
 * Provides CopyHandle, a static routine that hands its destination and source HandleCopier
 * pointers directly to Module1.dit.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[NativeCppClass]
	internal struct HandleCopier
	{
		
		[SpecialName]
		public unsafe static void CopyHandle(HandleCopier* destination, HandleCopier* source)
		{
			Module1.dit(destination, source);
		}
	}
}
