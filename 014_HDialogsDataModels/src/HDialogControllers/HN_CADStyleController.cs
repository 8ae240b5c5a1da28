/*
 * Lets the user edit a copy of their CAD style configuration through two binding lists and write
 * the edits back. The constructor takes a copy of the current user's configuration into native
 * memory. BindStyleLists fills the text and dimension style lists from that copy, and UI code
 * edits them through the add and lookup helpers. SaveConfiguration rebuilds the copy's native
 * lists from the binding lists, then copies the whole configuration over the user's. Dispose frees
 * the copy.
 */
using HDialogsDataModels;
using System;
using System.ComponentModel;

namespace HDialogControllers
{
    public class HN_CADStyleController : IDisposable
    {
        /// <summary>
        /// Comes from CreateCopy and is released by Dispose with Module1.delete, so neither it nor
        /// pointers taken from it may be used after disposal.
        /// </summary>
        unsafe H_CADStyleConfiguration* _cadStyleConfiguration;

        BindingList<HN_TextStyleItem> _textStyleList;
        BindingList<HN_DimensionStyleItem> _dimensionStyleList;

        public unsafe HN_CADStyleController()
        {
            _cadStyleConfiguration = H_CADStyleConfiguration.CreateCopy(HP_UserConfiguration.GetCurrentUserConfig()->getCadStyleConfiguration());

            _textStyleList = new BindingList<HN_TextStyleItem>();
            _dimensionStyleList = new BindingList<HN_DimensionStyleItem>();
        }

        /// <summary>
        /// Fills the binding lists from the configuration's text and dimension styles; a dimension
        /// style is joined to its text style by name.
        /// </summary>
        public unsafe void BindStyleLists()
        {
            // Clearing first makes the call repeatable, but calling it again throws away unsaved
            // list edits and rebuilds from the native lists.
            _textStyleList.Clear();
            _dimensionStyleList.Clear();
            NativeRecord11* textStyles = NativeTextStyleList();
            // Field 1 goes through int.Parse, so a stored size that is not an integer throws
            // FormatException.
            for (int i = 0; i < CadStyleLists.Count(textStyles); i++)
                _textStyleList.Add(new HN_TextStyleItem(CadStyleLists.Field(textStyles, i, 0),
                    int.Parse(CadStyleLists.Field(textStyles, i, 1)), CadStyleLists.Field(textStyles, i, 2)));
            // Text styles must be loaded before this loop, because each dimension style looks up
            // its text style object in _textStyleList by name. An unknown name leaves it with a
            // null text style.
            NativeRecord10* dimensionStyles = NativeDimensionStyleList();
            for (int i = 0; i < CadStyleLists.Count(dimensionStyles); i++)
                _dimensionStyleList.Add(new HN_DimensionStyleItem(CadStyleLists.Field(dimensionStyles, i, 0),
                    FindTextStyleItemByName(CadStyleLists.Field(dimensionStyles, i, 1))));
        }

        /// <summary>
        /// Writes the edited lists into the configuration and makes it the user's CAD styles.
        /// </summary>
        public unsafe void SaveConfiguration()
        {
            NativeRecord11* textStyles = NativeTextStyleList();
            // The native list is cleared and then refilled in binding-list order, so removed items
            // vanish and the stored order follows the UI lists.
            CadStyleLists.Clear(textStyles);
            foreach (var item in _textStyleList)
                CadStyleLists.Add(textStyles, item.StyleName, item.Size.ToString(), item.FontName);
            NativeRecord10* dimensionStyles = NativeDimensionStyleList();
            CadStyleLists.Clear(dimensionStyles);
            foreach (var item in _dimensionStyleList)
                CadStyleLists.Add(dimensionStyles, item.StyleName, item.TextStyle?.StyleName);
            // Copies the whole edited configuration into the current user's. The controller still
            // owns its copy, which still needs Dispose.
            HP_UserConfiguration.GetCurrentUserConfig()->getCadStyleConfiguration()->CopyFrom(_cadStyleConfiguration);
        }

        private void DisposeList()
        {
        }

        public unsafe H_CADStyleConfiguration* GetCADStyleConfiguration()
        {
            return _cadStyleConfiguration;
        }

        public unsafe NativeRecord11* NativeTextStyleList()
        {
            return _cadStyleConfiguration->getTextStyleList();
        }

        public unsafe NativeRecord10* NativeDimensionStyleList()
        {
            return _cadStyleConfiguration->getDimensionStyleList();
        }

        public BindingList<HN_TextStyleItem> GetTextStyleList() { return _textStyleList; }
        public BindingList<HN_DimensionStyleItem> GetDimensionStyleList() { return _dimensionStyleList; }

        public void AddNewTextStyle(string fontName, int fontSize, string styleName)
        {
            var newStyle = new HN_TextStyleItem(fontName, fontSize, styleName);
            _textStyleList.Add(newStyle);
        }
        public void AddNewDimensionStyle(string styleName, string textStyle)
        {
            // The text style name is resolved against the list as it is now. A name that is not
            // present gives a null text style.
            var newStyle = new HN_DimensionStyleItem(styleName, FindTextStyleItemByName(textStyle));
            _dimensionStyleList.Add(newStyle);
        }

        /// <summary>
        /// Add methods do not check for duplicates, so callers can use these checks first. The ==
        /// comparison is ordinal and case-sensitive.
        /// </summary>
        public bool CheckIfTextStyleExistsByName(string styleName)
        {
            foreach (var item in _textStyleList)
            {
                if (item.StyleName == styleName)
                    return true;
            }
            return false;
        }

        public bool CheckIfDimensionStyleExistsByName(string styleName)
        {
            foreach (var item in _dimensionStyleList)
            {
                if (item.StyleName == styleName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// If names repeat, the first match in list order is returned.
        /// </summary>
        public HN_TextStyleItem FindTextStyleItemByName(string styleName)
        {
            foreach (var item in _textStyleList)
            {
                if (item.StyleName == styleName)
                    return item;
            }
            return null;
        }

        public HN_DimensionStyleItem FindDimensionStyleItemByName(string styleName)
        {
            foreach (var item in _dimensionStyleList)
            {
                if (item.StyleName == styleName)
                    return item;
            }
            return null;
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // Native memory is released only when Dispose runs with disposing true.
            if (!disposing)
            {
                return;
            }

            if (_cadStyleConfiguration != null)
            {
                Module1.delete((void*)_cadStyleConfiguration, (ulong)sizeof(H_CADStyleConfiguration));
                // Setting the pointer to null makes a second Dispose call do nothing.
                _cadStyleConfiguration = null;
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
