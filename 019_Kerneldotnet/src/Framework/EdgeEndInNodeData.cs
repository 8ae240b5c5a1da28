/*
 * Couples an edge end with its end type. A new instance starts with an EndEdgeType that wraps no
 * native object, and with the enum's zero value for the edge end.
 */
namespace Kernel.dotnet.Framework
{
  public class EdgeEndInNodeData
  {
    private EndEdgeType mpEndType;
    private EdgeEndEnum mEdgeEnd;

    public EdgeEndInNodeData()
    {
      this.mpEndType = new EndEdgeType();
    }

    public EndEdgeType EndType
    {
      get
      {
        return this.mpEndType;
      }
      set
      {
        this.mpEndType = value;
      }
    }

    public EdgeEndEnum EdgeEnd
    {
      get
      {
        return this.mEdgeEnd;
      }
      set
      {
        this.mEdgeEnd = value;
      }
    }
  }
}
