// Stand-in for the NVelocity template engine, which no package registry here serves: a small engine
// with the members TemplateHelper calls. It renders $name, ${name}, $a.b (property, field, DataRow
// column or dictionary key) and #foreach ($x in $list) ... #end; a reference it cannot resolve is
// written as it stands, as Velocity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using NVelocity.Context;

namespace NVelocity.Context
{
    public interface IContext
    {
        object Put(string key, object value);
        object Get(string key);
    }
}

namespace NVelocity
{
    public class VelocityContext : IContext
    {
        readonly Hashtable values = new Hashtable();
        readonly IContext parent;

        public VelocityContext() { }

        public VelocityContext(IContext innerContext)
        {
            parent = innerContext;
        }

        public object Put(string key, object value)
        {
            values[key] = value;
            return value;
        }

        public object Get(string key)
        {
            return values.ContainsKey(key) || parent == null ? values[key] : parent.Get(key);
        }
    }

    public class Template
    {
        /// <summary>
        /// Only these forms are recognised; #if, #set, #else and $!quiet references pass through as
        /// plain text, whereas Velocity carries them out.
        /// </summary>
        static readonly Regex Token = new Regex(@"#foreach\s*\(\s*\$\{?(\w+)\}?\s+in\s+\$\{?([\w.]+)\}?\s*\)|#end|\$\{([\w.]+)\}|\$([A-Za-z_]\w*(?:\.[A-Za-z_]\w*)*)");
        readonly string text;

        public Template(string text)
        {
            this.text = text;
        }

        public void Merge(IContext context, TextWriter writer)
        {
            int pos = 0;
            Render(context, writer, ref pos, false);
            writer.Flush();
        }

        /// <summary>
        /// Renders from pos up to the #end that closes a loop body (inLoop) or the end of the text;
        /// with write false it only moves past the body.
        /// </summary>
        void Render(IContext context, TextWriter writer, ref int pos, bool inLoop, bool write = true)
        {
            for (Match m = Token.Match(text, pos); ; m = Token.Match(text, pos))
            {
                int stop = m.Success ? m.Index : text.Length;
                if (write)
                    writer.Write(text.Substring(pos, stop - pos));
                if (!m.Success)
                {
                    pos = text.Length;
                    if (inLoop)
                        throw new Exception("#foreach without #end");
                    return;
                }
                pos = m.Index + m.Length;
                if (m.Value == "#end")
                {
                    if (inLoop)
                        return;
                    throw new Exception("#end without #foreach at " + m.Index);
                }
                if (m.Groups[1].Success)
                {
                    int bodyStart = pos;
                    object list = write ? Resolve(context, m.Groups[2].Value) : null;
                    IEnumerable items = list is DataTable ? ((DataTable)list).Rows : list as IEnumerable;
                    if (items != null && !(items is string))
                        foreach (object item in items)
                        {
                            VelocityContext inner = new VelocityContext(context);
                            inner.Put(m.Groups[1].Value, item);
                            pos = bodyStart;
                            Render(inner, writer, ref pos, true);
                        }
                    pos = bodyStart;
                    Render(context, writer, ref pos, true, false);
                }
                else if (write)
                {
                    object value = Resolve(context, m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value);
                    writer.Write(value == null ? m.Value : Convert.ToString(value));
                }
            }
        }

        static object Resolve(IContext context, string reference)
        {
            string[] names = reference.Split('.');
            object value = context.Get(names[0]);
            for (int i = 1; i < names.Length && value != null; i++)
                value = Member(value, names[i]);
            return value;
        }

        static object Member(object target, string name)
        {
            if (target is DataRow)
            {
                DataRow row = (DataRow)target;
                if (!row.Table.Columns.Contains(name))
                    return null;
                return row[name];
            }
            if (target is IDictionary)
                return ((IDictionary)target)[name];
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            PropertyInfo property = target.GetType().GetProperty(name, flags);
            if (property != null && property.GetIndexParameters().Length == 0)
                return property.GetValue(target, null);
            FieldInfo field = target.GetType().GetField(name, flags);
            if (field == null)
                return null;
            return field.GetValue(target);
        }
    }
}

namespace NVelocity.Runtime
{
    public static class RuntimeConstants
    {
        public const string FILE_RESOURCE_LOADER_PATH = "file.resource.loader.path";
    }
}

namespace NVelocity.App
{
    public class VelocityEngine
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public void SetProperty(string key, object value)
        {
            properties[key] = value;
        }

        public void Init()
        {
        }

        public Template GetTemplate(string name)
        {
            object path;
            properties.TryGetValue(NVelocity.Runtime.RuntimeConstants.FILE_RESOURCE_LOADER_PATH, out path);
            // The whole loader path is taken as one folder and the file is read as UTF-8 on every
            // call; Velocity splits the path at commas into several folders and reads with its
            // configured input encoding, ISO-8859-1 by default.
            return new Template(File.ReadAllText(Path.Combine(Convert.ToString(path), name), Encoding.UTF8));
        }
    }
}
