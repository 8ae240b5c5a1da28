/*
 * Holds the pixel size and element type for a picker selection, defaulting to 500 by 500 and
 * TYPE_3D_IMAGE; Dispose has nothing to release.
 */
using System;

namespace Kernel.dotnet.ConstructionPicker
{
    public class HN_PickerSelectionSettings : IDisposable
    {
        int _size_x;
        int _size_y;
        eElementType _type;

        public HN_PickerSelectionSettings()
        {
            _size_x = 500;
            _size_y = 500;
            _type = eElementType.TYPE_3D_IMAGE;
        }

        /// <summary>
        /// Values are stored as given, with no range check, so zero or negative sizes pass through.
        /// </summary>
        public HN_PickerSelectionSettings(int px_x, int px_y, eElementType t)
        {
            _size_x = px_x;
            _size_y = px_y;
            _type = t;
        }

        public Int32 SizeX
        {
            get { return _size_x; }
            set { _size_x = value; }
        }

        public Int32 SizeY
        {
            get { return _size_y; }
            set { _size_y = value; }
        }

        public eElementType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The object holds no resources, so there is nothing to free for either value of
        /// disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing) {

        }
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize ( this );
        }

    }
}
