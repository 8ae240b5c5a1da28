/*
 * Tab page for the report generator that tags a page with a page kind, an ID and a data name, and
 * can return the code editor it hosts.
 */
using System.ComponentModel;

namespace Presentation.Winforms.ReportGenerator
{
    public class TabPageReportGenerator : TabPageCustom
    {
        #region TYPES

        /// <summary>
        /// Explicit values keep each kind's numeric value fixed if members are reordered.
        /// </summary>
        public enum ePageType
        {
            Report = 0,
            Script = 1,
            Custom = 2,
            ScriptReport = 3,
            ScriptHeader = 4,
            SourceCode = 5
        }

        #endregion

        #region Properties

        public ePageType PageType { get; set; }
        /// <summary>
        /// Starts at -1 until a caller assigns an ID.
        /// </summary>
        public int ID { get; set; } = -1;
        public string DataName { get; set; }

        #endregion

        private IContainer components;

        public TabPageReportGenerator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Looks only at the first child control; it returns null when the page has no controls or
        /// that child is not a CodeEditor.
        /// </summary>
        public CodeEditor GetCodeEditor()
        {
            if (Controls.Count > 0)
            {
                if (Controls[0] is CodeEditor)
                {
                    return Controls[0] as CodeEditor;
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }

}
