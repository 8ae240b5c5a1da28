using System;
using System.Collections.Generic;

namespace Kernel.dotnet.Utils
{
	/// <summary>
	/// Utility class for validating parameters.
	/// </summary>
	public class Validator
	{
		/// <summary>
		/// Standard null test for an object parameter.
		/// </summary>
		/// <param name="pObj">The object to test if it is null</param>
		public static void Check(object pObj, string pName)
		{
			// Anything not matched by a more specific overload lands here and is only null-tested.
			// For example, the Dictionary passed by ContainsKey is accepted even when empty.
			CheckImpl(pObj != null, pName + " can't be null.");
		}

		/// <summary>
		/// Standard null-and-empty string test.
		/// </summary>
		/// <param name="pStr">The string to test if it is null and empty.</param>
		public static void Check(string pStr, string pName)
		{
			// Null and empty give distinct messages. A whitespace-only string passes.
			if (pStr == null)
			{
				CheckImpl(false, pName + " can't be null.");
				return;
			}

			if (pStr.Length <= 0)
			{
				CheckImpl(false, pName + " can't be an empty string.");
			}
		}

		/// <summary>
		/// Standard null and empty test for an array.
		/// </summary>
		/// <param name="pArray">The array to test if it is null and empty.</param>
		public static void Check(object[] pArray, string pName)
		{
			// Only reference-type arrays bind here through array covariance. An int[] binds to the
			// object overload and is only null-tested.
			if (pArray == null)
			{
				CheckImpl(false, pName + " can't be null.");
				return;
			}

			if (pArray.Length == 0)
			{
				CheckImpl(false, pName + " can't be an empty array.");
			}
		}

		/// <summary>
		/// Standard null and empty test for a list.
		/// </summary>
		/// <param name="pList">The list to test if it is null and empty.</param>
		public static void Check<T>(List<T> pList, string pName)
		{
			if (pList == null)
			{
				CheckImpl(false, pName + " can't be null.");
				return;
			}
			if (pList.Count <= 0)
			{
				CheckImpl(false, pName + " can't be an empty list.");
			}
		}

		public static void ContainsKey<T>(Guid pId, string pNameId, Dictionary<Guid, T> pDictionary, string pNameDictionary)
		{
			Check(pId, pNameId);
			Check(pDictionary, pNameDictionary);

			// The Guid and null checks run first, so a null dictionary is reported before
			// ContainsKey could throw on it.
			CheckImpl(pDictionary.ContainsKey(pId), pNameId + " key is not contained by the dictionary " + pNameDictionary + ".");
		}

		public static void DoesntContainKey<T>(Guid pId, string pNameId, Dictionary<Guid, T> pDictionary, string pNameDictionary)
		{
			Check(pId, pNameId);
			Check(pDictionary, pNameDictionary);

			CheckImpl(!pDictionary.ContainsKey(pId), pNameId + " key is already contained by the dictionary " + pNameDictionary + ".");
		}

		/// <summary>
		/// Standard empty Guid test.
		/// </summary>
		/// <param name="pId">Guid to test if it is empty.</param>
		public static void Check(Guid pId, string pName)
		{
			CheckImpl(pId != Guid.Empty, pName + " can't be Guid.Empty.");
		}

		/// <summary>
		/// Every failure raises a plain System.Exception carrying the message, so catch blocks must
		/// target Exception rather than an argument exception type.
		/// </summary>
		protected static void CheckImpl(bool pCondition, string pMessage)
		{
			if (!pCondition)
			{
				throw new Exception(pMessage);
			}
		}
	}
}
