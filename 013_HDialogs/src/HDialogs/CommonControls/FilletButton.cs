using System;
using System.Globalization;
using DevComponents.DotNetBar;

namespace HDialogs.CommonControls
{
    /// <summary>
    /// The drawing editor's fillet button: its drop-down holds the fillet radius, and a radius typed
    /// there is handed on at once.
    /// </summary>
    public class FilletButton : ButtonItem
    {
        public delegate void RadiusChangedArgs(double radius);

        public event RadiusChangedArgs OnRadiusChanged;

        private readonly TextBoxItem _radius = new TextBoxItem("tbFilletRadius", "5");
        private bool _popupOpen;

        public FilletButton()
        {
            AutoExpandOnClick = true;
            SubItems.Add(_radius);
            _radius.InputTextChanged += (sender, e) =>
            {
                double radius;
                if (double.TryParse((_radius.Text ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out radius) && radius > 0)
                    OnRadiusChanged?.Invoke(radius);
            };
            PopupOpen += (sender, e) => _popupOpen = true;
            PopupClose += (sender, e) => _popupOpen = false;
        }

        /// <summary>
        /// The pointer is over the button's drop-down (the radius box) while it is open.
        /// </summary>
        public bool IsMouseOverFull
        {
            get
            {
                var box = _radius.TextBox;
                return _popupOpen && box != null && box.IsHandleCreated
                    && box.RectangleToScreen(box.ClientRectangle).Contains(System.Windows.Forms.Control.MousePosition);
            }
        }
    }
}
