// Writes stubs/NativeKernel/Generated.cs: the stand-in for the native C++ kernel, from the compiler's
// errors over every part file. Native types (in native namespaces, or used through pointers) become
// opaque blocks; Module1 (and Native) functions called but declared nowhere get a body that lets the
// code run: a new zeroed block where a pointer is asked for, the type's default elsewhere.
// usage: dotnet run -- <worktree root> <refs file: one assembly path a line>
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

static class Gen
{
    static readonly HashSet<string> NativeRoots = new() { "std", "boost", "ATL", "msclr", "Native", "NativeLayouts", "HLicenseManager", "stdext", "Concurrency", "SceneGraph" };
    static readonly HashSet<string> FunctionHosts = new() { "Module1", "Native", "NativeMethods" };

    class TStub
    {
        public string Full;            // e.g. std.cy, Native.gea, H_Error (no arity)
        public int Arity;
        public bool Enum;
        public SortedSet<string> EnumMembers = new();
        public SortedDictionary<string, string> Fields = new();
    }

    class Site { public string[] Args; public bool[] Soft; public RefKind[] Refs; public string Ret; public string Where; }

    static readonly Dictionary<string, TStub> Types = new();
    static readonly Dictionary<string, List<Site>> Funcs = new(); // key: host + "." + name
    static readonly HashSet<string> Instance = new(); // keys of methods called on a value of a native type (p->f())
    static readonly HashSet<string> TypeHosted = new(); // native types whose static functions are called (T.f())
    static readonly Dictionary<string, HashSet<(SyntaxTree, Microsoft.CodeAnalysis.Text.TextSpan)>> FuncSites = new();
    static readonly HashSet<string> Namespaces = new();
    static readonly Dictionary<string, string> HostedFunctions = new();
    static readonly Dictionary<string, int> Managed = new();
    static readonly Dictionary<string, HashSet<string>> ManagedWhere = new();

    static int Main(string[] a)
    {
        var root = Path.GetFullPath(a[0]);
        var refs = File.ReadAllLines(a[1]).Where(l => l.Trim().Length > 0)
            .Select(p => MetadataReference.CreateFromFile(p.Trim())).ToList();
        var outFile = Path.Combine(root, "stubs/NativeKernel/Generated.cs");
        var kept = new HashSet<string>(Regex.Matches(File.ReadAllText(Path.Combine(root, "Program/KeptOut.props")), "Remove=\"\\.\\./([^\"]+)\"")
            .Select(m => m.Groups[1].Value));
        var files = Directory.GetDirectories(root, "0*").Where(d => !d.EndsWith("002_Updater"))
            .SelectMany(d => Directory.Exists(Path.Combine(d, "src")) ? Directory.GetFiles(Path.Combine(d, "src"), "*.cs", SearchOption.AllDirectories) : new string[0])
            .Where(f => !kept.Contains(Path.GetRelativePath(root, f)))
            .Concat(Directory.GetFiles(Path.Combine(root, "Program"), "*.cs"))
            .Concat(Directory.Exists(Path.Combine(root, "stubs/NativeKernel")) ? Directory.GetFiles(Path.Combine(root, "stubs/NativeKernel"), "*.cs", SearchOption.AllDirectories) : new string[0])
            .Where(f => Path.GetFileName(f) != "Generated.cs").ToList();
        var popt = new CSharpParseOptions(LanguageVersion.Latest);
        var trees = files.Select(f => CSharpSyntaxTree.ParseText(File.ReadAllText(f), popt, f)).ToList();
        var copt = new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, allowUnsafe: true, nullableContextOptions: NullableContextOptions.Disable);
        string text = "";
        if (a.Length > 2 && a[2] == "report")
        {
            // every error of every part, method bodies included (the command-line build stops earlier)
            var all = CSharpCompilation.Create("Program", trees.Append(CSharpSyntaxTree.ParseText(File.ReadAllText(outFile), popt, outFile)), refs, copt);
            foreach (var t in all.SyntaxTrees)
                foreach (var d in all.GetSemanticModel(t).GetDiagnostics().Where(x => x.Severity == DiagnosticSeverity.Error))
                    Console.WriteLine($"{Path.GetRelativePath(root, t.FilePath)}({d.Location.GetLineSpan().StartLinePosition.Line + 1}): {d.Id}: {d.GetMessage()}");
            return 0;
        }
        for (int round = 0; round < 7; round++)
        {
            var gen = CSharpSyntaxTree.ParseText(text, popt, outFile);
            var comp = CSharpCompilation.Create("Program", trees.Append(gen), refs, copt);
            int before = Signature();
            Managed.Clear(); ManagedWhere.Clear();
            Funcs.Clear();
            foreach (var t in trees)
            {
                var model = comp.GetSemanticModel(t);
                foreach (var d in model.GetDiagnostics())
                    if (d.Severity == DiagnosticSeverity.Error) Handle(d, model, round);
            }
            foreach (var kv in FuncSites)
                foreach (var (t, span) in kv.Value)
                {
                    var inv = t.GetRoot().FindNode(span, getInnermostNodeForTie: true).FirstAncestorOrSelf<InvocationExpressionSyntax>();
                    if (inv != null) Function(kv.Key, inv, comp.GetSemanticModel(t));
                }
            var prev = text;
            text = Emit();
            Console.Error.WriteLine($"round {round}: {Types.Count} types, {Funcs.Count} functions");
            if (text == prev) break;
        }
        File.WriteAllText(outFile, text);
        foreach (var kv in Managed.OrderByDescending(k => k.Value))
            Console.WriteLine($"managed {kv.Value,5} {kv.Key}  [{string.Join(" ", ManagedWhere[kv.Key].OrderBy(x => x).Take(6))}]");
        return 0;
    }

    static int funcSig;
    static int Signature() => Types.Count * 7919 + Types.Values.Sum(t => t.Fields.Count * 31 + t.EnumMembers.Count * 17 + (t.Enum ? 5 : 0)) + funcSig;

    static string Part(SyntaxTree t)
    {
        var m = Regex.Match(t.FilePath.Replace('\\', '/'), "/(\\d\\d\\d)_");
        return m.Success ? m.Groups[1].Value : "other";
    }

    static void Handle(Diagnostic d, SemanticModel model, int round)
    {
        var tree = model.SyntaxTree;
        var node = tree.GetRoot().FindNode(d.Location.SourceSpan, getInnermostNodeForTie: true);
        var msg = d.GetMessage();
        switch (d.Id)
        {
            case "CS0246":
            case "CS0400":
            {
                var name = Arg(msg, 0);
                MissingType(node, "", name, model);
                break;
            }
            case "CS0234":
            {
                var m = Regex.Match(msg, "'([^']+)' does not exist in the namespace '([^']+)'");
                if (m.Success) MissingType(node, m.Groups[2].Value, m.Groups[1].Value, model);
                break;
            }
            case "CS0426":
            {
                var m = Regex.Match(msg, "'([^']+)' does not exist in the type '([^']+)'");
                if (m.Success)
                {
                    var outer = Strip(m.Groups[2].Value);
                    if (node.Parent is QualifiedNameSyntax qn && qn.Right == node && model.GetSymbolInfo(qn.Left).Symbol is INamedTypeSymbol os)
                        outer = Strip(os.ToDisplayString());
                    if (Types.ContainsKey(outer) || FunctionHosts.Contains(outer)) AddType(outer + "." + Name(m.Groups[1].Value), Arity(node));
                }
                break;
            }
            case "CS0117": // 'X' does not contain a definition for 'Y'
            case "CS1061":
            {
                var m = Regex.Match(msg, "^'([^']+)' does not contain a definition for '([^']+)'");
                if (!m.Success) break;
                var host = Strip(m.Groups[1].Value.TrimEnd('*'));
                var member = m.Groups[2].Value;
                // a native class that a hand-written stand-in file opens (for typed functions) stays a host
                if (!FunctionHosts.Contains(host) && Regex.IsMatch(host, "^(H[A-Z]?_|ProjectLink$|ModelInterface$)") && !host.EndsWith("Ptr")
                    && model.Compilation.GetTypeByMetadataName(host) is INamedTypeSymbol hs && hs.TypeKind == TypeKind.Class
                    && hs.DeclaringSyntaxReferences.All(r => r.SyntaxTree.FilePath.Replace('\\', '/').Contains("/stubs/NativeKernel/")))
                    FunctionHosts.Add(host);
                if (FunctionHosts.Contains(host))
                {
                    if (d.Id == "CS1061" && Types.ContainsKey(host) && !m.Groups[1].Value.EndsWith("*")) Instance.Add(host + "." + member);
                    Function(host, member, node, model); break;
                }
                if (Types.TryGetValue(host, out var ts))
                {
                    var ma = node.FirstAncestorOrSelf<ExpressionSyntax>(e => e is MemberAccessExpressionSyntax);
                    // a method of the native class called on one of its objects: an instance method of the block
                    if (d.Id == "CS1061" && ma is MemberAccessExpressionSyntax im0 && im0.Name.Identifier.Text == member && ma.Parent is InvocationExpressionSyntax
                        && !m.Groups[1].Value.EndsWith("*") && !ts.Fields.ContainsKey(member))
                    { Instance.Add(host + "." + member); Function(host, member, ma, model); break; }
                    // a static function of the native class: T.f(...)
                    if (d.Id == "CS0117" && ma is MemberAccessExpressionSyntax sm0 && sm0.Name.Identifier.Text == member && ma.Parent is InvocationExpressionSyntax
                        && !ts.Enum && !ts.Fields.ContainsKey(member))
                    { TypeHosted.Add(host); Function(host, member, ma, model); break; }
                    if (d.Id == "CS0117" && !(ma?.Parent is InvocationExpressionSyntax)) { ts.EnumMembers.Add(member); ts.Enum = true; }
                    else if (d.Id == "CS1061" && ma != null && !(ma.Parent is InvocationExpressionSyntax) && !ts.Fields.ContainsKey(member))
                        ts.Fields[member] = Expected(ma, model, round) ?? (round > 3 ? "long" : null) ?? "?";
                    if (ts.Fields.TryGetValue(member, out var fx) && fx == "?ext") ts.Fields[member] = "long";
                    if (ts.Fields.TryGetValue(member, out var ft) && ft == "?") ts.Fields.Remove(member);
                }
                break;
            }
            case "CS0103": // unqualified call inside a Module1 part, or a call on a native class: X.f(...)
            {
                var nm = Arg(msg, 0);
                if (node.Parent is MemberAccessExpressionSyntax hm && hm.Expression == node && hm.Parent is InvocationExpressionSyntax
                    && Regex.IsMatch(nm, "^(H[A-Z]?_|ProjectLink$|ModelInterface$|NativeMethods$|Declares$)") && !nm.EndsWith("Ptr"))
                {
                    if (FunctionHosts.Add(nm)) { }
                    Function(nm, hm.Name.Identifier.Text, hm.Name, model);
                    break;
                }
                if (node.Parent is MemberAccessExpressionSyntax em && em.Expression == node && !(em.Parent is InvocationExpressionSyntax)
                    && Regex.IsMatch(nm, "^(H[A-Z]?_[A-Za-z]+|[A-Z][A-Z0-9]*(_[A-Z0-9]+)+)$"))
                {
                    AddType(nm, 0);
                    Types[nm].Enum = true;
                    Types[nm].EnumMembers.Add(em.Name.Identifier.Text);
                    break;
                }
                var cls = node.FirstAncestorOrSelf<ClassDeclarationSyntax>();
                if (cls != null && FunctionHosts.Contains(cls.Identifier.Text) && node.Parent is InvocationExpressionSyntax)
                    Function(cls.Identifier.Text, Arg(msg, 0), node, model);
                break;
            }
            case "CS1501": // a host function called with another count or other types of arguments
            case "CS1503":
            case "CS7036":
            {
                var inv = node.FirstAncestorOrSelf<InvocationExpressionSyntax>();
                if (inv == null) break;
                string host = null, fname = null;
                if (inv.Expression is MemberAccessExpressionSyntax im && im.Expression is IdentifierNameSyntax ih) { host = ih.Identifier.Text; fname = im.Name.Identifier.Text; }
                else if (inv.Expression is IdentifierNameSyntax idn) { host = inv.FirstAncestorOrSelf<ClassDeclarationSyntax>()?.Identifier.Text; fname = idn.Identifier.Text; }
                if (host != null && FunctionHosts.Contains(host) && host != "Native" || host == "Native")
                    if (host != null && FunctionHosts.Contains(host)) Function(host, fname, inv.Expression, model);
                break;
            }
            case "CS0030":
            case "CS0029":
            case "CS0019":
            case "CS0266":
            {
                foreach (Match m in Regex.Matches(msg, "'([^']+)'"))
                {
                    var n = Strip(m.Groups[1].Value);
                    if (Types.TryGetValue(n, out var ts) && ts.Fields.Count == 0 && !msg.Contains(n + "*") && Regex.IsMatch(msg, "'(int|long|uint|short|byte|sbyte|ulong|ushort)'"))
                        ts.Enum = true;
                }
                break;
            }
        }
    }

    static string Arg(string msg, int i) => Regex.Matches(msg, "'([^']+)'")[i].Groups[1].Value;
    static string Name(string n) => Regex.Replace(n, "<.*$", "");
    static string Strip(string n) => Regex.Replace(n.Replace("global::", ""), "<[^>]*>", "");
    static int Arity(SyntaxNode n) => n is GenericNameSyntax g ? g.TypeArgumentList.Arguments.Count : 0;

    static void MissingType(SyntaxNode node, string ns, string name, SemanticModel model)
    {
        name = Name(name);
        // the name stands left of a dot: it is a namespace or an outer class, not a type by itself
        var top = node;
        while (top.Parent is QualifiedNameSyntax q && q.Right == top) top = q;
        if (top.Parent is AliasQualifiedNameSyntax aq && aq.Name == top) top = aq;
        bool left = (node.Parent is QualifiedNameSyntax ql && ql.Left == node) || (node.Parent is MemberAccessExpressionSyntax me && me.Expression == node);
        var full = ns.Length > 0 ? ns + "." + name : name;
        var rootNs = full.Split('.')[0];
        if (left)
        {
            var chain = node;
            while (chain.Parent is QualifiedNameSyntax qc && qc.Left == chain) chain = qc;
            var chainText = Strip(chain.ToString());
            if (chain != node && (chain.Parent is PointerTypeSyntax || NativeRoots.Contains(chainText.Split('.')[0])
                || (ns.Length == 0 && Regex.IsMatch(chainText, "^[a-z]{1,3}\\.") && !chainText.StartsWith("glm.") ) || chainText.Split('.').Last().StartsWith("__")))
            {
                AddType(Strip(ns.Length > 0 ? ns + "." + chain.ToString() : chain.ToString()), 0);
                return;
            }
            if (NativeRoots.Contains(full)) { if (!FunctionHosts.Contains(full)) Namespaces.Add(full); }
            else if (ns.Length > 0 && NativeRoots.Contains(rootNs)) Namespaces.Add(full);
            else Count(full, node);
            return;
        }
        bool pointer = top.Parent is PointerTypeSyntax;
        bool nativeNs = NativeRoots.Contains(rootNs) && full.Contains('.');
        if (!pointer && !nativeNs && top.Parent is TypeArgumentListSyntax tal && tal.Parent is GenericNameSyntax gn)
        {
            var si = model.GetSymbolInfo(gn).Symbol as INamedTypeSymbol;
            if (si != null && Types.ContainsKey(Strip(si.ToDisplayString()))) pointer = true;
        }
        if (!pointer && !nativeNs && (top.Parent is SizeOfExpressionSyntax)) pointer = true;
        if (!pointer && !nativeNs)
        {
            // unqualified inside a file that imports a native namespace: it is found once that namespace holds it
            Count(full, node);
            return;
        }
        if (!nativeNs && ns.Length == 0)
        {
            foreach (var u in node.SyntaxTree.GetRoot().DescendantNodes().OfType<UsingDirectiveSyntax>())
            {
                var un = u.Name?.ToString();
                if (un != null && NativeRoots.Contains(un.Split('.')[0]) && u.StaticKeyword.IsKind(SyntaxKind.None))
                { full = un + "." + name; break; }
            }
        }
        AddType(full, Arity(node));
    }

    static void Count(string full, SyntaxNode node)
    {
        Managed[full] = Managed.GetValueOrDefault(full) + 1;
        if (!ManagedWhere.TryGetValue(full, out var s)) ManagedWhere[full] = s = new HashSet<string>();
        s.Add(Part(node.SyntaxTree));
    }

    static void AddType(string full, int arity)
    {
        if (!Types.TryGetValue(full, out var t)) Types[full] = t = new TStub { Full = full, Arity = arity };
        if (arity > t.Arity) t.Arity = arity;
        var parts = full.Split('.');
        for (int i = 1; i < parts.Length; i++)
        {
            var outer = string.Join(".", parts.Take(i));
            if (!Types.ContainsKey(outer) && !FunctionHosts.Contains(outer)) Namespaces.Add(outer);
        }
    }

    // Types that a part file declares may be left out of the build: the stand-in must not name them.
    static bool FromPart(ITypeSymbol t)
    {
        while (t is IPointerTypeSymbol pp) t = pp.PointedAtType;
        if (t is IArrayTypeSymbol at) return FromPart(at.ElementType);
        if (t is INamedTypeSymbol nt && nt.TypeArguments.Any(FromPart)) return true;
        return t != null && t.DeclaringSyntaxReferences.Any(r => Regex.IsMatch(r.SyntaxTree.FilePath.Replace('\\', '/'), "/\\d\\d\\d_[^/]+/"));
    }

    static string TypeName(ITypeSymbol t)
    {
        if (t == null || t is IErrorTypeSymbol || t.TypeKind == TypeKind.Error) return null;
        if (FromPart(t)) return t is IPointerTypeSymbol ? "void*" : "?ext";
        if (t is IPointerTypeSymbol p) { var e = TypeName(p.PointedAtType); return e == null ? null : e + "*"; }
        if (t.IsAnonymousType || t is IFunctionPointerTypeSymbol) return null;
        if (t is INamedTypeSymbol nt && nt.TypeArguments.Any(x => x.TypeKind == TypeKind.Error)) return null;
        return t.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat);
    }

    static readonly string[] Numeric = { "int", "long", "uint", "ulong", "short", "ushort", "byte", "sbyte", "double", "float", "char" };

    // The type the context asks of an expression (a call's result or a field read).
    static string Expected(ExpressionSyntax e, SemanticModel model, int round)
    {
        var p = e.Parent;
        while (p is ParenthesizedExpressionSyntax) { e = (ExpressionSyntax)p; p = p.Parent; }
        switch (p)
        {
            case ExpressionStatementSyntax: return "void";
            case EqualsValueClauseSyntax ev when ev.Parent is VariableDeclaratorSyntax vd && vd.Parent is VariableDeclarationSyntax decl:
                return decl.Type.IsVar ? null : TypeName(model.GetTypeInfo(decl.Type).Type);
            case EqualsValueClauseSyntax ev2 when ev2.Parent is PropertyDeclarationSyntax pd:
                return TypeName(model.GetTypeInfo(pd.Type).Type);
            case EqualsValueClauseSyntax ev3 when ev3.Parent is ParameterSyntax ps:
                return TypeName(model.GetTypeInfo(ps.Type).Type);
            case AssignmentExpressionSyntax asg when asg.Right == e:
                return TypeName(model.GetTypeInfo(asg.Left).Type);
            case AssignmentExpressionSyntax asg2 when asg2.Left == e:
                return TypeName(model.GetTypeInfo(asg2.Right).Type);
            case CastExpressionSyntax c:
            {
                var ct = TypeName(model.GetTypeInfo(c.Type).Type);
                return ct;
            }
            case ReturnStatementSyntax:
            case ArrowExpressionClauseSyntax:
            {
                var m = p.FirstAncestorOrSelf<SyntaxNode>(x => x is MethodDeclarationSyntax || x is PropertyDeclarationSyntax || x is LambdaExpressionSyntax || x is LocalFunctionStatementSyntax || x is AccessorDeclarationSyntax || x is ConversionOperatorDeclarationSyntax || x is OperatorDeclarationSyntax);
                if (m is MethodDeclarationSyntax md) return TypeName(model.GetTypeInfo(md.ReturnType).Type);
                if (m is LocalFunctionStatementSyntax lf) return TypeName(model.GetTypeInfo(lf.ReturnType).Type);
                if (m is OperatorDeclarationSyntax od) return TypeName(model.GetTypeInfo(od.ReturnType).Type);
                if (m is ConversionOperatorDeclarationSyntax cd) return TypeName(model.GetTypeInfo(cd.Type).Type);
                if (m is AccessorDeclarationSyntax ad && ad.Parent?.Parent is BasePropertyDeclarationSyntax bp) return ad.Keyword.Text == "get" ? TypeName(model.GetTypeInfo(bp.Type).Type) : "void";
                if (m is PropertyDeclarationSyntax pr) return TypeName(model.GetTypeInfo(pr.Type).Type);
                return null;
            }
            case SwitchStatementSyntax sw when sw.Expression == e:
            {
                // a switch over the result: the type of its case labels
                var label = sw.Sections.SelectMany(x => x.Labels).OfType<CaseSwitchLabelSyntax>().FirstOrDefault();
                return label == null ? null : TypeName(model.GetTypeInfo(label.Value).Type);
            }
            case IfStatementSyntax:
            case WhileStatementSyntax:
            case DoStatementSyntax:
            case ForStatementSyntax:
                return "bool";
            case PrefixUnaryExpressionSyntax pu when pu.IsKind(SyntaxKind.LogicalNotExpression): return "bool";
            case BinaryExpressionSyntax b when b.IsKind(SyntaxKind.LogicalAndExpression) || b.IsKind(SyntaxKind.LogicalOrExpression): return "bool";
            case ConditionalExpressionSyntax ce when ce.Condition == e: return "bool";
            case ConditionalExpressionSyntax ce2:
            {
                var other = ce2.WhenTrue == e ? ce2.WhenFalse : ce2.WhenTrue;
                var ot = TypeName(model.GetTypeInfo(other).Type);
                return ot ?? Expected(ce2, model, round);
            }
            case BinaryExpressionSyntax b2:
            {
                var other = b2.Left == e ? b2.Right : b2.Left;
                if (other.IsKind(SyntaxKind.NullLiteralExpression)) return round > 2 ? "void*" : null;
                var ot = TypeName(model.GetTypeInfo(other).Type);
                if (b2.IsKind(SyntaxKind.AddExpression) || b2.IsKind(SyntaxKind.SubtractExpression))
                    if (ot != null && !ot.EndsWith("*")) return ot == "string" ? null : ot;
                return ot;
            }
            case ArgumentSyntax arg when arg.Parent is ArgumentListSyntax al && al.Parent is ExpressionSyntax call:
            {
                int i = al.Arguments.IndexOf(arg);
                var si = model.GetSymbolInfo(call);
                var cands = si.Symbol != null ? new[] { si.Symbol } : si.CandidateSymbols.ToArray();
                foreach (var c in cands)
                    if (c is IMethodSymbol ms && ms.Parameters.Length == al.Arguments.Count && i < ms.Parameters.Length)
                        return TypeName(ms.Parameters[i].Type);
                if (cands.Length == 1 && cands[0] is IMethodSymbol ms2 && i < ms2.Parameters.Length) return TypeName(ms2.Parameters[i].Type);
                return null;
            }
            case PrefixUnaryExpressionSyntax pu2 when pu2.IsKind(SyntaxKind.PointerIndirectionExpression):
            {
                var inner = Expected(pu2, model, round);
                return inner == null || inner == "void" ? (round > 3 ? "long*" : null) : inner + "*";
            }
            case MemberAccessExpressionSyntax ma when ma.Expression == e && ma.IsKind(SyntaxKind.PointerMemberAccessExpression):
                return null;
            case ElementAccessExpressionSyntax:
                return null;
        }
        return null;
    }

    static void Function(string host, string name, SyntaxNode node, SemanticModel model)
    {
        var inv = node.FirstAncestorOrSelf<InvocationExpressionSyntax>();
        if (inv == null) return;
        name = name.TrimStart('@');
        var key = host + "." + name;
        if (!FuncSites.TryGetValue(key, out var fs)) FuncSites[key] = fs = new();
        fs.Add((inv.SyntaxTree, inv.Span));
    }

    static void Function(string key, InvocationExpressionSyntax inv, SemanticModel model)
    {
        var node = inv;
        // a site that now binds to a function written by hand (not in Generated.cs) needs none
        if (model.GetSymbolInfo(inv).Symbol is IMethodSymbol bound && bound.DeclaringSyntaxReferences.Length > 0
            && bound.DeclaringSyntaxReferences.All(r => Path.GetFileName(r.SyntaxTree.FilePath) != "Generated.cs")) return;
        var args = inv.ArgumentList.Arguments;
        var site = new Site { Args = new string[args.Count], Soft = new bool[args.Count], Refs = new RefKind[args.Count], Where = Part(node.SyntaxTree) };
        for (int i = 0; i < args.Count; i++)
        {
            var a = args[i];
            site.Refs[i] = a.RefKindKeyword.IsKind(SyntaxKind.RefKeyword) ? RefKind.Ref : a.RefKindKeyword.IsKind(SyntaxKind.OutKeyword) ? RefKind.Out : RefKind.None;
            if (a.Expression is DeclarationExpressionSyntax de)
                site.Args[i] = de.Type.IsVar ? null : TypeName(model.GetTypeInfo(de.Type).Type);
            else if (a.Expression.IsKind(SyntaxKind.NullLiteralExpression) || a.Expression.IsKind(SyntaxKind.DefaultLiteralExpression))
                site.Args[i] = null;
            else
            {
                var ti = model.GetTypeInfo(a.Expression).Type;
                site.Args[i] = TypeName(ti);
                if (site.Args[i] == "void") site.Args[i] = null;
                if (site.Args[i] == null && ti != null && ti.TypeKind == TypeKind.Error) return; // a site in a broken file: wait
                if (a.Expression is LiteralExpressionSyntax && site.Args[i] == "int") site.Soft[i] = true;
                if (a.Expression is PrefixUnaryExpressionSyntax pn && pn.Operand is LiteralExpressionSyntax && site.Args[i] == "int") site.Soft[i] = true;
            }
        }
        site.Ret = Expected(inv, model, 9);
        if (!Funcs.TryGetValue(key, out var l)) Funcs[key] = l = new List<Site>();
        l.Add(site);
    }

    static bool Compatible(Site a, Site b)
    {
        if (a.Args.Length != b.Args.Length) return false;
        for (int i = 0; i < a.Args.Length; i++)
        {
            if (a.Refs[i] != b.Refs[i]) return false;
            var x = a.Args[i]; var y = b.Args[i];
            if (x == null || y == null || x == y) continue;
            if ((a.Soft[i] && Numeric.Contains(y)) || (b.Soft[i] && Numeric.Contains(x))) continue;
            return false;
        }
        return true;
    }

    static string Emit()
    {
        var sb = new StringBuilder();
        sb.AppendLine("// Stands in for the native C++ CAD kernel (not in the commit): its types as opaque zeroed blocks and");
        sb.AppendLine("// the Module1 functions that the files call but no file declares. GENERATED by stubs/NativeKernelGen");
        sb.AppendLine("// from the compiler's errors over every part; do not edit by hand.");
        sb.AppendLine("#pragma warning disable");
        sb.AppendLine("using System.Runtime.InteropServices;");
        var byNs = new SortedDictionary<string, List<TStub>>(StringComparer.Ordinal);
        foreach (var t in Types.Values)
        {
            var parts = t.Full.Split('.');
            var outer = string.Join(".", parts.Take(parts.Length - 1));
            if (!byNs.TryGetValue(outer, out var l)) byNs[outer] = l = new List<TStub>();
            l.Add(t);
        }
        // nested types are emitted inside their outer stub
        var nestedIn = new Dictionary<string, List<TStub>>();
        var hosts = new SortedDictionary<string, StringBuilder>();
        foreach (var kv in byNs)
            foreach (var t in kv.Value)
            {
                if (Types.ContainsKey(kv.Key)) { if (!nestedIn.TryGetValue(kv.Key, out var nl)) nestedIn[kv.Key] = nl = new(); nl.Add(t); }
                else if (FunctionHosts.Contains(kv.Key)) { if (!hosts.TryGetValue(kv.Key, out var hb)) hosts[kv.Key] = hb = new(); EmitType(hb, t, nestedIn, "  "); }
            }
        foreach (var kv in byNs)
        {
            if (Types.ContainsKey(kv.Key) || FunctionHosts.Contains(kv.Key)) continue;
            var list = kv.Value.OrderBy(t => t.Full, StringComparer.Ordinal).ToList();
            if (kv.Key.Length > 0) sb.AppendLine("namespace " + kv.Key + " {");
            foreach (var t in list) EmitType(sb, t, nestedIn, kv.Key.Length > 0 ? "  " : "");
            if (kv.Key.Length > 0) sb.AppendLine("}");
        }
        // functions
        funcSig = 0;
        foreach (var host in FunctionHosts.Concat(Instance.Select(k => k.Substring(0, k.LastIndexOf('.')))).Concat(TypeHosted).Distinct().ToList())
        {
            var fb = new StringBuilder();
            foreach (var kv in Funcs.Where(k => k.Key.StartsWith(host + ".")).OrderBy(k => k.Key, StringComparer.Ordinal))
            {
                var name = kv.Key.Substring(host.Length + 1);
                if (SyntaxFacts.GetKeywordKind(name) != SyntaxKind.None) name = "@" + name;
                var groups = new List<List<Site>>();
                foreach (var s in kv.Value.OrderBy(s => s.Args.Count(x => x == null)))
                {
                    var g = groups.FirstOrDefault(gr => gr.All(o => Compatible(o, s)));
                    if (g == null) groups.Add(g = new List<Site>());
                    g.Add(s);
                }
                var seen = new HashSet<string>();
                foreach (var g in groups)
                {
                    int n = g[0].Args.Length;
                    var ps = new List<string>();
                    var tps = new List<string>();
                    for (int i = 0; i < n; i++)
                    {
                        var known = g.Where(s => s.Args[i] != null && !s.Soft[i]).Select(s => s.Args[i]).FirstOrDefault()
                                    ?? g.Where(s => s.Args[i] != null).Select(s => s.Args[i]).FirstOrDefault();
                        var t = known ?? (g.Any(s => s.Refs[i] != RefKind.None) ? "long" : "void*");
                        if (t == "?ext") { t = "T" + i; tps.Add(t); }
                        var rk = g[0].Refs[i] == RefKind.Ref ? "ref " : g[0].Refs[i] == RefKind.Out ? "out " : "";
                        ps.Add(rk + t + " a" + i);
                    }
                    var sig = string.Join(",", ps.Select(x => Regex.Replace(x, " a\\d+$", "")));
                    if (!seen.Add(sig)) continue;
                    var rets = g.Select(s => s.Ret).Where(r => r != null && r != "void").GroupBy(r => r).OrderByDescending(x => x.Count()).ThenByDescending(x => x.Key.EndsWith("*")).Select(x => x.Key).ToList();
                    var ret = rets.Where(r => !r.Contains("?ext")).FirstOrDefault() ?? (g.All(s => s.Ret == "void") ? "void" : "void*");
                    funcSig += ret.Length * 13 + sig.Length + name.Length;
                    var outs = string.Concat(ps.Select((p, i) => p.StartsWith("out ") ? $" a{i} = default;" : ""));
                    string body;
                    if (ret == "void") body = "{" + outs + " }";
                    else if (ret.EndsWith("*")) body = "{" + outs + " return " + (ret == "void*" ? "" : "(" + ret + ")") + "NativeHeap.Block(" + (ret == "void*" || ret.EndsWith("**") ? "8" : "sizeof(" + ret.Substring(0, ret.Length - 1) + ")") + "); }";
                    else body = "{" + outs + " return default; }";
                    fb.AppendLine($"  {(Instance.Contains(kv.Key) ? "public" : "internal static")} {ret} {name}{(tps.Count > 0 ? "<" + string.Join(", ", tps) + ">" : "")}({string.Join(", ", ps)}) {body}");
                }
            }
            if (host == "Module1")
            {
                sb.AppendLine("internal unsafe partial class Module1 {");
                sb.Append(fb);
                sb.AppendLine("}");
            }
            else if (Types.TryGetValue(host, out var ht))
            {
                HostedFunctions[host] = fb.ToString();
            }
            else
            {
                sb.AppendLine("internal static unsafe partial class " + host + " {");
                if (hosts.TryGetValue(host, out var hb)) sb.Append(hb);
                sb.Append(fb);
                sb.AppendLine("}");
            }
        }
        return sb.ToString();
    }

    static void EmitType(StringBuilder sb, TStub t, Dictionary<string, List<TStub>> nestedIn, string ind)
    {
        var name = t.Full.Split('.').Last();
        var tps = t.Arity == 0 ? "" : "<" + string.Join(", ", Enumerable.Range(0, t.Arity).Select(i => "T" + i)) + ">";
        if (t.Enum && t.Arity == 0 && !nestedIn.ContainsKey(t.Full) && t.Fields.Count == 0 && !(HostedFunctions.TryGetValue(t.Full, out var hh) && hh.Length > 0))
        {
            sb.AppendLine($"{ind}public enum {name} {{ {string.Join(", ", t.EnumMembers)} }}");
            return;
        }
        var inner = new StringBuilder();
        if (HostedFunctions.TryGetValue(t.Full, out var hf) && hf.Length > 0) { inner.AppendLine(); inner.Append(Regex.Replace(hf, "(?m)^  ", ind + "  ")); t.Enum = false; }
        foreach (var f in t.Fields) inner.Append($" public {f.Value} {f.Key};");
        foreach (var m in t.EnumMembers.Where(m => !Types.ContainsKey(t.Full + "." + m))) inner.Append($" public static readonly {name}{tps} {m};");
        if (nestedIn.TryGetValue(t.Full, out var nl))
        {
            sb.AppendLine($"{ind}[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct {name}{tps} {{{inner}");
            foreach (var n in nl.OrderBy(x => x.Full, StringComparer.Ordinal)) EmitType(sb, n, nestedIn, ind + "  ");
            sb.AppendLine(ind + "}");
        }
        else sb.AppendLine($"{ind}[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct {name}{tps} {{{inner} }}");
    }
}
