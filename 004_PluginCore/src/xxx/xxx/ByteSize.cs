using System.Globalization;

namespace Typhon.NorneDor.Data
{
  public struct ByteSize
  {
    public ByteSize(long size)
    {
      this.size = size;
    }

    public long Size
    {
      get
      {
        return size;
      }
    }

    public static implicit operator long(ByteSize byteSize)
    {
      return byteSize.size;
    }

    public static implicit operator ByteSize(long byteSize)
    {
      return new ByteSize(byteSize);
    }

    public static implicit operator ByteSize(string byteSize)
    {
      return (ByteSize)ByteSizeFormatter.Parse(byteSize, CultureInfo.InvariantCulture);
    }

    public static bool TryParse(string value, out ByteSize convertedValue)
    {
      return TryParse(value, out convertedValue, null);
    }

    public static bool TryParse(string value, out ByteSize convertedValue, CultureInfo cultureInfo)
    {
      var retval = ByteSizeFormatter.TryParse(value, cultureInfo, out convertedValue);
      return retval;
    }

    public string ToString(CultureInfo cultureInfo)
    {
      return ByteSizeFormatter.GetBytesReadable(size, cultureInfo: cultureInfo);
    }

    public string ToString(CultureInfo cultureInfo, int precision, bool showTrailingZeroDecimalPlaces)
    {
      return ByteSizeFormatter.GetBytesReadable(size, precision, showTrailingZeroDecimalPlaces, cultureInfo);
    }

    public override string ToString()
    {
      return ByteSizeFormatter.GetBytesReadable(size, cultureInfo: CultureInfo.CurrentCulture);
    }


    private long size;
  }
}
