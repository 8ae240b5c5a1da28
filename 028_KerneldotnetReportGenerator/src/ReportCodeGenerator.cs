/*
 * Builds, as a single string, the C# source of a class named by MainClassName inside the
 * NamespaceName namespace, from the fields, parameters, scripts and entry points of a
 * TextStructure. GenerateCSharp writes the usings and then appends, in a fixed order, events, log
 * and warning lists, the current language, parameter fields with their setter, entry-point fields
 * with their setter, script functions, and one or more functions per report field. Context
 * bindings are read through ContextInfo, whose collection positions decide each generated
 * function's parameter type and, for loopable fields, how many nested `foreach` loops the list
 * iterator gets. Each field's function names come from the field objects themselves, so the
 * emitted names match those fields' own name properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.wrapper;

namespace Kernel.dotnet.ReportGenerator
{
    public class ReportCodeGenerator
    {
        /// <summary>
        /// Each entry becomes one `using` line at the top of the output. Entries added before
        /// GenerateSourceCode is called are included.
        /// </summary>
        public List<string> Usings { get; set; } = new List<string>();

        public ReportCodeGenerator()
        {
            addBasicUsings();
        }

        public void addBasicUsings()
        {
            Usings.Add("System");
            Usings.Add("System.Drawing");
            Usings.Add("System.Collections");
            Usings.Add("System.Collections.Generic");
            Usings.Add("System.Linq");
            Usings.Add("Kernel.dotnet");
            Usings.Add("Kernel.dotnet.wrapper");
        }

        public string GenerateSourceCode(TextStructure explorer, bool shouldGenerateHeader)
        {
            return GenerateCSharp(explorer, shouldGenerateHeader); ;
        }

        /// <summary>
        /// Emits up to four functions for a table or other repeating block: the list getter, the
        /// show-table test, the row filter, and, for a TableField, the hidden-columns function. A
        /// context list source becomes a generated iterator that walks nested collections and
        /// yields, for each innermost element, a `List&lt;object&gt;` holding the loop variables.
        /// </summary>
        private string generateLoopable(LoopableField loopableField)
        {
            BindingCode? parentBinding = loopableField.GetBindingCodeFromParent();
            string result = string.Empty;

            // Generate get list
            if (loopableField.CodeListLoop.HasValue)
            {
                string implementation = string.Empty;

                // A loopable take the value from customScript or context
                if (loopableField.CodeListLoop.Value.Type == eBindingType.Context)
                {
                    // The loop's own context and the enclosing block's context, when there is one,
                    // both arrive as `variable;type` strings.
                    ContextInfo currentContextParent = ContextInfo.FromFullPaths(loopableField.CodeListLoop.Value.Value);
                    ContextInfo parentContext = (parentBinding.HasValue) ? ContextInfo.FromFullPaths(parentBinding.Value.Value) : null;

                    // With exactly one collection on the path, the loop walks the full variable
                    // path directly and does not use the parent.
                    if (currentContextParent.ListPosition == 1)
                    {
                        implementation += $"foreach ({currentContextParent.GetListType(currentContextParent.ListPosition)} item0 in {currentContextParent.VariablePath}) {{" + Environment.NewLine;

                        // Create List of parents items corresponding to all the different context list
                        {
                            implementation += "List<object> parentItems = new List<object>();" + Environment.NewLine + Environment.NewLine;
                            implementation += "parentItems.Add(item0);" + Environment.NewLine + Environment.NewLine;

                            // Return all the parents items
                            implementation += "yield return parentItems;" + Environment.NewLine;
                        }

                        implementation += "}" + Environment.NewLine; // End foreach item in {0}.{0}.{0}.{0}
                    }
                    else
                    {
                        // Case we have parent table

                        int parentBindingListPosition = (parentContext == null) ? 0 : parentContext.ListPosition;
                        // Only the collections the parent does not already iterate need new loops.
                        // A parent at position 1 and a context at position 3 give 2 loops.
                        int numberListsInContext = currentContextParent.ListPosition - parentBindingListPosition;
                        implementation += $"// {currentContextParent.VariablePath}" + Environment.NewLine;

                        if (numberListsInContext == 1)
                        {
                            // Use item from parent for the first indentation
                            string currentContextParentLastList = currentContextParent.ExtractList(currentContextParent.ListPosition);
                            // A single new collection is read from the `item` parameter of the
                            // generated function, which holds the parent's current element, using
                            // only the path segment after the previous collection.
                            implementation += $"foreach ({currentContextParent.GetListType(currentContextParent.ListPosition)} item1 in item.{currentContextParentLastList}) {{" + Environment.NewLine;

                            // Create List of parents items corresponding to all the different context list
                            {
                                implementation += "List<object> parentItems = new List<object>();" + Environment.NewLine + Environment.NewLine;
                                implementation += "parentItems.Add(item1);" + Environment.NewLine + Environment.NewLine;

                                // Return all the parents items
                                implementation += "yield return parentItems;" + Environment.NewLine;
                            }

                            implementation += "}"; // End foreach item in {0}.{0}.{0}.{0}
                        }
                        else if (parentBindingListPosition == 0)
                        {
                            // Simple case use only item

                            for (int i = 1; i <= numberListsInContext; ++i)
                            {
                                string contextParentList = currentContextParent.ExtractList(i);

                                if (i == 1)
                                {
                                    implementation += $"foreach ({currentContextParent.GetListType(i)} item{i} in {contextParentList}) {{" + Environment.NewLine;
                                }
                                else
                                {
                                    // Not links to the parents context list, but for parent table in the same textField block only the last item exists
                                    implementation += $"foreach ({currentContextParent.GetListType(i)} item{i} in item{i - 1}.{contextParentList}) {{" + Environment.NewLine;
                                }
                            }

                            // Create List of parents items corresponding to all the different context list
                            {
                                implementation += "List<object> parentItems = new List<object>();" + Environment.NewLine + Environment.NewLine;

                                // Fill the parentItems
                                for (int i = 1; i <= numberListsInContext; ++i)
                                {
                                    implementation += $"parentItems.Add(item{i});" + Environment.NewLine;
                                }

                                // Return all the parents items
                                implementation += Environment.NewLine + "yield return parentItems;" + Environment.NewLine;
                            }

                            // Closing
                            for (int i = 1; i <= numberListsInContext; ++i)
                            {
                                implementation += "}" + Environment.NewLine; // End foreach item in {0}.{0}.{0}.{0}
                            }
                        }
                        else
                        {
                            // Loop positions are offset by the parent's collection count. The
                            // first loop reads from `item`, because the suffix is empty when i is
                            // 1, and later loops read from `item1`, `item2` and so on.
                            for (int i = 1; i <= numberListsInContext; ++i)
                            {
                                string contextParentList = currentContextParent.ExtractList(parentBindingListPosition + i);

                                implementation += $"foreach ({currentContextParent.GetListType(parentBindingListPosition + i)} item{i} in item{((i == 1) ? string.Empty : (i - 1).ToString())}.{contextParentList}) {{" + Environment.NewLine;
                            }

                            // Create List of parents items corresponding to all the different context list
                            {
                                implementation += "List<object> parentItems = new List<object>();" + Environment.NewLine + Environment.NewLine;

                                // Fill the parentItems
                                for (int i = 1; i <= numberListsInContext; ++i)
                                {
                                    implementation += $"parentItems.Add(item{i});" + Environment.NewLine;
                                }

                                // Return all the parents items
                                implementation += Environment.NewLine + "yield return parentItems;" + Environment.NewLine;
                            }

                            // Closing
                            for (int i = 1; i <= numberListsInContext; ++i)
                            {
                                implementation += "}" + Environment.NewLine; // End foreach item in {0}.{0}.{0}.{0}
                            }
                        }
                    }

                }
                else if (loopableField.CodeListLoop.Value.Type == eBindingType.Script)
                {
                    // A script list source delegates the whole body to a call of that script with
                    // `item`.
                    implementation = getReturnFromScriptName(loopableField.CodeListLoop.Value.Value, "item");
                }
                else
                {
                    // Any other binding type is inserted verbatim as the iterator body.
                    implementation = $"{loopableField.CodeListLoop.Value.Value}";
                }


                result += generateGetList(loopableField, parentBinding, implementation);
            }

            // Generate ShowTable
            result += generateShowTable(loopableField, parentBinding);

            // Generate RowIf
            result += generateRowIf(loopableField);

            // Generate HideColumns if table
            if (loopableField is TableField)
            {
                result += generateHideColumns(loopableField as TableField, parentBinding);
            }

            return result;
        }

        /// <summary>
        /// Emits a single comment line describing what `item` holds in the generated function. It
        /// reads `parentBinding.Value` without checking, so callers only pass a binding that has a
        /// value.
        /// </summary>
        private string generateCommentsGetList(BindingCode? parentBinding, string baseComment)
        {
            string result = string.Empty;

            if (parentBinding.Value.Type == eBindingType.Context)
            {
                ContextInfo contextInfo = ContextInfo.FromFullPaths(parentBinding.Value.Value);
                result += $"// {baseComment} = {contextInfo.VariablePath}[index]" + Environment.NewLine;
            }
            else if (parentBinding.Value.Type == eBindingType.Script)
            {
                result += $"// {baseComment} = {parentBinding.Value.Value}()[index]" + Environment.NewLine;
            }
            else
            {
                result += $"// {baseComment} = customScript[index]" + Environment.NewLine;
            }

            return result;
        }

        /// <summary>
        /// Emits a comment describing `item` in the row filter, based on the loop's own list
        /// source. It emits nothing when the loop has no list source.
        /// </summary>
        private string generateCommentsRowIf(LoopableField loopableField)
        {
            string result = string.Empty;

            if (loopableField.CodeListLoop.HasValue)
            {
                if (loopableField.CodeListLoop.Value.Type == eBindingType.Context)
                {
                    ContextInfo contextInfo = ContextInfo.FromFullPaths(loopableField.CodeListLoop.Value.Value);

                    result += $"// item = {contextInfo.VariablePath}[index]" + Environment.NewLine;
                }
                else if (loopableField.CodeListLoop.Value.Type == eBindingType.Script)
                {
                    result += $"// item = {loopableField.CodeListLoop.Value.Value}()[index]" + Environment.NewLine;
                }
                else
                {
                    result += "// item = customScript[index]" + Environment.NewLine;
                }
            }

            return result;
        }

        private string generateCommentTextField(string variablePath)
        {
            return $"// {variablePath}" + Environment.NewLine;
        }

        /// <summary>
        /// The row filter is always emitted as `bool Name(dynamic item, int index)`. A script is
        /// called with `item`, and any other binding is used as the body text.
        /// </summary>
        private string generateRowIf(LoopableField loopableField)
        {
            if (!loopableField.CodeShowItem.HasValue)
            {
                return string.Empty;
            }

            string comments = generateCommentsRowIf(loopableField);
            string functionContent = string.Empty;

            // rowCondition can be a script or a child field but the generation of the callback function remain the same
            if (loopableField.CodeShowItem.Value.Type == eBindingType.Script)
            {
                functionContent = getReturnFromScriptName(loopableField.CodeShowItem.Value.Value, "item");
            }
            else
            {
                functionContent = loopableField.CodeShowItem.Value.Value;
            }

            return comments + generateFunctionBody("bool", loopableField.FunctionNameShowItem, "dynamic item, int index", functionContent);
        }

        /// <summary>
        /// Without a parent binding the generated function takes no parameters. A context parent
        /// types `item` as the element type of the parent's innermost collection.
        /// </summary>
        private string generateShowTable(LoopableField loopableField, BindingCode? parentBinding)
        {
            if (!loopableField.CodeShowLoopable.HasValue)
            {
                return string.Empty;
            }

            string comments = string.Empty;
            string parameters = string.Empty;
            string functionContent = string.Empty;
            string returnType = "bool";

            if (parentBinding.HasValue)
            {
                comments = generateCommentsGetList(parentBinding, "item");

                if (parentBinding.Value.Type == eBindingType.Context)
                {
                    ContextInfo parentList = ContextInfo.FromFullPaths(parentBinding.Value.Value);

                    parameters = $"{parentList.GetListType(parentList.ListPosition)} item";
                }
                else
                {
                    parameters = "dynamic item";
                }
            }


            if (loopableField.CodeShowLoopable.Value.Type == eBindingType.Script)
            {
                // A script is called here with the literal `null` instead of the current item.
                functionContent = getReturnFromScriptName(loopableField.CodeShowLoopable.Value.Value, "null");
            }
            else if (loopableField.CodeShowLoopable.Value.Type == eBindingType.Parameter)
            {
                // A parameter binding holds the name of a generated static parameter field, so its
                // value is returned directly.
                functionContent = $"return {loopableField.CodeShowLoopable.Value.Value};";
            }
            else
            {
                functionContent = loopableField.CodeShowLoopable.Value.Value;
            }

            return comments + generateFunctionBody(returnType, loopableField.FunctionNameShowLoopable, parameters, functionContent);
        }

        /// <summary>
        /// Generate C# source code to call a script function
        /// </summary>
        private string getReturnFromScriptName(string scriptName, string args)
        {
            return $"return {scriptName}({args});";
        }

        /// <summary>
        /// Unlike the show-table and hidden-columns functions, the list getter always takes an
        /// `item` parameter. It is typed only when the parent binding is a context, and in that
        /// case it also gets the descriptive comment.
        /// </summary>
        private string generateGetList(LoopableField loopableField, BindingCode? parentBinding, string implementation)
        {
            string comments = string.Empty;
            string parameters = string.Empty;

            if (parentBinding.HasValue)
            {
                if (parentBinding.Value.Type == eBindingType.Context)
                {
                    comments = generateCommentsGetList(parentBinding, "item");
                    ContextInfo parentList = ContextInfo.FromFullPaths(parentBinding.Value.Value);

                    parameters = $"{parentList.GetListType(parentList.ListPosition)} item";
                }
                else
                {
                    parameters = "dynamic item";
                }
            }
            else
            {
                parameters = "dynamic item";
            }

            string returnType = "IEnumerable<object>";
            return comments + generateFunctionBody(returnType, loopableField.FunctionNameGetList, parameters, implementation);
        }

        /// <summary>
        /// Produces a function returning the column indexes to hide. Its parameters follow the same
        /// parent-binding rule as the show-table function.
        /// </summary>
        private string generateHideColumns(TableField tf, BindingCode? parentBinding)
        {
            if (!tf.CodeHideColumns.HasValue)
                return string.Empty;

            string comments = string.Empty;
            string parameters = string.Empty;
            string returnType = "List<int>";

            string functionContent = string.Empty;

            if (parentBinding.HasValue)
            {
                comments = generateCommentsGetList(parentBinding, "item");

                if (parentBinding.Value.Type == eBindingType.Context)
                {
                    ContextInfo parentTable = ContextInfo.FromFullPaths(parentBinding.Value.Value);

                    parameters = $"{parentTable.GetListType(parentTable.ListPosition)} item";
                }
                else
                {
                    parameters = "dynamic item";
                }
            }

            if (tf.CodeHideColumns.Value.Type == eBindingType.Script)
            {
                functionContent = getReturnFromScriptName(tf.CodeHideColumns.Value.Value, "null");
            }
            else
            {
                functionContent = tf.CodeHideColumns.Value.Value;
            }

            return comments + generateFunctionBody(returnType, tf.FunctionNameHideColumns, parameters, functionContent);
        }

        /// <summary>
        /// Chooses the emitter from the context type, then casts to the matching subclass. An
        /// unrecognised context type emits nothing.
        /// </summary>
        private string generateContextField(ContextField cf)
        {
            if (cf.ContextType == ContextField.eContextType.Text)
            {
                return generateTextField(cf as ContextTextField);
            }
            else if (cf.ContextType == ContextField.eContextType.Image)
            {
                return generateImageField(cf as ContextImageField);
            }
            else if (cf.ContextType == ContextField.eContextType.Barcode)
            {
                return generateBarcodeField(cf as ContextBarcodeField);
            }

            return string.Empty;
        }

        /// <summary>
        /// A field inside a collection gets a typed `item` parameter after `val` for its style
        /// functions. Outside a collection only `val` is passed.
        /// </summary>
        private string generateTextField(ContextTextField ctf)
        {
            string parameters = string.Empty;

            if (ctf.Info.ListPosition >= 1)
            {
                parameters = $"dynamic val, {ctf.Info.GetListType(ctf.Info.ListPosition)} item";
            }
            else
            {
                parameters = $"dynamic val";
            }

            return string.Empty + generateTextFieldValue(ctf) + generateTextFieldScript(ctf, parameters, (ctf.Info.ListPosition >= 1));
        }

        /// <summary>
        /// Emits the optional bold, italic, underline, colour, hide and symbol functions in that
        /// order. Each is skipped when its binding has no value.
        /// </summary>
        private string generateTextFieldScript(ITextField tf, string parameters, bool contextIsInsideTable)
        {
            return string.Empty
                    + generateTextFieldScript(tf.ScriptBold, "bool", tf.IsBoldFunctionName, parameters, contextIsInsideTable)
                    + generateTextFieldScript(tf.ScriptItalic, "bool", tf.IsItalicFunctionName, parameters, contextIsInsideTable)
                    + generateTextFieldScript(tf.ScriptUnderline, "bool", tf.GetUnderlineFunctionName, parameters, contextIsInsideTable)
                    + generateTextFieldScript(tf.ScriptColor, "Color", tf.GetColorFunctionName, parameters, contextIsInsideTable)
                    + generateTextFieldScript(tf.ScriptHide, "bool", tf.IsHidenFunctionName, parameters, contextIsInsideTable)
                    + generateTextFieldScript(tf.ScriptSymbol, "TextFieldFormat.SymbolFormat", tf.GetSymbolFunctionName, parameters, contextIsInsideTable)
                    ;
        }

        private string generateTextFieldValue(ContextTextField ctf)
        {
            string functionContent = string.Empty;
            // The getter's return type is the last segment of the type path, for example `String`
            // for `Report.List<Item>.String`.
            string returnType = ctf.Info.Type;
            string parameters = string.Empty;

            if (ctf.Info.ListPosition >= 1)
            {
                parameters = $"{ctf.Info.GetListType(ctf.Info.ListPosition)} item";
            }

            // With no collection on the path, the getter returns the full path, which starts at
            // one of the static entry-point fields.
            if (ctf.Info.ListPosition == 0)
            {
                functionContent = $"return {ctf.Info.VariablePath};";
            }
            else if (ContextInfo.IsBasicType(ctf.Info.GetListType(ctf.Info.ListPosition)))
            {
                functionContent = $"return item;";
            }
            else
            {
                // Otherwise the rest of the path is read from the element. `Report.Items.Name`
                // over `List<Item>` gives `return item.Name;`.
                string variable = ctf.Info.ExtractVariable(ctf.Info.ListPosition);
                functionContent = $"return item.{variable};";
            }

            return generateCommentTextField(ctf.Info.VariablePath) + generateFunctionBody(returnType, ctf.ScriptGetName, parameters, functionContent);
        }

        private string generateTextFieldScript(BindingCode? binding, string returnType, string functionName, string parameters, bool isInsideTable)
        {
            if (!binding.HasValue)
            {
                return string.Empty;
            }

            // A binding that is neither a script nor a parameter is used as the body text
            // unchanged.
            string functionContent = binding.Value.Value;

            if (binding.Value.Type == eBindingType.Script)
            {
                // A script is called with `item` only when the field sits inside a table, and with
                // `null` otherwise.
                functionContent = getReturnFromScriptName(binding.Value.Value, getScriptArgsOrNull(isInsideTable, "item"));
            }
            else if (binding.Value.Type == eBindingType.Parameter)
            {
                functionContent = $"return {binding.Value.Value};";
            }

            return generateFunctionBody(returnType, functionName, parameters, functionContent);
        }

        /// <summary>
        /// Returns the script arguments when inside a table, otherwise "null"
        /// </summary>
        private string getScriptArgsOrNull(bool isInTable, string args)
        {
            return (isInTable) ? args : "null";
        }
        /// <summary>
        /// Emits a non-static public method. Only the script functions and the parameter,
        /// entry-point, event, log and warning fields are emitted as static.
        /// </summary>
        private string generateFunctionBody(string returnType, string functionName, string parameters, string content)
        {
            return string.Format("public {0} {1}({2}) {{" + Environment.NewLine, returnType, functionName, parameters)
                + content + Environment.NewLine
                + "}" + Environment.NewLine;
        }

        private string generateImageField(ContextImageField cif)
        {
            string parameters = string.Empty;

            // Only a field inside a collection gets an `item` parameter.
            if (cif.Info.ListPosition >= 1)
            {
                parameters = $"{cif.Info.GetListType(cif.Info.ListPosition)} item ";
            }

            string result = $"// {cif.Info.VariablePath}" + Environment.NewLine;
            result += $"public IImageConverter {cif.ScriptGetName}({parameters}) {{" + Environment.NewLine;

            if (cif.Info.ListPosition == 0)
            {
                result += $"return {cif.Info.VariablePath};" + Environment.NewLine;
            }
            else if (typeof(IImageConverter).IsAssignableFrom(typeof(IImageConverter).Assembly.GetType("Kernel.dotnet.wrapper." + cif.Info.GetListType(cif.Info.ListPosition))))
            {
                result += "return item;";
            }
            else
            {
                string variable = cif.Info.ExtractVariable(cif.Info.ListPosition);
                result += $"return item.{variable};" + Environment.NewLine;
            }

            result += "}" + Environment.NewLine;

            return result;
        }

        /// <summary>
        /// Same shape as the image getter but returns ImageBarcode, and inside a collection it
        /// always reads the rest of the path from the element.
        /// </summary>
        private string generateBarcodeField(ContextBarcodeField bf)
        {
            string parameters = string.Empty;

            if (bf.Info.ListPosition >= 1)
            {
                parameters = $"{bf.Info.GetListType(bf.Info.ListPosition)} item ";
            }

            string result = $"// {bf.Info.VariablePath}" + Environment.NewLine;
            result += $"public ImageBarcode {bf.ScriptGetName}({parameters}) {{" + Environment.NewLine;

            if (bf.Info.ListPosition == 0)
            {
                result += $"return {bf.Info.VariablePath};" + Environment.NewLine;
            }
            else
            {
                string variable = bf.Info.ExtractVariable(bf.Info.ListPosition);
                result += $"return item.{variable};" + Environment.NewLine;
            }

            result += "}" + Environment.NewLine;

            return result;
        }

        /// <summary>
        /// Named scripts become static methods taking `dynamic item`, with a return type chosen by
        /// script kind. A kind other than text, image or barcode emits nothing.
        /// </summary>
        private string generateFunctionBody(Script script)
        {
            string result = string.Empty;

            if (script.Type == Script.eScriptType.Text)
            {
                result = string.Format("public static dynamic {0}(dynamic item) {{" + Environment.NewLine, script.Name);
                result += script.ScriptCode + Environment.NewLine;
                result += "}" + Environment.NewLine;
            }
            else if (script.Type == Script.eScriptType.Image)
            {
                result = string.Format("public static IImageConverter {0}(dynamic item) {{" + Environment.NewLine, script.Name);
                result += script.ScriptCode + Environment.NewLine;
                result += "}" + Environment.NewLine;
            }
            else if (script.Type == Script.eScriptType.Barcode)
            {
                result = string.Format("public static ImageBarcode {0}(dynamic item) {{" + Environment.NewLine, script.Name);
                result += script.ScriptCode + Environment.NewLine;
                result += "}" + Environment.NewLine;
            }

            return result;
        }

        /// <summary>
        /// Maps each parameter kind to a C# field type. Choice values are stored as `int`. A kind
        /// with no mapping produces no field.
        /// </summary>
        private string generateParameter(Parameter param)
        {
            string parameterType = string.Empty;

            switch (param.Type)
            {
                case Parameter.eParameterType.Boolean:
                    parameterType = "bool";
                    break;

                case Parameter.eParameterType.Integer:
                case Parameter.eParameterType.Choice:
                    parameterType = "int";
                    break;

                case Parameter.eParameterType.String:
                case Parameter.eParameterType.Text:
                    parameterType = "string";
                    break;

                case Parameter.eParameterType.Real:
                    parameterType = "double";
                    break;

                case Parameter.eParameterType.Image:
                    parameterType = "System.Drawing.Image";
                    break;

                default:
                    break;
            }

            if (string.IsNullOrEmpty(parameterType))
            {
                return string.Empty;
            }

            return string.Format("public static {0} {1};" + Environment.NewLine, parameterType, param.Name);
        }

        private string generateFieldFunctions(TextStructure explorer)
        {
            string result = string.Empty;

            // Dispatches on the field kind. Field kinds not listed here emit no functions.
            foreach (ReportField field in explorer.AllFields)
            {
                if (field.FieldType == ReportField.eFieldType.Loopable)
                {
                    result += generateLoopable(field as LoopableField);
                }
                else if (field.FieldType == ReportField.eFieldType.Context)
                {
                    result += generateContextField(field as ContextField);
                }
                else if (field.FieldType == ReportField.eFieldType.Parameter)
                {
                    result += generateParameterFieldFunctions(field as ParameterField);
                }
                else if (field.FieldType == ReportField.eFieldType.Script)
                {
                    result += generateScriptFieldFunctions(field as ScriptField);
                }
                else if (field.FieldType == ReportField.eFieldType.Translation)
                {
                    result += generateTranslationFieldFunctions(field as TranslationField);
                }
            }

            return result;
        }

        private string generateParameterFieldFunctions(ParameterField pf)
        {
            // Parameter and script fields have no context path, so their style functions always
            // take untyped `val` and `item`, and their scripts are called with `null`.
            return generateTextFieldScript(pf, "dynamic val, dynamic item", false);
        }

        private string generateScriptFieldFunctions(ScriptField sf)
        {
            return generateTextFieldScript(sf, "dynamic val, dynamic item", false);
        }

        private string generateTranslationFieldFunctions(TranslationField tf)
        {
            // A translation field only gets a function returning its parameter dictionary, and
            // only when ScriptParameters has a value.
            return string.Empty + generateTextFieldScript(tf.ScriptParameters, "Dictionary<string, object>", tf.GetParametersFunctionName, "dynamic item", false);
        }

        /// <summary>
        /// Generates the entry point fields and the function setting them
        /// </summary>
        private string generateSetObjects(TextStructure explorer)
        {
            string result = string.Empty;

            // Each entry point becomes a static field named the same as its type, for example
            // `public static X X = null;`.
            foreach (String entryPoint in explorer.CurrentStartingLocation.GetEntryPoints())
            {
                result += $"public static {entryPoint} {entryPoint} = null;" + Environment.NewLine;
            }

            result += Environment.NewLine;

            // Fill parent objects
            result += "public bool SetObject(string entryPoint, IEntryPoint o) {" + Environment.NewLine;

            result += "switch (entryPoint) {" + Environment.NewLine;
            foreach (String entryPoint in explorer.CurrentStartingLocation.GetEntryPoints())
            {
                result += $"case \"{entryPoint}\":" + Environment.NewLine;
                result += $"{entryPoint} = o as {entryPoint};" + Environment.NewLine;
                result += $"return true;" + Environment.NewLine;
            }
            result += "default: return false;" + Environment.NewLine;

            result += "}" + Environment.NewLine;
            result += "}" + Environment.NewLine;

            return result;
        }

        private string generateParameters(TextStructure explorer)
        {
            string result = string.Empty;

            // With no parameter definitions, neither the fields nor SetParameterValue are emitted.
            if (explorer.ParametersDefinitions.Count > 0)
            {
                // Declare Parameters
                foreach (KeyValuePair<string, Parameter> kv in explorer.ParametersDefinitions)
                {
                    Parameter param = kv.Value;

                    result += generateParameter(param);
                }

                // Parameters setter
                {
                    result += "public bool SetParameterValue(string parameterName, object value) {" + Environment.NewLine;

                    result += "switch (parameterName) {" + Environment.NewLine;
                    foreach (KeyValuePair<string, Parameter> kv in explorer.ParametersDefinitions)
                    {
                        Parameter param = kv.Value;

                        result += $"case \"{param.Name}\":" + Environment.NewLine;

                        // Each case converts the incoming object by parsing its string form,
                        // except images, which are cast. A kind with no conversion still gets a
                        // case that returns true.
                        switch (param.Type)
                        {
                            case Parameter.eParameterType.Boolean:
                                result += $"{param.Name} = Boolean.Parse(value.ToString());" + Environment.NewLine;
                                break;
                            case Parameter.eParameterType.Integer:
                            case Parameter.eParameterType.Choice:
                                result += $"{param.Name} = Int32.Parse(value.ToString());" + Environment.NewLine;
                                break;
                            case Parameter.eParameterType.String:
                            case Parameter.eParameterType.Text:
                                result += $"{param.Name} = value.ToString();" + Environment.NewLine;
                                break;
                            case Parameter.eParameterType.Real:
                                result += $"{param.Name} = Double.Parse(value.ToString());" + Environment.NewLine;
                                break;
                            case Parameter.eParameterType.Image:
                                result += $"{param.Name} = (System.Drawing.Image)value;" + Environment.NewLine;
                                break;
                            default:
                                break;
                        }

                        result += $"return true;" + Environment.NewLine;
                    }
                    result += "default: return false;" + Environment.NewLine;

                    result += "}" + Environment.NewLine;
                    result += "}" + Environment.NewLine;
                }
            }

            return result;
        }

        private string generateScriptInline(string functionName, string inlineCode)
        {
            string returnType = "dynamic";
            string parameters = "dynamic item";
            string functionContent = $"return {inlineCode};";

            return generateFunctionBody(returnType, functionName, parameters, functionContent);
        }

        private string generateScripts(TextStructure explorer)
        {
            string result = string.Empty;

            foreach (KeyValuePair<string, Script> kv in explorer.ScriptsDefinitions)
            {
                result += generateFunctionBody(kv.Value);
            }

            // Script fields that are not linked to a named script get their own static-free
            // function that returns the inline expression evaluated with `item`.
            foreach (ScriptField sf in explorer.ScriptFields)
            {
                // Generate inline textField scriptGet functions
                if (!sf.IsLinked)
                {
                    result += generateScriptInline(sf.InlineScriptGetName, sf.InlineCode);
                }
            }

            return result;
        }

        /// <summary>
        /// Declares a parameterless delegate type and one static field of that type for each name
        /// in `_eventsNames`.
        /// </summary>
        private string generateEvents()
        {
            string result = "public delegate void ExecuterEvent();" + Environment.NewLine;

            foreach (string eventName in _eventsNames)
            {
                result += $"public static ExecuterEvent {eventName};" + Environment.NewLine;
            }

            result += Environment.NewLine;

            return result;
        }

        private string generateCurrentLanguage()
        {
            string result = string.Empty;

            result += "public static eLanguageCode CurrentLanguage { get; private set; }" + Environment.NewLine + Environment.NewLine;

            result += "public void SetCurrentLanguage(eLanguageCode language) {" + Environment.NewLine;
            result += "CurrentLanguage = language;" + Environment.NewLine;
            result += "}" + Environment.NewLine + Environment.NewLine;

            return result;
        }

        private string generateLogs()
        {
            string result = string.Empty;

            result += "public static List<string> Logs = new List<string>();" + Environment.NewLine + Environment.NewLine;

            return result;
        }

        private string generateWarnings()
        {
            string result = string.Empty;

            result += "public static List<string> Warnings = new List<string>();" + Environment.NewLine + Environment.NewLine;

            return result;
        }

        private string GenerateCSharp(TextStructure explorer, bool shouldGenerateHeader)
        {
            string result = string.Empty;

            foreach (string usingStr in Usings)
            {
                result += string.Format("using {0};" + Environment.NewLine, usingStr);
            }
            result += Environment.NewLine;

            // The class body is closed before the optional header is appended, so the header ends
            // up as a separate type in the same namespace.
            result += string.Format("namespace {0} {{" + Environment.NewLine, NamespaceName);
            result += string.Format("public class {0} {{" + Environment.NewLine, MainClassName);

            // This order fixes the layout of the generated class. Entry-point fields are declared
            // before the script and field functions that read them.
            result += generateEvents();
            result += generateLogs();
            result += generateWarnings();
            result += generateCurrentLanguage();
            result += generateParameters(explorer);
            result += generateSetObjects(explorer);
            result += generateScripts(explorer);
            result += generateFieldFunctions(explorer);

            result += "}" + Environment.NewLine;

            if (shouldGenerateHeader)
                result += explorer.ScriptHeader;

            result += "}" + Environment.NewLine;

            return result;
        }

        /// <summary>
        /// Builds a starter ScriptHeader class whose Setup method lists the available events in
        /// comments and subscribes the generated OnStart handler to the OnStart event of MainClass.
        /// </summary>
        public static string GenerateDefaultHeader()
        {
            string result = string.Empty;

            result += string.Format("public class {0}", ScriptHeaderClassName) + Environment.NewLine;
            result += "{" + Environment.NewLine;
            result += "public void Setup()" + Environment.NewLine;
            result += "{" + Environment.NewLine;
            result += "// Subscribe your events on MainClass available events :" + Environment.NewLine;

            foreach (string eventName in _eventsNames)
            {
                result += $"// {MainClassName}.{eventName}" + Environment.NewLine;
            }

            result += $"MainClass.{OnStartEventName} += OnStart;" + Environment.NewLine;
            result += "}" + Environment.NewLine + Environment.NewLine;

            result += "public static void OnStart()" + Environment.NewLine;
            result += "{" + Environment.NewLine;
            result += "}" + Environment.NewLine;

            result += "}" + Environment.NewLine;

            return result;
        }

        public static string NamespaceName { get; } = "ReportGeneratorSourceCode";
        public static string MainClassName { get; } = "MainClass";
        public static string ScriptHeaderClassName { get; } = "ScriptHeader";

        public static string OnStartEventName { get; } = "OnStart";
        public static string OnEndEventName { get; } = "OnEnd";

        /// <summary>
        /// Static initializers run in declaration order, so both event-name properties above are
        /// already set when this list is built.
        /// </summary>
        private static List<string> _eventsNames = new List<string>() { OnStartEventName, OnEndEventName };
    }
}
