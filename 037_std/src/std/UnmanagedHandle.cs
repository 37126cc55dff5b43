/*
 * Provides CopyUnmanaged, a static routine that hands its destination and source UnmanagedHandle
 * pointers directly to Module1.eku and returns nothing.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct UnmanagedHandle
	{
		
		[SpecialName]
		public unsafe static void CopyUnmanaged(UnmanagedHandle* destination, UnmanagedHandle* source)
		{
			Module1.eku(destination, source);
		}
	}
}
