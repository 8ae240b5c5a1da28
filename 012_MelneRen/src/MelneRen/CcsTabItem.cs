/*
 * Tab item that can be shown as disabled without using the tab control's own enabled state.
 * Setting Disable to true paints the tab silver with dim gray text, and setting it back restores
 * saved normal colors. Each public color property writes both the base value and that saved copy.
 * While the tab is disabled, the mouse enter and leave handlers swap the parent tab strip's whole
 * color scheme for a copy with silver hover colors, then put the original back.
 */
using DevComponents.DotNetBar;
using System;
using System.Drawing;

namespace MelneRen
{
    public class CcsTabItem : TabItem
    {
        /// <summary>
        /// Saved normal colors, reapplied by SetStyleByDisableState(false). They are first captured
        /// in the constructor and then kept current by the property setters below.
        /// </summary>
        private System.Drawing.Color defaultBackColor;
        private System.Drawing.Color defaultBackColor2;
        private System.Drawing.Color defaultBorderColor;
        private System.Drawing.Color defaultDarkBorderColor;
        private System.Drawing.Color defaultLightBorderColor;
        private DevComponents.DotNetBar.eTabItemColor defaultPredefinedColor;
        private System.Drawing.Color defaultTextColor;
        /// <summary>
        /// The parent's original scheme and its disabled-hover copy. Both are created on the first
        /// hover over a disabled tab and reused afterwards.
        /// </summary>
        private DevComponents.DotNetBar.TabColorScheme defaultColorScehme;
        private DevComponents.DotNetBar.TabColorScheme disableColorScehme;
        bool _disable;
        public bool Disable
        {
            get { return _disable; }
            set
            {
                SetStyleByDisableState(value);
                _disable = value;
            }
        }
        /// <summary>
        /// Each hiding property writes through to the base item and also updates the saved default,
        /// so re-enabling restores the last assigned color. Because these properties hide rather
        /// than override, assigning through a TabItem-typed reference skips the saved copy.
        /// </summary>
        public new System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                this.defaultBackColor = value;
            }
        }

        public new System.Drawing.Color BackColor2
        {
            get
            {
                return base.BackColor2;
            }
            set
            {
                base.BackColor2 = value;
                this.defaultBackColor2 = value;
               
            }
        }

        public new System.Drawing.Color BorderColor
        {
            get
            {
                return base.BorderColor;
            }
            set
            {
                base.BorderColor = value;
                this.defaultBorderColor = value;
            }
        }

        public new System.Drawing.Color DarkBorderColor
        {
            get
            {
                return base.DarkBorderColor;
            }
            set
            {
                base.DarkBorderColor = value;
                this.defaultDarkBorderColor = value;
            }
        }

        public new System.Drawing.Color LightBorderColor
        {
            get
            {
                return base.LightBorderColor;
            }
            set
            {
                base.LightBorderColor = value;
                this.defaultLightBorderColor = value;
            }
        }

        public new DevComponents.DotNetBar.eTabItemColor PredefinedColor
        {
            get
            {
                return base.PredefinedColor;
            }
            set
            {
                base.PredefinedColor = value;
                this.defaultPredefinedColor = value;
            }
        }

        public new System.Drawing.Color TextColor
        {
            get
            {
                return base.TextColor;
            }
            set
            {
                base.TextColor = value;
                this.defaultTextColor = value;
            }
        }

        public CcsTabItem(System.ComponentModel.IContainer parent) :
            base(parent)
        {
            this.Disable = false;
            // The hover handlers are attached once for the item's lifetime and do nothing while
            // Disable is false.
            this.MouseEnter += OnMouseEnter;
            this.MouseLeave += OnMouseLeave;
            // Snapshot of the base colors as constructed, used until a public color setter
            // replaces them.
            defaultBackColor = base.BackColor;
            defaultBackColor2 = base.BackColor2;
            defaultBorderColor = base.BorderColor;
            defaultDarkBorderColor = base.BorderColor;
            defaultLightBorderColor = base.LightBorderColor;
            defaultPredefinedColor = base.PredefinedColor;
            defaultTextColor = base.TextColor;
        }

        /// <summary>
        /// This handler acts only while the tab is disabled. On first use it copies every field of
        /// the parent's current scheme into a new TabColorScheme, changing only the hot colors,
        /// then installs that copy on the parent. Later hovers reuse the cached copy, and the
        /// parent's original scheme is captured only that once.
        /// </summary>
        private void OnMouseEnter(object sender, EventArgs e)
        {

            if (this.Disable)
            {
                if (defaultColorScehme == null)
                {
                    defaultColorScehme = this.Parent.ColorScheme;
                    disableColorScehme = new TabColorScheme();
                    disableColorScehme.Style = defaultColorScehme.Style;
                    disableColorScehme.TabBackground = defaultColorScehme.TabBackground;
                    disableColorScehme.TabBackground2 = defaultColorScehme.TabBackground2;
                    disableColorScehme.TabBackgroundGradientAngle = defaultColorScehme.TabBackgroundGradientAngle;
                    disableColorScehme.TabBorder = defaultColorScehme.TabBorder;
                    disableColorScehme.TabItemBackground = defaultColorScehme.TabItemBackground;
                    disableColorScehme.TabItemBackground2 = defaultColorScehme.TabItemBackground2;
                    disableColorScehme.TabItemBackgroundGradientAngle = defaultColorScehme.TabItemBackgroundGradientAngle;
                    disableColorScehme.TabItemBorder = defaultColorScehme.TabItemBorder;
                    disableColorScehme.TabItemBorderDark = defaultColorScehme.TabItemBorderDark;
                    disableColorScehme.TabItemBorderLight = defaultColorScehme.TabItemBorderLight;
                    disableColorScehme.TabItemText =defaultColorScehme.TabItemText ;
                    // The hot colors use silver and dim gray so hovering a disabled tab looks the
                    // same as its resting disabled colors from SetStyleByDisableState.
                    disableColorScehme.TabItemHotBackground = System.Drawing.Color.Silver;
                    disableColorScehme.TabItemHotBackground2 = System.Drawing.Color.Silver;
                    disableColorScehme.TabItemHotBorder =System.Drawing.Color.Silver;
                    disableColorScehme.TabItemHotBorderDark = System.Drawing.Color.Silver;
                    disableColorScehme.TabItemHotBorderLight = System.Drawing.Color.Silver;
                    disableColorScehme.TabItemHotText =System.Drawing.Color.DimGray;
                    disableColorScehme.TabItemSelectedBackground =defaultColorScehme.TabItemSelectedBackground;
                    disableColorScehme.TabItemSelectedBackground2 = defaultColorScehme.TabItemSelectedBackground2;
                    disableColorScehme.TabItemSelectedBorder = defaultColorScehme.TabItemSelectedBorder;
                    disableColorScehme.TabItemSelectedBorderDark = defaultColorScehme.TabItemSelectedBorderDark;
                    disableColorScehme.TabItemSelectedBorderLight = defaultColorScehme.TabItemSelectedBorderLight;
                    disableColorScehme.TabItemSelectedText = defaultColorScehme.TabItemSelectedText;
                    disableColorScehme.TabItemSeparator = defaultColorScehme.TabItemSeparator;
                    disableColorScehme.TabItemSeparatorShade = defaultColorScehme.TabItemSeparatorShade;
                    disableColorScehme.TabPanelBackground = defaultColorScehme.TabPanelBackground;
                    disableColorScehme.TabPanelBackground2 = defaultColorScehme.TabPanelBackground2;
                    disableColorScehme.TabPanelBorder = defaultColorScehme.TabPanelBorder;
                }
                    // The scheme belongs to the parent, so this changes hover colors for the whole
                    // tab strip until the mouse leaves this item.
                    Parent.ColorScheme = disableColorScehme;
              
            }
        }

        /// <summary>
        /// Restores the parent's original scheme. The null check covers a leave with no earlier
        /// enter while disabled, for example when Disable was turned on while the pointer was
        /// already over the tab.
        /// </summary>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (this.Disable)
            {
                if (defaultColorScehme != null)
                {
                    this.Parent.ColorScheme = defaultColorScehme;
                }
            }
            
        }

        /// <summary>
        /// True resets the predefined color to Default, sets every color to silver and the text to
        /// dim gray. False reapplies the saved defaults. The false branch goes through the
        /// PredefinedColor property, which rewrites the saved predefined color with the same value.
        /// </summary>
        private void SetStyleByDisableState(bool disable)
        {
            if (disable)
            {
                base.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Default;
                base.BackColor = Color.Silver;
                base.BackColor2 = Color.Silver;
                base.BorderColor = Color.Silver;
                base.DarkBorderColor = Color.Silver;
                base.LightBorderColor = Color.Silver;
                base.TextColor = Color.DimGray;
            }
            else
            {
                PredefinedColor = this.defaultPredefinedColor;
                base.BackColor = defaultBackColor;
                base.BackColor2 = defaultBackColor2;
                base.BorderColor = defaultBorderColor;
                base.DarkBorderColor = defaultDarkBorderColor;
                base.LightBorderColor = defaultLightBorderColor;
                base.TextColor = defaultTextColor;
            }
        }
    }
}
