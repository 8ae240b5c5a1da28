/*
 * Holds a global dialog hook whose base ShowDialog does nothing.
 */
using System;

namespace Presentation.Winforms.Translation {

    public class ITranslationDialog {
        public static ITranslationDialog TranslationDialog;

        public virtual void ShowDialog(IntPtr section, int number) {
        }
    }
}
