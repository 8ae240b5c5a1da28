/*
 * Wraps a shape model handle as a two-panes model; its helper reinterprets the base pointer as the
 * specific native type.
 */
namespace Kernel.dotnet.wrapper
{
  [ContextClass(TranslateID = 817, DefaultLabel = "Two Panes Model")]
  public class TwoPanesModel : ShapeModel
  {
      public unsafe TwoPanesModel(H_ShapeModel* t) : base(t) { }
    private SupportsFixations _supportsFixations;
    private unsafe H_TwoPanesModel* TwoPanesModelPointer()
    {
      return (H_TwoPanesModel*)pointer;
    }
  }
}
