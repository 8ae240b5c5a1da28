/*
 * Compiles C# source text into an assembly with the CodeDOM C# provider, referencing every path in
 * Assemblies, and records compiler diagnostics in an M_Error. CompileStructure generates source
 * from a TextStructure with ReportCodeGenerator, adds this assembly as a reference and returns the
 * compiled bytes. CompileFile instead writes to a named DLL, deleting any existing one first.
 * CheckAssembly scans a loaded assembly's members for Obsolete attributes.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.Error;
using Microsoft.CSharp;

namespace Kernel.dotnet.ReportGenerator
{
	public class CodeCompiler
	{
		/// <summary>
		/// Reference list shared by both compile methods; the constructor seeds four framework
		/// assemblies, and callers may append more before compiling.
		/// </summary>
		public List<string> Assemblies { get; set; } = new List<string>();


		public CodeCompiler()
		{
			Assemblies.Add("System.dll");
			Assemblies.Add("System.Core.dll");
			Assemblies.Add("System.Drawing.dll");
			Assemblies.Add(@"Microsoft.CSharp.dll");
		}

		/// <summary>
		/// Returns null when source generation or compilation fails, after recording the reason in
		/// error if one is given.
		/// </summary>
		public static byte[] CompileStructure(TextStructure structure, M_Error error)
		{
			ReportCodeGenerator reportCodeGenerator = new ReportCodeGenerator();
			string text = reportCodeGenerator.GenerateSourceCode(structure, shouldGenerateHeader: true);
			if (text == null)
			{
				if (error != null)
				{
					error.AppendError(HN_Localization.Translate("REPORT_GEN", 514, "__Impossible to generate source code of current report"));
				}
				return null;
			}
			CodeCompiler codeCompiler = new CodeCompiler();
			// The kernel types that the generated code uses are compiled into this assembly.
			codeCompiler.Assemblies.Add(typeof(CodeCompiler).Assembly.Location);
			return codeCompiler.CompileByte(text, error);
		}

		public byte[] CompileByte(string fileCode, M_Error error)
		{
			CodeDomProvider codeDomProvider = CodeDomProvider.CreateProvider("CSharp");
			CompilerParameters compilerParameters = new CompilerParameters();
			// Clearing first makes the referenced set match Assemblies exactly.
			compilerParameters.ReferencedAssemblies.Clear();
			foreach (string assembly in Assemblies)
			{
				compilerParameters.ReferencedAssemblies.Add(assembly);
			}
			// OutputAssembly is not set, so the provider writes to a temporary file, and the bytes
			// are read back from PathToAssembly.
			compilerParameters.GenerateInMemory = false;
			compilerParameters.IncludeDebugInformation = false;
			CompilerResults compilerResults = codeDomProvider.CompileAssemblyFromSource(compilerParameters, fileCode);
			if (compilerResults.Errors.HasErrors)
			{
				foreach (CompilerError error2 in compilerResults.Errors)
				{
					// Each diagnostic is recorded at a location built from its line number.
					// Warnings go to the extra-warning list and errors to the error list, and the
					// method returns null once any error exists.
					ObjectId location = new ObjectId(error2.Line, new ObjectId(1));
					new ObjectId(error2.Column, location);
					if (error2.IsWarning)
					{
						error?.AppendExtraWarning(location, error2.ErrorText);
					}
					else
					{
						error?.AppendError(location, error2.ErrorText);
					}
				}
				return null;
			}
			return File.ReadAllBytes(compilerResults.PathToAssembly);
		}
		/// <summary>
		/// Only public members are scanned, and inherited attributes are ignored. Obsolete members
		/// with IsError set become errors and the others become warnings, each written as
		/// "TypeFullName,MemberName: message". error is used without a null check, so it must be
		/// set.
		/// </summary>
		public static void CheckAssembly(System.Reflection.Assembly assembly, ref M_Error error)
		{
			foreach (Type type in assembly.GetTypes())
			{
				foreach (System.Reflection.MemberInfo member in type.GetMembers())
				{
					foreach (ObsoleteAttribute attribute in (ObsoleteAttribute[])member.GetCustomAttributes(typeof(ObsoleteAttribute), false))
					{
						if (attribute.IsError)
						{
							error.AppendError($"{type.FullName},{member.Name}: {attribute.Message}");
						}
						else
						{
							error.AppendExtraWarning($"{type.FullName},{member.Name}: {attribute.Message}");
						}
					}
				}
			}
		}

		public bool CompileFile(string fileCode, string targetDll, M_Error error)
		{
			CodeDomProvider codeDomProvider = CodeDomProvider.CreateProvider("CSharp");
			CompilerParameters compilerParameters = new CompilerParameters();
			compilerParameters.ReferencedAssemblies.Clear();
			foreach (string assembly in Assemblies)
			{
				compilerParameters.ReferencedAssemblies.Add(assembly);
			}
			compilerParameters.GenerateInMemory = false;
			compilerParameters.IncludeDebugInformation = false;
			compilerParameters.OutputAssembly = targetDll;
			// An existing target is deleted first; if the delete throws, the error is recorded and
			// no compilation is attempted.
			if (File.Exists(targetDll))
			{
				try
				{
					File.Delete(targetDll);
				}
				catch (Exception)
				{
					error?.AppendError(string.Format("File '{0}' is locked and cannot be deleted", targetDll));
					return false;
				}
			}
			CompilerResults compilerResults = codeDomProvider.CompileAssemblyFromSource(compilerParameters, fileCode);
			if (compilerResults.Errors.HasErrors)
			{
				// Unlike CompileByte, every diagnostic is recorded here as an error, warnings
				// included.
				foreach (CompilerError error2 in compilerResults.Errors)
				{
					ObjectId location = new ObjectId(error2.Line, new ObjectId(1));
					new ObjectId(error2.Column, location);
					error?.AppendError(location, error2.ErrorText);
				}
				return false;
			}

			return true;
		}
	}
}
