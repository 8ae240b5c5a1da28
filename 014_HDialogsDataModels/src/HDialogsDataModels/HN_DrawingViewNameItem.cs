/*
 * A bindable entry that pairs a view id and name with the drawing picker item it belongs to. Each
 * setter stores a new value and raises PropertyChanged with the property's name only when the
 * value differs from the stored one, so binding the same value again raises nothing. Equals counts
 * two items as equal when all three fields match.
 */
using System;
using System.ComponentModel;
using HDialogsDataModels;
using Presentation.Winforms.Translation;
using std;
using Kernel.dotnet;
using HC_BasicDataType;

namespace HDialogsDataModels
{
    public class HN_DrawingViewNameItem : INotifyPropertyChanged
    {
        public HN_DrawingViewNameItem(HN_DrawingPickerItem drawingPickerItem, string name, int viewId)
        {
            _name = name;
            _viewId = viewId;
            _drawingPickerItem = drawingPickerItem;
        }

        public virtual HN_DrawingPickerItem DrawingPickerItem
        {
            get
            {
                return _drawingPickerItem;
            }
            set
            {
                // Uses the != operator of HN_DrawingPickerItem, so the comparison is by reference
                // unless that type overloads the operator.
                if (value != _drawingPickerItem)
                {
                    _drawingPickerItem = value;
                    String text0 = "DrawingPickerItem";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text0));
                }
            }
        }

        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String != compares contents. Setting Name to "A" when it already holds "A"
                // raises nothing, while going from null to "" counts as a change.
                if (value != _name)

                {
                    _name = value;
                    String text0 = "Name";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text0));
                }
            }
        }

        public virtual Int32 ViewId
        {
            get
            {
                return _viewId;
            }
            set
            {
                if (value != _viewId)

                {
                    _viewId = value;
                    String text0 = "ViewId";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text0));
                }
            }
        }

        public override bool Equals(Object o)
        {
            if (o == null)
            {
                return false;
            }
            if (o == DBNull.Value)
            {
                return false;
            }
            HN_DrawingViewNameItem typedObj = o as HN_DrawingViewNameItem;
            if (typedObj == null)
            {
                return false;
            }
            // Two items with view id 3 and name "Top" that point at different picker-item
            // instances are unequal, unless == on HN_DrawingPickerItem says otherwise.
            if (typedObj._viewId == _viewId && typedObj._name == _name && typedObj._drawingPickerItem == _drawingPickerItem)
            {
                return true;
            }
            return false;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot make the invocation hit null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Lets derived code raise the event for any property name, always with this item as the
        /// sender.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private HN_DrawingPickerItem _drawingPickerItem;

        private String _name;

        private Int32 _viewId;
    }
}
