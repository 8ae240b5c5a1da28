// Namespaces of the kernel that files import but whose own classes are not in the commit (or are
// written elsewhere under Kernel.dotnet); they declare nothing.
namespace Kernel.dotnet.Scene { }
namespace Kernel.dotnet.Glazing { }
namespace Kernel.dotnet.SeamStock { }
namespace Kernel.dotnet.Excel { }
namespace Kernel.dotnet.Diffusion { }
namespace Kernel.dotnet.FileException { }
namespace Kernel.dotnet.Trigonometrie { }
namespace CctxClasses { }
namespace CPPToolClasses { }
namespace Kernel.dotnet.graph { }
namespace CsLanguages { }
