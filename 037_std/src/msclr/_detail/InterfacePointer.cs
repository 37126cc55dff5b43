/*
 * Wraps a raw IHyperVSupport pointer so callers can reach its members through the member-selection
 * operator; explicit disposal runs gaw and suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace msclr._detail
{
	internal partial class InterfacePointer : IDisposable
	{
		private unsafe IHyperVSupport* ptr;

		public unsafe InterfacePointer(IHyperVSupport* p)
		{
			this.ptr = p;
		}

		[SpecialName]
		public unsafe IHyperVSupport* op_MemberSelection()
		{
			return this.ptr;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.gaw();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
