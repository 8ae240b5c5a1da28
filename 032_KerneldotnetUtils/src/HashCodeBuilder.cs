/*
 * Accumulates a hash code from a seed with the rule result = result*31 + hash(value), over single
 * values, sequences and chosen array elements. The array helpers feed each element they pick
 * through the generic Append<T>. Because this is a mutable struct, a copy carries its own Result,
 * so appending to a copy leaves the original unchanged.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.Utils
{
  public struct HashCodeBuilder
  {
    /// <summary>
    /// Running total; default(HashCodeBuilder) starts at 0. Multiplication overflow wraps in the
    /// default unchecked context. Example: seed 17, then Append(1) gives 17*31+1 = 528, then
    /// Append(2) gives 528*31+2 = 16370.
    /// </summary>
    public int Result;

    public HashCodeBuilder(int seed)
    {
      Result = seed;
    }

    public void Append(int value)
    {
      Result = Result*31 + value;
    }

    public void Append(double value)
    {
      Result = Result*31 + value.GetHashCode();
    }
    public void Append(float value)
    {
      Result = Result * 31 + value.GetHashCode();
    }
    public void Append<T>(T value)
    {
      Result = Result*31 + value.GetHashCode();
    }

    /// <summary>
    /// Chosen only when the argument's static type is IEnumerable&lt;T&gt;; a List&lt;T&gt; or
    /// other concrete collection binds to Append&lt;T&gt;(T) and hashes the collection object
    /// itself.
    /// </summary>
    public void Append<T>(IEnumerable<T> values)
    {
      foreach(var item in values)
        Result = Result*31 + item.GetHashCode();

    }

    /// <summary>
    /// For an array argument C# prefers this overload over Append&lt;T&gt;(T), so the elements are
    /// hashed and not the array object.
    /// </summary>
    public void Append<T>(T[] values)
    {
      for(int i = 0; i < values.Length; i++)
        Append(values[i]);
    }

    public void AppendFirst1<T>(T[] values)
    {
      if (values.Length == 0)
        return;

      Append(values[0]);
    }
    public void AppendFirst2<T>(T[] values)
    {
      if (values.Length == 0)
        return;

      Append(values[0]);
      if (values.Length <= 1)
        return;

      Append(values[1]);
    }
    public void AppendFirst3<T>(T[] values)
    {
      if (values.Length == 0)
        return;

      Append(values[0]);
      if (values.Length <= 1)
        return;

      Append(values[1]);
      if (values.Length <= 2)
        return;

      Append(values[2]);
    }
    public void AppendFirst4<T>(T[] values)
    {
      if (values.Length == 0)
        return;

      Append(values[0]);
      if (values.Length <= 1)
        return;

      Append(values[1]);
      if (values.Length <= 2)
        return;

      Append(values[2]);
      if (values.Length <= 3)
        return;

      Append(values[3]);
    }

    public void AppendLast1<T>(T[] values)
    {
      if (values.Length == 0)
        return;

      // Starts from the end, so the last element enters the hash first.
      Append(values[values.Length - 1]);
    }
    public void AppendLast2<T>(T[] values)
    {
      if (values.Length == 0)
        return;

      Append(values[values.Length - 1]);
      if (values.Length <= 1)
        return;

      Append(values[values.Length - 2]);
    }

    public void AppendFirstElements<T>(T[] values, int max)
    {
      for (int i = 0; i < values.Length && i < max; i++)
        Append(values[i]);
    }
    public void AppendLastElements<T>(T[] values, int max)
    {
      // With length 5 and max 2, start is 3, so elements 4 then 3 are appended in that order. When
      // max exceeds the length, start goes negative and the i >= 0 test ends the loop.
      int start = values.Length - max;
      for (int i = values.Length - 1; (i >= 0) && (i >= start); i--)
        Append(values[i]);
    }
  }

  
}
