namespace MiscUtil.Conversion
{
  /// <summary>
  /// Converts base data types to and from arrays of bytes, with the bytes
  /// stored in big-endian order (i.e. most significant byte first).
  /// </summary>
  public sealed class BigEndianBitConverter : EndianBitConverter
  {
    /// <summary>
    /// Indicates the byte order ("endianess") in which data is converted using this class.
    /// </summary>
    /// <remarks>
    /// Different computer architectures store data using different byte orders. "Big-endian"
    /// means the most significant byte is on the left end of a word. "Little-endian" means the 
    /// most significant byte is on the right end of a word.
    /// </remarks>
    /// <returns>true if this converter is little-endian, false otherwise.</returns>
    public sealed override bool IsLittleEndian()
    {
      return false;
    }
    public sealed override Endianness Endianness
    {
      get { return Endianness.BigEndian; }
    }

    /// <summary>
    /// Copies the specified number of bytes from the least significant
    /// end of value into buffer, starting at the given index.
    /// </summary>
    /// <param name="value">The value to copy the bytes for</param>
    /// <param name="bytes">The number of bytes to copy</param>
    /// <param name="buffer">The buffer to copy the bytes into</param>
    /// <param name="index">The index to start at</param>
    protected override void CopyBytesImpl(long value, int bytes, byte[] buffer, int index)
    {
      // Bytes are filled backwards from the last position, so the least significant byte lands at
      // index + bytes - 1. Example: 0x1234 with 2 bytes gives buffer[index] = 0x12 and
      // buffer[index + 1] = 0x34.
      int endOffset = index + bytes - 1;
      for (int i = 0; i < bytes; i++)
      {
        buffer[endOffset - i] = unchecked((byte) (value & 0xff));
        value = value >> 8;
      }
    }

    /// <summary>
    /// Returns a value built from the specified number of bytes from
    /// the given buffer, starting at index.
    /// </summary>
    /// <param name="buffer">The data in byte array format</param>
    /// <param name="startIndex">The first index to use</param>
    /// <param name="bytesToConvert">The number of bytes to use</param>
    /// <returns>The value built from the given bytes</returns>
    protected override long FromBytes(byte[] buffer, int startIndex, int bytesToConvert)
    {
      long ret = 0;
      for (int i = 0; i < bytesToConvert; i++)
      {
        // The first byte read ends up most significant. Fewer than 8 bytes are zero-extended, not
        // sign-extended: {0xFF, 0xFF} yields 65535, not -1.
        ret = unchecked((ret << 8) | buffer[startIndex + i]);
      }
      return ret;
    }
  }
}
