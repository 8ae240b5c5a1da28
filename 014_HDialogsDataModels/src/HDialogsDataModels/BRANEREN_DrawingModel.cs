/*
 * Declares access to the scene a drawing model holds.
 */
using Kernel.dotnet;

namespace HDialogsDataModels
{
    public interface BRANEREN_DrawingModel
    {
        HN_Scene GetScene();
    }
}
