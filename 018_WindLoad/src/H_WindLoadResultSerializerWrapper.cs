/*
 * Wraps a pointer to a native wind load result serializer. Reader methods query building size,
 * snow values, calculation mode and country through NativeSerializer calls, and each calls
 * GC.KeepAlive afterwards so the wrapper stays reachable until the native call has returned.
 * Dispose and Destroy both free the native object through ReleaseSerializer, which clears the
 * pointer so later release calls do nothing. Two static helpers work without the pointer: one
 * reads a number from a KEY:VALUE$ text, the other turns a country code into a translated name.
 */
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace WindLoad
{
    public partial class H_WindLoadResultSerializerWrapper : IDisposable
    {
        /// <summary>
        /// Every native call below passes this pointer as it is; ReleaseSerializer sets it back to
        /// null.
        /// </summary>
        unsafe private H_WindLoadResultSerializer* _serializer;

        private void Destroy()
        {
            ReleaseSerializer();
        }

        unsafe private void ReleaseSerializer()
        {
            H_WindLoadResultSerializer* serializer;
            serializer = _serializer;
            // Destruct runs before Delete frees the memory, and a null pointer skips both.
            if(serializer != null)
            {
                NativeSerializer.Destruct(serializer);
                NativeSerializer.Delete((void*)serializer, 720UL);
            }
            // Clearing the field makes a repeated release, such as Dispose after Destroy, do
            // nothing instead of freeing the same memory twice.
            _serializer = null;
        }

        unsafe public IntPtr ToNative()
        {
            // Hands out the raw pointer without giving up ownership, so it is only usable while
            // this wrapper has not been disposed.
            IntPtr val = new IntPtr(_serializer);
            GC.KeepAlive(this);
            return val;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsInitialized()
        {
            bool initialized;
            // Any width above -0.5 counts as set, so a width of 0 reads as initialized while a
            // width of -1 does not.
            if(NativeSerializer.GetWidth(_serializer) > -0.5)
            {
                initialized = true;
            }
            else
            {
                initialized = false;
            }
            GC.KeepAlive(this);
            return initialized;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsManualEntry()
        {
            bool manual;
            manual = NativeSerializer.IsManualEntry(_serializer);
            GC.KeepAlive(this);
            return manual;
        }

        unsafe public double GetSnowManual()
        {
            double snow;
            double maxSnow;
            int index;
            // Starting from 0 means an empty list or only negative values return 0; otherwise the
            // largest wins, e.g. 0.4, 1.2, 0.8 gives 1.2.
            maxSnow = 0.0;
            index = 0;
            // The count is fetched again from native code on every pass of the loop.
            if(0 < (int)NativeSerializer.GetSnowValueCount(_serializer))
            {
                do
                {
                    snow = NativeSerializer.GetSnowValue(_serializer, index);
                    if(maxSnow < snow)
                    {
                        maxSnow = snow;
                    }
                    ++index;
                }
                while(index < (int)NativeSerializer.GetSnowValueCount(_serializer));
            }
            GC.KeepAlive(this);
            return maxSnow;
        }

        unsafe public void GetBuildingDimensions(ref double width, ref double depth, ref double height)
        {
            width = NativeSerializer.GetWidth(_serializer);
            depth = NativeSerializer.GetDepth(_serializer);
            height = NativeSerializer.GetHeight(_serializer);
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsCalculatedForFramework3D()
        {
            // The result is false only when the mode is 0, the entry is not manual and the country
            // is France; any other mode returns true whatever the country.
            if(NativeSerializer.GetCalculationMode(_serializer) == 0)
            {
                if(NativeSerializer.IsManualEntry(_serializer))
                {
                    GC.KeepAlive(this);
                    return true;
                }
                E_COUNTRY_NAME country = NativeSerializer.GetCountry(_serializer);
                GC.KeepAlive(this);
                return country != E_COUNTRY_NAME.CN_FRANCE;
            }
            GC.KeepAlive(this);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsFranceSelected()
        {
            E_COUNTRY_NAME country = NativeSerializer.GetCountry(_serializer);
            bool france = country == E_COUNTRY_NAME.CN_FRANCE;
            GC.KeepAlive(this);
            return france;
        }

        /// <summary>
        /// The number stored under code in a settings or result text (KEY:VALUE entries each
        /// closed by '$'); 0 when the code is absent or its value is no number.
        /// </summary>
        public static double GetDoubleValueByCode(string text, string code)
        {
            // A null text counts as empty, and only the first entry starting with the code and a
            // colon is used, e.g. "A:1.5$B:2$" with code "B" gives 2.
            foreach (string entry in (text ?? "").Split('$'))
            {
                if (entry.StartsWith(code + ":", StringComparison.Ordinal))
                {
                    double value;
                    // Invariant culture means a dot is expected as decimal separator, whatever the
                    // user's locale.
                    if (double.TryParse(entry.Substring(code.Length + 1), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                        return value;
                    // A matching entry whose value fails to parse ends the search, so a later
                    // entry with the same code is never read.
                    break;
                }
            }
            return 0.0;
        }

        public static string GetCountryName(int countryCode)
        {
            Translation translation = new H_Translate("ST_COUNTR");
            // Codes 1 and 2 both give the German name, and any code outside 0 to 18 falls through
            // to an empty string.
            switch(countryCode)
            {
            case 0:
                return translation.Get(18, "_FRANCE");
            case 1:
            case 2:
                return translation.Get(19, "_GERMAN");
            case 3:
                return translation.Get(20, "_SPAIN");
            case 4:
                return translation.Get(21, "_PORTUGAL");
            case 5:
                return translation.Get(22, "_UK");
            case 6:
                return translation.Get(23, "_SWITZERLAND");
            case 7:
                return translation.Get(24, "_BELGIUM");
            case 8:
                return translation.Get(25, "_NETHERLANDS");
            case 9:
                return translation.Get(26, "_NORWAY");
            case 10:
                return translation.Get(27, "_SWEDEN");
            case 11:
                return translation.Get(29, "_AUSTRIA");
            case 12:
                return translation.Get(28, "_DENMARK");
            case 13:
                return translation.Get(31, "_CZECH");
            case 14:
                return translation.Get(30, "_SLOVENIA");
            case 15:
                return translation.Get(32, "_HUNGARY");
            case 16:
                return translation.Get(33, "_ROMANIA");
            case 17:
                return translation.Get(34, "_FINLAND");
            case 18:
                return translation.Get(35, "_ITALY");
            }
            return "";
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag is not checked, so native memory is released the same way on
            // either call path.
            ReleaseSerializer();
        }

        public void Dispose()
        {
            Dispose(true);
            // Once the native object is released explicitly, the runtime no longer needs to
            // finalize this object.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
