/*
 * Wraps a shape model handle as a slopped facade model, with a helper that reinterprets the base
 * pointer as its specific native type.
 */
namespace Kernel.dotnet.wrapper
{
  [ContextClass(TranslateID = 600, DefaultLabel = "Slopped Facade Model")]
  public class SloppedFacadeModel : ShapeModel
  {
      public unsafe SloppedFacadeModel(H_ShapeModel* t) : base(t) { }
    private SupportsFixations _supportsFixations;
    private unsafe H_SloppedFacadeModel* SloppedFacadeModelPointer()
    {
      return (H_SloppedFacadeModel*)pointer;
    }
  }
}
