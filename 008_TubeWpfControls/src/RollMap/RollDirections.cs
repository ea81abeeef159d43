using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;


namespace TubeWpfControls.RollMap
{
    /// <summary>
    /// Converter for the track sense selection
    /// </summary>
    public class RollDirectionConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // A non-string value throws InvalidCastException here; an unknown text throws it from
            // the cast operator.
            RollDirection rDir = (RollDirection)(string)value;
            return rDir;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (value != null)
            {
                // Converts to the internal name, not the GUI text, so a value converted to a
                // string converts back.
                return (string)(RollDirection)value;
            }
            return null;
        }
    }

    /// <summary>
    /// Available track sense
    /// </summary>
    [TypeConverter(typeof(RollDirectionConverter))]
    public sealed class RollDirection
    {
        /// <summary>
        /// Name of the rotation direction
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Value of rotation direction
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Human readable name of the track sense
        /// </summary>
        private readonly string defaultGUIName;

        /// <summary>
        /// List with all possible GUI names for this instance
        /// </summary>
        static readonly List<string> GUINamesList = new List<string>();

        /// <summary>
        /// Array with all possible GUI names for this instance
        /// </summary>
        private static string[] GUINamesStrings = null;

        //define set of allowed values
        private static readonly Dictionary<string, RollDirection> instanceName = new Dictionary<string, RollDirection>();
        /// <summary>
        /// Keys are stored lower-case, so lookups from the string cast ignore case.
        /// </summary>
        private static readonly Dictionary<string, RollDirection> instanceGUI = new Dictionary<string, RollDirection>();
        private static readonly Dictionary<int, RollDirection> instanceValue = new Dictionary<int, RollDirection>();

        /// <summary>
        /// Left to right orientation (default)
        /// </summary>
        public static readonly RollDirection LeftRight = new RollDirection(0, "LeftToRight", "Left to right");

        /// <summary>
        /// Right to left orientation
        /// </summary>
        public static readonly RollDirection RightLeft = new RollDirection(1, "RightToLeft", "Right to left");

        /// <summary>
        /// Left to right orientation
        /// </summary>
        public static readonly RollDirection Default = LeftRight;


        private RollDirection(int value, String name, String GUI)
        {
            this.name = name;
            this.value = value;
            this.defaultGUIName = GUI;
            instanceName[name.ToLowerInvariant()] = this;
            instanceValue[value] = this;
            instanceGUI[GUI.ToLowerInvariant()] = this;
            GUINamesList.Add(GUI);
        }

        /// <summary>
        /// Returns actual instance of Track Sense.
        /// </summary>
        /// <returns>Name of the track sense</returns>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Returns actual instance of Track Sense as human readable string
        /// (useful for binding purposes).
        /// </summary>
        /// <returns>Human readable name of the track sense</returns>
        public string ToGuiString()
        {
            return defaultGUIName;
        }

        /// <summary>
        /// Retrieve all GUI names.
        /// </summary>
        /// <returns>Array with all possible GUI names</returns>
        public static String[] GUINames()
        {
            if (GUINamesStrings == null)
            {
                // Cached on first call and never rebuilt, which is correct because every instance
                // exists before any call can happen. Callers share this array.
                GUINamesStrings = GUINamesList.ToArray();
            }

            return GUINamesStrings;
        }


        /// <summary>
        /// Cast to string operator.
        /// </summary>
        /// <param name="rollDirection">RollDirection to cast from</param>
        /// <returns>Casted string</returns>
        public static explicit operator string(RollDirection rollDirection)
        {
            return rollDirection.name;
        }

        /// <summary>
        /// Cast from string operator.
        /// </summary>
        /// <param name="str">String to cast from</param>
        /// <returns>Casted RollDirection</returns>
        public static explicit operator RollDirection(string str)
        {
            RollDirection result;
            // The internal name is tried before the GUI text; both comparisons ignore case. A null
            // str throws NullReferenceException.
            if (instanceName.TryGetValue(str.ToLowerInvariant(), out result))
                return result;
            if (instanceGUI.TryGetValue(str.ToLowerInvariant(), out result))
                return result;
            throw new InvalidCastException();
        }

        /// <summary>
        /// Cast from integer operator.
        /// </summary>
        /// <param name="val">Integer to cast from</param>
        /// <returns>Casted RollDirection</returns>
        public static explicit operator RollDirection(int val)
        {
            RollDirection result;
            if (instanceValue.TryGetValue(val, out result))
                return result;
            throw new InvalidCastException();
        }
    }
}
