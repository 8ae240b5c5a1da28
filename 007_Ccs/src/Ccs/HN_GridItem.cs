using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using Kernel.dotnet.Translation;

namespace Ccs {
    // This is the public container (Data transfer object)
    // You could put properties inside here for Changed event and the like.
    // Doesn't implement <IDataErrorInfo> since there is no validation code
    // in the example.
    /// <summary>
    /// Summary description for HN_GridItemData.
    /// </summary>
    public class HN_GridItemData {
        public string ID;
        public string Description;
        public ValueType ModificationDate;
    }

    /// <summary>
    /// Summary description for HN_GridItem.
    /// </summary>
    public partial class HN_GridItem : IComparable, IDisposable {
        private HN_GridItemData leftData;
        private HN_GridItemData rightData;
        private unsafe PermanentData* mergeObject;
        private DataAction action;
        private int state;
        private int itemNum;
        private bool isSelected;
        static private string[] actionNames;
        public Color BackgroundColor;
        public unsafe HN_GridItem(H_DbIndexText* dbIndexOther) :
            this(dbIndexOther, 0) {
        }

        /// <summary>
        /// An entry of the import grid for a record of the other data base (its id, text and date
        /// from the kernel's index entry), on the right; the left side is this data base's record,
        /// empty until it is compared.
        /// </summary>
        public unsafe HN_GridItem(H_DbIndexText* dbIndexOther, int aState) {
            leftData = new HN_GridItemData();
            rightData = new HN_GridItemData();
            if (dbIndexOther != null) {
                rightData.ID = Module1.H_DbIndexText_GetId(dbIndexOther);
                rightData.Description = Module1.H_DbIndexText_GetText(dbIndexOther);
                rightData.ModificationDate = (DateTime)Module1.H_DbIndexText_GetDate(dbIndexOther);
            }
            state = aState;
            BackgroundColor = Color.White;
        }

        // free managed resources
        private unsafe void FreeManagedResources() {
            // Both release paths close the same DCL; the pointer is reset so a second Dispose
            // does not close it again.
            if (mergeObject != null) {
                Module1.HDV_CloseDcl((PtObject*)mergeObject, 0);
                mergeObject = null;
            }
        }

        // free native resources
        private unsafe void FreeNativeResources() {
            if (mergeObject != null)
                Module1.HDV_CloseDcl((PtObject*)mergeObject, 0);
        }
#region public methods
        /// <summary>
        /// Must be called before ImportActionName reads a name in range, or the array is still
        /// null.
        /// </summary>
        static public void SetTranslation(HN_Translation translation) {
            // The five names are indexed by the numeric DataAction value, 0 to 4.
            actionNames = new string[5];
            actionNames[0] = translation.Get(7, "__Insert");
            actionNames[1] = translation.Get(8, "__Identical");
            actionNames[2] = translation.Get(9, "__Different");
            actionNames[3] = translation.Get(10, "__Merged");
            actionNames[4] = translation.Get(11, "__Overwrite");
        }
        /// <summary>
        /// Wird für das Selektionsfeld bzw. für die Markierung zur Mehrfachselektion benutzt.
        /// Es muß beim Serialisieren ausgeschlossen werden, wenn keine Mehrfachselektion
        /// erfolgen soll.
        /// </summary>
        public bool IsSelected {
            get {
                return isSelected;
            }
            set {
                isSelected = value;
            }
        }
        public unsafe PermanentData* MergeObject {
            get {
                return mergeObject;
            }
            // Setting a new pointer closes the old DCL first, so the item always owns only the
            // current one.
            set {
                // MergeObject wird nach der Berechnung in HN_Object übernommen.
                // Liegt das HN_GridItem hinter einem Haignumerierten Knoten, existiert 
                // für das HN_Object der selbe MergeObject-Zeiger!
                // Sobald der Doppelpunkt in Rot angezeigt werden soll, kann die DCL 
                // nicht immer freigegeben werden.
                if (mergeObject != null)
                    Module1.HDV_CloseDcl((PtObject*)mergeObject, 0);
                mergeObject = value;
            }
        }
        public int ItemNum {
            get {
                return itemNum;
            }
            set {
                itemNum = value;
            }
        }
        /// <summary>
        /// Db-prefixed properties read leftData, the others rightData.
        /// </summary>
        public string DbId {
            get {
                return rightData.ID;
            }
        }
        public string DbItemId {
            get {
                return leftData.ID;
            }
        }
        public string Description {
            get {
                return rightData.Description;
            }
        }
        public string DbItemDescription {
            get {
                return leftData.Description;
            }
        }
        public ValueType LastModified {
            get {
                return rightData.ModificationDate;
            }
        }
        public ValueType DbItemLastModified {
            get {
                return leftData.ModificationDate;
            }
        }
        public DataAction ImportAction {
            get {
                return action;
            }
            set {
                action = value;
            }
        }
        public string ImportActionName {
            get {
                int index = (int)action;
                // Action values outside 0 to 4 show "-" instead of a name.
                if (index >= 0 && index < 5)
                    return actionNames[index];
                return "-";
            }
        }
        public int State {
            get {
                return state;
            }
            set {
                state = value;
            }
        }
        /// <summary>
        /// Sorts by item number in descending order: the larger number compares as smaller, so it
        /// comes first.
        /// </summary>
        public virtual int CompareTo(object obj) {
            if (obj is HN_GridItem) {
                int left = itemNum;
                int right = (obj as HN_GridItem).itemNum;
                if (left == right)
                    return 0;
                else if (left > right)
                    return -1;
                return 1;
            }
            // Any other object counts as equal, so mixed lists keep no defined order.
            return 0;
        }
#endregion

#region free resources
        /// <summary>
        /// Lets corrupted-state exceptions from native close calls reach this method's callers
        /// instead of passing it by.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                FreeManagedResources();
            } else {
                FreeNativeResources();
            }
        }
        /// <summary>
        /// freigeben von ungemanagten Ressourcen
        /// </summary>
        public void Dispose() {
            Dispose(true);
            // No finalizer is defined in the shown class, so this call only matters for a subclass
            // that adds one.
            GC.SuppressFinalize(this);
            // Keeps the item alive until the native close above has finished.
            GC.KeepAlive(this);
        }
#endregion
    }
}
