/*
 * Exchanges the child controls of two panels in place, so whatever was shown in one appears in the
 * other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

class PanelSwitch : IDisposable
{
    Panel panel1, panel2;

    public PanelSwitch(Panel panel1,Panel panel2)
    {
        this.panel1 = panel1;
        this.panel2 = panel2;
    }

    public void Switch()
    {
        // Snapshots both collections first, since Clear and Add change them while they would
        // otherwise be iterated.
        List<Control> p = new List<Control>();
        List<Control> p2 = new List<Control>();

        foreach (Control c in panel1.Controls)
            p.Add(c);

        foreach (Control c in panel2.Controls)
            p2.Add(c);

        panel1.Controls.Clear();
        panel2.Controls.Clear();

        foreach (Control c in p2)
        {
            panel1.Controls.Add(c);
        }

        foreach (Control c in p)
        {
            panel2.Controls.Add(c);
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Releases nothing; the panels are never disposed here.
    /// </summary>
    protected virtual void Dispose(bool disposing) { }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
