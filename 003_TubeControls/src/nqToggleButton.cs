/*
 * Turns a Button into a two-state switch that shows ImageOn or ImageOff according to its state. A
 * click flips the state through the ToggleState setter, which repaints and raises Toggled with the
 * new state. SetToggleState and SetToggleStateBoolean change the state without raising the event.
 * Toggled is marked as the designer's default event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TubeControls
{
    [DefaultEvent("Toggled")]
    public class nqToggleButton : Button
    {
        public nqToggleButton()
            : base()
        {
            // Flat, transparent and without a visual-style back color, so only the image shows.
            // These are written through base because, inside this class, the names BackColor,
            // FlatStyle and UseVisualStyleBackColor refer to the private properties declared
            // below.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            base.BackColor = Color.Transparent;
            base.FlatStyle = FlatStyle.Flat;
            base.UseVisualStyleBackColor = false;
        }

        #region Перекрытые свойства

        [DefaultValue((string)null)]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new event EventHandler Click;
        
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The image is chosen at paint time, so changing state or either image only needs
            // Invalidate.
            Image = mToggleState == nqToggleState.On ? mImageOn : mImageOff;
            base.OnPaint(pevent);
        }

        [DefaultValue(0)]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        private new Color BackColor { get; set; }
        
        [DefaultValue(FlatStyle.Flat)]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        private new FlatStyle FlatStyle { get; set; }
        
        [DefaultValue(false)]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        private new bool UseVisualStyleBackColor { get; set; }

        /// <summary>
        /// OnPaint assigns this on every paint, so a value set from outside is replaced at the next
        /// repaint. Use ImageOn and ImageOff to change the pictures.
        /// </summary>
        [DefaultValue((string)null)]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public new Image Image
        {
            get { return base.Image;  }
            set { base.Image = value; }
        }

        #endregion
       
        #region Переопределение методов обработки событий

        /// <summary>
        /// base.OnClick is not called, so a click only flips the state. A state that is neither On
        /// nor Off is left as it is. Because the change goes through ToggleState, a user click
        /// raises Toggled.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            switch (mToggleState)
            {
                case nqToggleState.On: ToggleState = nqToggleState.Off;
                    break;
                case nqToggleState.Off: ToggleState = nqToggleState.On;
                    break;
                default:
                    break;
            }
        }
        #endregion
       
        #region Собственные свойства

        public virtual Image ImageOn
        {
            get
            {
                return mImageOn;
            }

            set
            {
                // Image compares by reference, so assigning the same instance again skips the
                // repaint. ImageOff works the same way.
                if (value != mImageOn)
                {
                    mImageOn = value;
                    Invalidate();
                }
            }
        }

        public virtual Image ImageOff
        {
            get
            {
                return mImageOff;
            }

            set
            {
                if (value != mImageOff)
                {
                    mImageOff = value;
                    Invalidate();
                }
            }
        }

        public nqToggleState ToggleState
        {
            get
            {
                return mToggleState;
            }

            set
            {
                // Assigning the current state again does nothing, while a different state repaints
                // and raises Toggled.
                ChangeToggleState(value, true);
            }
        }
        
        #endregion
      
        #region Собственные методы

        /// <summary>
        /// Use this to bring the button in line with outside state. The display changes, but
        /// Toggled handlers do not run.
        /// </summary>
        public void SetToggleState(nqToggleState value)
        {
            ChangeToggleState(value, false);
        }
        public void SetToggleStateBoolean(bool value)
        {
            // true maps to On and false to Off.
            SetToggleState(value ? nqToggleState.On : nqToggleState.Off);
        }

        private void ChangeToggleState(nqToggleState value, bool raiseEvent)
        {
            // Only a real change repaints or notifies, so setting the same value twice never
            // raises Toggled a second time.
            if (value != mToggleState)
            {
                mToggleState = value;
                Invalidate();

                if (raiseEvent)
                {
                    RaiseToggleStateChangedEvent();
                }
            }
        }

        private void RaiseToggleStateChangedEvent()
        {
            // The delegate is copied to a local first, so an unsubscribe between the null check
            // and the call cannot leave a null to invoke.
            ToggleEventHandler eventHandler = Toggled;
            OnToggleStateChangedEvent(eventHandler);
        }
        /// <summary>
        /// mToggleState is already updated before this runs, so handlers get the new state, and
        /// reading ToggleState inside a handler gives the same value.
        /// </summary>
        public virtual void OnToggleStateChangedEvent(ToggleEventHandler handler)
        {
            if (handler != null)
            {
                handler(mToggleState);
            }
        }
        
        public event ToggleEventHandler Toggled;

        #endregion
       
        #region Поля

        private Image mImageOn;
        private Image mImageOff;
        private nqToggleState mToggleState;

        #endregion
    }
}
