/*
 * Builds a WinForms tree node for one report field. The icon and label come from the node type the
 * caller passes and from the field's concrete class. All the logic is in the constructor, with one
 * branch per eType. Each branch sets ImageIndex and SelectedImageIndex to the same Icons constant,
 * so the icon does not change when the node is selected. Each branch also builds Text from the
 * field ID plus details for that type. The Icons constants are indices into the ImageList of the
 * TreeView that hosts the node. Type and Field stay readable on the node after construction.
 */
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    /// <summary>
    /// Element de la NavigationTree
    /// </summary>
    internal class NavigationNode : TreeNode
    {
        /// <summary>
        /// Type du noeud dans la navigationTree
        /// </summary>
        public eType Type { get; set; }

        /// <summary>
        /// Icones pour les différent types d'objets
        /// </summary>
        private static class Icons
        {
            /// <summary>
            /// Fichier image
            /// </summary>
            public const int File_Image = 5;

            /// <summary>
            /// Code à barre 2D
            /// </summary>
            public const int Barcode_2D = 11;

            /// <summary>
            /// Champ texte libre
            /// </summary>
            public const int Text = 9;

            /// <summary>
            /// Traduction
            /// </summary>
            public const int Position = 12;

            /// <summary>
            /// Fichier texte
            /// </summary>
            public const int File_Text = 2;

            /// <summary>
            /// Fichier numérique
            /// </summary>
            public const int File_Number = 0;

            /// <summary>
            /// Fichier decimal
            /// </summary>
            public const int File_Decimal = 1;

            /// <summary>
            /// Fichier date
            /// </summary>
            public const int File_Date = 4;

            /// <summary>
            /// Fichier booléen
            /// </summary>
            public const int File_Boolean = 3;

            /// <summary>
            /// Table de données
            /// </summary>
            public const int Table = 7;

            /// <summary>
            /// Liste déroulante
            /// </summary>
            public const int List = 6;

            /// <summary>
            /// Script
            /// </summary>
            public const int Code = 8;

            /// <summary>
            /// Fichier Non valide
            /// </summary>
            public const int File_Invalid = 10;
        }

        /// <summary>
        /// Champ rattaché à la navigationTree
        /// </summary>
        public ReportField Field { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="field">Champ lié</param>
        /// <param name="type">Type</param>
        /// <param name="currentLanguage">Language utilisé</param>
        public NavigationNode(ReportField field, eType type, eLanguageCode currentLanguage)
        {
            // Type is assigned before the branches because they test the property, not the
            // parameter; the Context branch likewise reads the field back through Field.
            Type = type;
            Field = field;

            // Tables and text frames show the ID. When a loop code list is set, they add it and
            // the row count: ID 3, CodeListLoop "L" and RowsToLoop 5 give "3 - L (5)".
            if (Type == eType.Table)
            {
                // The as-cast result is used without a null check, so a Table node must receive a
                // TableField. Any other class throws NullReferenceException when CodeListLoop is
                // read.
                TableField tableField = field as TableField;
                ImageIndex = Icons.Table;
                SelectedImageIndex = Icons.Table;
                Text = string.Format("{0}", field.ID);
                if (tableField.CodeListLoop != null)
                {
                    Text += string.Format(" - {0} ({1})", tableField.CodeListLoop, tableField.RowsToLoop);
                }
            }
            else if (Type == eType.TextFrame)
            {
                // Same pattern as the table branch; it needs a TextFrameField.
                TextFrameField textFrameField = field as TextFrameField;
                ImageIndex = Icons.Text;
                SelectedImageIndex = Icons.Text;
                Text = string.Format("{0}", field.ID);
                if (textFrameField.CodeListLoop != null)
                {
                    Text += string.Format(" - {0} ({1})", textFrameField.CodeListLoop, textFrameField.RowsToLoop);
                }
            }
            else if (Type == eType.Context)    // When the node type is a context requested field
            {
                // When the field is an image
                if (Field is ContextImageField)
                {
                    // Images and barcodes show the ID and the variable path of the context value,
                    // each with its own fixed icon.
                    ImageIndex = Icons.File_Image;
                    SelectedImageIndex = Icons.File_Image;
                    Text = string.Format("{0} - {1}", field.ID, (field as ContextImageField).Info.VariablePath);
                }
                else if (Field is ContextBarcodeField)
                {
                    ImageIndex = Icons.Barcode_2D;
                    SelectedImageIndex = Icons.Barcode_2D;
                    Text = string.Format("{0} - {1}", field.ID, (field as ContextBarcodeField).Info.VariablePath);
                }
                else if (Field is ContextTextField)
                {
                    // Text fields add the format in brackets when one is set, so ID 7 with path P
                    // and format N2 reads "7 - P [N2]".
                    ContextTextField cTF = field as ContextTextField;
                    Text = string.Format("{0} - {1}", field.ID, cTF.Info.VariablePath);
                    if (!string.IsNullOrEmpty(cTF.Format))
                    {
                        Text += string.Format(" [{0}]", cTF.Format);
                    }

                    // The icon follows an exact, case-sensitive match on the type name. Any other
                    // name leaves ImageIndex unset, so the tree's default image shows. A Context
                    // field of none of the three checked classes gets neither text nor icon.
                    if (cTF.Info.Type == "String")
                    {
                        ImageIndex = Icons.File_Text;
                        SelectedImageIndex = Icons.File_Text;
                    }
                    else if (cTF.Info.Type == "Int32")
                    {
                        ImageIndex = Icons.File_Number;
                        SelectedImageIndex = Icons.File_Number;
                    }
                    else if (cTF.Info.Type == "Double")
                    {
                        ImageIndex = Icons.File_Decimal;
                        SelectedImageIndex = Icons.File_Decimal;
                    }
                    else if (cTF.Info.Type == "DateTime")
                    {
                        ImageIndex = Icons.File_Date;
                        SelectedImageIndex = Icons.File_Date;
                    }
                    else if (cTF.Info.Type == "bool")
                    {
                        ImageIndex = Icons.File_Boolean;
                        SelectedImageIndex = Icons.File_Boolean;
                    }
                }
            }
            else if (Type == eType.Script)
            {
                // Scripts show the ID and script name, then the format in brackets if set. A
                // script that is not linked then shows its inline code after a colon, as in "5 -
                // Total [N2] : code".
                ScriptField sF = field as ScriptField;
                ImageIndex = Icons.Code;
                SelectedImageIndex = Icons.Code;
                Text = string.Format("{0} - {1}", field.ID, sF.ScriptName);
                if (!string.IsNullOrEmpty(sF.Format))
                {
                    Text += string.Format(" [{0}]", sF.Format);
                }

                if (!sF.IsLinked)
                {
                    Text += string.Format(" : {0}", sF.InlineCode);
                }
            }
            else if (Type == eType.Parameter)
            {
                ParameterField pF = field as ParameterField;
                ImageIndex = Icons.List;
                SelectedImageIndex = Icons.List;
                // The placeholders print the parameter type (index 2) before its name (index 1).
                // So ID 4, name Lang and type Boolean give "4 - (Boolean) Lang".
                Text = string.Format("{0} - ({2}) {1}", field.ID, pF.Parameter.Name, pF.Parameter.Type);
            }
            else if (Type == eType.Translation)
            {
                TranslationField tF = field as TranslationField;
                ImageIndex = Icons.Position;
                SelectedImageIndex = Icons.Position;
                // The label uses the first of these that exists: the translation for the current
                // language, the LNG_FR one, the first dictionary entry, and finally the bare ID
                // when the dictionary is empty.
                if (tF.Translations.ContainsKey(currentLanguage))
                {
                    Text = string.Format("{0} - {1}", field.ID, tF.Translations[currentLanguage]);
                }
                else if (tF.Translations.ContainsKey(eLanguageCode.LNG_FR))
                {
                    Text = string.Format("{0} - {1}", field.ID, tF.Translations[eLanguageCode.LNG_FR]);
                }
                else if (tF.Translations.Count > 0)
                {
                    Text = string.Format("{0} - {1}", field.ID, tF.Translations.First());
                }
                else
                {
                    Text = field.ID.ToString();
                }
            }
            else if (Type == eType.Invalid)
            {
                ImageIndex = Icons.File_Invalid;
                SelectedImageIndex = Icons.File_Invalid;
                // Invalid fields are labelled from their Text and Name rather than their ID.
                Text = string.Format("{0} - {1}", field.Text, field.Name);
            }
        }

        /// <summary>
        /// Type d'enregistrement
        /// </summary>
        public enum eType
        {
            /// <summary>
            /// Description du contexte
            /// </summary>
            Context,

            /// <summary>
            /// Paramétrage manuel
            /// </summary>
            Parameter,

            /// <summary>
            /// Table
            /// </summary>
            Table,

            /// <summary>
            /// Script
            /// </summary>
            Script,

            /// <summary>
            /// Zone de texte libre
            /// </summary>
            TextFrame,

            /// <summary>
            /// Traduction
            /// </summary>
            Translation,

            /// <summary>
            /// Invalide
            /// </summary>
            Invalid,
        }
    }
}
