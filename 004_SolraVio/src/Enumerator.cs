using System;
using System.Windows;

#pragma warning disable CS1591
namespace SolraVio
{
    /// <summary>
    /// WARNING as per FW-28 these values are fixed and CANNOT be changed.
    /// </summary>
    public enum UILanguage
    {
        /// <summary>
        /// Values are gapped on purpose and stored externally, so new languages need a fresh unused
        /// number.
        /// </summary>
        L_GERMAN = 0,
        L_ENGLISH = 1,
        L_FRENCH = 2,
        L_ITALIAN = 4,
        L_PORTUGUESE_PORTUGAL = 5,
        L_SPANISH = 12
    }
    public enum CameraDefaultView
    {
        /// <summary>
        /// Default value, used when no predefined view applies.
        /// </summary>
        Unknow,
        Perspective,
        PerspectiveInversed,
        Front,
        Back,
        Left,
        Right,
        Top,
        Bottom,
        Isometric,
        CameraViewFrontOrBack,
    }
    public delegate void ClickDelegate(object sender, EventArgs e);
    /// <summary>
    /// Stages of the editor's workflow; the first member is the default.
    /// </summary>
    public enum UIPhase
    {
        None,
        VerandaBlock,
        PergolaBlock,
        FullAccessWindow,
        Selection,
        Tool,
        Executed,
        Static3DExecute,
        Static3DResultView
    }
    /// <summary>
    /// Indicates the current selection Mode
    /// </summary>
    public enum SelectionMode
    {
        None,           // No selection at the moment
        Edge,           // The selected element is an edge
        ColinearEdge,   // The selected group contain colinear elements
        Node,           // The selected group contain elements of same type (also contains the NODE selection mode of old FrameWork)
        Infill,         // Infill, glazing selection.
        AddonInfill,    // Addon-Infill, skylight selection.
    }
}
#pragma warning restore CS1591
