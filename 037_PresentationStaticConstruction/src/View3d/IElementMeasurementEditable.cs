/*
 * Callbacks for measurement text box editing, and for ending it with or without applying.
 */
namespace Presentation.StaticConstruction.View3d
{
    public interface IElementMeasurementEditable
    {
        void MeasurementTbEditEnd(bool apply);
        void MeasurementTbEdited();
    }
}
