// Stand-in for the ByteBuffer of the Unclassified.Net library (not served here): the bytes a
// connection has received and not yet taken.
using System;
using System.Collections.Generic;

namespace Unclassified.Net
{
    public class ByteBuffer
    {
        private readonly List<byte> bytes = new List<byte>();

        public void Enqueue(byte[] data, int count)
        {
            lock (bytes)
            {
                bytes.AddRange(new ArraySegment<byte>(data, 0, count));
            }
        }

        public byte[] Dequeue(int count)
        {
            lock (bytes)
            {
                count = Math.Min(count, bytes.Count);
                var result = bytes.GetRange(0, count).ToArray();
                bytes.RemoveRange(0, count);
                return result;
            }
        }
    }
}
