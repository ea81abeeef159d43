/*
 * Canvas that publishes a read-only SmallWidth dependency property so bindings can follow its
 * size: the value is NaN until the first render size change, then the rendered width minus 80 (a
 * 500-wide canvas gives 420).
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using TubeWpfControls.RollMap;

namespace TubeWpfControls
{
    public class nqBottomCanvas : Canvas
    {
        /// <summary>
        /// The key is internal, so only code in this assembly can set the value.
        /// </summary>
        internal static readonly DependencyPropertyKey SmallWidthPropertyKey =
            DependencyProperty.RegisterReadOnly("SmallWidth", typeof(Double), typeof(nqBottomCanvas),
                                 new PropertyMetadata(Double.NaN));

        public static readonly DependencyProperty SmallWidthProperty = SmallWidthPropertyKey.DependencyProperty;

        [Bindable(true, BindingDirection.TwoWay)]
        public double SmallWidth
        {
            get { return (Double)GetValue(SmallWidthProperty); }
        }
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            SetValue(SmallWidthPropertyKey, sizeInfo.NewSize.Width - 80);
        }
    }
}
