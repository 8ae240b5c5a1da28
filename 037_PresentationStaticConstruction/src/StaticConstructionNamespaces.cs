// Namespaces that the static construction files name in their using directives and that hold no
// managed type of their own.
namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Loader { }
namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Nodes { }
namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Definition { }
namespace Kernel.dotnet.ParametricBlocks.ControlDiscPoints2D { }
namespace Kernel.dotnet.PresentationCore { }
namespace Presentation.StaticConstruction.Dialog.Interface { }
namespace Presentation.StaticConstruction.Undo { }
namespace Presentation.StaticConstruction.ViewController { }
namespace Presentation.StaticConstruction.View3d.Tool.EdgeMeasurmentTool { }
namespace Presentation.Winforms.GraphicPanel.ElementsMeasurement { }
namespace HComp.Test { }
