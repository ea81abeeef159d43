/*
 * Defines a closed set of lane orders (UpDown with value 0 and DownUp with value 1) as a sealed
 * class with a private constructor, plus a TypeConverter that turns strings into instances and
 * back. Each constructor call adds the new instance to three static lookup tables, keyed by
 * lowercased name, lowercased GUI label and integer, and appends its GUI label to a list. The
 * explicit casts read those tables, and conversion to a string yields the name, not the GUI label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace TubeWpfControls.RollMap
{
    /// <summary>
    /// Converts LaneArrangement, the small class used to specify how the WPF canvas renders the various lanes, from and to strings
    /// </summary>
    public class LaneArrangementConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A value that is not a string fails the cast, and an unrecognised string makes the
            // explicit operator throw InvalidCastException.
            LaneArrangement la = (LaneArrangement) ((string) value);
            return la;
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Null maps to null; otherwise the result is the internal name, such as "DownToUp",
            // whatever the culture or the destination type.
            return value !=null? (string)(LaneArrangement) value : null;
        }
    }

    [TypeConverter(typeof(LaneArrangementConverter))]
    public sealed class LaneArrangement
    {
        private readonly string name;
        private readonly int value;
        private readonly string defaultGUIName;

        private static readonly List<string> GUINamesList = new List<string>();
        private static string[] GUINamesStrings = null;

        /// <summary>
        /// These tables must be declared above UpDown and DownUp: static initializers run in
        /// textual order, so otherwise the constructor would write into dictionaries that are still
        /// null.
        /// </summary>
        private static readonly Dictionary<String, LaneArrangement> instanceName = new Dictionary<String, LaneArrangement>();
        private static readonly Dictionary<String, LaneArrangement> instanceGUI = new Dictionary<String, LaneArrangement>();
        private static readonly Dictionary<int, LaneArrangement> instanceValue = new Dictionary<int, LaneArrangement>();

        private LaneArrangement(int value, String name, String GUI)
        {
            this.name = name;
            this.value = value;
            this.defaultGUIName = GUI;

            instanceName[name.ToLowerInvariant()] = this;
            instanceValue[value] = this;
            instanceGUI[GUI.ToLowerInvariant()] = this;
            GUINamesList.Add(GUI);
        }

        public static readonly LaneArrangement UpDown = new LaneArrangement(0, "UpToDown", "Up to down");
        public static readonly LaneArrangement DownUp = new LaneArrangement(1, "DownToUp", "Down to Up");
        /// <summary>
        /// This is the same instance as UpDown, so reference comparisons treat the two as equal.
        /// </summary>
        public static readonly LaneArrangement Default = UpDown;

        public override String ToString()
        {
            return name;
        }

        public string ToGuiString()
        {
            return defaultGUIName;
        }

        public static string[] GUINames()
        {
            // The array is built on the first call and reused afterwards; both instances already
            // exist by then, because they are created during type initialization.
            if (GUINamesStrings == null)
                GUINamesStrings = GUINamesList.ToArray();
            return GUINamesStrings;
        }

        public static explicit operator string(LaneArrangement LaneArrangement)
        {
            return LaneArrangement.name;
        }

        public static explicit operator LaneArrangement(string str)
        {
            LaneArrangement ret;
            // Lookups ignore case and try the name before the GUI label, so "downtoup" and "DOWN
            // TO UP" both give DownUp.
            if (instanceName.TryGetValue(str.ToLowerInvariant(), out ret))
                return ret;
            if (instanceGUI.TryGetValue(str.ToLowerInvariant(), out ret))
                return ret;
            throw new InvalidCastException();
        }
        public static explicit operator LaneArrangement(int val)
        {
            LaneArrangement ret;
            // Only 0 and 1 are registered, so any other integer throws.
            if (instanceValue.TryGetValue(val, out ret))
                return ret;
            throw new InvalidCastException();
        }
    }
}
