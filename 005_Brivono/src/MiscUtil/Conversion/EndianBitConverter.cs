namespace MiscUtil.Conversion
{
  /// <summary>
  /// Byte order of a converter.
  /// </summary>
  public enum Endianness
  {
    LittleEndian,
    BigEndian
  }

  /// <summary>
  /// Base of the converters that read and write values in a fixed byte order.
  /// </summary>
  public abstract class EndianBitConverter
  {
    public abstract bool IsLittleEndian();

    public abstract Endianness Endianness { get; }

    protected abstract void CopyBytesImpl(long value, int bytes, byte[] buffer, int index);

    protected abstract long FromBytes(byte[] buffer, int startIndex, int bytesToConvert);
  }
}
