namespace Kernel.dotnet.wrapper
{
  /// <summary>
  /// Shape model wrapper. The fixations field is never assigned in this class.
  /// </summary>
  [ContextClass(TranslateID = 826, DefaultLabel = "Veranda Model")]
  public class VerandaModel : ShapeModel
  {
    private SupportsFixations _supportsFixations;
    private unsafe H_VerandaModel* VerandaModelPointer()
    {
      return (H_VerandaModel*)pointer;
    }
  }
}
