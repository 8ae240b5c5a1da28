/*
 * Abstract base whose ToString gives the runtime class name, so a subclass prints as its own type
 * unless it overrides ToString.
 */
namespace Kernel.dotnet.ParametricBlocks
{
  public abstract class VerandaObject
  {
    protected VerandaObject()
    {
    }

    public override string ToString()
    {
      return string.Format("{0}", GetType().Name);
    }
  }
}
