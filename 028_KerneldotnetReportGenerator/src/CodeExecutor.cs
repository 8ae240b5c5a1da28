/*
 * Runs members of a compiled report class by reflection. SetAssembly must be called first: it
 * finds NamespaceName.ClassName in the assembly and creates the single instance that all later
 * calls use. ExecuteMember reads a public field, ExecuteFunction invokes a public method, and
 * ExecuteEvent calls each handler of a delegate field. Each method catches failures, logs them and
 * returns the exception through realTimeError with a null or false result; a returned Exception
 * object is handled the same way. Field values and method lookups are cached by name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Kernel.dotnet.cli.ReportGenerator;
using HLoggerManager;

namespace Kernel.dotnet.ReportGenerator
{
	public class CodeExecutor
	{
		private Assembly _assembly;

		private Type _type;

		private object _instance;

		public string NamespaceName { get; private set; }

		public string ClassName { get; private set; }

		/// <summary>
		/// Language used to translate enum results in ExecuteFunction.
		/// </summary>
		private eLanguageCode _language = eLanguageCode.UNKNOWN;

		/// <summary>
		/// Read from setting REPORT/ShowEnumString, default true; when set, enum results are
		/// returned as translated strings.
		/// </summary>
		private bool _showEnumString = true;

		/// <summary>
		/// Caches field values rather than field infos, so after the first read the same value is
		/// returned even if the instance's field changes.
		/// </summary>
		private Dictionary<string, object> _executeMemberCache = new Dictionary<string, object>();

		private Dictionary<string, MethodInfo> _executeFunctionCache = new Dictionary<string, MethodInfo>();

		public CodeExecutor(eLanguageCode language, string namespaceName, string mainClassName)
		{
			NamespaceName = namespaceName;
			ClassName = mainClassName;
			_language = language;
			_showEnumString = HN_ConfigurationFile.GetINIBool("REPORT", "ShowEnumString", true);
		}

		public void SetAssembly(Assembly assembly)
		{
			_assembly = assembly;
			// If no such type exists, _type is null and CreateInstance throws.
			_type = _assembly.GetType($"{NamespaceName}.{ClassName}");
			_instance = Activator.CreateInstance(_type);
		}

		public object ExecuteMember(string memberName, out Exception realTimeError)
		{

			realTimeError = null;
			try
			{
				object obj = null;
				if (!_executeMemberCache.ContainsKey(memberName))
				{
					obj = _type.GetField(memberName).GetValue(_instance);
					// A value is cached only after a successful read; a missing field makes
					// GetValue throw, and the name stays uncached.
					_executeMemberCache.Add(memberName, obj);
				}
				else
				{
					obj = _executeMemberCache[memberName];
				}
				// A field holding an Exception counts as a failure, not as a value.
				if (obj is Exception)
				{
					LogCLR.GetInstance().Write(
						eCategory.ReportGenerator, 
						eSeverity.Error, "GetField throw exception! {0}", (obj as Exception).Message);
					realTimeError = obj as Exception;
					return null;
				}
				return obj;
			}
			catch (Exception e)
			{
				LogCLR.GetInstance().Write(
					eCategory.ReportGenerator,
					eSeverity.Error, "GetField failed! {0}", e.Message);
				realTimeError = e;
				return null;
			}
		}

		public object ExecuteFunction(string function, object[] parameters, out Exception realTimeError)
		{
			realTimeError = null;
			try
			{
				MethodInfo methodInfo = null;
				if (!_executeFunctionCache.ContainsKey(function))
				{
					// Lookup is by name only, and the result is cached even when it is null, so a
					// missing name fails on every call.
					methodInfo = _type.GetMethod(function);
					_executeFunctionCache.Add(function, methodInfo);
				}
				else
				{
					methodInfo = _executeFunctionCache[function];
				}
				object obj = methodInfo.Invoke(_instance, parameters);
				if (obj is Exception)
				{
					LogCLR.GetInstance().Write(
						eCategory.ReportGenerator,
						eSeverity.Error, "InvokeMember throw exception! {0}", (obj as Exception).Message);
					realTimeError = obj as Exception;
					return null;
				}
				if (_showEnumString)
				{
					Type type = null;
					if (methodInfo.ReturnType.IsEnum)
					{
						type = methodInfo.ReturnType;
					}
					else if (obj != null && obj.GetType().IsEnum)
					{
						type = obj.GetType();
					}
					if (type != null)
					{
						// The enum's values are sorted, and the position of the match becomes the
						// translation id. For values 0, 5, 9 and a result of 5, id 1 is looked up
						// in section REPORT_<EnumName>, with "__" plus the member name as the
						// default text. If nothing matches, the raw result is returned.
						Array values = Enum.GetValues(type);
						int translationId = 0;
						Array.Sort(values);
						foreach (object item in values)
						{
							if ((int)item == (int)obj)
							{
								return HN_Localization.Translate($"REPORT_{type.Name}", translationId, _language, $"__{item.ToString()}");
							}
							translationId++;
						}
					}
				}
				return obj;
			}
			catch (Exception e)
			{
				LogCLR.GetInstance().Write(
					eCategory.ReportGenerator,
					eSeverity.Error, "InvokeMember failed! {0}", e.Message);
				realTimeError = e;
				return null;
			}
		}

		public bool ExecuteEvent(string eventName, out Exception realTimeError, params object[] eventArgs)
		{
			realTimeError = null;
			try
			{
				// The named field must hold a delegate; a null field means no handlers and returns
				// false without setting an error.
				MulticastDelegate multicastDelegate = (MulticastDelegate)_type.GetField(eventName).GetValue(_instance);
				if (multicastDelegate == null)
				{
					return false;
				}
				Delegate[] invocationList = multicastDelegate.GetInvocationList();
				// Handlers run in invocation order, and the first one that returns an Exception
				// stops the rest and yields false.
				foreach (Delegate @delegate in invocationList)
				{
					object obj = @delegate.Method.Invoke(@delegate.Target, eventArgs);
					if (obj is Exception)
					{
						LogCLR.GetInstance().Write(
						eCategory.ReportGenerator,
						eSeverity.Error, "InvokeMember throw exception! {0}", (obj as Exception).Message);
						realTimeError = obj as Exception;
						return false;
					}
				}
				return true;
			}
			catch (Exception e)
			{
				LogCLR.GetInstance().Write(
					eCategory.ReportGenerator,
					eSeverity.Error, "InvokeMember failed! {0}", e.Message);
				realTimeError = e;
				return false;
			}
		}

		/// <summary>
		/// Joins parameters with ", ", writes "null" for null items and wraps nested object arrays
		/// in braces. For example, { 1, null, { "a" } } gives "1, null, { a }", and a null
		/// parameters array gives an empty string.
		/// </summary>
		private static string parametersToString(object[] parameters)
		{
			string text = string.Empty;
			if (parameters == null)
			{
				return string.Empty;
			}
			object[] array = parameters;
			foreach (object obj in array)
			{
				if (!string.IsNullOrEmpty(text))
				{
					text += ", ";
				}
				if (obj == null)
				{
					text += "null";
				}
				else if (obj.GetType().IsArray)
				{
					text += "{ ";
					text += parametersToString(obj as object[]);
					text += " }";
				}
				else
				{
					text += obj.ToString();
				}
			}
			return text;
		}
	}
}
