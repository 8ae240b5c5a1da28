// Namespaces that the parametric blocks' files name in a using directive and that hold no type of their own.
namespace Kernel.dotnet.Core { }
namespace Kernel.dotnet.GeometryAlgo { }
namespace Kernel.dotnet.MathUtils.DoubleIntervals { }
namespace Kernel.dotnet.MemoryBuffer.Controllers { }
namespace Kernel.dotnet.MemoryBuffer.Placemanet { }
namespace Kernel.dotnet.ParametricBlocks.Graph { }
namespace Kernel.dotnet.SceneGraph.PreDefined { }
namespace Kernel.dotnet.Scenegraph { }
namespace Kernel.dotnet.Utils.DataBuffer { }
namespace Kernel.dotnet.Wireframe.Commands { }
namespace Kernel.dotnet.Wireframe.Utils { }
namespace Kernel.dotnet.Wireframe.XMLConnectors { }
