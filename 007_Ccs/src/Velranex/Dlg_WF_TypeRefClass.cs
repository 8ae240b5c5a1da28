/*
 * A dialog that shows type classes as a tree of checkable nodes, with OK and Cancel buttons that
 * close it with the matching DialogResult. Setting ObjectType stores the new type and then calls
 * FillTypeClasses. UpdateChecked sets each top-level node's check mark from isTypeClass applied to
 * the number stored in that node's Tag. The form owns a native type-class pointer and releases it
 * when the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Ccs;

namespace Velranex
{
    /// <summary>
    /// TypeRef 타입 리스트를 출력해주는 창
    /// </summary>
    public partial class Dlg_WF_TypeRefClass : Form
    {
        /// <summary>
        /// TypeRef 클래스 리스트 
        /// </summary>
        protected unsafe NativeTypeInfo* typeClass;

        /// <summary>
        /// 찾고자 하는 Object의 타입
        /// </summary>
        protected CCS_pt_type m_eObjectType;

        private Panel velranexPanelV21;
        private Button bt_OK;
        private Button bt_Cancel;
        private DevComponents.AdvTree.AdvTree tv_list;
        private Panel panel_btn;
        private ElementStyle elementStyle;
        private ElementStyle sSelectedStyle;
        /// <summary>
        /// Disposed by DisposeManaged, and only when it is not null.
        /// </summary>
        private Container components;

        /// <summary>
        /// Runs only on the Dispose(true) path: components first, then the native list.
        /// </summary>
        private void DisposeManaged()
        {
            Container obj = components;
            if (obj != null)
            {
                ((IDisposable)obj).Dispose();
            }
            DisposeNative();
        }

        private unsafe void DisposeNative()
        {
            NativeTypeInfo* val = typeClass;
            if (val != null)
            {
                // The type classes are destroyed before their 24-byte block is deleted; setting
                // the pointer to null makes a repeated call do nothing.
                NativeMethods.DestroyTypeClasses(val);
                NativeMethods.Delete((void*)val, 24UL);
                typeClass = null;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// 선택된 형식 초기화
        /// </summary>
        protected void UpdateChecked()
        {
            int nodeIndex = 0;
            // Only top-level nodes are visited, and nothing happens when the tree is empty; each
            // Tag must be an HN_TypeClass, or the cast throws.
            if (nodeIndex < tv_list.Nodes.Count) {
                do
                {
                    HN_TypeClass tag = (HN_TypeClass)tv_list.Nodes[nodeIndex].Tag;
                    tv_list.Nodes[nodeIndex].Checked = isTypeClass(tag.num);

                    nodeIndex++;
                }
                while (nodeIndex < tv_list.Nodes.Count);
            }
            GC.KeepAlive(this);
        }

        public CCS_pt_type ObjectType
        {
            get { return m_eObjectType; }
            // The value is stored before FillTypeClasses runs.
            set { m_eObjectType = value; FillTypeClasses(); }
        }

        public bool IsReady
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // True once the tree holds at least one top-level node.
                bool result = tv_list.Nodes.Count > 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        private void InitializeComponent()
        {
            velranexPanelV21 = new Panel();
            panel_btn = new Panel();
            bt_OK = new Button();
            bt_Cancel = new Button();
            tv_list = new DevComponents.AdvTree.AdvTree();
            elementStyle = new ElementStyle();
            sSelectedStyle = new ElementStyle();
            velranexPanelV21.SuspendLayout();
            panel_btn.SuspendLayout();
            ((ISupportInitialize)tv_list).BeginInit();
            SuspendLayout();
            // 
            // velranexPanelV21
            // 
            velranexPanelV21.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            velranexPanelV21.Controls.Add(panel_btn);
            velranexPanelV21.Controls.Add(tv_list);
            velranexPanelV21.Dock = DockStyle.Fill;
            velranexPanelV21.Location = new Point(0, 0);
            velranexPanelV21.Name = "velranexPanelV21";
            velranexPanelV21.Size = new Size(267, 310);
            velranexPanelV21.TabIndex = 0;
            // 
            // panel_btn
            // 
            panel_btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            panel_btn.BackColor = SystemColors.Control;
            panel_btn.Controls.Add(bt_OK);
            panel_btn.Controls.Add(bt_Cancel);
            panel_btn.Location = new Point(0, 284);
            panel_btn.Name = "panel_btn";
            panel_btn.Size = new Size(267, 35);
            panel_btn.TabIndex = 3;
            // 
            // bt_OK
            // 
            bt_OK.AccessibleRole = AccessibleRole.PushButton;
            bt_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bt_OK.BackColor = Color.Transparent;
            bt_OK.DialogResult = DialogResult.OK;
            bt_OK.Location = new Point(108, 3);
            bt_OK.MinimumSize = new Size(0, 20);
            bt_OK.Name = "bt_OK";
            bt_OK.Size = new Size(75, 23);
            bt_OK.TabIndex = 1;
            bt_OK.Text = "OK";
            bt_OK.UseVisualStyleBackColor = false;
            // 
            // bt_Cancel
            // 
            bt_Cancel.AccessibleRole = AccessibleRole.PushButton;
            bt_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bt_Cancel.BackColor = Color.Transparent;
            bt_Cancel.DialogResult = DialogResult.Cancel;
            bt_Cancel.Location = new Point(189, 3);
            bt_Cancel.MinimumSize = new Size(0, 20);
            bt_Cancel.Name = "bt_Cancel";
            bt_Cancel.Size = new Size(75, 23);
            bt_Cancel.TabIndex = 0;
            bt_Cancel.Text = "Cancel";
            bt_Cancel.UseVisualStyleBackColor = false;
            // 
            // tv_list
            // 
            tv_list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tv_list.BackgroundStyle.CornerType = eCornerType.Square;
            tv_list.LicenseKey = "00000000-0000-0000-0000-000000000000";
            tv_list.Location = new Point(12, 12);
            tv_list.Name = "tv_list";
            tv_list.PathSeparator = ";";
            tv_list.Size = new Size(243, 266);
            tv_list.SelectionBox = false;
            tv_list.TabIndex = 2;
            tv_list.NodeStyle = elementStyle;
            tv_list.NodeStyleSelected = sSelectedStyle;
            // 
            // elementStyle
            // 
            elementStyle.CornerType = eCornerType.Square;
            elementStyle.Name = "elementStyle";
            elementStyle.TextColor = SystemColors.ControlText;
            // 
            // sSelectedStyle
            // 
            sSelectedStyle.BackColor = SystemColors.ActiveCaption;
            sSelectedStyle.CornerType = eCornerType.Square;
            sSelectedStyle.Name = "sSelectedStyle";
            sSelectedStyle.TextColor = SystemColors.ActiveCaptionText;
            // 
            // Dlg_WF_TypeRefClass
            // 
            AcceptButton = bt_OK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            CancelButton = bt_Cancel;
            ClientSize = new Size(267, 310);
            Controls.Add(velranexPanelV21);
            ForeColor = SystemColors.WindowText;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Dlg_WF_TypeRefClass";
            ShowIcon = false;
            Text = "TypeRef Class";
            Load += new EventHandler(Dlg_WF_TypeRefClass_Load);
            velranexPanelV21.ResumeLayout(false);
            panel_btn.ResumeLayout(false);
            ((ISupportInitialize)tv_list).EndInit();
            ResumeLayout(false);
        }

        private void Dlg_WF_TypeRefClass_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Native memory is freed on both paths, and base.Dispose runs in finally even if freeing
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                DisposeNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// TypeRef 타입 리스트 
        /// </summary>
        protected class HN_TypeClass
        {
            /// <summary>
            /// The number UpdateChecked passes to isTypeClass.
            /// </summary>
            public int num;
            public string text;

            public HN_TypeClass(int n, string t)
            {
                num = n;
                text = t;
            }
        }
    }
}
