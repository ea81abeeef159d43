/*
 * Draws a check box with 40-pixel images and binds its Checked state to a dotted property path on
 * the shared GD.Settings object. The binding is built when GlobalBinding is assigned after
 * construction, and only outside design time. On each check change the control first rebinds if
 * GD.Settings has been replaced. It then reads the bound value before and after the base handler
 * writes it, and reports any difference through ValueChanged and the parent notification. Last, it
 * passes SystemEvents to GD.SystemProvider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing;
using TubeControls.Properties;
using TubeBase;

namespace TubeControls
{
    public class nqCheckBox : CheckBox
    {
        /// <summary>
        /// Dot-separated property path inside GD.Settings; used as the binding's data member and
        /// walked segment by segment in GetCurrentBindingValue.
        /// </summary>
        private string mGlobalBinding;

        private ValueEventHandler valueChangedHandler;
        protected TubeBase.SystemEvents systemEvents;

        private BindingSource bs;
        /// <summary>
        /// The GD.Settings instance the current binding was built on; OnCheckedChanged compares it
        /// by reference to notice a replaced settings object.
        /// </summary>
        private nqUserSettings storedSettings;

        /// <summary>
        /// Set at the end of the constructor; until then SetGlobalBinding does nothing and
        /// OnCheckedChanged raises no system events.
        /// </summary>
        private bool mInitialized=false;
        private cbImageSite mImageSite = cbImageSite.Left;
        private Brush mBackBrush;
        private Brush mTextBrush;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True if any of three tests holds: the component's DesignMode, the license manager's
        /// design-time mode, or a host process whose name contains "devenv".
        /// </summary>
        private bool IsInDesignMode
        { 
            get
            {
                return this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime || System.Diagnostics.Process.GetCurrentProcess().ProcessName.IndexOf("devenv", StringComparison.OrdinalIgnoreCase) > -1;   
            }
        }


        
        public string GlobalBinding
        {
            get
            {
                return mGlobalBinding;
            }
            set
            {
                mGlobalBinding = value;
                this.SetGlobalBinding(mGlobalBinding);
            }
        }

        /// <summary>
        /// Each accessor reads the delegate, builds the combined or reduced one, and retries if
        /// CompareExchange finds that another thread changed the field meanwhile, so concurrent
        /// subscriptions are not lost.
        /// </summary>
        public event ValueEventHandler ValueChanged
        {
            add
            {
                ValueEventHandler oldHandler;
                ValueEventHandler newHandler;
                do
                {
                    oldHandler = valueChangedHandler;
                    newHandler = (ValueEventHandler)System.Delegate.Combine(oldHandler, value);
                } while (System.Threading.Interlocked.CompareExchange<ValueEventHandler>(ref valueChangedHandler, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                ValueEventHandler oldHandler;
                ValueEventHandler newHandler;
                do
                {
                    oldHandler = valueChangedHandler;
                    newHandler = (ValueEventHandler)System.Delegate.Remove(oldHandler, value);
                } while (System.Threading.Interlocked.CompareExchange<ValueEventHandler>(ref valueChangedHandler, newHandler, oldHandler) != oldHandler);
            }
        }

        public TubeBase.SystemEvents SystemEvents
        {
            get
            {
                return systemEvents;
            }
            set
            {
                systemEvents = value;
            }
        }

        public void SetGlobalBinding(string aBindingParam)
        {
            // Binding is skipped at design time, for a null, empty or whitespace path, and during
            // construction.
            if (!IsInDesignMode && !String.IsNullOrWhiteSpace(mGlobalBinding) && mInitialized)
            {
                // DataBindings rejects a second binding to the same Checked property, so rebinding
                // without clearing first would throw.
                this.DataBindings.Clear();

                Binding binding = null;
                bs = new BindingSource(GD.Settings, null);
                // OnPropertyChanged writes Checked into the settings as soon as it changes, which
                // is what lets OnCheckedChanged read the new value right after the base handler
                // runs.
                binding = new Binding("Checked", bs, mGlobalBinding, false, DataSourceUpdateMode.OnPropertyChanged);
                this.DataBindings.Add(binding);
                storedSettings = GD.Settings;
            }
        }

        /// <summary>
        /// Clears the binding even when SetGlobalBinding's guard then declines to rebind, and
        /// otherwise rebuilds it against whatever GD.Settings holds now.
        /// </summary>
        public void RefreshBinding()
        {
            Binding binding = this.DataBindings["Checked"];
            if (binding != null)
            {
                this.DataBindings.Clear();
            }
            this.SetGlobalBinding(mGlobalBinding);
        }
        private Bitmap imgU = new Bitmap(Resources.butUnchecked);
        private Bitmap imgC = new Bitmap(Resources.butChecked);

        private Size mMinSize = new Size(40, 40);
        public nqCheckBox()
        {
            DoubleBuffered = true;
            // UserPaint hands all drawing to OnPaint, and painting only inside WM_PAINT with
            // double buffering avoids flicker.
            this.SetStyle(ControlStyles.UserPaint |
                         ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.DoubleBuffer, true);

            this.UpdateStyles();
            InitializeComponent();


            // Brushes are cached here and replaced by the BackColor and ForeColor setters, rather
            // than built on every paint.
            mBackBrush = new System.Drawing.SolidBrush(BackColor);
            mTextBrush = new System.Drawing.SolidBrush(ForeColor);
            this.Height = 40;
            this.MinimumSize = mMinSize;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.mInitialized = true;
            // mGlobalBinding is still null at this point, so nothing is bound yet; binding happens
            // when GlobalBinding is assigned afterwards, as the form designer code does.
            this.SetGlobalBinding(this.mGlobalBinding);
        }
        protected override Size DefaultMinimumSize
        {

            get
            {
                return this.mMinSize;
            }
        }

        [Description("Site where check box image should be drawn."),
        System.ComponentModel.DefaultValue(cbImageSite.Left)]
        public cbImageSite ImageSite
        {
            get { return this.mImageSite; }
            set
            {
                if (this.mImageSite != value)
                {
                    this.mImageSite = value;
                    this.Refresh();
                }
            }
        }


        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics graf = pe.Graphics;
            SizeF sizef;
            RectangleF Rimg, Rtxt;

            // Text wraps in the client width minus the 40 px taken by the image.
            sizef = graf.MeasureString(Text, Font, this.ClientRectangle.Width - 40);

            // The 40 x 40 image sits at the left or right edge, with its top at Height / 2 - 19 in
            // integer division: Height 40 gives top 1, and Width 200 with a right site gives left
            // 160.
            Rimg = ImageSite != cbImageSite.Left ?
                    new RectangleF(this.ClientRectangle.X + this.ClientRectangle.Width - 40, this.Height / 2 - 19, 40, 40) :
                    new RectangleF(this.ClientRectangle.X, this.Height / 2 - 19, 40, 40);

            // The text takes the remaining width on the other side and is centred on its measured
            // height: Height 40 and a text height of 20 give top 10.
            Rtxt = ImageSite != cbImageSite.Left ?
                        new RectangleF(this.ClientRectangle.X + 1, this.Height / 2 - sizef.Height / 2, this.ClientRectangle.Width - 40, 40) :
                        new RectangleF(this.ClientRectangle.X + 40, this.Height / 2 - sizef.Height / 2, this.ClientRectangle.Width - 40, 40);

            graf.FillRectangle(this.mBackBrush, graf.ClipBounds);
           
            Bitmap img = this.Checked ? imgC : imgU;
            graf.DrawImage(img, Rimg);

            graf.DrawString(this.Text, this.Font, mTextBrush, Rtxt);
        }

        /// <summary>
        /// Walks mGlobalBinding by reflection, starting at bs.Current: for "A.B" it reads Current.A
        /// and then that value's B. An unknown segment leaves pi null, and the GetValue call then
        /// throws.
        /// </summary>
        protected object GetCurrentBindingValue()
        {
            PropertyInfo pi = null;
            object propValue = bs.Current;
            //get all the string spearated by .
            string[] split = mGlobalBinding.Split('.');
            foreach (String propName in split)
            {
                //get the proper type of the object
                Type cur = propValue.GetType();
                //get the propieto information from that type
                pi = cur.GetProperty(propName);
                //get the specific value from that object
                propValue = pi.GetValue(propValue, null);
            }
            return propValue;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // If GD.Settings was replaced since binding, rebind first so that both reads and the
            // write go to the current instance.
            if (!ReferenceEquals( storedSettings, GD.Settings))
            {
                this.RefreshBinding();
            }
            //store the value before the transation occurs          

            Binding binding = this.DataBindings["Checked"];
            object oldValue = false;
            if (binding != null)
            {
                oldValue = GetCurrentBindingValue();
            }
           

            // The base raises CheckedChanged, and during this call the OnPropertyChanged binding
            // stores the new Checked value into the settings.
            base.OnCheckedChanged(e);
           
            if (binding != null)
            {
                object newValue = GetCurrentBindingValue();
                // Boxed values are compared with Equals: an old false and a new true raise
                // ValueChanged, while a write that leaves the stored value unchanged raises
                // nothing.
                if (!newValue.Equals(oldValue))
                {
                    this.OnValueChanged(newValue);
                }
            }
           

            // Runs on every check change, bound or not, once construction is done, outside design
            // time, with a provider present and a non-zero SystemEvents value.
            if (mInitialized && !IsInDesignMode && GD.SystemProvider != null && this.systemEvents != 0)
                    GD.SystemProvider.RaiseSystemEvents(this.SystemEvents);
        }

        /// <summary>
        /// Subscribers get the new value first; then, if the bound object implements
        /// nqIParentChangeNotification, it is told which path changed.
        /// </summary>
        protected virtual void OnValueChanged(object newValue)
        {
            if (this.valueChangedHandler != null)
            {
                this.valueChangedHandler(this, newValue);
            }

            nqIParentChangeNotification changeNotification;//update parent object if we find one
            changeNotification = this.bs.Current as nqIParentChangeNotification;
            if(changeNotification !=null)
                changeNotification.Changed(mGlobalBinding);

        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                mBackBrush = new System.Drawing.SolidBrush(base.BackColor);
                this.Invalidate();
            }
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                mTextBrush = new System.Drawing.SolidBrush(base.ForeColor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
