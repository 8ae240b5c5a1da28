using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>
    /// The users of the database (the default user, a user by its id) and what the report generator
    /// keeps for a user: the parameter values of each starting location, stored compressed.
    /// </summary>
    public partial class HN_UserConfiguration
    {
        /// <summary>The database's default user, null when it can't be read; release it after use.</summary>
        public static unsafe HN_UserConfiguration GetDefaultUser()
        {
            HP_UserConfiguration* user = Module1.HP_UserConfiguration_GetDefaultUser();
            return user == null ? null : new HN_UserConfiguration(user);
        }

        /// <summary>The user of the given id, null when there is none; release it after use.</summary>
        public static unsafe HN_UserConfiguration GetUserByID(H_DbIdPtr id)
        {
            HP_UserConfiguration* user = Module1.HP_UserConfiguration_GetUserByID(id.AsText());
            return user == null ? null : new HN_UserConfiguration(user);
        }

        public unsafe string GetCode()
        {
            sbyte* text = Module1.HP_UserConfiguration_GetCode(pointer);
            GC.KeepAlive(this);
            return text == null ? null : new string(text);
        }

        public unsafe string GetUsername()
        {
            sbyte* text = Module1.HP_UserConfiguration_GetUsername(pointer);
            GC.KeepAlive(this);
            return text == null ? null : new string(text);
        }

        public bool HasLocationParameter(string location)
        {
            return GetLocationParameter(location) != null;
        }

        /// <summary>The stored parameter values of the starting location, null when none are stored.</summary>
        public unsafe byte[] GetLocationParameter(string location)
        {
            byte[] result = Module1.HP_UserConfiguration_GetLocationParameter(pointer, location);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetLocationParameter(string location, byte[] data)
        {
            Module1.HP_UserConfiguration_SetLocationParameter(pointer, location, data);
            GC.KeepAlive(this);
        }

        public void RemoveLocationParameter(string location)
        {
            SetLocationParameter(location, null);
        }

        /// <summary>Writes the user to the database; true when it was stored.</summary>
        public unsafe bool CompressAndStore()
        {
            bool result = Module1.HP_UserConfiguration_CompressAndStore(pointer);
            GC.KeepAlive(this);
            return result;
        }
    }
}
