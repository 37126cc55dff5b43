using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace std
{
	/// <summary>
	/// Fixes a 40-byte sequential layout whose only declared field is an 8-byte long, so the
	/// remaining 32 bytes come from the explicit size. CopyValue hands both pointers to
	/// Module1.evv, and ReleaseValue hands one to Module1.evw.
	/// </summary>
	[UnsafeValueType]
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct ValueBlock
	{
		private long storage;

		
		[SpecialName]
		public unsafe static void CopyValue(ValueBlock* destination, ValueBlock* source)
		{
			Module1.evv(destination, source);
		}

		
		[SpecialName]
		public unsafe static void ReleaseValue(ValueBlock* value)
		{
			Module1.evw(value);
		}
	}
}
