using System;
using System.Windows.Forms;

namespace Presentation.Winforms
{
    namespace GraphicPanel
    {
        /// <summary>
        /// A mouse and keyboard tool of a Panel_3D. The panel hands each event to its tools, the
        /// last added first, until one returns true (it used the event and the panel redraws).
        /// </summary>
        public abstract class Tool
        {
            public virtual bool OnMouseMove(object sender, MouseEventArgs e) { return false; }
            public virtual bool OnMouseDown(object sender, MouseEventArgs e) { return false; }
            public virtual bool OnMouseUp(object sender, MouseEventArgs e) { return false; }
            public virtual bool OnMouseClick(object sender, MouseEventArgs e) { return false; }
            public virtual bool OnMouseDoubleClick(object sender, MouseEventArgs e) { return false; }
            public virtual bool OnMouseWheel(object sender, MouseEventArgs e) { return false; }
            public virtual bool OnMouseEnter(object sender, EventArgs e) { return false; }
            public virtual bool OnMouseLeave(object sender, EventArgs e) { return false; }
            public virtual bool OnKeyPress(object sender, Keys key) { return false; }

            /// <summary>Raised with the tool when it has applied a change to the model.</summary>
            public event Action<object> Applyed;
            /// <summary>Raised with the tool when it asks to be left (escape, done).</summary>
            public event Action<object> Exit;
            /// <summary>Raised with the tool when it has been taken off the panel.</summary>
            public event Action<object> Detached;

            public virtual void OnApplyed() { Applyed?.Invoke(this); }
            public virtual void OnExit() { Exit?.Invoke(this); }
            protected void OnDetached() { Detached?.Invoke(this); }

            /// <summary>Called by the owner before it takes the tool off the panel.</summary>
            public virtual void Detach() { OnDetached(); }
        }
    }
}
