// Namespaces that the dialogs name in their using directives and that hold no managed type of
// their own.
namespace HComp.Parameter { }
namespace HComp.PlugIn.Parameters { }
namespace Parameters { }
namespace Controls { }
namespace HDialogs.PLANSETUP_3_Bodenplatte.PropertyGrid { }
namespace FileDescriptor { }
namespace HDialogs.BarControls.Interop { }
namespace HDialogs.DataModel { }
namespace HDialogs.Hcmu.Connector { }
namespace HDialogs.Hcmu.ConnectorInfo { }
namespace HDialogs.Hcmu.GraphicsViewer { }
namespace HDialogs.Impl.Dialog.PropertyObserver { }
namespace HDialogs.Impl.DialogIF { }
namespace HDialogs.Impl.SubCfgIF { }
namespace HDialogs.Impl.Type { }
namespace HDialogs.SubCfgControl { }
namespace HDialogs.GlassSupplierAddress { }
namespace HDialogs.SurfaceFinishPicker { }
namespace HDialogsControllers.GlassPanelTable { }
namespace HGraphicsViewer.Connector { }
namespace HGraphicsViewer.DrawingTools { }
