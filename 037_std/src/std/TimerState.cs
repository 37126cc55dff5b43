/*
 * Provides CopyTimer, a static routine that hands its destination and source TimerState pointers
 * directly to Module1.ekp.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct TimerState
	{
		
		[SpecialName]
		public unsafe static void CopyTimer(TimerState* destination, TimerState* source)
		{
			Module1.ekp(destination, source);
		}
	}
}
