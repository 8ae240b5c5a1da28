/*
 * Exposes application-wide values to the context layer: the active user address, software version,
 * license, user preferences for U value, solar factor and part-list summaries, and the
 * costs-and-hours choice list. Address, software information, license, the U value flag and the
 * choice list are fetched once and cached in fields. The method and summary preferences go back to
 * the kernel on every read. ReleaseComponents frees the cached native-backed wrappers, and a later
 * read of those properties returns the released wrapper, so it belongs after the last use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 157, DefaultLabel = "Global")]
    public partial class Global : IEntryPoint
    {
        /// <summary>
        /// Cached after the first read of UserAddress and released in ReleaseComponents.
        /// </summary>
        private Address _userAddress;
        private SoftwareInformation _softwareInformation;
        private Currency _currency;
        /// <summary>
        /// Nullable so that "not yet read" differs from a cached false.
        /// </summary>
        private bool? _isUValueActivated;
        private License _license;
        /// <summary>
        /// Built once from the system and user choices named in the configuration file; once read
        /// it is a list, possibly empty, never null.
        /// </summary>
        private List<Choice> _costsHours;
        private List<PriceData> _priceDates;

        [ContextProperty(TranslateID = 158, DefaultLabel = "User Address")]
        public unsafe Address UserAddress
        {
            get
            {
                // The chain goes application instance, user preferences, active address ID, then
                // the address; a later change of the active address is not seen because the result
                // stays cached.
                if (_userAddress == null)
                {
                    _userAddress = Address.GetAddressByID(ProjectLink.UserPref_GetActiveAddressID(ProjectLink.UserPref_Get(ProjectLink.Application_GetInstance())));
                }
                // KeepAlive holds this wrapper reachable until the kernel calls above have
                // returned.
                GC.KeepAlive(this);
                return _userAddress;
            }
        }

        [ContextProperty(TranslateID = 159, DefaultLabel = "Software Information")]
        public SoftwareInformation SoftwareInformation
        {
            get
            {
                if (_softwareInformation == null)
                {
                    // Cached so one SoftwareInformation wrapper is reused and released once in
                    // ReleaseComponents.
                    _softwareInformation = Kernel.dotnet.wrapper.SoftwareInformation.GetCurrentSoftwareInformation();
                }
                GC.KeepAlive(this);
                return _softwareInformation;
            }
        }

        [ContextProperty(TranslateID = 160, DefaultLabel = "Current date")]
        public DateTime CurrentDate
        {
            get
            {
                // Local clock time, taken fresh on each read rather than cached like the other
                // values.
                DateTime result = DateTime.Now;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 161, DefaultLabel = "License")]
        public License License
        {
            get
            {
                if (_license == null)
                {
                    // Created lazily; ReleaseComponents leaves it alone.
                    _license = new License();
                }
                return _license;
            }
        }

        [ContextProperty(TranslateID = 83, DefaultLabel = "Is U Value activated?")]
        public unsafe bool IsUValueActivated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                // The active address preferences are read once; the flag is then kept for the life
                // of this object.
                if (!_isUValueActivated.HasValue)
                {
                    bool? useUValue = ProjectLink.UserPref_GetUse_UValue(ProjectLink.UserPref_GetActiveAddressPreferences(ProjectLink.UserPref_Get(ProjectLink.Application_GetInstance())));
                    _isUValueActivated = useUValue;
                }
                result = _isUValueActivated.Value;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 162, DefaultLabel = "U Value Method")]
        public unsafe UValueMethod UValueMethod
        {
            get
            {
                // Not cached: each read asks the kernel, and the kernel enum is cast straight to
                // UValueMethod, so both must keep matching numeric values.
                E_UMethod eUMethod = ProjectLink.UserPref_GetUValueMethod(ProjectLink.UserPref_GetActiveAddressPreferences(ProjectLink.UserPref_Get(ProjectLink.Application_GetInstance())));
                GC.KeepAlive(this);
                return (UValueMethod)eUMethod;
            }
        }

        [ContextProperty(TranslateID = 163, DefaultLabel = "Solar Factor Method")]
        public unsafe SolarFactorMethod SolarFactorMethod
        {
            get
            {
                // Like UValueMethod, read every time and cast by numeric value.
                E_SolarFactorMethod eSolarFactorMethod = ProjectLink.UserPref_GetSolarFactorMethod(ProjectLink.UserPref_GetActiveAddressPreferences(ProjectLink.UserPref_Get(ProjectLink.Application_GetInstance())));
                GC.KeepAlive(this);
                return (SolarFactorMethod)eSolarFactorMethod;
            }
        }

        [ContextProperty(TranslateID = 54, DefaultLabel = "Costs and Hours")]
        public List<Choice> CostsHours
        {
            get
            {
                if (_costsHours == null)
                {
                    // The system choice is read first, so when both hold an ID the system entry
                    // wins. Example: system values 1 and 2 and user values 2 and 3 give a list of
                    // 1, 2, 3 with ID 2 described by the system choice.
                    string INIString = HN_ConfigurationFile.GetINIString("CALCULATION_VARIABLES", "CALC_VARS_CHOICE_SYST", "");
                    string INIString2 = HN_ConfigurationFile.GetINIString("CALCULATION_VARIABLES", "CALC_VARS_CHOICE_USER", "");
                    _costsHours = new List<Choice>();
                    // A missing key yields the "" default, which adds nothing, so the list may end
                    // up empty.
                    if (!string.IsNullOrEmpty(INIString))
                    {
                        fillCostsHours(_costsHours, INIString);
                    }
                    if (!string.IsNullOrEmpty(INIString2))
                    {
                        fillCostsHours(_costsHours, INIString2);
                    }
                }
                return _costsHours;
            }
        }

        [ContextProperty(TranslateID = 1055, DefaultLabel = "Cumulate Gaskets?")]
        public unsafe bool CumulateGaskets
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // These summary preferences come through UserPref_Get1 and ToBool; any nonzero
                // result counts as true, and nothing is cached.
                bool result = ProjectLink.ToBool(ProjectLink.UserPref_GetShowSummaryCumulateGaskets(ProjectLink.UserPref_GetShowSummaryDatas(ProjectLink.UserPref_Get1(ProjectLink.Application_GetInstance())))) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 1056, DefaultLabel = "Cumulate Thermal Break?")]
        public unsafe bool CumulateThermalBreak
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ProjectLink.ToBool(ProjectLink.UserPref_GetShowSummaryCumulateThermalBreak(ProjectLink.UserPref_GetShowSummaryDatas(ProjectLink.UserPref_Get1(ProjectLink.Application_GetInstance())))) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 1057, DefaultLabel = "Cumulate Fire Resistant Strips?")]
        public unsafe bool CumulateFireResistantStrips
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ProjectLink.ToBool(ProjectLink.UserPref_GetShowSummaryCumulateFireResistantStrips(ProjectLink.UserPref_GetShowSummaryDatas(ProjectLink.UserPref_Get1(ProjectLink.Application_GetInstance())))) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 1058, DefaultLabel = "Presentation")]
        public unsafe PartListRelation Relation
        {
            get
            {
                // The kernel's integer summary level is cast directly to PartListRelation, so the
                // enum values must line up.
                int eLevel = ProjectLink.UserPref_GetShowSummaryLevel(ProjectLink.UserPref_GetShowSummaryDatas(ProjectLink.UserPref_Get1(ProjectLink.Application_GetInstance())));
                GC.KeepAlive(this);
                return (PartListRelation)eLevel;
            }
        }

        /// <summary>
        /// Fields start null so each lazy getter fetches on first use.
        /// </summary>
        public Global()
        {
            _userAddress = null;
            _softwareInformation = null;
            _currency = null;
            _license = null;
            _costsHours = null;
            _priceDates = null;
        }

        /// <summary>
        /// Releases only the cached wrappers that were actually created; the license and the choice
        /// list have no release call here.
        /// </summary>
        public virtual void ReleaseComponents()
        {
            if (_userAddress != null)
            {
                _userAddress.Release();
            }
            if (_softwareInformation != null)
            {
                _softwareInformation.Release();
            }
            if (_currency != null)
            {
                _currency.Release();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Adds the values of the kernel's choice named in the configuration file, each ID once.
        /// </summary>
        private unsafe void fillCostsHours(List<Choice> costsHours, string choiceName)
        {
            // Choice_GetByName takes an ANSI C string, so the name is marshalled into unmanaged
            // memory, which the finally block frees on every exit, the early return included.
            IntPtr name = Marshal.StringToHGlobalAnsi(choiceName);
            try
            {
                HP_Choice* choice = ProjectLink.Choice_GetByName((sbyte*)name);
                if (choice == null)
                {
                    // Unknown choice name: nothing to add and nothing to destroy.
                    return;
                }
                int count = ProjectLink.Choice_GetValueCount(choice);
                // Values are read by position from 0 to count-1, each turned into a managed Choice
                // with its description, alpha description and alpha language.
                for (int i = 0; i < count; i++)
                {
                    int id = ProjectLink.Choice_GetValueId(choice, i);
                    // Skips IDs already present, whether from an earlier choice or the same one.
                    if (!containsCostHour(costsHours, id))
                    {
                        costsHours.Add(Choice.CreateFrom(id, new string(ProjectLink.Choice_GetValueDescription(choice, i)),
                            new string(ProjectLink.Choice_GetValueAlphaDescription(choice, i)), (eLanguageCode)ProjectLink.Choice_GetValueAlphaLanguage(choice, i)));
                    }
                }
                // The native choice is destroyed only after all its strings have been copied into
                // the Choice entries.
                Module1.destroy_PtObject((PtObject*)choice, 0L);
            }
            finally
            {
                Marshal.FreeHGlobal(name);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool containsCostHour(List<Choice> costsHours, int id)
        {
            // Linear scan by ID, so adding n values makes up to about n²/2 comparisons.
            using (List<Choice>.Enumerator enumerator = costsHours.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.ID == id)
                    {
                        GC.KeepAlive(this);
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
