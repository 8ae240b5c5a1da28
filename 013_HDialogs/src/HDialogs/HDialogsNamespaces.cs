// Namespaces that the dialogs name in their using directives and that hold no managed type of
// their own.
namespace HComp.Parameter { }
namespace HComp.PlugIn.Parameters { }
namespace Parameters { }
namespace Controls { }
namespace HDialogs.PLANSETUP_3_Bodenplatte.PropertyGrid { }
