/*
 * Reads a blob column as a byte array whatever the provider returns: byte arrays as they are, text
 * as UTF-8 bytes, and other values through GetBytes.
 */
using System;
using System.Data;

namespace MeldaVex.DBConnection
{
    public static class DataReaderExtensions
    {
        /// <summary>
        /// Reads a blob column as bytes; null for a database NULL.
        /// </summary>
        public static byte[] GetBlob(this IDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
                return null;
            object value = reader.GetValue(index);
            if (value is byte[] bytes)
                return bytes;
            if (value is string s)
                return System.Text.Encoding.UTF8.GetBytes(s);
            // The first call, with a null buffer, only asks for the length; the second copies that
            // many bytes.
            long len = reader.GetBytes(index, 0, null, 0, 0);
            var buffer = new byte[len];
            reader.GetBytes(index, 0, buffer, 0, (int)len);
            return buffer;
        }
    }
}
