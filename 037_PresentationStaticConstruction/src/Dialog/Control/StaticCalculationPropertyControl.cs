/*
 * Shows one object's properties in a DevComponents AdvPropertyGrid laid over a
 * StaticCalculation3DControl. The panel starts hidden and appears on the first ShowObject call,
 * which may come from any thread. Each time the owner resizes, the panel moves to the owner's
 * top-right area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace Presentation.StaticConstruction.Dialog.Control
{
    public class StaticCalculationPropertyControl : UserControl
    {
        private StaticCalculation3DControl _owner;
        private System.ComponentModel.IContainer components;
        AdvPropertyGrid propertyGrid;

        public StaticCalculationPropertyControl(StaticCalculation3DControl owner)
        {
            InitializeComponent();
            _owner = owner;
            _owner.Resize += _owner_Resize;
            this.Hide();
        }

        /// <summary>
        /// Keeps a 20 px gap to the right and top edges; if the owner is too small, the panel
        /// shrinks to fit flush at 0. Example: with the owner 150 wide and the panel 176, oX = -46,
        /// the width becomes 150 and oX = 0. MinimumSize 100x60 bounds the shrink, and nothing here
        /// grows the panel back.
        /// </summary>
        void _owner_Resize(object sender, EventArgs e)
        {
            int oX = _owner.Width - this.Width - 20;
            if (oX < 0)
            {
                this.Width += oX + 20;
                oX = 0;
            }
            int oY = _owner.Height - this.Height - 20;
            if (oY < 0)
            {
                this.Height += oY + 20;
                oY = 0;
            }
            else
                oY = 20;
            this.Location = new Point(oX, oY);
        }

        public void ShowObject(object obj)
        {
            // Calls made off the control's thread are rerun on it synchronously through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ShowObject(obj)));
                return;
            }
            if (!this.Visible)
                this.Show();
            if (propertyGrid.InvokeRequired)
                propertyGrid.Invoke(new MethodInvoker(() => { propertyGrid.SelectedObject = obj; }));
            else
                propertyGrid.SelectedObject = obj;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.propertyGrid = new DevComponents.DotNetBar.AdvPropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.propertyGrid.Location = new System.Drawing.Point(3, 3);
            this.propertyGrid.Margin = new System.Windows.Forms.Padding(0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(170, 300);
            this.propertyGrid.TabIndex = 0;
            // 
            // StaticCalculationPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.propertyGrid);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(100, 60);
            this.Name = "StaticCalculationPropertyControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(176, 306);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
