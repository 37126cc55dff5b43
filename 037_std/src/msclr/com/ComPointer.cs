/*
 * Owns a runtime callable wrapper around an IHyperVSupport COM pointer. A pointer can be attached
 * only while nothing is held. Disposal releases the wrapper and clears it, which returns the
 * object to the empty state. The member-selection operator hands callers an InterfacePointer for
 * the held interface.
 */
using msclr._detail;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace msclr.com
{
	internal partial class ComPointer : IDisposable
	{
		private object obj_rcw;

		public ComPointer()
		{
			this.obj_rcw = null;
		}

		/// <summary>
		/// Throws InvalidOperationException when a wrapper is already held; a null pointer is
		/// accepted and leaves the object empty.
		/// </summary>
		public unsafe void Attach(IHyperVSupport* _right)
		{
			if (this.valid())
			{
				throw new InvalidOperationException("COM::ptr.Attach");
			}
			this.assign(_right);
		}

		[SpecialName]
		public unsafe ComPointer op_Assign(IHyperVSupport* _right)
		{
			this.Attach(_right);
			return this;
		}

		[SpecialName]
		public unsafe void op_MemberSelection(ref InterfacePointer _return_value)
		{
			InterfacePointer current = new InterfacePointer(this.GetInterface());
			InterfacePointer copy = null;
			bool completed = false;
			try
			{
				try
				{
					copy = new InterfacePointer(current);
					_return_value = copy;
				}
				finally
				{
					((IDisposable)current).Dispose();
				}
				// Reached only when both the hand-off and the temporary's disposal succeed;
				// otherwise the outer finally disposes any copy already made.
				completed = true;
			}
			finally
			{
				if (!completed && copy != null)
				{
					((IDisposable)copy).Dispose();
				}
			}
		}

		private void Cleanup()
		{
			if (this.valid())
			{
				this.destroy();
			}
		}

		private void destroy()
		{
			Marshal.ReleaseComObject(this.obj_rcw);
			this.obj_rcw = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool valid()
		{
			int num;
			if (this.obj_rcw != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}

		private unsafe void assign(IHyperVSupport* p)
		{
			if (p != null)
			{
				System.IntPtr i = new IntPtr((void*)p);
				// GetUniqueObjectForIUnknown yields a wrapper not shared with other callers, so
				// the ReleaseComObject call in destroy affects only this instance.
				this.obj_rcw = Marshal.GetUniqueObjectForIUnknown(i);
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Cleanup();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
