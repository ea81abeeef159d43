/*
 * Each sealed subclass makes its fixed instances in static readonly fields, and the base
 * constructor records every one in a list kept per subclass, because each closed generic type has
 * its own static fields. Lookups go through Instances, which runs the subclass's static
 * initializer first, so the list is full before GUINames or Parse reads it. The explicit cast from
 * string uses Parse, and the implicit conversion back to string gives the stored name, so a value
 * round-trips through the settings by its name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TubeBase
{
    /// <summary>
    /// A closed set of named values like TubeWpfControls.RollMap.RollDirection: the settings
    /// store the name, the GUI shows the GUI name, and a cast from either name finds the value.
    /// </summary>
    public abstract class nqSmartEnum<T> where T : nqSmartEnum<T>
    {
        /// <summary>
        /// The list is filled in field declaration order, so GUINames of nqBayerFilter gives
        /// "Software 3x3", "Software 5x5", "Hardware 3x3".
        /// </summary>
        private static readonly List<T> instances = new List<T>();
        private readonly string name, guiName;

        protected nqSmartEnum(string name, string guiName)
        {
            this.name = name;
            this.guiName = guiName;
            // The cast succeeds because each subclass passes itself as T.
            instances.Add((T)this);
        }

        public override string ToString() => name;
        public string ToGuiString() => guiName;
        // Static members reached through the derived type name do not start its initializer.
        private static List<T> Instances { get { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle); return instances; } }

        public static string[] GUINames() => Instances.Select(i => i.guiName).ToArray();

        /// <summary>
        /// Names and GUI names match ignoring case, so "software 5x5" and "SOFTWARE5X5" both give
        /// Software5x5. The first match in registration order wins. A null or unknown string throws
        /// InvalidCastException.
        /// </summary>
        protected static T Parse(string str) => Instances.FirstOrDefault(i => string.Equals(i.name, str, StringComparison.OrdinalIgnoreCase) || string.Equals(i.guiName, str, StringComparison.OrdinalIgnoreCase)) ?? throw new InvalidCastException();

        /// <summary>
        /// A null value throws here, because value.name is read without a check.
        /// </summary>
        public static implicit operator string(nqSmartEnum<T> value) => value.name;
    }

    public sealed class nqBayerFilter : nqSmartEnum<nqBayerFilter>
    {
        public static readonly nqBayerFilter Software3x3 = new nqBayerFilter("Software3x3", "Software 3x3");
        public static readonly nqBayerFilter Software5x5 = new nqBayerFilter("Software5x5", "Software 5x5");
        public static readonly nqBayerFilter Hardware3x3 = new nqBayerFilter("Hardware3x3", "Hardware 3x3");
        /// <summary>
        /// Default reuses an existing instance rather than constructing one, so it adds no extra
        /// entry to the list or to GUINames.
        /// </summary>
        public static readonly nqBayerFilter Default = Software3x3;
        private nqBayerFilter(string name, string guiName) : base(name, guiName) { }
        public static explicit operator nqBayerFilter(string str) => Parse(str);
    }

    public sealed class nqEdgeEnhancement : nqSmartEnum<nqEdgeEnhancement>
    {
        public static readonly nqEdgeEnhancement Off = new nqEdgeEnhancement("Off", "Off");
        public static readonly nqEdgeEnhancement Weak = new nqEdgeEnhancement("Weak", "Weak");
        public static readonly nqEdgeEnhancement Strong = new nqEdgeEnhancement("Strong", "Strong");
        public static readonly nqEdgeEnhancement Default = Off;
        private nqEdgeEnhancement(string name, string guiName) : base(name, guiName) { }
        public static explicit operator nqEdgeEnhancement(string str) => Parse(str);
    }

    public sealed class nqStrobeMode : nqSmartEnum<nqStrobeMode>
    {
        public static readonly nqStrobeMode Normal = new nqStrobeMode("Normal", "Normal");
        public static readonly nqStrobeMode Internal = new nqStrobeMode("Internal", "Internal");
        public static readonly nqStrobeMode Default = Normal;
        private nqStrobeMode(string name, string guiName) : base(name, guiName) { }
        public static explicit operator nqStrobeMode(string str) => Parse(str);
    }

    public sealed class ImageFileFormat : nqSmartEnum<ImageFileFormat>
    {
        public static readonly ImageFileFormat Bmp = new ImageFileFormat("Bmp", "BMP");
        public static readonly ImageFileFormat Png = new ImageFileFormat("Png", "PNG");
        public static readonly ImageFileFormat Jpeg = new ImageFileFormat("Jpeg", "JPEG");
        public static readonly ImageFileFormat Tiff = new ImageFileFormat("Tiff", "TIFF");
        public static readonly ImageFileFormat Default = Png;
        private ImageFileFormat(string name, string guiName) : base(name, guiName) { }
        public static explicit operator ImageFileFormat(string str) => Parse(str);
    }
}
