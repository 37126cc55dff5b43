/*
 * Provides CopyNode, a static routine that hands its destination and source NodeHandle pointers
 * directly to Module1.dwb.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Security;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct NodeHandle
	{
		
		[SpecialName]
		public unsafe static void CopyNode(NodeHandle* destination, NodeHandle* source)
		{
			Module1.dwb(destination, source);
		}
	}
}
