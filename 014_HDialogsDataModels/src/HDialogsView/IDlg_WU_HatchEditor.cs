/*
 * Declares a hatch editor view that is given its controller and binds to a hatch model.
 */
using HDialogsControllers;
using HDialogsDataModels;
using System.Windows.Forms;

namespace HDialogsView
{
    public interface IDlg_WU_HatchEditor
    {
        void SetController(BRANEREN_HatchController controller);
        
        void BindToModel(BRANEREN_HatchModel model);

    }
}
