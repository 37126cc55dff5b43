/*
 * Returns the string stored under an integer id in an embedded resource table, decoding it on
 * first use and caching it. The whole lookup runs under a lock on the cache, which also guards the
 * reader and key state that the first miss opens.
 */
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal static class StringResolver
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string ResolveString(int id)
	{
		lock (StringResolver.cache)
		{
			string result;
			bool flag = StringResolver.cache.TryGetValue(id, out result);
			if (flag)
			{
				return result;
			}
			bool flag2 = StringResolver.reader == null;
			if (flag2)
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				StringResolver.hexMode = false;
				Stream table = executingAssembly.GetManifestResourceStream("\u200B\u2007\u2001\u2007\u2009\u2005\u2005\u2000\u2002\u2001");
				// The table is not in the tree: every string is null.
				if (table == null)
				{
					return null;
				}
				StringResolver.reader = new BinaryReader(table);
				// The header's first value either gives the length of one key shared by all
				// entries, or is zero and is followed by a common per-entry key length, where -1
				// means each entry stores its own.
				short num = (short)(StringResolver.reader.ReadInt16() ^ -5927);
				bool flag4 = num == 0;
				if (flag4)
				{
					StringResolver.sharedKeyLength = (short)(StringResolver.reader.ReadInt16() ^ -10141);
				}
				else
				{
					StringResolver.sharedKey = StringResolver.reader.ReadBytes((int)num);
				}
				AssemblyName name = executingAssembly.GetName();
				StringResolver.publicKeyToken = name.GetPublicKeyToken();
				// An empty token counts as no token, so the later XOR pass is skipped.
				bool flag5 = StringResolver.publicKeyToken != null && StringResolver.publicKeyToken.Length == 0;
				if (flag5)
				{
					StringResolver.publicKeyToken = null;
				}
			}
			// The id maps to an absolute offset, so entries can be read in any order.
			int num2 = id ^ 1312777768;
			StringResolver.reader.BaseStream.Position = (long)num2;
			byte[] array;
			if (StringResolver.sharedKey != null)
			{
				array = StringResolver.sharedKey;
			}
			else
			{
				short keyLength;
				if (StringResolver.sharedKeyLength == -1)
				{
					keyLength = (short)(StringResolver.reader.ReadInt16() ^ -25020 ^ num2);
				}
				else
				{
					keyLength = StringResolver.sharedKeyLength;
				}
				array = (keyLength == 0) ? null : StringResolver.reader.ReadBytes((int)keyLength);
			}
			int num3 = StringResolver.reader.ReadInt32() ^ num2 ^ 1332356760;
			// The top bit of the length marks text stored one byte per character; it is cleared to
			// get the byte count.
			bool flag6 = (num3 & int.MinValue) != 0;
			if (flag6)
			{
				num3 &= int.MaxValue;
			}
			byte[] array2 = ByteDecoder.et(array, StringResolver.reader.ReadBytes(num3));
			bool flag7 = StringResolver.publicKeyToken != null != StringResolver.hexMode;
			if (flag7)
			{
				for (int i = 0; i < num3; i++)
				{
					// Each byte is mixed with a token byte rotated left by three bits, cycling
					// through eight bytes; for example 0x21 becomes 0x09.
					byte keyByte = StringResolver.publicKeyToken[i & 7];
					keyByte = (byte)(keyByte << 3 | keyByte >> 5);
					array2[i] ^= keyByte;
				}
			}
			bool flag8 = flag6 && !StringResolver.hexMode;
			if (flag8)
			{
				char[] array3 = new char[num3];
				for (int j = 0; j < num3; j++)
				{
					array3[j] = (char)array2[j];
				}
				result = new string(array3);
			}
			else
			{
				result = Encoding.Unicode.GetString(array2, 0, array2.Length);
			}
			bool flag9 = StringResolver.hexMode;
			if (flag9)
			{
				result = (id + num3 ^ 936568).ToString("X");
			}
			result = string.Intern(result);
			StringResolver.cache.Add(id, result);
			// Once the cache holds 262 strings, the stream and keys are released; a later miss
			// would reopen the table and read its header again.
			bool flag10 = StringResolver.cache.Count == 262;
			if (flag10)
			{
				StringResolver.reader.Close();
				StringResolver.reader = null;
				StringResolver.publicKeyToken = null;
				StringResolver.sharedKey = null;
			}
			return result;
		}
	}

	private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(262);

	private static BinaryReader reader;

	private static byte[] sharedKey;

	private static short sharedKeyLength;

	private static bool hexMode;

	private static byte[] publicKeyToken;
}
