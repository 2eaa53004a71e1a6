/*
 * Holds a byte count as a long and delegates parsing and formatting to Elnolin.IO.ByteSize;
 * implicit conversions let it stand in for a long or be built from a string or long.
 */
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
      // Parses through the library type's string conversion and keeps only its Size.
      return ((Elnolin.IO.ByteSize)byteSize).Size;
    }

    public static bool TryParse(string value, out ByteSize convertedValue)
    {
      return TryParse(value, out convertedValue, null);
    }

    public static bool TryParse(string value, out ByteSize convertedValue, CultureInfo cultureInfo)
    {
      // With no culture given, parsing uses the invariant culture.
      var retval = Elnolin.IO.ByteSize.TryParse(value, out var byteSize, cultureInfo ?? CultureInfo.InvariantCulture);
      convertedValue = byteSize.Size;
      return retval;
    }

    public string ToString(CultureInfo cultureInfo)
    {
      return new Elnolin.IO.ByteSize(size).ToString(cultureInfo);
    }

    /// <summary>
    /// Precision and the trailing-zero flag pass straight to the library formatter.
    /// </summary>
    public string ToString(CultureInfo cultureInfo, int precision, bool showTrailingZeroDecimalPlaces)
    {
      return new Elnolin.IO.ByteSize(size).ToString(cultureInfo, precision, showTrailingZeroDecimalPlaces);
    }

    public override string ToString()
    {
      // Unlike TryParse, the parameterless ToString uses the current culture.
      return new Elnolin.IO.ByteSize(size).ToString(CultureInfo.CurrentCulture);
    }


    private long size;
  }
}
