// The namespace of the job wizard's pages, which the error viewer imports while using no type of it;
// the first commit holds no file of it. The marker only makes the namespace exist.
namespace Presentation.Winforms.Wizard.WU_JOB { internal static class NamespaceMarker039 { } }
