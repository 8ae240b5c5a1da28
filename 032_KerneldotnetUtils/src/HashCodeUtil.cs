/*
 * Static helpers that fold one to seven values into an int hash with the same multiply-by-31
 * polynomial as HashCodeBuilder: each later argument is added to 31 times the running result.
 * Combine performs a single step, so chaining Combine over ints gives the same number as the
 * matching Hash overload. Hash(a, b, c) on ints also equals HashCodeBuilder seeded with 0 after
 * appending a, b and c. Order matters: Hash(1, 2) is 33 while Hash(2, 1) is 63.
 */
namespace Kernel.dotnet.Utils
{
  public static class HashCodeUtil
  {
    /// <summary>
    /// Multiplier applied once per later argument; a value k positions before the last one is
    /// weighted by 31^k.
    /// </summary>
    private const int P = 31;

    /// <summary>
    /// A null obj throws NullReferenceException, as do null arguments to the object overloads of
    /// Hash.
    /// </summary>
    public static int Combine(int seed, object obj)
    {
      return (seed * P) + obj.GetHashCode();
    }
    /// <summary>
    /// int.GetHashCode returns the value itself, so this is seed*31 + obj.
    /// </summary>
    public static int Combine(int seed, int obj)
    {
      return (seed * P) + obj.GetHashCode();
    }
    public static int Combine(int seed, double obj)
    {
      return (seed * P) + obj.GetHashCode();
    }
    public static int Combine(int seed, float obj)
    {
      return (seed * P) + obj.GetHashCode();
    }
    public static int Combine(int seed, long obj)
    {
      return (seed * P) + obj.GetHashCode();
    }

    /// <summary>
    /// One int is returned as is, matching the int overloads below, where the first argument is
    /// likewise used without hashing.
    /// </summary>
    public static int Hash(int a)
    {
      return a;
    }

    public static int Hash(double a)
    {
      return (a.GetHashCode());
    }

    /// <summary>
    /// Each double is first reduced to its own GetHashCode rather than converted to an int value,
    /// so fractional parts still affect the result.
    /// </summary>
    public static int Hash(double a, double b)
    {
      return
          (P * a.GetHashCode())
          + b.GetHashCode();
    }

    public static int Hash(double a, double b, double c)
    {
      return
          (P * (P * a.GetHashCode()
                + b.GetHashCode())
           + c.GetHashCode());
    }

    public static int Hash(double a, double b, double c, double d)
    {
      return
          (P * (P * (P * a.GetHashCode()
                     + b.GetHashCode())
                + c.GetHashCode())
           + d.GetHashCode());
    }

    public static int Hash(double a, double b, double c, double d, double e)
    {
      return
          (P * (P * (P * (P * a.GetHashCode()
                          + b.GetHashCode())
                     + c.GetHashCode())
                + d.GetHashCode())
           + e.GetHashCode());
    }

    public static int Hash(double a, double b, double c, double d, double e, double f)
    {
      return
          (P * (P * (P * (P * (P * a.GetHashCode()
                              + b.GetHashCode())
                         + c.GetHashCode())
                    + d.GetHashCode())
               + e.GetHashCode())
           + f.GetHashCode());
    }

    public static int Hash(float a)
    {
      return (a.GetHashCode());
    }

    public static int Hash(float a, float b)
    {
      return
          (P * a.GetHashCode())
          + b.GetHashCode();
    }

    public static int Hash(float a, float b, float c)
    {
      return
          (P * (P * a.GetHashCode()
                + b.GetHashCode())
           + c.GetHashCode());
    }

    public static int Hash(float a, float b, float c, float d)
    {
      return
          (P * (P * (P * a.GetHashCode()
                     + b.GetHashCode())
                + c.GetHashCode())
           + d.GetHashCode());
    }

    public static int Hash(float a, float b, float c, float d, float e)
    {
      return
          (P * (P * (P * (P * a.GetHashCode()
                          + b.GetHashCode())
                     + c.GetHashCode())
                + d.GetHashCode())
           + e.GetHashCode());
    }

    public static int Hash(float a, float b, float c, float d, float e, float f)
    {
      return
          (P * (P * (P * (P * (P * a.GetHashCode()
                              + b.GetHashCode())
                         + c.GetHashCode())
                    + d.GetHashCode())
               + e.GetHashCode())
           + f.GetHashCode());
    }

    public static int Hash(int a, int b)
    {
      return (P * a) + b;
    }

    public static int Hash(int a, int b, int c)
    {
      // Example: Hash(1, 2, 3) = 31*(31*1 + 2) + 3 = 31*33 + 3 = 1026.
      return (P * ((P * a) + b)) + c;
    }

    public static int Hash(int a, int b, int c, int d)
    {
      return (P * ((P * ((P * a) + b)) + c)) + d;
    }

    public static int Hash(int a, int b, int c, int d, int e)
    {
      return (P * ((P * ((P * ((P * a) + b)) + c)) + d)) + e;
    }

    public static int Hash(int a, int b, int c, int d, int e, int f)
    {
      // Nested form of ((((31a + b)31 + c)31 + d)31 + e)31 + f. Intermediate products overflow and
      // wrap in the default unchecked context, so large inputs still return an int.
      return (P * ((P* ((P* ((P* ((P* a) + b)) + c)) + d)) + e)) + f;
    }

    public static int Hash(int a, int b, int c, int d, int e, int f, int g)
    {
      return
          (P * ((P * ((P * ((P * ((P * ((P * a) + b)) + c)) + d)) + e)) + f))
          + g;
    }

    /// <summary>
    /// Uses the argument's own GetHashCode, so reference types without an override hash by object
    /// identity.
    /// </summary>
    public static int Hash(object a)
    {
      return a.GetHashCode();
    }

    public static int Hash(object a, object b)
    {
      return
          (P * a.GetHashCode())
          + b.GetHashCode();
    }

    /// <summary>
    /// Expanded, this is 961*hash(a) + 31*hash(b) + hash(c).
    /// </summary>
    public static int Hash(object a, object b, object c)
    {
      return
          (P * (P * a.GetHashCode()
                + b.GetHashCode())
           + c.GetHashCode());
    }

    public static int Hash(object a, object b, object c, object d)
    {
      return
          (P * (P * (P * a.GetHashCode()
                     + b.GetHashCode())
                + c.GetHashCode())
           + d.GetHashCode());
    }

    public static int Hash(object a, object b, object c, object d, object e)
    {
      return
          (P * (P * (P * (P * a.GetHashCode()
                          + b.GetHashCode())
                     + c.GetHashCode())
                + d.GetHashCode())
           + e.GetHashCode());
    }

    public static int Hash(object a, object b, object c, object d, object e, object f)
    {
      return
          (P * (P * (P * (P * (P * a.GetHashCode()
                              + b.GetHashCode())
                         + c.GetHashCode())
                    + d.GetHashCode())
               + e.GetHashCode())
           + f.GetHashCode());
    }
  }
}
