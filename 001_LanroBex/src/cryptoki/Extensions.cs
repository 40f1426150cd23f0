using System.Linq;

namespace cryptoki
{
  public static class Extensions
  {
    /// <summary>
    /// True when value equals one of values, e.g. "01".In("1", "01").
    /// </summary>
    public static bool In<T>(this T value, params T[] values)
    {
      return values.Contains(value);
    }
  }
}
