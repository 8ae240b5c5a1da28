/*
 * One read-only hit of the search-and-replace worker. It holds the object's code, its description,
 * its type, the matched field's text and whether a replacement was made. The worker passes
 * item.Code as dbid and item.Description as name, so DatabaseId carries the code and Name the
 * description. The class also offers PropertyChanged, which only OnPropertyChanged raises.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.SearchAndReplace
{
    public class HN_SearchAndReplaceDataResult : INotifyPropertyChanged
    {
        private string _databaseId;
        private string _name;
        private CCS_pt_type _dbidType;
        private string _text;
        private bool _doReplace;
        private PropertyChangedEventHandler propertyChangedHandler;

        /// <summary>
        /// All fields are set once here and have no setters. The values are stored as given, and
        /// null strings stay null.
        /// </summary>
        public HN_SearchAndReplaceDataResult(string dbid, string name, CCS_pt_type dbidType, string text, [MarshalAs(UnmanagedType.U1)] bool doReplace)
        {
            _databaseId = dbid;
            _name = name;
            _dbidType = dbidType;
            _text = text;
            _doReplace = doReplace;
        }

        public string Name
        {
            get { return _name; }
        }

        public string DatabaseId
        {
            get { return _databaseId; }
        }

        public CCS_pt_type DbidType
        {
            get { return _dbidType; }
        }

        public string Text
        {
            get { return _text; }
        }

        public bool DoReplace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _doReplace; }
        }


        /// <summary>
        /// The add and remove accessors lock on the instance. The event is raised only when
        /// OnPropertyChanged is called, because none of the properties change after construction.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = propertyChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void OnPropertyChanged(string name)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
