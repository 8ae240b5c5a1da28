// Stand-in for the xBIM entity base (IPersistIfcEntity) and its STEP (ISO-10303-21) writer: every
// IFC entity lists its schema attributes in order; the writer puts each as a STEP value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xbim.IO;

namespace Xbim.XbimExtensions.Interfaces
{
    /// <summary>An entity of a model: its label (#n) and the model that holds it.</summary>
    public interface IPersistIfcEntity
    {
        int EntityLabel { get; }
        XbimModel ModelOf { get; }
    }
}

namespace Xbim.Common
{
    /// <summary>A list attribute of an entity.</summary>
    public class XbimList<T> : List<T>
    {
    }
}

namespace Xbim.XbimExtensions
{
    using Xbim.XbimExtensions.Interfaces;

    /// <summary>
    /// The schema attributes of an entity in their STEP order; a name ending in '?' is optional,
    /// '*' is a derived attribute written as '*'. Names are the properties that hold the values.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class StepAttribute : Attribute
    {
        public StepAttribute(string attributes)
        {
            Attributes = attributes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).ToArray();
        }

        public string[] Attributes { get; }
    }

    /// <summary>A value written with its type name, as a select of defined types needs (IFCLABEL('x')).</summary>
    public interface IStepTypedValue
    {
        string StepTypeName { get; }
        object StepValue { get; }
    }

    /// <summary>Base of every IFC entity of the stand-in.</summary>
    public abstract class PersistIfcEntity : IPersistIfcEntity
    {
        public int EntityLabel { get; internal set; }

        public XbimModel ModelOf { get; internal set; }

        public string StepName => GetType().Name.ToUpperInvariant();

        private string[] Attributes()
        {
            StepAttribute a = (StepAttribute)GetType().GetCustomAttributes(typeof(StepAttribute), false).FirstOrDefault();
            if (a == null)
                throw new InvalidOperationException(GetType().Name + " has no STEP attribute list");
            return a.Attributes;
        }

        private object ValueOf(string name)
        {
            PropertyInfo p = GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p == null)
                throw new InvalidOperationException(GetType().Name + " has no attribute " + name);
            return p.GetValue(this, null);
        }

        /// <summary>The required attributes that have no value.</summary>
        internal IEnumerable<string> MissingAttributes()
        {
            foreach (string a in Attributes())
            {
                if (a == "*" || a.EndsWith("?"))
                    continue;
                if (ValueOf(a) == null)
                    yield return a;
            }
        }

        /// <summary>The entity as one STEP data line: #n=IFCNAME(a,b,...);</summary>
        public string ToStep()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('#').Append(EntityLabel).Append('=').Append(StepName).Append('(');
            string[] attrs = Attributes();
            for (int i = 0; i < attrs.Length; i++)
            {
                if (i > 0)
                    sb.Append(',');
                string a = attrs[i];
                if (a == "*")
                {
                    sb.Append('*');
                    continue;
                }
                bool optional = a.EndsWith("?");
                object v = ValueOf(optional ? a.Substring(0, a.Length - 1) : a);
                if (optional && v is ICollection c && c.Count == 0)
                    v = null;
                Write(sb, v);
            }
            return sb.Append(");").ToString();
        }

        internal static void Write(StringBuilder sb, object v)
        {
            switch (v)
            {
                case null: sb.Append('$'); break;
                case IPersistIfcEntity e: sb.Append('#').Append(e.EntityLabel); break;
                case IStepTypedValue t:
                    sb.Append(t.StepTypeName).Append('(');
                    Write(sb, t.StepValue);
                    sb.Append(')');
                    break;
                case string s: sb.Append(Quote(s)); break;
                case bool b: sb.Append(b ? ".T." : ".F."); break;
                case Enum en: sb.Append('.').Append(en.ToString()).Append('.'); break;
                case double d: sb.Append(Real(d)); break;
                case float f: sb.Append(Real(f)); break;
                case int n: sb.Append(n.ToString(CultureInfo.InvariantCulture)); break;
                case long n: sb.Append(n.ToString(CultureInfo.InvariantCulture)); break;
                case IEnumerable list:
                    sb.Append('(');
                    bool first = true;
                    foreach (object item in list)
                    {
                        if (!first)
                            sb.Append(',');
                        first = false;
                        Write(sb, item);
                    }
                    sb.Append(')');
                    break;
                default: throw new InvalidOperationException("No STEP form for " + v.GetType().Name);
            }
        }

        /// <summary>A STEP real: always with a decimal point (1. , 0.5 , 1.E-05).</summary>
        internal static string Real(double d)
        {
            string s = d.ToString("R", CultureInfo.InvariantCulture);
            int e = s.IndexOfAny(new[] { 'E', 'e' });
            string mantissa = e < 0 ? s : s.Substring(0, e);
            string exponent = e < 0 ? "" : "E" + s.Substring(e + 1);
            if (!mantissa.Contains("."))
                mantissa += ".";
            return mantissa + exponent;
        }

        /// <summary>A STEP string: quotes and backslashes doubled, anything past ASCII as \X2\hhhh\X0\.</summary>
        internal static string Quote(string s)
        {
            StringBuilder sb = new StringBuilder("'");
            foreach (char c in s)
            {
                if (c == '\'')
                    sb.Append("''");
                else if (c == '\\')
                    sb.Append("\\\\");
                else if (c >= 32 && c < 127)
                    sb.Append(c);
                else
                    sb.Append("\\X2\\").Append(((int)c).ToString("X4")).Append("\\X0\\");
            }
            return sb.Append('\'').ToString();
        }
    }
}
