/*
 * Contract for a geometry form that exchanges a shape model, reports validity, accepts panels,
 * exposes a wind load geometry manager, and resets calculation and values.
 */
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Utilities;
using System.Collections.Generic;

namespace Presentation.StaticConstruction.Dialog.Geometry
{
    public interface IGeometryForm
    {
        void SetModel(ShapeModel model);
        ShapeModel GetModel();

        bool ModelIsValid();
        void ResumeGeometry();
        WindLoadGeometryManager GetWindLoadManager();
        void ResetCalculation();
        void SetPanels(List<StaticPanel> panels);
        void ResetValues();
    }
}
