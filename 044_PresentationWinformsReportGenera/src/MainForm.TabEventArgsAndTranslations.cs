/*
 * Defines the event data for closing and switching tabs, and the language entries used for
 * translations. TranslationList builds its Translation items from integer language codes through
 * GetData, which attaches a name text ID and a flag icon to each code. Depending on the display
 * mode, it lists the given languages or every allowed language that is not already given. It can
 * also test for, remove and export the codes again.
 */
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Carries the index of the tab that is being closed.
    /// </summary>
    public class CloseEventArgs : EventArgs
    {
        public int SelectedIndex { get; private set; }

        public CloseEventArgs(int selectedIndex)
        {
            SelectedIndex = selectedIndex;
        }
    }

    /// <summary>
    /// Carries the tab index before and after a switch.
    /// </summary>
    public class TabSwitchEventArgs : EventArgs
    {
        public int OldIndex { get; private set; }

        public int NewIndex { get; private set; }

        public TabSwitchEventArgs(int oldIndex, int newIndex)
        {
            OldIndex = oldIndex;
            NewIndex = newIndex;
        }
    }

    /// <summary>
    /// Describes one language entry: its code, the text ID used for the language name and a flag
    /// icon. A new instance stands for German with text ID 0 and no icon until GetData fills it;
    /// IsNew starts as false.
    /// </summary>
    public class Translation
    {
        public System.Drawing.Image Icon { get; set; }
        public int LanguageTextID { get; set; }
        public eLanguageCode LanguageCode { get; set; }
        /// <summary>
        /// True falls es noch keinen DB-Eintrag für den gegebenen Sprachcode gibt.
        /// </summary>
        public bool IsNew { get; set; }

        public Translation()
        {
            Icon = null;
            LanguageTextID = 0;
            LanguageCode = eLanguageCode.GERMAN;
        }
    }

    public class TranslationList
    {
        public List<Translation> Items { get; set; }

        public TranslationList()
        {
            this.Items = new List<Translation>();
        }

        /// <summary>
        /// Erstellt Translations entweder mit den für sie durch languageCodes
        /// übergebenen Übersetzungen oder mit allen noch nicht durch languageCodes
        /// übergebenen Übersetzungen.
        /// </summary>
        /// <param name="languageCodes">
        /// Codes der Übersetzungen für displayMode = ShowExisting oder indexe 
        /// aller bereits vergebenen Übersetzungen für displayMode = ShowNotExisting.
        /// </param>
        /// <param name="displayMode"></param>
        public TranslationList(List<int> languageCodes, eTranslationDisplayMode displayMode)
        {
            // Any display mode other than the three handled cases leaves the list empty.
            this.Items = new List<Translation>();
            switch (displayMode)
            {
                // In both existing modes one entry is built per given code, in the given order, so
                // a repeated code gives a repeated entry.
                case eTranslationDisplayMode.VIEW_EXISTING:
                case eTranslationDisplayMode.EDIT_EXISTING:
                    foreach (int languageCode in languageCodes)
                    {
                        this.AddTranslation(languageCode);
                    }
                    break;
                case eTranslationDisplayMode.VIEW_NOT_EXISTING:
                    // The candidates are all eLanguageCode values in enum value order, minus
                    // NO_TRANSLATION, INVALID_TRANSLATION_FORMAT and every value at or above
                    // DEPRECATED_NO_OR_WRONG_COLUMN_ID. Codes already present in languageCodes are
                    // then skipped, so if German and English are given, every other allowed
                    // language is offered.
                    var languages = ((eLanguageCode[])Enum.GetValues(typeof(eLanguageCode))).Cast<int>().Where(l => l != (int)eLanguageCode.NO_TRANSLATION
                        && l != (int)eLanguageCode.INVALID_TRANSLATION_FORMAT
                        && l < (int)eLanguageCode.DEPRECATED_NO_OR_WRONG_COLUMN_ID).ToList();
                    foreach (var language in languages)
                    {
                        if (!languageCodes.Contains(language))
                        {
                            this.AddTranslation(language);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true when at least one item has the given code.
        /// </summary>
        public bool Has(eLanguageCode language)
        {
            var item = Items.FirstOrDefault(i => i.LanguageCode == language);
            return item != null ? true : false;
        }

        private void AddTranslation(int languageCode)
        {
            this.Items.Add(GetData(languageCode));
        }

        /// <summary>
        /// Sets the text ID and flag icon for each language that has a case. A code without a case
        /// keeps text ID 0 and a null icon, while LanguageCode still holds the cast value even if
        /// it is not a defined enum member.
        /// </summary>
        public static Translation GetData(int languageCode)
        {
            var translation = new Translation();
            translation.LanguageCode = (eLanguageCode)languageCode;
            switch (translation.LanguageCode)
            {
                case eLanguageCode.GERMAN:
                    translation.LanguageTextID = 53;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Germany;
                    break;
                case eLanguageCode.ENGLISH:
                    translation.LanguageTextID = 54;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.UnitedKingdom;
                    break;
                case eLanguageCode.FRENCH:
                    translation.LanguageTextID = 55;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.France;
                    break;
                case eLanguageCode.DUTCH:
                    translation.LanguageTextID = 56;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Netherland;
                    break;
                case eLanguageCode.ITALIAN:
                    translation.LanguageTextID = 57;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Italy;
                    break;
                case eLanguageCode.PORTUGUESE:
                    translation.LanguageTextID = 58;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Portugal;
                    break;
                case eLanguageCode.POLISH:
                    translation.LanguageTextID = 59;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Poland;
                    break;
                case eLanguageCode.SWEDISH:
                    translation.LanguageTextID = 60;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Sweden;
                    break;
                case eLanguageCode.NORWEGIAN:
                    translation.LanguageTextID = 61;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Norway;
                    break;
                case eLanguageCode.DANISH:
                    translation.LanguageTextID = 62;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Denmark;
                    break;
                case eLanguageCode.CZECH:
                    translation.LanguageTextID = 63;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.CzechRepublic;
                    break;
                case eLanguageCode.RUSSIAN:
                    translation.LanguageTextID = 64;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Russia;
                    break;
                case eLanguageCode.SPANISH:
                    translation.LanguageTextID = 65;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Spain;
                    break;
                case eLanguageCode.BRAZILIAN_PORTUGUESE:
                    translation.LanguageTextID = 66;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Brazil;
                    break;
                case eLanguageCode.GREEK:
                    translation.LanguageTextID = 67;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Greece;
                    break;
                case eLanguageCode.BELARUSIAN:
                    translation.LanguageTextID = 68;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Belarus;
                    break;
                case eLanguageCode.BULGARIAN:
                    translation.LanguageTextID = 69;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Bulgaria;
                    break;
                case eLanguageCode.BOSNIAN_AND_HERZEGOVINIAN:
                    translation.LanguageTextID = 70;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.BosniaAndHerzegovina;
                    break;
                case eLanguageCode.CROATIAN:
                    translation.LanguageTextID = 71;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Croatia;
                    break;
                case eLanguageCode.HUNGARIAN:
                    translation.LanguageTextID = 72;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Hungary;
                    break;
                case eLanguageCode.ROMANIAN:
                    translation.LanguageTextID = 73;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Romania;
                    break;
                case eLanguageCode.SERBIAN:
                    translation.LanguageTextID = 74;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Serbia;
                    break;
                case eLanguageCode.SLOVAK:
                    translation.LanguageTextID = 75;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Slovakia;
                    break;
                case eLanguageCode.SLOVENE:
                    translation.LanguageTextID = 76;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Slovenia;
                    break;
                case eLanguageCode.UKRAINIAN:
                    translation.LanguageTextID = 77;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Ukraine;
                    break;
                case eLanguageCode.FINNISH:
                    translation.LanguageTextID = 78;
                    translation.Icon = Winforms.ReportGenerator.Properties.Resources.Finland;
                    break;
            }
            return translation;
        }

        /// <summary>
        /// Both conversions keep the item order and any duplicates.
        /// </summary>
        public List<int> ToIntList()
        {
            List<int> items = new List<int>();
            foreach (var item in this.Items)
            {
                items.Add((int)item.LanguageCode);
            }
            return items;
        }

        public List<eLanguageCode> ToList()
        {
            List<eLanguageCode> items = new List<eLanguageCode>();
            foreach (var item in this.Items)
            {
                items.Add(item.LanguageCode);
            }
            return items;
        }

        /// <summary>
        /// Removes at most one item. The loop keeps the last match, so with duplicates only the
        /// last one is removed. With no match, Remove(null) finds nothing to remove unless the list
        /// holds a null item.
        /// </summary>
        public void RemoveTranslation(eLanguageCode languageCode)
        {
            Translation itemToDelete = null;
            foreach (var item in this.Items)
            {
                if (item.LanguageCode == languageCode)
                {
                    itemToDelete = item;
                }
            }
            this.Items.Remove(itemToDelete);
        }
    }
}
