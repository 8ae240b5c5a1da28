using System;
using System.Diagnostics;
using System.Windows.Forms;

using Kernel.dotnet.Error;

namespace Presentation.Winforms.Managers
{
    /// <summary>
    /// HN_AcceleratorInfo is a simple data structure which contains any key combination and the corresponding action.
    /// </summary>
    public class HN_AcceleratorInfo
    {
        #region C#

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key">Key combination</param>
        /// <param name="action">Action that defines what to do when key combination is pressed</param>
        public HN_AcceleratorInfo(HN_AcceleratorKey key, Action action)
        {
            // Each constructor sets exactly one of the two actions and leaves the other null.
            _key = key;
            _actionEmpty = action;
            _actionWithControl = null;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key">Key combination</param>
        /// <param name="action">Action that defines what to do when key combination is pressed. It takes as argument the control that has the focus.</param>
        public HN_AcceleratorInfo(HN_AcceleratorKey key, Action<Control> action)
        {
            _key = key;
            _actionEmpty = null;
            _actionWithControl = action;
        }

        #endregion

        /// <summary>
        /// This method is used internally to invoke the action in a thread safe manner
        /// </summary>
        /// <param name="control"></param>
        public void BeginInvokeAction(Control control)
        {
            // BeginInvoke queues the action on the control's UI thread and returns at once, so the
            // key handler finishes before the action runs. The control needs a created handle, or
            // BeginInvoke throws.
            control.BeginInvoke(new MethodInvoker(() =>
            {
                // The action that takes the focused control wins if both are set. If neither is
                // set, only debug builds report it, and release builds do nothing.
                if (_actionWithControl != null)
                {
                    _actionWithControl(control);
                }
                else if (_actionEmpty != null)
                {
                    _actionEmpty();
                }
                else
                {
                    Debug.Assert(false);
                }
            }));
        }

        public virtual HN_AcceleratorKey Key => _key;

        private HN_AcceleratorKey _key;
        private Action _actionEmpty;
        private Action<Control> _actionWithControl;

        #endregion
    }
}
