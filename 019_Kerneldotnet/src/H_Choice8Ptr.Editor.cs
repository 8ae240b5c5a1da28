using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    // What the variable expression editor (050) asks of a choice beside H_Choice8Ptr.cs: taking a
    // value with its description, the description of the current value, and the customer's own text
    // of a free value.
    public partial class H_Choice8Ptr
    {
        /// <summary>Takes the value of that id (-1: a free value) with its description.</summary>
        public unsafe void SetValue(int value, string channel)
        {
            IntPtr text = Marshal.StringToHGlobalAnsi(channel ?? string.Empty);
            try
            {
                Module1.H_Choice8_SetValue(this.pointer, value, (sbyte*)text);
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }
            GC.KeepAlive(this);
            this.OnPropertyChanged("CurrentIndex");
            this.OnPropertyChanged("CurrentValueDescription");
        }

        public unsafe string CurrentValueDescription
        {
            get
            {
                string text = new string((sbyte*)Module1.H_Choice8_GetCurrentValueDescription(this.pointer));
                GC.KeepAlive(this);
                return text;
            }
        }

        /// <summary>The customer's own text for a free value (a customer article).</summary>
        public unsafe string SpecificValue
        {
            get
            {
                string text = new string((sbyte*)Module1.H_Choice8_GetSpecificValue(this.pointer));
                GC.KeepAlive(this);
                return text;
            }
            set
            {
                IntPtr text = Marshal.StringToHGlobalAnsi(value ?? string.Empty);
                try
                {
                    Module1.H_Choice8_SetSpecificValue(this.pointer, (sbyte*)text);
                }
                finally
                {
                    Marshal.FreeHGlobal(text);
                }
                GC.KeepAlive(this);
                this.OnPropertyChanged("SpecificValue");
            }
        }
    }
}
