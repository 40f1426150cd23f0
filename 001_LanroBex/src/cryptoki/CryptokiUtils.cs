/*
 * Copies the half-open range [index1, index2) of a byte array into a new array; for example, (2,
 * 5) yields three bytes.
 */
using System;

namespace cryptoki
{
  public static class CryptokiUtils
  {
    public static byte[] ExtractBytesBetweenTwoIndex(this byte[] source, int index1, int index2)
    {
      byte[] destinationArray = new byte[index2 - index1];
      Array.Copy((Array) source, index1, (Array) destinationArray, 0, index2 - index1);
      return destinationArray;
    }
  }
}
