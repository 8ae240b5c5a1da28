namespace LicenseTools
{
    /// <summary>
    /// Positional encoding where baseTo supplies the digit characters and its length is the base.
    /// </summary>
    public static class IntExtension
    {
        #region Methods

        /// <summary>
        /// Convert an integer in base 10 to any base string with the given int
        /// </summary>
        /// <param name="myInt">Integer in base 10 to convert</param>
        /// <param name="baseTo">Base string to convert to</param>
        /// <returns>String in the baseTo representing the base 10 integer</returns>
        public static string ToBaseString(this int myInt, string baseTo)
        {
            // Digits are prepended, most significant first, and the do-while makes 0 yield
            // baseTo[0] rather than an empty string. With the base-31 alphabet of
            // LicenseGeneration, 40 = 1*31 + 9 gives "C3". myInt must be non-negative and baseTo
            // at least two characters long.
            string s = string.Empty;
            int range = baseTo.Length;
            do
            {
                s = baseTo[myInt % range] + s;
                myInt = myInt / range;
            } while (myInt > 0);
            return s;
        }

        /// <summary>
        /// Convert an ulong in base 10 to any base string with the given int
        /// </summary>
        /// <param name="myULong">ulong in base 10 to convert</param>
        /// <param name="baseTo">Base string to convert to</param>
        /// <returns>String in the baseTo representing the base 10 ulong</returns>
        public static string ToBaseString(this ulong myULong, string baseTo)
        {
            // Same scheme as the int version; the module group of a key relies on it for values up
            // to 2^49.
            string s = string.Empty;
            ulong range = (ulong)baseTo.Length;
            do
            {
                s = baseTo[(int)(myULong % range)] + s;
                myULong = myULong / range;
            } while (myULong > 0);
            return s;
        }

        #endregion
    }
}
