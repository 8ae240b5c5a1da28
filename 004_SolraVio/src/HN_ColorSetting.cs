using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace HColorSetting
{
    /// <summary>
    /// The user's colour settings: a colour file beside the program (elements with a name and an
    /// HTML colour value) whose button colours are laid over the tool strips' colour table.
    /// </summary>
    public class HN_ColorSetting : IDisposable
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Reads the colour file; a missing file leaves the settings empty.</summary>
        public void loadXML(string fileName)
        {
            string path = Path.IsPathRooted(fileName) ? fileName : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            colors.Clear();
            if (!File.Exists(path))
                return;
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlElement element in document.SelectNodes("//*[@name and @value]"))
                colors[element.GetAttribute("name")] = ColorTranslator.FromHtml(element.GetAttribute("value"));
        }

        /// <summary>Lays the loaded button colours over the colour table of every tool strip.</summary>
        public void SetButtonColorTable()
        {
            if (colors.Count > 0)
                ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new ButtonColorTable(colors));
        }

        public void Dispose()
        {
            colors.Clear();
        }

        private class ButtonColorTable : ProfessionalColorTable
        {
            private readonly Dictionary<string, Color> colors;

            public ButtonColorTable(Dictionary<string, Color> colors)
            {
                this.colors = new Dictionary<string, Color>(colors, StringComparer.OrdinalIgnoreCase);
            }

            private Color Get(string name, Color fallback)
            {
                Color color;
                return colors.TryGetValue(name, out color) ? color : fallback;
            }

            public override Color ButtonSelectedHighlight => Get("ButtonSelected", base.ButtonSelectedHighlight);
            public override Color ButtonPressedHighlight => Get("ButtonPressed", base.ButtonPressedHighlight);
            public override Color ButtonCheckedHighlight => Get("ButtonChecked", base.ButtonCheckedHighlight);
        }
    }
}
