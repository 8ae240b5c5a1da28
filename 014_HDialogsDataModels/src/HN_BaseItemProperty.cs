using System.Windows.Forms;
using HAlgorithm;
using HCoreUtility;
using HGraphNetwork;
using Kernel.dotnet;
using Presentation.Winforms.Translation;

/// <summary>
/// Base for a dialog panel that edits one scene item through the command manager.
/// </summary>
public class HN_BaseItemProperty : HDrawingGeneratorContainer.HN_Property
{
    private unsafe JALDENOR_Base* _item; //! 속성 적용 아이템

    private unsafe H_CommandManager* _commandManager; //! 명령 매니저
    private unsafe JALDENOR_Scene* _scene;                 //! 아이템을 담고 있는 장면
    /// <summary>
    /// Managed view of the native scene held in _scene.
    /// </summary>
    private HN_Scene _managedScene; //!< 관리 객체
}
