/*
 * Wraps a compiled pixel shader as a WPF effect that samples its input brush through sampler
 * register 0 and feeds two double parameters into shader constant registers 0 and 1. The
 * constructor pushes each property's current value into the shader once, after the shader is
 * assigned, so the default values reach it before any property is set.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace HLSLShader
{
    public class nqCustomShaderEffect : ShaderEffect
    {
        public nqCustomShaderEffect(PixelShader shader)
        {
            PixelShader = shader;

            UpdateShaderValue(InputProperty);
            UpdateShaderValue(AmountProperty);
            UpdateShaderValue(WidthProperty);
        }

        public static readonly DependencyProperty InputProperty = RegisterPixelShaderSamplerProperty("Input", typeof(nqCustomShaderEffect), 0);
        [Browsable(false)]
        public Brush Input
        {
            get { return ((Brush)(this.GetValue(InputProperty))); }
            set { this.SetValue(InputProperty, value); }
        }

        /// <summary>
        /// Amount defaults to 15.0, and the callback copies every new value into shader constant
        /// register 0.
        /// </summary>
        public static readonly DependencyProperty AmountProperty = DependencyProperty.Register("Amount", typeof(double), typeof(ShaderEffect), new UIPropertyMetadata(15.0, PixelShaderConstantCallback(0)));
        public double Amount
        {
            get { return ((double)(this.GetValue(AmountProperty))); }
            set { this.SetValue(AmountProperty, value); }
        }

        /// <summary>
        /// Width defaults to 0.0001, and the callback copies every new value into shader constant
        /// register 1.
        /// </summary>
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(ShaderEffect), new UIPropertyMetadata(0.0001, PixelShaderConstantCallback(1)));
        public double Width
        {
            get { return ((double)(this.GetValue(WidthProperty))); }
            set { this.SetValue(WidthProperty, value); }
        }
    }
}
