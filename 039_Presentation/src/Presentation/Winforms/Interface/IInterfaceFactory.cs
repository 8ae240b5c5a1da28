/*
 * Bundles a ribbon provider and a content control provider with a SaveToModel operation.
 */
namespace Presentation.Winforms.Interface
{
    public interface IInterfaceFactory
    {
        IRibbonProvider RibbonProvider { get; }
        IContentControlProvider ContentControlProvider { get; }

        void SaveToModel();
    }
}
