/*
 * Provides a single-line text box for an integer or floating-point number, edited through an
 * on-screen numeric keyboard when clicked. GlobalBinding names a property path under GD.Settings,
 * and the Text property is data-bound to it, with formatting for floating-point values.
 * CheckMinMax turns the limit strings into numeric limits, and OnClick clamps the entered value to
 * them. After an edit, OnClick compares the old and new values and, only if they differ,
 * OnValueChanged raises ValueChanged, notifies the bound object and raises the configured system
 * events. Painting and clicking rebind when GD.Settings has been replaced by another object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using TubeBase;

namespace TubeControls
{
    /// <summary>
    /// Delegate to signalize that value is changed
    /// </summary>
    public delegate void ValueEventHandler(object sender, object newValue);

    /// <summary>
    /// Type of numerical valus
    /// </summary>
    public enum nqValueType { Integer, FloatPoint }

    /// <summary>
    /// TextBox control for intepretation of nq-number
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class nqNumericTextBox : TextBox
    {
        /// <summary>
        /// Automatic handling of used lines
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), System.ComponentModel.Browsable(false)]
        public new string[] Lines { get; set; }
        /// <summary>
        /// Addinng custom eventhandler
        /// </summary>
        public event ValueEventHandler ValueChanged;

        /// <summary>
        /// Selects the parsing, clamping and binding path used by CheckMinMax, OnClick and
        /// SetGlobalBinding.
        /// </summary>
        private nqValueType mValueType = nqValueType.Integer;


        /// <summary>
        /// Value of numeric textBox
        /// </summary>
        [DefaultValue(nqValueType.Integer)]
        public nqValueType ValueType
        {
            get
            {
                return mValueType;
            }
            set
            {
                // Changing the type recomputes the limits for the new type and rebinds, because
                // integer and floating-point bindings are set up differently.
                mValueType = value;
                CheckMinMax();
                SetGlobalBinding(mGlobalBinding);
            }
        }

        private string floatingPointFormat = "0.000";

        /// <summary>
        /// Format of the value, if the value type is float point
        /// </summary>
        public string FloatingPointFormat
        {
            get
            {
                return floatingPointFormat;
            }
            set
            {
                // The format is baked into the floating-point binding, so the binding is rebuilt
                // for the new format to take effect.
                floatingPointFormat = value;
                RefreshBinding();
                CheckMinMax();
            }
        }



        private string mGlobalBinding;
        /// <summary>
        /// Set of current settings binding property path, e.g.: Current.CamerasProperties[0].BackColor
        /// </summary>
        public string GlobalBinding
        {
            get
            {
                return mGlobalBinding;
            }
            set
            {
                mGlobalBinding = value;
                SetGlobalBinding(mGlobalBinding);
            }
        }

        /// <summary>
        /// Both limits default to "0", so by default no clamping takes place.
        /// </summary>
        protected string minimumValue = "0";
        /// <summary>
        /// Minimum value. If this value is equal to maximum value no range check is applied.
        /// </summary>
        [Description("Minimum value. If this value is equal to maximum value no range check is applied.")]
        public string MinimumValue
        {
            get
            {
                return minimumValue;
            }
            set
            {
                if (value != minimumValue)
                {
                    minimumValue = value;
                    CheckMinMax();
                }
            }
        }

        protected string maximumValue = "0";
        /// <summary>
        /// Maximum value. If this value is equal to minimum value no range check is applied.
        /// </summary>
        [Description("Maximum value. If this value is equal to minimum value no range check is applied.")]
        public string MaximumValue
        {
            get
            {
                return maximumValue;
            }
            set
            {
                if (value != maximumValue)
                {
                    maximumValue = value;
                    CheckMinMax();
                }
            }
        }

        /// <summary>
        /// Only the pair for the current value type is refreshed by CheckMinMax; the other pair
        /// keeps whatever values it last had.
        /// </summary>
        protected int intMin;
        protected int intMax;
        protected double doubleMin;
        protected double doubleMax;

        /// <summary>
        /// Parses the limit strings into the numeric limits for the current type, writes the
        /// normalised text back and swaps the numeric limits if reversed.
        /// </summary>
        protected virtual void CheckMinMax()
        {
            switch (mValueType)
            {
                case nqValueType.Integer:
                    intMin = Int32.MinValue;
                    // TryParse writes 0 to the out value when parsing fails, so an unparsable
                    // limit string becomes 0 rather than the extreme value assigned just before.
                    Int32.TryParse(this.minimumValue, out intMin);
                    intMax = Int32.MaxValue;
                    Int32.TryParse(this.maximumValue, out intMax);
                    // Writes the parsed values back, so a limit given as "007" reads "7"
                    // afterwards.
                    this.minimumValue = intMin.ToString();
                    this.maximumValue = intMax.ToString();
                    // Reversed limits are swapped, so min "10" and max "5" check against 5 and
                    // 10; the texts keep the order they were given in.
                    if (intMin > intMax)
                    {
                        int swap = intMax;
                        intMax = intMin;
                        intMin = swap;
                    }
                    break;
                case nqValueType.FloatPoint:
                    doubleMin = Double.MinValue;
                    Double.TryParse(this.minimumValue, out doubleMin);
                    doubleMax = Double.MaxValue;
                    Double.TryParse(this.maximumValue, out doubleMax);
                    // Double.ToString here uses the current culture's format.
                    this.minimumValue = doubleMin.ToString();
                    this.maximumValue = doubleMax.ToString();
                    if (doubleMin > doubleMax)
                    {
                        double swap = doubleMax;
                        doubleMax = doubleMin;
                        doubleMin = swap;
                    }
                    break;

            }

        }


        /// <summary>
        /// Defines in which fase is value changend y user (e.g. when value will be evaluated)
        /// </summary>
        public SystemEvents SystemEvents { get; set; }


        /// <summary>
        /// Binding source over GD.Settings; it stays null until SetGlobalBinding has bound the
        /// control.
        /// </summary>
        BindingSource bs;
        /// <summary>
        /// The GD.Settings instance the current binding was built on, compared by reference in
        /// CheckStoredSettings.
        /// </summary>
        TubeBase.nqUserSettings storedSettings;

        /// <summary>
        /// Set at the end of the constructor, so SetGlobalBinding builds no binding before
        /// construction is complete.
        /// </summary>
        bool mInitilized;
        private System.ComponentModel.IContainer components;

        public nqNumericTextBox()
        {
            // At this point mGlobalBinding is still null, so the SetGlobalBinding call at the end
            // binds nothing. The binding is made later, when GlobalBinding is set.
            this.Multiline = false;
            InitializeComponent();
            mInitilized = true;
            SetGlobalBinding(mGlobalBinding);
        }

        /// <summary>
        /// Rebinds before painting when the settings object has been replaced, so the displayed
        /// text follows the new object.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            CheckStoredSettings();
            base.OnPaint(pe);
        }

        /// <summary>
        /// Follows mGlobalBinding from bs.Current one dot-separated segment at a time through
        /// reflection, reading each segment as a public property of the previous value's runtime
        /// type. A segment that names no such property makes GetProperty return null, and the
        /// following GetValue call throws.
        /// </summary>
        protected object GetCurrentBindingValue()
        {
            PropertyInfo info = null;
            object obj = bs.Current;
            string[] paths = mGlobalBinding.Split('.');
            foreach (var path in paths)
            {
                Type type = obj.GetType();
                info = type.GetProperty(path);
                obj = info.GetValue(obj, null);
            }
            return obj;
        }


        /// <summary>
        /// Rebuilds the binding only when GD.Settings now refers to a different object than the one
        /// bound last.
        /// </summary>
        protected virtual void CheckStoredSettings()
        {
            if (!Object.ReferenceEquals(storedSettings, GD.Settings))
                RefreshBinding();
        }

        /// <summary>
        /// Reads the old value, asks the numeric keyboard for a new one, clamps it, writes it back,
        /// and raises ValueChanged when the stored value has changed.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            CheckStoredSettings();
            base.OnClick(e);

            object oldVal;
            Binding bind = DataBindings["Text"];
            if (bind != null)
            {
                // Refreshes Text from the source, and the old value is then read directly from the
                // bound settings property.
                bind.ReadValue();
                oldVal = GetCurrentBindingValue();
            }
            else
            {
                switch (mValueType)
                {
                    case nqValueType.Integer:
                        // Without a binding, the old value is parsed from the text; text that is
                        // not a number makes Parse throw a FormatException.
                        oldVal = Int32.Parse(this.Text);
                        break;
                    case nqValueType.FloatPoint:
                        oldVal = Double.Parse(this.Text);
                        break;
                    default:
                        oldVal = Double.Parse(this.Text);
                        break;
                }
            }

            string newStringVal = null;
            object newVal = null;

            switch (mValueType)
            {
                case nqValueType.Integer:
                    // A null result from the keyboard leaves newStringVal null, so nothing below
                    // changes.
                    var val = nqNumKeyboard.GetIntFromNumericalKeyboard();
                    if (val.HasValue)
                    {
                        int v = val.Value;
                        // With limits 1 and 10, an entered 15 becomes 10 and an entered -3 becomes
                        // 1; equal limits disable clamping.
                        if (intMin != intMax)
                        {
                            if (v < intMin)
                                v = intMin;
                            if (v > intMax)
                                v = intMax;
                        }
                        newVal = v;
                        newStringVal = v.ToString();
                    }
                    break;
                case nqValueType.FloatPoint:
                // Any type other than Integer takes the floating-point path.
                default:
                    var d = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
                    if (d.HasValue)
                    {
                        double v = d.Value;
                        if (doubleMin != doubleMax)
                        {
                            if (v < doubleMin)
                                v = doubleMin;
                            if (v > doubleMax)
                                v = doubleMax;
                        }
                        newVal = v;
                        newStringVal = v.ToString(FloatingPointFormat);
                    }
                    break;
            }

            if (newStringVal != null)
            {
                // With the OnPropertyChanged update mode, setting Text pushes the value into the
                // bound settings property. When bound, newVal is then reread from the settings, so
                // the comparison and the displayed text use the value as stored there.
                this.Text = newStringVal;

                //controled change
                if (bs != null)
                    newVal = GetCurrentBindingValue();

                switch (mValueType)
                {
                    case nqValueType.Integer:
                        // Equals on boxed values also compares types, so the old and new values
                        // must be the same numeric type to count as equal.
                        if (!newVal.Equals(oldVal))
                            OnValueChanged(newVal);
                        this.Text = newVal.ToString();
                        break;
                    case nqValueType.FloatPoint:
                    default:
                        if (!newVal.Equals(oldVal))
                            OnValueChanged(newVal);
                        // GetFormattedText accepts only a double or a float here.
                        this.Text = GetFormattedText(newVal);
                        break;
                }

            }


        }

        /// <summary>
        /// Reads mGlobalBinding rather than its argument, and does nothing in design mode or when
        /// no binding path is set.
        /// </summary>
        private void SetGlobalBinding(string aBindingParam)
        {
            if (!this.DesignMode && !string.IsNullOrWhiteSpace(mGlobalBinding))
            {
                if (mInitilized)
                {
                    // All bindings are cleared first, so repeated calls replace the Text binding
                    // instead of adding a second one to the same property.
                    this.DataBindings.Clear();

                    DataSourceUpdateMode dsupd = DataSourceUpdateMode.OnPropertyChanged;
                    switch (mValueType)
                    {
                        case nqValueType.Integer:
                            // A null data member binds to the settings object itself, so
                            // mGlobalBinding is resolved from GD.Settings.
                            bs = new BindingSource(GD.Settings, null);
                            this.DataBindings.Add("Text", bs, mGlobalBinding, false, dsupd);
                            break;
                        case nqValueType.FloatPoint:
                        default:
                            bs = new BindingSource(GD.Settings, null);
                            // Formatting is enabled with FloatingPointFormat, and a null source
                            // value is shown as 0.0.
                            this.DataBindings.Add("Text", bs, mGlobalBinding, true, dsupd, 0.0, FloatingPointFormat);
                            break;
                    }

                    // Remembers which settings object was bound, for CheckStoredSettings.
                    storedSettings = GD.Settings;
                }
            }
        }

        /// <summary>
        /// Rebuilds the Text binding with the current path, type and format.
        /// </summary>
        public void RefreshBinding()
        {
            Binding bin = DataBindings["Text"];
            if (bin != null)
                DataBindings.Remove(bin);
            SetGlobalBinding(mGlobalBinding);
        }



        /// <summary>
        /// Set of value parameter
        /// </summary>
        /// <param name="aValue"></param>
        public virtual void SetValue(object aValue)
        {
            // Only formats a double or float; other value types fail in GetFormattedText.
            this.Text = GetFormattedText(aValue);
        }

        protected virtual string GetFormattedText(object aValue)
        {
            // A double is formatted directly, and anything else is cast to float, so another type
            // throws on the cast. For example, 1.5 with "0.000" gives 1.500 in a culture that uses
            // a decimal point.
            bool floatComparison = aValue.GetType().Equals(typeof(double));
            string strVal = floatComparison ? ((double)aValue).ToString(FloatingPointFormat) : ((float)aValue).ToString(FloatingPointFormat);
            return strVal;
        }


        /// <summary>
        /// Raises ValueChanged, then tells the bound object which path changed if it implements
        /// nqIParentChangeNotification, then raises the system events chosen in SystemEvents.
        /// </summary>
        protected virtual void OnValueChanged(object newValue)
        {
            if (ValueChanged != null)
                ValueChanged(this, newValue);
            nqIParentChangeNotification rb = bs == null ? null : bs.Current as nqIParentChangeNotification;
            if (rb != null)
                rb.Changed(this.mGlobalBinding);

            GD.SystemProvider.RaiseSystemEvents(this.SystemEvents);
        }

        /// <summary>
        /// Disposes the component container created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the component container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }


    }
}
