// Namespaces that the wind load files name in their using directives and that hold no managed
// type of their own.
namespace WizardTools.Comp { }
namespace GALVATEC.VE { }
namespace GALVATEC.UIClasses { }
namespace Kernel.NET.Translate { }
namespace Kernel.Model.StructureDefinition { }
namespace Kernel.dotnet.Strings { }
namespace HColorSetting { }
namespace H_CSharp_Translation { }
namespace COMP_WindLoad { }
namespace HWindLoad { }
namespace windload_custom_settings { }
