/*
 * Makes a rendering context for the chosen API lazily, on the first paint after the handle exists,
 * and raises Render between MakeCurrent and SwapBuffers. Changing the API or the anti-aliasing, or
 * losing the handle, releases the context so a later paint rebuilds it. Mouse and key events go to
 * the tools, newest first, until one reports it handled the event, which triggers a repaint.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Winforms
{
    namespace GraphicPanel
    {
        /// <summary>
        /// The 3D view panel: owns the drawing context of its API, raises Render on each paint
        /// and hands mouse and key events to its tools. Where the context cannot be made (no such
        /// API on the machine) the panel stays blank and its tools still work.
        /// </summary>
        public class Panel_3D : UserControl
        {
            private readonly List<Tool> tools = new List<Tool>();
            private GraphicsAPI graphicsAPI = GraphicsAPI.OpenGL;
            private AALevel antiAliasing = AALevel.None;
            private bool contextResizePrevented;

            public event RenderEventHandler Render;

            public Panel_3D()
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            }

            public Context Context { get; private set; }

            /// <summary>True once the context of the API is made and loaded.</summary>
            public bool isAPILoaded => Context != null && Context.IsLoaded;

            public GraphicsAPI GraphicsAPI
            {
                get { return graphicsAPI; }
                set
                {
                    // Assigning the API already in use keeps a live context; any other assignment
                    // releases it so the next OnPaint makes a context for the new API.
                    if (graphicsAPI == value && Context != null)
                        return;
                    graphicsAPI = value;
                    ReleaseContext();
                    Invalidate();
                }
            }

            public AALevel AntiAliasing
            {
                get { return antiAliasing; }
                set
                {
                    // Unlike GraphicsAPI, every assignment drops the context, even of the same
                    // level, because the level reaches a context only when it is made.
                    antiAliasing = value;
                    ReleaseContext();
                    Invalidate();
                }
            }

            /// <summary>The panel's tools, in the order they were added.</summary>
            public List<Tool> Tools => tools;

            public void AddTool(Tool tool)
            {
                if (tool != null && !tools.Contains(tool))
                    tools.Add(tool);
            }

            public void RemoveTool(Tool tool)
            {
                tools.Remove(tool);
            }

            /// <summary>Whether a resize waits for the size to settle; this panel resizes its context
            /// at once, so there is nothing to wait for.</summary>
            public void UseTimedResize(bool use)
            {
            }

            /// <summary>Keeps the context at its size until ForceContextResize.</summary>
            public void PreventContextResize()
            {
                contextResizePrevented = true;
            }

            public void ForceContextResize()
            {
                contextResizePrevented = false;
                Context?.Resize(this);
                Invalidate();
            }

            private void EnsureContext()
            {
                // Making a context needs the window handle, so before the handle exists creation
                // waits for a later paint.
                if (Context != null || !IsHandleCreated)
                    return;
                try
                {
                    // GDIPlus and XNA both get a GDI context; OpenGL and any other value get a GL
                    // context. The alias names share their base values, so DX11 selects DirectX.
                    switch (graphicsAPI)
                    {
                        case GraphicsAPI.DirectX: Context = new DxContext(Handle, Width, Height, antiAliasing); break;
                        case GraphicsAPI.GDIPlus:
                        case GraphicsAPI.XNA: Context = new GDIContext(Handle, Width, Height); break;
                        default: Context = new GlContext(Handle, Width, Height, antiAliasing); break;
                    }
                }
                catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException || ex is TypeInitializationException || ex is SharpDX.SharpDXException)
                {
                    // A missing native library or a failed driver setup leaves Context null;
                    // OnPaint then fills with BackColor and tries again to make a context on every
                    // later paint.
                    Context = null;
                }
            }

            private void ReleaseContext()
            {
                Context?.Dispose();
                Context = null;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                EnsureContext();
                if (Context == null)
                {
                    e.Graphics.Clear(BackColor);
                    return;
                }
                // The context is made current before Render so the handlers draw into this panel,
                // and buffers swap only after all handlers have run.
                Context.MakeCurrent();
                Render?.Invoke(this, new RenderEventArgs(Context));
                Context.SwapBuffers();
            }

            protected override void OnPaintBackground(PaintEventArgs e)
            {
            }

            protected override void OnResize(EventArgs e)
            {
                base.OnResize(e);
                if (!contextResizePrevented)
                    Context?.Resize(this);
                Invalidate();
            }

            protected override void OnHandleDestroyed(EventArgs e)
            {
                // The context is tied to the handle, so it is released with it; a recreated handle
                // gets a new context on the next paint.
                ReleaseContext();
                base.OnHandleDestroyed(e);
            }

            private void Dispatch(Func<Tool, bool> handle)
            {
                // Tools are tried from the last added to the first. The index check keeps the loop
                // in range if a handler removes tools while it runs.
                for (int i = tools.Count - 1; i >= 0; i--)
                {
                    if (i < tools.Count && handle(tools[i]))
                    {
                        Invalidate();
                        return;
                    }
                }
            }

            protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); Dispatch(t => t.OnMouseMove(this, e)); }
            /// <summary>
            /// Clicking gives the panel focus, so later key events reach it and its tools.
            /// </summary>
            protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Focus(); Dispatch(t => t.OnMouseDown(this, e)); }
            protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); Dispatch(t => t.OnMouseUp(this, e)); }
            protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); Dispatch(t => t.OnMouseClick(this, e)); }
            protected override void OnMouseDoubleClick(MouseEventArgs e) { base.OnMouseDoubleClick(e); Dispatch(t => t.OnMouseDoubleClick(this, e)); }
            protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Dispatch(t => t.OnMouseWheel(this, e)); }
            protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); Dispatch(t => t.OnMouseEnter(this, e)); }
            protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); Dispatch(t => t.OnMouseLeave(this, e)); }

            private Keys handedKey = Keys.None;

            /// <summary>Hands a key that the owning form caught first to the tools; its KeyDown is then not dispatched again.</summary>
            public void KeyHandle(Keys keyData)
            {
                // Only the key code is kept, without Shift, Ctrl or Alt, and only the key code is
                // passed to the tools.
                handedKey = keyData & Keys.KeyCode;
                Dispatch(t => t.OnKeyPress(this, handedKey));
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                // When a key handed in through KeyHandle also arrives as KeyDown, that KeyDown is
                // skipped once so the tools see the key only once. For example,
                // KeyHandle(Keys.Control | Keys.A) stores A, and the next KeyDown of A is not
                // dispatched.
                if (e.KeyCode == handedKey)
                {
                    handedKey = Keys.None;
                    return;
                }
                Dispatch(t => t.OnKeyPress(this, e.KeyCode));
            }
        }
    }
}
