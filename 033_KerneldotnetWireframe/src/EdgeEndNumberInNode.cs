/*
 * Indexes the ends of edges meeting at a node from zero to seven; minus one marks none.
 */
namespace Kernel.dotnet.Wireframe
{
    public enum EdgeEndNumberInNode
    {
	    EdgeEnd1 = 0x00,
	    EdgeEnd2 = 0x01,
	    EdgeEnd3 = 0x02,
	    EdgeEnd4 = 0x03,
	    EdgeEnd5 = 0x04,
	    EdgeEnd6 = 0x05,
	    EdgeEnd7 = 0x06,
	    EdgeEnd8 = 0x07,
	    EdgeEndUndefined = -1
    }
}
