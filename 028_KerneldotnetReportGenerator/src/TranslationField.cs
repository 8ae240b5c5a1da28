/*
 * Wraps a TX Text Control text field whose text is kept in several languages. One language at a
 * time is shown in the field. SwitchLanguage and UpdateCurrent copy the field's edited text back
 * into the Translations dictionary before another language is shown. A language added without its
 * own text gets "__" in front of the default or current text, so it stands out as untranslated.
 * Write and ReadFrom store the dictionary and optional parameter code in a versioned layout.
 */
using System;
using System.IO;
using System.Collections.Generic;
using TXTextControl;

namespace Kernel.dotnet.ReportGenerator {
    // Redefinition of TXTextControl.TextPart.TextField
    public class TranslationField
        : ReportField
    {
        private const string KEY_WORD = "Translation";
        private const string KEY_WORD_NAME_SEPARATOR = "%";

        /// <summary>
        /// Entries are kept sorted by language code, which fixes the order in which Write stores
        /// them.
        /// </summary>
        public SortedDictionary<eLanguageCode, string> Translations = new SortedDictionary<eLanguageCode, string>();
        /// <summary>
        /// Language whose text is currently shown in the field; its entry is refreshed from the
        /// field text on switch and update.
        /// </summary>
        private eLanguageCode _currentLanguage = eLanguageCode.NONE;

        /// <summary>
        /// For ID 3 this is "getParameters3".
        /// </summary>
        public string GetParametersFunctionName { get { return $"getParameters{ID}"; } }
        public BindingCode? ScriptParameters { get; set; }

        public new TextField Field {
            get {
                return _TXField as TextField;
            }
        }

        /// <summary>
        /// Builds a field with no text control, text part or text field, holding only the data read
        /// from bytes.
        /// </summary>
        public TranslationField(byte[] data)
            : base(null, null, null, eFieldType.Translation)
        {
            ReadFrom(data);
        }
        public TranslationField(ReportControl textControl, IFormattedText textPart, TextField txField)
            : base(textControl, textPart, txField, eFieldType.Translation)
        {
            ID = txField.ID;
            Name = txField.Name;
            txField.Deleteable = true;
            txField.Editable = true;
            txField.DoubledInputPosition = true;
            txField.HighlightMode = HighlightMode.Always;
            txField.IsSpellCheckingEnabled = false;
        }

        public static string GenerateName(int ID)
        {
            return $"{KEY_WORD}{KEY_WORD_NAME_SEPARATOR}{ID}";
        }

        /// <summary>
        /// Checks only the part before the first "%": "Translation%7" and "Translation" give true,
        /// while "Translations%7" gives false.
        /// </summary>
        public static bool IsTranslation(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            else 
                return name.Split(KEY_WORD_NAME_SEPARATOR[0])[0] == KEY_WORD;
        }

        public override void ScrollTo()
        {
            base.ScrollTo();

            Field.ScrollTo();
            TextPart.Selection.Length = 0; // reset the selection length
        }
        public override void SelectField()
        {
            ScrollTo();
            TextPart.Selection.Length = Field.Length;
        }

        /// <summary>
        /// The text field is set up the same way as in the wrapping constructor and named with
        /// GenerateName. Null is returned if the text part refuses the field.
        /// </summary>
        public static TranslationField CreateTranslationField(ReportControl textControl, IFormattedText textPart, int ID, string label, eLanguageCode language)
        {
            TranslationField translationField = null;
            TextField txField = new TextField();
            txField.ID = ID;
            txField.Name = TranslationField.GenerateName(ID);
            txField.Deleteable = true;
            txField.Editable = true;
            txField.DoubledInputPosition = true;
            txField.HighlightMode = HighlightMode.Always;
            txField.IsSpellCheckingEnabled = false;

            if (!textPart.TextFields.Add(txField)) {
                return null;
            }
            translationField = new TranslationField(textControl, textPart, txField);
            if(translationField != null) {
                // The current language is set before SetLanguage so that the label is also written
                // into the field text.
                translationField._currentLanguage = language;
                translationField.Name = txField.Name;
                translationField.SetLanguage(language, label);
            }
            return translationField;
        }

        /// <summary>
        /// The language being shown cannot be removed; removing a language that is not present does
        /// nothing.
        /// </summary>
        public void RemoveLanguage(eLanguageCode language)
        {
            if(language != _currentLanguage) {
                Translations.Remove(language);
            }
        }

        /// <summary>
        /// Does nothing if the language already exists. Otherwise, with DEFAULT "Total" the new
        /// entry is "__Total", and without DEFAULT the field's current text is used.
        /// </summary>
        public void AddLanguage(eLanguageCode language)
        {
            if(!Translations.ContainsKey(language)) {
                if(Translations.ContainsKey(eLanguageCode.DEFAULT)) {
                    Translations.Add(language, "__" + Translations[eLanguageCode.DEFAULT]);
                } else {
                    Translations.Add(language, "__" + Field.Text);
                }
            }
        }

        /// <summary>
        /// An existing entry takes the given text. A new entry takes "__" plus the DEFAULT text
        /// when a DEFAULT entry exists, and only otherwise the given text. The field is updated
        /// only for the current language, and only when its text differs.
        /// </summary>
        public void SetLanguage(eLanguageCode language, string text)
        {
            if (Translations.ContainsKey(language)) {
                Translations[language] = text;
            } else {
                if (Translations.ContainsKey(eLanguageCode.DEFAULT)) {
                    Translations.Add(language, "__" + Translations[eLanguageCode.DEFAULT]);
                } else {
                    Translations.Add(language, text);
                }
            }
            if (_currentLanguage == language) {
                if (Field.Text != text) {
                    Field.Text = text;
                }
            }
        }

        /// <summary>
        /// The field text is saved into the current language first, since after the switch it would
        /// be overwritten. A language not yet present is created as "__" plus that saved text and
        /// shown that way.
        /// </summary>
        public void SwitchLanguage(eLanguageCode language)
        {
            SetLanguage(_currentLanguage, Field.Text);

            if(Translations.ContainsKey(language)) {
                if (Field.Text != Translations[language]) {
                    Field.Text = Translations[language];
                }
            } else {
                Translations.Add(language, "__" + Field.Text);
                Field.Text = "__" + Field.Text;
            }

            _currentLanguage = language;
        }

        /// <summary>
        /// Copies edits made directly in the field into the current language's entry.
        /// </summary>
        public void UpdateCurrent()
        {
            SetLanguage(_currentLanguage, Field.Text);
        }

        /// <summary>
        /// Version 0 layout: entry count, then each entry as an int language code and a string,
        /// then the optional parameter code as a presence flag plus code.
        /// </summary>
        public override byte[] Write()
        {
            using (MemoryStream ms = new MemoryStream()) {
                using (BinaryWriter bw = new BinaryWriter(ms)) {
                    // Write version
                    bw.Write(0);

                    bw.Write(Translations.Count);
                    foreach(KeyValuePair<eLanguageCode, string> kvp in Translations) {
                        bw.Write((int)kvp.Key);
                        bw.Write(kvp.Value);
                    }
                    writeBindingCode(bw, ScriptParameters);

                    return ms.ToArray();
                }
            }
        }

        public override void ReadFrom(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data)) {
                using (BinaryReader br = new BinaryReader(ms)) {
                    int version = br.ReadInt32();//Read version

                    int count = br.ReadInt32();
                    // Existing entries are dropped so the dictionary holds exactly what was read;
                    // a repeated language code in the data makes Add throw.
                    Translations.Clear();
                    for(int i = 0; i < count; i++) {
                        Translations.Add((eLanguageCode)br.ReadInt32(), br.ReadString());
                    }
                    ScriptParameters = readBindingCode(br);
                }
            }
        }
        void writeBindingCode(BinaryWriter bw, BindingCode? bc)
        {
            bw.Write(bc != null);
            if (bc != null) {
                bc.Value.Write(bw);
            }
        }

        BindingCode? readBindingCode(BinaryReader br)
        {
            if (br.ReadBoolean())
                return BindingCode.ReadFrom(br);
            else
                return null;
        }

        public override string ToString()
        {
            return $"Translation ({ID})";
        }
    }
}
