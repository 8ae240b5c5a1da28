/*
 * Provides a global instance slot and overridable operations on a language item list; every base
 * method does nothing or returns an empty string, false or null.
 */
using System;

namespace Presentation.Winforms.Translation {

    public class LanguageItemListWrapper {
        public static LanguageItemListWrapper Instance;

        public virtual void SetTextInCurrentLanguage(String text, bool aIsCodeK) {
        }

        public virtual String GetTextInCurrentLanguage(bool aIsCodeK) {
            return "";
        }

        public virtual bool EditLanguageItemList() {
            return false;
        }

        public virtual LanguageItemListWrapper CreateNewLanguageItemList() {
            return null;
        }

        public virtual void CopyFrom(LanguageItemListWrapper languageItemList) {
        }
    }
}
