/*
 * Provides CopyUi, a static routine that hands its destination and source UiHandle pointers
 * directly to Module1.ekt.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct UiHandle
	{
		
		[SpecialName]
		public unsafe static void CopyUi(UiHandle* destination, UiHandle* source)
		{
			Module1.ekt(destination, source);
		}
	}
}
