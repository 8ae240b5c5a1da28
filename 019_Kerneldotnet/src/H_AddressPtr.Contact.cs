/*
 * Wraps a native address and a few kernel lists for a contact window. Each text property reads or
 * writes one native field through GetText and SetText, using the AddressText member's position as
 * the field number. The other methods ask the kernel for the brand, an id check, a picker, country
 * codes and contact types. Native strings come back as managed copies, with "" for a null pointer.
 * Each call ends with GC.KeepAlive, so the wrapper stays reachable until the native call has
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    // What the contact window (047 Contact) asks of the address wrapper beside H_AddressPtr.cs:
    // the address's texts, its brand, the check of a new id, the address picker, the country
    // codes and the contact types.
    public partial class H_AddressPtr
    {
        /// <summary>The texts of a native address, in the kernel's order.</summary>
        public enum AddressText { Name1, Name2, FirstName1, FirstName2, Salutation1, Salutation2, Street, StreetAddInfo, PoBox, Zip0, Zip1, City1, Country, CountryCode, CountrySelection, AreaCode, Phone, MobilePhone, Fax, Email, Email2, Internet, CustomerId, Supplier, ShipToId, Rem, Info1, Info2, Info3, Info4, Info5 }

        /// <summary>
        /// Every property here passes its matching AddressText member, so reordering that enum
        /// changes which native field each property reaches; for example, Street is the seventh
        /// member, so field 6 is read and written.
        /// </summary>
        public string Name1 { get { return GetText(AddressText.Name1); } set { SetText(AddressText.Name1, value); } }
        public string Name2 { get { return GetText(AddressText.Name2); } set { SetText(AddressText.Name2, value); } }
        public string FirstName1 { get { return GetText(AddressText.FirstName1); } set { SetText(AddressText.FirstName1, value); } }
        public string FirstName2 { get { return GetText(AddressText.FirstName2); } set { SetText(AddressText.FirstName2, value); } }
        public string Salutation1 { get { return GetText(AddressText.Salutation1); } set { SetText(AddressText.Salutation1, value); } }
        public string Salutation2 { get { return GetText(AddressText.Salutation2); } set { SetText(AddressText.Salutation2, value); } }
        public string Street { get { return GetText(AddressText.Street); } set { SetText(AddressText.Street, value); } }
        public string StreetAddInfo { get { return GetText(AddressText.StreetAddInfo); } set { SetText(AddressText.StreetAddInfo, value); } }
        public string PoBox { get { return GetText(AddressText.PoBox); } set { SetText(AddressText.PoBox, value); } }
        public string Zip0 { get { return GetText(AddressText.Zip0); } set { SetText(AddressText.Zip0, value); } }
        public string Zip1 { get { return GetText(AddressText.Zip1); } set { SetText(AddressText.Zip1, value); } }
        public string City1 { get { return GetText(AddressText.City1); } set { SetText(AddressText.City1, value); } }
        public string Country { get { return GetText(AddressText.Country); } set { SetText(AddressText.Country, value); } }
        public string CountryCode { get { return GetText(AddressText.CountryCode); } set { SetText(AddressText.CountryCode, value); } }
        public string CountrySelection { get { return GetText(AddressText.CountrySelection); } set { SetText(AddressText.CountrySelection, value); } }
        public string AreaCode { get { return GetText(AddressText.AreaCode); } set { SetText(AddressText.AreaCode, value); } }
        public string Phone { get { return GetText(AddressText.Phone); } set { SetText(AddressText.Phone, value); } }
        public string MobilePhone { get { return GetText(AddressText.MobilePhone); } set { SetText(AddressText.MobilePhone, value); } }
        public string Fax { get { return GetText(AddressText.Fax); } set { SetText(AddressText.Fax, value); } }
        public string Email { get { return GetText(AddressText.Email); } set { SetText(AddressText.Email, value); } }
        public string Email2 { get { return GetText(AddressText.Email2); } set { SetText(AddressText.Email2, value); } }
        public string Internet { get { return GetText(AddressText.Internet); } set { SetText(AddressText.Internet, value); } }
        public string CustomerId { get { return GetText(AddressText.CustomerId); } set { SetText(AddressText.CustomerId, value); } }
        public string Supplier { get { return GetText(AddressText.Supplier); } set { SetText(AddressText.Supplier, value); } }
        public string ShipToId { get { return GetText(AddressText.ShipToId); } set { SetText(AddressText.ShipToId, value); } }
        public string Rem { get { return GetText(AddressText.Rem); } set { SetText(AddressText.Rem, value); } }
        public string Info1 { get { return GetText(AddressText.Info1); } set { SetText(AddressText.Info1, value); } }
        public string Info2 { get { return GetText(AddressText.Info2); } set { SetText(AddressText.Info2, value); } }
        public string Info3 { get { return GetText(AddressText.Info3); } set { SetText(AddressText.Info3, value); } }
        public string Info4 { get { return GetText(AddressText.Info4); } set { SetText(AddressText.Info4, value); } }
        public string Info5 { get { return GetText(AddressText.Info5); } set { SetText(AddressText.Info5, value); } }

        /// <summary>
        /// The ANSI text is copied into a managed string, and a null native pointer gives ""
        /// instead of null. KeepAlive follows the copy, so the wrapper and its pointer stay
        /// reachable through the whole native call.
        /// </summary>
        private unsafe string GetText(AddressText field)
        {
            string text = Marshal.PtrToStringAnsi((IntPtr)Module1.H_Address_GetText(this.pointer, (int)field)) ?? "";
            GC.KeepAlive(this);
            return text;
        }

        /// <summary>
        /// A null value is written as an empty string. The ANSI buffer exists only for the call and
        /// is freed in finally even if the call throws, so the kernel must keep its own copy of the
        /// text.
        /// </summary>
        private unsafe void SetText(AddressText field, string value)
        {
            IntPtr text = Marshal.StringToHGlobalAnsi(value ?? "");
            try
            {
                Module1.H_Address_SetText(this.pointer, (int)field, (sbyte*)text);
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }
            GC.KeepAlive(this);
        }

        /// <summary>The brand (fabricator) the address belongs to; empty when none.</summary>
        public unsafe string GetBrand()
        {
            string brand = Marshal.PtrToStringAnsi((IntPtr)Module1.H_Address_GetBrand(this.pointer)) ?? "";
            GC.KeepAlive(this);
            return brand;
        }

        /// <summary>Whether the database already holds an address with the id followed by the suffix.</summary>
        public unsafe bool CheckAddressId(string id, string suffix)
        {
            // Id and suffix are joined before the lookup, so id "1000" with suffix "B" checks
            // "1000B"; a null part adds nothing. The buffer is freed and the wrapper kept alive in
            // finally, whether the lookup returns or throws.
            IntPtr text = Marshal.StringToHGlobalAnsi(id + suffix);
            try
            {
                return Module1.H_Address_IdExists((sbyte*)text);
            }
            finally
            {
                Marshal.FreeHGlobal(text);
                GC.KeepAlive(this);
            }
        }

        /// <summary>Lets the user pick an address of the database; null when none is picked.</summary>
        public unsafe H_AddressPtr SelectAddress()
        {
            // A new wrapper is built only around a non-null pick; it is a separate object from
            // this one.
            H_Address* picked = Module1.H_Address_Select(this.pointer);
            GC.KeepAlive(this);
            return picked == null ? null : new H_AddressPtr(picked);
        }

        /// <summary>The ISO code of the country with the given index in the country choice.</summary>
        public unsafe string GetCountryCode(string countryChoiceId, short countryIndex)
        {
            // Unlike SetText, a null countryChoiceId is not replaced by "": StringToHGlobalAnsi
            // returns IntPtr.Zero for null, so the kernel gets a null pointer, and FreeHGlobal
            // accepts that zero.
            IntPtr text = Marshal.StringToHGlobalAnsi(countryChoiceId);
            try
            {
                // The code is copied into a managed string before finally frees the id buffer; a
                // null result becomes "".
                return Marshal.PtrToStringAnsi((IntPtr)Module1.H_Address_GetCountryCode((sbyte*)text, countryIndex)) ?? "";
            }
            finally
            {
                Marshal.FreeHGlobal(text);
                GC.KeepAlive(this);
            }
        }

        /// <summary>The country index a new contact starts with (the user's own country).</summary>
        public unsafe int GetCountry()
        {
            int country = Module1.H_Address_GetDefaultCountry(this.pointer);
            GC.KeepAlive(this);
            return country;
        }

        /// <summary>The contact types (HC_ADDRESSTYPES) with their translated names.</summary>
        public unsafe Dictionary<int, string> GetAddressTypesTypesWithTranslate()
        {
            // Types are read by position: for each index from 0 to count-1, TypeId gives the key
            // and TypeText the name. The indexer lets a repeated id keep the text of its last
            // position instead of throwing, and a count of zero or less gives an empty dictionary.
            var types = new Dictionary<int, string>();
            int count = Module1.H_Address_TypeCount();
            for (int i = 0; i < count; i++)
                types[Module1.H_Address_TypeId(i)] = Marshal.PtrToStringAnsi((IntPtr)Module1.H_Address_TypeText(i)) ?? "";
            GC.KeepAlive(this);
            return types;
        }
    }

    public partial class HM_LanguageTextPtr
    {
        /// <summary>The text of the value with the given id in the given language.</summary>
        public unsafe string GetTextfromLanguageAndId(int language, int id)
        {
            // Language and id go to the kernel unchanged, and a null native result comes back as
            // "".
            string text = Marshal.PtrToStringAnsi((IntPtr)Module1.HM_LanguageText_TextOf(pointer, language, id)) ?? "";
            GC.KeepAlive(this);
            return text;
        }
    }

    public partial class HN_UserConfiguration
    {
        /// <summary>The brands (fabricators) the user works for, by their letter.</summary>
        public unsafe List<string> GetLanguageItemFabricatorList()
        {
            // Items are taken in index order with duplicates kept, and a null entry is added as
            // "", so a positive count gives exactly that many items.
            var fabricators = new List<string>();
            int count = HP_UserConfiguration.GetFabricatorCount(pointer);
            for (int i = 0; i < count; i++)
                fabricators.Add(Marshal.PtrToStringAnsi((IntPtr)HP_UserConfiguration.GetFabricator(pointer, i)) ?? "");
            GC.KeepAlive(this);
            return fabricators;
        }
    }
}
