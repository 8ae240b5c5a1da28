using System;
using System.Windows.Forms;

namespace Presentation.Winforms.Managers
{
    /// <summary>
    /// HN_AcceleratorKey is a simple wrapper around a key combination.
    /// It can be used in a dictionary as a key.
    /// </summary>
    public class HN_AcceleratorKey
    {
        #region C#

        private Keys _key;

        public HN_AcceleratorKey(Keys key)
        {
            _key = key;
        }

        public Keys Key => _key;

        /// <summary>
        /// Two keys are equal when their Keys values match, modifier bits included, e.g. Control|S.
        /// </summary>
        public override Int32 GetHashCode() => (Int32)_key;

        public override Boolean Equals(Object obj) => (obj != null && obj.GetHashCode() == this.GetHashCode());

        #endregion
    }
}
