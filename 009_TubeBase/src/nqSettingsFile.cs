/*
 * Save walks the object graph recursively and collects each runtime type it meets in a list, whose
 * position becomes the typeid. Load starts from new T() and, only when the file exists, maps each
 * typeid back to a Type through its name and assembly. It then fills members by element name.
 * Members the file lacks keep the values new T gave them, and an element's own type is used where
 * it can be resolved, otherwise the declared type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace TubeBase
{
    /// <summary>
    /// Reads and writes a settings object as XML: the root element, a TypeCache of
    /// type/assembly/typeid entries, then one element per public read/write property or public
    /// field. An element carries a typeid and either a value attribute (anything its type
    /// converter turns into a string and back) or child elements: the members of an object, or one
    /// "Item" per list entry. Null values are not written, so they load as the defaults.
    /// </summary>
    internal static class nqSettingsFile
    {
        public static void Save(object settings, string rootName, string fileName)
        {
            var types = new List<Type>();
            var root = new XElement(rootName, new XElement("TypeCache"));
            WriteMembers(root, settings, types);
            // The TypeCache is filled only after the walk, so it holds every type met; the list
            // position i is the typeid.
            root.Element("TypeCache").Add(types.Select((t, i) => new XElement("Type", new XAttribute("type", t.FullName), new XAttribute("assembly", t.Assembly.GetName().Name), new XAttribute("typeid", i))));
            new XDocument(root).Save(fileName);
        }

        public static T Load<T>(string fileName) where T : new()
        {
            T settings = new T();
            // With no file, the settings are just what the parameterless constructor sets up.
            if (File.Exists(fileName))
            {
                XElement root = XDocument.Load(fileName).Root;
                // Type.GetType gives null for a type it cannot find, and ReadValue then uses the
                // declared type. A repeated typeid makes ToDictionary throw.
                var types = root.Element("TypeCache").Elements().ToDictionary(e => (string)e.Attribute("typeid"), e => Type.GetType((string)e.Attribute("type") + ", " + (string)e.Attribute("assembly")));
                ReadMembers(root, settings, types);
            }
            return settings;
        }

        static IEnumerable<MemberInfo> Members(Type type)
        {
            // Indexers and properties that are read-only or write-only are skipped, and properties
            // come before fields.
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0).Cast<MemberInfo>()
                .Concat(type.GetFields(BindingFlags.Public | BindingFlags.Instance));
        }

        static Type TypeOf(MemberInfo m) => (m as PropertyInfo)?.PropertyType ?? ((FieldInfo)m).FieldType;
        static object Get(MemberInfo m, object o) => m is PropertyInfo p ? p.GetValue(o) : ((FieldInfo)m).GetValue(o);
        static void Set(MemberInfo m, object o, object v) { if (m is PropertyInfo p) p.SetValue(o, v); else ((FieldInfo)m).SetValue(o, v); }

        static bool IsSimple(Type type)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(type);
            // Lists, arrays included, never become a value attribute even when a converter exists.
            // An int gets a value attribute, while a List<Point> gets one "Item" child per entry.
            return !typeof(IList).IsAssignableFrom(type) && converter.CanConvertTo(typeof(string)) && converter.CanConvertFrom(typeof(string));
        }

        static void WriteMembers(XElement parent, object value, List<Type> types)
        {
            // A null entry writes no Item, because WriteValue returns on null, so the list reads
            // back without it.
            if (value is IList list)
                foreach (object item in list)
                    WriteValue(parent, "Item", item, types);
            else
                foreach (MemberInfo m in Members(value.GetType()))
                    WriteValue(parent, m.Name, Get(m, value), types);
        }

        static void WriteValue(XElement parent, string name, object value, List<Type> types)
        {
            if (value == null)
                return;
            Type type = value.GetType();
            // The first occurrence fixes the id: the first type seen is 0, the next new one 1, and
            // so on.
            if (!types.Contains(type))
                types.Add(type);
            var element = new XElement(name, new XAttribute("typeid", types.IndexOf(type)));
            if (IsSimple(type))
                element.Add(new XAttribute("value", TypeDescriptor.GetConverter(type).ConvertToInvariantString(value)));
            else
                WriteMembers(element, value, types);
            parent.Add(element);
        }

        static void ReadMembers(XElement parent, object target, Dictionary<string, Type> types)
        {
            if (target is IList list)
            {
                // The target has to implement the generic IList<>; otherwise First throws.
                Type itemType = target.GetType().GetInterfaces().First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)).GetGenericArguments()[0];
                // Loaded items replace the entries the constructor made instead of being added
                // behind them.
                list.Clear();
                foreach (XElement e in parent.Elements("Item"))
                    list.Add(ReadValue(e, itemType, null, types));
                return;
            }
            foreach (MemberInfo m in Members(target.GetType()))
            {
                XElement e = parent.Element(m.Name);
                // A member without an element keeps its current value.
                if (e != null)
                    Set(m, target, ReadValue(e, TypeOf(m), Get(m, target), types));
            }
        }

        static object ReadValue(XElement e, Type declared, object current, Dictionary<string, Type> types)
        {
            // A missing typeid looks up the empty key and falls back to the declared type.
            Type type = types.TryGetValue((string)e.Attribute("typeid") ?? "", out Type t) && t != null ? t : declared;
            if (e.Attribute("value") != null)
                return TypeDescriptor.GetConverter(type).ConvertFromInvariantString((string)e.Attribute("value"));
            if (type.IsArray)
            {
                // An array is built new with as many slots as there are Item elements, since its
                // length is fixed.
                Array array = Array.CreateInstance(type.GetElementType(), e.Elements("Item").Count());
                int i = 0;
                foreach (XElement item in e.Elements("Item"))
                    array.SetValue(ReadValue(item, type.GetElementType(), null, types), i++);
                return array;
            }
            // An existing object of the same reference type is reused, so members the file lacks
            // keep its values. Value types and other types get a new instance from the
            // parameterless constructor.
            object value = current != null && current.GetType() == type && !type.IsValueType ? current : Activator.CreateInstance(type);
            ReadMembers(e, value, types);
            return value;
        }
    }
}
