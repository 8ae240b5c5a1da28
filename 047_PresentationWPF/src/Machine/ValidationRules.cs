/*
 * Defines WPF validation rules for machine settings: non-empty text, a minimum barcode value, an
 * existing folder and a unique machine name. Each rule first unwraps its input through
 * ValidationTools, which reads the current source property when WPF hands over a
 * BindingExpression. Base rules hold the plain checks, and the WithDataContext subclasses add a
 * Wrapper property. The machine-specific rules use Wrapper.CurrentMachine to decide whether the
 * base check applies or the field simply passes. The name rule also writes the edited name back
 * into the shared Wrapper.AllMachineNames map.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

using Kernel.dotnet;
using Kernel.dotnet.Machine;

using Presentation.WPF.Machine;

namespace Presentation.WPF.Machine
{
    public static class ValidationTools
    {
        /// <summary>
        /// When a rule runs at the UpdatedValue or CommittedValue step, WPF passes the
        /// BindingExpression instead of the value. This method reads the resolved source object and
        /// property name from it and returns that property's current value; any other input is
        /// returned unchanged.
        /// </summary>
        public static object GetBoundValue(object value)
        {
            if (value is BindingExpression)
            {
                BindingExpression be = (BindingExpression)value;
                // Both properties are fetched by reflection as public instance members declared on
                // BindingExpression itself.
                string bindingPath = be.GetType().GetProperty("ResolvedSourcePropertyName", BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public).GetValue(be, null).ToString();
                object dataItem = be.GetType().GetProperty("ResolvedSource", BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public).GetValue(be, null);
                return ValidationTools.GetPropertyValue(dataItem, bindingPath);
            }

            return value;
        }

        /// <summary>
        /// Walks a dotted path one property at a time, e.g. "CurrentMachine.DxfPath" reads
        /// CurrentMachine on obj and then DxfPath on the result. Returns null as soon as a step
        /// meets a null object or a public property that does not exist.
        /// </summary>
        public static object GetPropertyValue(object obj, string propertyName)
        {
            string[] splitPropName = propertyName.Split('.');
            foreach (string prop in splitPropName)
            {
                if (obj == null)
                {
                    return null;
                }
                Type type = obj.GetType();
                PropertyInfo info = type.GetProperty(prop);
                if (info == null)
                {
                    return null;
                }
                obj = info.GetValue(obj, null);
            }
            return obj;
        }
    }

    public class EmptyFieldValidationRuleBase : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
        	String stringValue = ValidationTools.GetBoundValue(value) as String;

            String reason = "";
            Boolean result = true;

            // Null, non-string, empty and whitespace-only values such as "  " all fail with the
            // same message.
            if (stringValue == null || stringValue.Trim() == "")
            {
            	reason = HN_Localization.Translate("WU_MACHINE", 102, "__This field could not be empty!");
            	result = false;
            }
            
            if (!result)
            {
                return new ValidationResult(result, reason);
            }
            else
            {
                return ValidationResult.ValidResult;
            }
        }
    }

    public class EmptyFieldValidationRuleWithDataContext : EmptyFieldValidationRuleBase
    {
    	/// <summary>
    	/// Set from XAML and read by the machine-specific subclasses, which dereference
    	/// Wrapper.CurrentMachine without a null check, so both must be set before validation runs.
    	/// </summary>
    	public Wrapper Wrapper {get; set;}
    	
    	/// <summary>
    	/// Adds no behavior; subclasses override Validate again and call down to the empty check
    	/// only when the machine calls for it.
    	/// </summary>
    	public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
    		return base.Validate(value, cultureInfo);
        }
    }

    /// <summary>
    /// The file name is required only for a LORRETOR machine whose file type is not Alu, or for a saw.
    /// In every other case it always passes.
    /// </summary>
    public class FileNameValidationRule : EmptyFieldValidationRuleWithDataContext
    {
    	public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Example: a saw goes on to the empty check whatever its FileType, while a LORRETOR
            // machine with FileType Alu skips it and is always valid here.
            if ((Wrapper.CurrentMachine.IsMachineLorretor() && Wrapper.CurrentMachine.FileType != (int)FileType.Alu) ||
                Wrapper.CurrentMachine.IsMachineSaw())
            {
            	return base.Validate(value, cultureInfo);
            }
            else
            {
            	return ValidationResult.ValidResult;
            }
        }
    }
    
    /// <summary>
    /// Mirror of FileNameValidationRule: the name is required only for a LORRETOR machine whose file
    /// type is Alu.
    /// </summary>
    public class TelriviaFileNameValidationRule : EmptyFieldValidationRuleWithDataContext
    {
    	public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Complement of the FileNameValidationRule condition for LORRETOR machines; a machine
            // that is only a saw always passes here.
            if (Wrapper.CurrentMachine.IsMachineLorretor() &&  Wrapper.CurrentMachine.FileType == (int)FileType.Alu) 
            {
            	return base.Validate(value, cultureInfo);
            }
            else
            {
            	return ValidationResult.ValidResult;
            }
        }
    }
    
    public class BarCodeValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            String reason = "";
            Boolean result = true;

            // `as int?` yields null for anything that is not a boxed int, so a string or null
            // fails too; 4 fails and 5 passes.
            int? intValue = ValidationTools.GetBoundValue(value) as int?; 
            if ( intValue == null || intValue < 5 )
            {           	
            	reason = HN_Localization.Translate("WU_MACHINE", 110, "__Barcode length smaller than 5 is not allowed!");
            	result = false;
            }
            
            if (!result)
            {
                return new ValidationResult(result, reason);
            }
            else
            {
                return ValidationResult.ValidResult;
            }
        }
    }

    public class FilePathValidationRuleBase : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            String stringValue = ValidationTools.GetBoundValue(value) as String;

            String reason = "";
            Boolean result = true;

            // Directory.Exists returns false for null or empty input, so a missing or non-string
            // value fails with the same message.
            if (!Directory.Exists(stringValue))
            {
                reason = HN_Localization.Translate("WU_MACHINE", 108, "__Directory does not exist!");
                result = false;
            }
            
            if (!result)
            {
                return new ValidationResult(result, reason);
            }
            else
            {
                return ValidationResult.ValidResult;
            }
        }
    }

    public class FilePathValidationRuleWithDataContext : FilePathValidationRuleBase
    {
    	public Wrapper Wrapper {get; set;}
    	
    	public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
    		return base.Validate(value, cultureInfo);
        }
    }
    
    public class FilePathValidationRule : FilePathValidationRuleWithDataContext
    {
    	public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Uses the same machine condition as FileNameValidationRule, so the folder is checked
            // exactly when the file name is required.
            if ((Wrapper.CurrentMachine.IsMachineLorretor() && Wrapper.CurrentMachine.FileType != (int)FileType.Alu) ||
                Wrapper.CurrentMachine.IsMachineSaw())
            {
            	return base.Validate(value, cultureInfo);
            }
            else
            {
            	return ValidationResult.ValidResult;
            }
        }
    }
    
    public class DxfFilePathValidationRule : FilePathValidationRuleWithDataContext
    {
    	public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if ((Wrapper.CurrentMachine.IsMachineLorretor() && Wrapper.CurrentMachine.FileType != (int)FileType.Alu) ||
                Wrapper.CurrentMachine.IsMachineSaw())
            {
                // && binds tighter than ||, so the folder is checked when DxfPath is non-blank, or
                // when it is blank but WithDxf is set. Only a blank path with WithDxf off passes
                // unchecked. Example: WithDxf false and DxfPath " " gives false || false and
                // returns valid.
                if (Wrapper.CurrentMachine.WithDxf && Wrapper.CurrentMachine.DxfPath.Trim().Length == 0 ||
                    Wrapper.CurrentMachine.DxfPath.Trim().Length > 0)
                {
                    return base.Validate(value, cultureInfo);
                }
            }

            return ValidationResult.ValidResult;
        }
    }
    
    /// <summary>
    /// The folder check applies only to a LORRETOR machine whose file type is Alu.
    /// </summary>
    public class TelriviaFilePathValidationRule : FilePathValidationRuleWithDataContext
    {
    	public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (Wrapper.CurrentMachine.IsMachineLorretor() && Wrapper.CurrentMachine.FileType == (int)FileType.Alu) 
            {
            	return base.Validate(value, cultureInfo);
            }
            else
            {
            	return ValidationResult.ValidResult;
            }
        }
    }
    
    public class DxfTelriviaFilePathValidationRule : FilePathValidationRuleWithDataContext
    {
    	public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // The null test on DxfPathTelriVia keeps the Trim calls below from throwing. With a null
            // path the rule passes.
            if (Wrapper.CurrentMachine.IsMachineLorretor() && 
                Wrapper.CurrentMachine.FileType == (int)FileType.Alu &&
                Wrapper.CurrentMachine.DxfPathTelriVia != null) 
            {
                // Same decision as in DxfFilePathValidationRule, applied to DxfPathTelriVia.
                if (Wrapper.CurrentMachine.WithDxf && Wrapper.CurrentMachine.DxfPathTelriVia.Trim().Length == 0 ||
                    Wrapper.CurrentMachine.DxfPathTelriVia.Trim().Length > 0)
                {
                    return base.Validate(value, cultureInfo);
                }
            }

            return ValidationResult.ValidResult;
        }
    }
    
    public class MachineNameCustomValidationRule : ValidationRule
    {
    	/// <summary>
    	/// Must be set, with CurrentMachine, before validation. AllMachineNames maps machine id to
    	/// display name and may be null, which skips the duplicate check and the update.
    	/// </summary>
    	public Wrapper Wrapper {get; set;}
    	
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
        	System.Collections.Generic.Dictionary<String, String> allMachineNames = Wrapper.AllMachineNames;
        	HN_MachineRankingItem currentMachine = Wrapper.CurrentMachine;
        	
            String stringValue = ValidationTools.GetBoundValue(value) as String;

            String reason = "";
            Boolean result = true;

            // A null or non-string value passes with no check and no dictionary update.
            if (stringValue != null)
            {
	            //case empty
	            if (stringValue.Trim() == "")
	            {
	            	reason = HN_Localization.Translate("WU_MACHINE", 102, "__This field could not be empty!");
	            	result = false;
	            }
	            //duplicate name
	            else if (allMachineNames != null && currentMachine != null)
	            {
	            	
	                foreach(System.Collections.Generic.KeyValuePair<string, string> a in allMachineNames)
	                {
	                	//validate name if different machine has the same value
	                    if (a.Key.CompareTo(currentMachine.MachineId) != 0 && a.Value.CompareTo(stringValue) == 0) 
	                    {
	                    	reason = HN_Localization.Translate("WU_MACHINE", 103, "__Another machine with the same name already exists!");
	            			result = false;
	            			break;
	                    }
	                }
	            }
	            
	            //update dictionary with machine names
	            if (allMachineNames != null)
	            {
	                // Runs whether or not the name passed, so an empty or duplicate name is stored
	                // too, and later checks of other machines compare against it. Only ids already
	                // in the map are updated; none are added.
	                if (allMachineNames.ContainsKey(currentMachine.MachineId))
	                {
	                    allMachineNames[currentMachine.MachineId] = stringValue;
	                }
	            }
            }
            
            if (!result)
            {
                return new ValidationResult(result, reason);
            }
            else
            {
                return ValidationResult.ValidResult;
            }
        }
    }
}
