using System;
using System.Windows.Media;

namespace TubeWpfControls.RollMap
{
    /// <summary>
    /// Represents a marker object which can be placed into certain point of LED Roll map control
    /// </summary>
    public class nqRollMapMarker : IWpfRollMapPropertyChanged
    {


        public event Action PropertyChanged;

        private double mDistance;
        /// <summary>
        /// Distance of the marker
        /// </summary>
        public double Distance
        {
            get { return mDistance; }
            set
            {
                // Exact comparison, so setting the same value raises no event.
                if (value != mDistance)
                {
                    mDistance = value;
                    _firePropertyChangedEvent();
                }
            }
        }

        private Color mColor;
        /// <summary>
        /// Marker color
        /// </summary>
        public Color Color
        { 
            get{return mColor;} 
            set
            {
                if (value != mColor)
                {
                    mColor = value;
                    // The pen is rebuilt before listeners are told, so they render with the new
                    // values. Until Color or Width is first set, Pen is null.
                    _createPen();
                    _firePropertyChangedEvent();
                }
            }
        }

        private double mWidth = 0.5;
        /// <summary>
        /// Marker width
        /// </summary>
        [System.ComponentModel.DefaultValue(0.5)]
        public double Width
        {
            get
            {
                return mWidth;
            }
            set
            {
                if (value != mWidth)
                {
                    mWidth = value;
                    _createPen();
                    _firePropertyChangedEvent();
                }
            }
        }

        /// <summary>
        /// Creates WPF Pen by width and color of the marker for quick rendering
        /// </summary>
        protected void _createPen()
        {
            // Frozen so it can be shared for rendering without being copied.
            Pen = new Pen(new SolidColorBrush( mColor ), mWidth);
            Pen.Freeze();
        }

        /// <summary>
        /// Pen for marker rendering
        /// </summary>
        protected internal Pen Pen;

        /// <summary>
        /// Rises the PropertyChanged event
        /// </summary>
        protected void _firePropertyChangedEvent()
        {
            if (PropertyChanged != null)
                PropertyChanged();
        }
        
    }
}
