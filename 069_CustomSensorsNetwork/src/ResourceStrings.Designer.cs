namespace CustomSensors.Network
{
    internal static partial class ResourceStrings
    {
        // Methods
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ResourceStrings()
        {
            System.Diagnostics.StackFrame frame;
            System.Diagnostics.StackTrace trace;
            int skip, mask, frameIndex, hash;
            int seed = -1267215779;
            mask = seed ^ 1433183843;
            cache = new ResourceStrings.StringCache(seed + 1785510453 + mask);
            skip = 2;
            trace = new System.Diagnostics.StackTrace(skip, false);
            skip -= 2;
            frame = trace.GetFrame(skip);
            frameIndex = skip;
            if (frame == null)
            {
                trace = new System.Diagnostics.StackTrace();
                frameIndex = 1;
                frame = trace.GetFrame(frameIndex);
            }
            hash = ~-~-~-(-~~-~((seed ^ 2064201033) - mask)) ^ -~-~-~~-~(seed + 1471306626 + mask);
            System.Reflection.MethodBase method = frame != null ? frame.GetMethod() : null;
            if (frame != null)
            {
                hash ^= -~~-~-~-(-~~((seed ^ 2048304737) - mask));
            }
            System.Type declaringType = (object)method != null ? method.DeclaringType : null;
            if ((object)declaringType == (object)typeof(System.RuntimeMethodHandle))
            {
                callerFlags = CallerFlags.Reflected | callerFlags;
                hash ^= seed + 1785511052 + mask + skip;
            }
            else if ((object)declaringType == null)
            {
                if (IsTrustedCaller(trace, frameIndex))
                {
                    callerFlags = CallerFlags.Trusted | callerFlags;
                    hash ^= -~-~~-(-~-~~((1433191425 ^ seed) - mask)) - skip;
                }
                else
                {
                    hash ^= -~-~~-~-~-~(1785481497 + seed ^ mask);
                    callerFlags = CallerFlags.Unknown | callerFlags;
                }
            }
            else
            {
                hash ^= ~-~-(-~~-~-~((-1433141369 ^ seed) + mask)) - skip;
                callerFlags |= CallerFlags.Trusted;
            }
            entropy += hash;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetString(int id)
        {
            ResourceStrings.StringCache sync = ResourceStrings.cache;
            System.Threading.Monitor.Enter((object)sync);
            try
            {
                string text = ResourceStrings.cache.Find(id);
                if (text != null)
                {
                    return text;
                }
                return ResourceStrings.DecryptString(id, true);
            }
            finally
            {
                System.Threading.Monitor.Exit((object)sync);
            }
        }

        private static System.Reflection.AssemblyName GetAssemblyName(System.Reflection.Assembly assembly)
        {
            try
            {
                return assembly.GetName();
            }
            catch
            {
                return new System.Reflection.AssemblyName(assembly.FullName);
            }
        }

        private static byte[] GetPublicKeyToken(System.Reflection.AssemblyName name)
        {
            byte[] token = name.GetPublicKeyToken();
            if (token != null && token.Length == 0)
                token = null;
            return token;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsTrustedCaller(System.Diagnostics.StackTrace trace, int index)
        {
            System.Diagnostics.StackFrame frame = trace.GetFrame(index + 1);
            System.Reflection.Assembly assembly = frame != null ? frame.GetMethod()?.DeclaringType?.Assembly : null;
            if ((object)assembly != null)
            {
                System.Reflection.AssemblyName name = ResourceStrings.GetAssemblyName(assembly);
                byte[] token = ResourceStrings.GetPublicKeyToken(name);
                if (token != null && token.Length == 8 && token[0] == 183 && token[7] == 137)
                    return true;
            }
            return false;
        }

        private sealed class BinaryStreamReader
        {
            private System.IO.Stream stream;

            private byte[] buffer;

            public BinaryStreamReader(System.IO.Stream input)
            {
                this.stream = input;
                this.buffer = new byte[4];
            }
            public System.IO.Stream GetStream()
            {
                return this.stream;
            }

            public short ReadInt16()
            {
                this.FillBuffer(2);
                return (short)((int)this.buffer[0] | (int)this.buffer[1] << 8);
            }

            public int ReadInt32()
            {
                this.FillBuffer(4);
                return (int)this.buffer[0] | (int)this.buffer[1] << 8 | (int)this.buffer[2] << 16 | (int)this.buffer[3] << 24;
            }

            private void ThrowEndOfStream()
            {
                throw new System.IO.EndOfStreamException();
            }

            private void FillBuffer(int count)
            {
                int offset = 0;
                int read = 0;
                if (count == 1)
                {
                    read = this.stream.ReadByte();
                    if (read == -1)
                        this.ThrowEndOfStream();
                    this.buffer[0] = (byte)read;
                    return;
                }
                do
                {
                    read = this.stream.Read(this.buffer, offset, count - offset);
                    if (read == 0)
                        this.ThrowEndOfStream();
                    offset += read;
                }
                while (offset < count);
            }

            public void CloseStream()
            {
                System.IO.Stream input = this.stream;
                this.stream = null;
                if (input != null)
                    input.Close();
                this.buffer = null;
            }

            public byte[] ReadBytes(int count)
            {
                if (count < 0)
                    throw new System.ArgumentOutOfRangeException();
                byte[] result = new byte[count];
                int total = 0;
                do
                {
                    int read = this.stream.Read(result, total, count);
                    if (read == 0)
                        break;
                    total += read;
                    count -= read;
                }
                while (count > 0);
                if (total != result.Length)
                {
                    byte[] trimmed = new byte[total];
                    System.Buffer.BlockCopy((System.Array)result, 0, (System.Array)trimmed, 0, total);
                    result = trimmed;
                }
                return result;
            }
        }

        internal sealed class StringCache
        {
            internal struct CacheEntry
            {
                public int Key;
                public string Value;
            }

            private ResourceStrings.StringCache.CacheEntry[] entries;

            private int count;

            public StringCache()
            {
                this.entries = new ResourceStrings.StringCache.CacheEntry[16];
            }

            public StringCache(int capacity)
            {
                int size = 16;
                capacity <<= 1;
                for (; size < capacity && size > 0; size <<= 1) { }
                if (size < 0)
                    size = 16;
                this.entries = new ResourceStrings.StringCache.CacheEntry[size];
            }

            public int GetCount()
            {
                return this.count;
            }

            private void Grow()
            {
                ResourceStrings.StringCache.CacheEntry[] oldEntries = this.entries;
                int oldSize = oldEntries.Length;
                int newSize = oldSize * 2;
                if (newSize <= 0)
                    return;
                ResourceStrings.StringCache.CacheEntry[] newEntries = new ResourceStrings.StringCache.CacheEntry[newSize];
                int newCount = 0, slot, i;
                for (i = 0; i < oldSize; i++)
                {
                    string value = oldEntries[i].Value;
                    if (value != null)
                    {
                        int key = oldEntries[i].Key;
                        slot = (key & newSize - 1);
                        while (true)
                        {
                            if (newEntries[slot].Value == null)
                            {
                                newEntries[slot].Value = value;
                                newEntries[slot].Key = key;
                                newCount++;
                                break;
                            }
                            slot++;
                            if (slot >= newSize)
                            {
                                slot = 0;
                            }
                        }
                    }
                }
                this.entries = newEntries;
                this.count = newCount;
            }

            public string Find(int key)
            {
                ResourceStrings.StringCache.CacheEntry[] table = this.entries;
                int size = table.Length;
                int slot = (key & size - 1);
                string value = null;
                while (true)
                {
                    if (table[slot].Key == key)
                    {
                        value = table[slot].Value;
                        break;
                    }
                    if (table[slot].Value == null)
                    {
                        break;
                    }
                    slot++;
                    if (slot >= size)
                    {
                        slot = 0;
                    }
                }
                return value;
            }

            public void Insert(int key, string value)
            {
                ResourceStrings.StringCache.CacheEntry[] table = this.entries;
                int size = table.Length;
                int limit = size >> 1;
                int slot = key & size - 1;
                while (true)
                {
                    int existingKey = table[slot].Key;
                    bool empty = table[slot].Value == null;
                    if (existingKey == key | empty)
                    {
                        table[slot].Value = value;
                        if (empty)
                        {
                            table[slot].Key = key;
                            this.count++;
                            if (this.count > limit)
                            {
                                this.Grow();
                            }
                            return;
                        }
                        return;
                    }
                    slot++;
                    if (slot >= size)
                    {
                        slot = 0;
                    }
                }
            }
        }

        private static ResourceStrings.CallerFlags callerFlags;

        private static ResourceStrings.BinaryStreamReader reader;

        private static byte[] publicKeyToken;

        private static byte[] keyBytes;

        private static int keySeed;

        private static int state;

        private static short keyLength;

        private static int entropy;

        private static ResourceStrings.StringCache cache;
    }
}
