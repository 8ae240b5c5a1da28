/*
 * Declares two empty classes, IsChar16_t and IsChar32_t, each with only a public constructor.
 */
#nullable disable
namespace vc.cppcli.modopts.aa
{
  internal class IsChar16_t
  {
    public IsChar16_t()
    {
    }
  }

  internal class IsChar32_t
  {
    public IsChar32_t()
    {
    }
  }
}
