using System;

namespace BlitzkriegTechnology
{
    /// <summary>
    /// Reads and writes the file's 4-byte words. The file comes from a big-endian console, so the
    /// most significant byte comes first whatever the host's byte order; floats are IEEE single
    /// precision.
    /// </summary>
    public static class ParameterConverter
    {
        public static byte[] GetBytes(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        /// <summary>
        /// BitConverter gives the float's bits in the host's order and reads them back in the same
        /// order, so the int holds the same bits on any host.
        /// </summary>
        public static byte[] GetBytes(float value)
        {
            return GetBytes(BitConverter.ToInt32(BitConverter.GetBytes(value), 0));
        }

        public static uint GetUInt(byte[] buffer, int offset)
        {
            return ((uint)buffer[offset] << 24) | ((uint)buffer[offset + 1] << 16) | ((uint)buffer[offset + 2] << 8) | buffer[offset + 3];
        }

        public static float GetFloat(byte[] buffer, int offset)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(GetUInt(buffer, offset)), 0);
        }
    }
}
