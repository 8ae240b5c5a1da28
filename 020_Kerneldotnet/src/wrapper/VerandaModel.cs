/*
 * Wraps a shape model handle as a veranda model; its helper reinterprets the base pointer as the
 * specific native type.
 */
namespace Kernel.dotnet.wrapper
{
  [ContextClass(TranslateID = 826, DefaultLabel = "Veranda Model")]
  public class VerandaModel : ShapeModel
  {
      public unsafe VerandaModel(H_ShapeModel* t) : base(t) { }
    private SupportsFixations _supportsFixations;
    private unsafe H_VerandaModel* VerandaModelPointer()
    {
      return (H_VerandaModel*)pointer;
    }
  }
}
