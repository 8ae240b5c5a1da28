/*
 * Holds a binding's type and text value, writes it to a binary stream and reads it back, and
 * compares and formats it by type. The stream layout is a zero integer, then the type as an
 * integer, then the value as a length-prefixed string.
 */
using System;
using System.IO;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.cli.ReportGenerator.BindingInterfaces;
using Kernel.dotnet.cli.ReportGenerator.DelegatesBinding;

namespace Kernel.dotnet.ReportGenerator
{
	public struct BindingCode
	{
		public eBindingType Type { get; set; }

		public string Value { get; set; }

		public BindingCode(eBindingType type, string value)
		{
			Type = type;
			Value = value;
		}

		public void Write(BinaryWriter bw)
		{
			// ReadFrom reads this leading zero and discards it, so both methods must keep the same
			// three fields in the same order.
			bw.Write(0);
			bw.Write((int)Type);
			bw.Write(Value);
		}

		public static BindingCode ReadFrom(BinaryReader br)
		{
			BindingCode retVal = new BindingCode();
			br.ReadInt32();
			retVal.Type = (eBindingType)br.ReadInt32();
			retVal.Value = br.ReadString();
			return retVal;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is BindingCode))
			{
				return false;
			}
			BindingCode bindingCode = (BindingCode)obj;
			return bindingCode.Type == Type && bindingCode.Value == Value;
		}

		public override string ToString()
		{
			if (Type == eBindingType.Context)
			{
				// A Context value is parsed as full paths, and only the type path taken from it is
				// displayed.
				ContextInfo contextInfo = ContextInfo.FromFullPaths(Value);
				return $"{Type} : {contextInfo.TypePath}";
			}
			if (Type == eBindingType.Script)
			{
				return $"{Type} : {Value}()";
			}
			if (Type == eBindingType.Parameter)
			{
				return $"{Type} : {Value}";
			}
			// Any binding type other than Context, Script or Parameter prints this fixed text.
			return "Custom binding";
		}
	}
}
