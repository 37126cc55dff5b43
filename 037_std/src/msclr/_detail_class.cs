/*
 * Holds two static string markers: _safe_true refers to a shared non-null string, and _safe_false
 * is null.
 */
using System.Runtime.CompilerServices;
using System.Security;

namespace msclr
{
	internal struct _detail_class
	{
		public struct dummy_struct
		{
			public static readonly string dummy_string = "";
		}

		public static string _safe_true = _detail_class.dummy_struct.dummy_string;

		public static string _safe_false = null;
	}
}
