/*
 * Holds a set of display options as plain read/write properties, each backed by one private field,
 * with no validation or change notification. The only derived value is DisplayInfillData, which
 * combines the three infill flags on every read. Defaults come from the field initializers:
 * feedback lines and the work plane start on, the end edge number scale starts at 1, and every
 * other flag starts false.
 */
using Kernel.dotnet.Framework;

namespace SolraVio
{
    public class ViewParameters
    {
        public bool DrawEndEdgeNumbers
        {
            get { return mbDrawEndEdgeNumbers; }
            set { mbDrawEndEdgeNumbers = value; }
        }

        public bool DrawEdgeOrientation
        {
            get { return mbDrawEdgeOrientation; }
            set { mbDrawEdgeOrientation = value; }
        }

        /// <summary>
        /// The setter accepts any float, including zero or negative values, and stores it
        /// unchanged.
        /// </summary>
        public float EndEdgeNumbersScale
        {
            get { return mdEndEdgeNumbersScale; }
            set { mdEndEdgeNumbersScale = value; }
        }
        public bool DrawFaceNormal
        {
            get { return mbDrawFaceNormal; }
            set { mbDrawFaceNormal = value; }
        }

        public bool EdgeColors
        {
            get { return mbEdgeColors; }
            set { mbEdgeColors = value; }
        }
        /// <summary>
        /// Left and right are separate fields, so both can be true or both false at once; nothing
        /// here makes them exclusive.
        /// </summary>
        public bool EdgeColorPositionLeft
        {
            get { return mbEdgeColorPositionLeft; }
            set { mbEdgeColorPositionLeft = value; }
        }

        public bool StructIsBeingFolded
        {
            get { return mbStructIsBeingFolded; }
            set { mbStructIsBeingFolded = value; }
        }
        
        public bool EdgeColorPositionRight
        {
            get { return mbEdgeColorPositionRight; }
            set { mbEdgeColorPositionRight = value; }
        }

        public bool NodeColors
        {
            get { return mbNodeColors; }
            set { mbNodeColors = value; }
        }

        public bool ShowCutPlanes
        {
            get { return mbShowCutPlanes; }
            set { mbShowCutPlanes = value; }
        }
        public bool ShowFacesAlignement
        {
            get { return mbShowFacesAlignement; }
            set { mbShowFacesAlignement = value; }
        }
        public bool DetailedDrawing
        {
            get { return mbDetailedDrawing; }
            set { mbDetailedDrawing = value; }
        }

        public bool ShowWorkPlane
        {
            get { return mbShowWorkPlane; }
            set { mbShowWorkPlane = value; }
        }

        public bool DisplayFeedbackLines
        {
            get { return mbDisplayFeedbackLines; }
            set { mbDisplayFeedbackLines = value; }
        }

        /// <summary>
        /// The backing field has no initializer, so a new instance reports the enum's zero value
        /// until a caller sets it.
        /// </summary>
        public ElementTypeEnum ActiveElementType
        {
            get { return m_ActiveElementType; }
            set { m_ActiveElementType = value; }
        }

        /// <summary>
        /// Read-only and computed on each read, so it cannot go stale after any infill flag
        /// changes. Example: code false, thickness true, composition false gives true; only all
        /// three false gives false. Mixing the field and the properties is equivalent because those
        /// getters just return their fields.
        /// </summary>
        public bool DisplayInfillData => mbDisplayInfillCode||DisplayInfillThickness||DisplayInfillComposition;

        public bool DisplayInfillCode 
        { 
            get { return mbDisplayInfillCode; } 
            set { mbDisplayInfillCode = value; }
        }
        
        public bool DisplayInfillThickness
        { 
            get { return mbDisplayInfillThickness; }
            set { mbDisplayInfillThickness = value; }
        }
        
        public bool DisplayInfillComposition
        {
            get { return mbDisplayInfillComposition; }
            set { mbDisplayInfillComposition = value; }
        }

        public bool DisplayEdgeProfileID
        {
            get { return mbDisplayEdgeProfileID; }
            set { mbDisplayEdgeProfileID = value; }
        }
        /// <summary>
        /// Fields without an initializer start false by the language default.
        /// </summary>
        private bool mbDrawFaceNormal;
        private bool mbEdgeColors;
        private bool mbEdgeColorPositionLeft;
        private bool mbEdgeColorPositionRight;
        private bool mbNodeColors;
        /// <summary>
        /// Starts true, so feedback lines are on for a new instance until a caller turns them off.
        /// </summary>
        private bool mbDisplayFeedbackLines = true;
        private bool mbStructIsBeingFolded;
        private bool mbShowCutPlanes;
        private bool mbDrawEndEdgeNumbers;
        private bool mbDrawEdgeOrientation;
        /// <summary>
        /// The scale starts at 1 rather than 0, the float default.
        /// </summary>
        private float mdEndEdgeNumbersScale = 1f;

        private ElementTypeEnum m_ActiveElementType;
        private bool mbShowFacesAlignement;
        private bool mbDetailedDrawing;
        /// <summary>
        /// Starts true, so the work plane is shown for a new instance.
        /// </summary>
        private bool mbShowWorkPlane = true;
        private bool mbDisplayInfillCode;
        private bool mbDisplayInfillThickness;
        private bool mbDisplayInfillComposition;
        private bool mbDisplayEdgeProfileID;
    }
}
