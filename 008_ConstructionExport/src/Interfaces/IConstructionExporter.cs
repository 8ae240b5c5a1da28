/*
 * Defines one contract for writing a construction, with its wireframe model, scene root,
 * application and user details, into an export folder.
 */
using ConstructionExport.IFC;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;

namespace ConstructionExport.Interfaces
{
    public interface IConstructionExporter
    {
        void Export(ConstructionInfo constructionInfo, WireframeModel wireframeModel, GraphElement sceneRoot,
            ApplicationInfo appInfo, UserAndOrganizationInfo userInfo, string exportFolder);
    }
}
