// Namespaces that the dialog data models name in their using directives and that hold no
// managed type of their own.
namespace HComp { }
namespace HKernel_UnsafeWrappers { }
namespace HKernel_DotNetWrappers { }
namespace HVisu { }
namespace HDialogsRenderControl { }
namespace HLicenceManager { }
namespace HDialogsPresentation.Helpers { }
namespace HPersistentHelpers { }
namespace HLayerManager { }
namespace HDrawingGenerator { }
namespace HSceneTools { }
namespace HSceneObjectModel { }
namespace HPreConfigSystem { }
namespace HControlLibrary { }
namespace HCoreUtility { }
namespace HC_BasicDataType { }
namespace HAlgorithm { }
namespace HGraphNetwork { }
namespace HPreConfigSystem.PreConfigurator.ArticleLayer { }
