/*
 * Declares no fields; its only member, MoveState, forwards the destination and source pointers to
 * Module1.dtp as they are.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[NativeCppClass]
	internal struct MovableHandle
	{
		
		[SpecialName]
		public unsafe static void MoveState(MovableHandle* destination, MovableHandle* source)
		{
			Module1.dtp(destination, source);
		}
	}
}
