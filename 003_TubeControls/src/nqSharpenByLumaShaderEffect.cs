/*
 * Wraps a compiled pixel shader as a WPF ShaderEffect that sharpens an image, as its resource name
 * indicates. Create loads the shader bytecode from an embedded resource, freezes it and passes it
 * to the constructor. The constructor then pushes every registered property to the GPU. Each
 * dependency property is bound through PixelShaderConstantCallback to a shader constant register:
 * Amount to register 0, Width to register 1 and the texture size to register 2. Input is bound to
 * sampler 0 and receives the brush of the element the effect is applied to.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
using System.IO;
using System.ComponentModel;
using System.Reflection;

namespace TubeControls
{
	public class nqSharpenByLumaShaderEffect : ShaderEffect
	{
        /// <summary>
        /// Creates the effect with its pixel shader loaded from the embedded bytecode resource.
        /// </summary>
        public static nqSharpenByLumaShaderEffect Create()
        {
            nqSharpenByLumaShaderEffect retVal;

            var assem = Assembly.GetExecutingAssembly();

            using (Stream stream = assem.GetManifestResourceStream("TubeControls.HLSLSharpen3x3LoG8ByLuma_ps_3_0.ps"))
            {
                var pixelShader = new PixelShader();
                pixelShader.SetStreamSource(stream);
                if (stream == null)
                    throw new ArgumentNullException("stream", "nqSharpenByLumaShaderEffect.Create: stream == null.");
                // Freezing makes the shader read-only, so it can be shared and used by the render
                // thread.
                pixelShader.Freeze();

                // A texture size of 1 by 1 matches TextureSize2D's default.
                retVal = new nqSharpenByLumaShaderEffect(pixelShader, new Size(1d, 1d));
            }

            return retVal;
        }

        public nqSharpenByLumaShaderEffect(PixelShader shader, Size aTextureSize)
		{
			this.PixelShader = shader;

			// Update each DependencyProperty that's registered with a shader register.  This
			// is needed to ensure the shader gets sent the proper default value.
			UpdateShaderValue(InputProperty); 
			// Without these calls the shader would keep its own defaults until each property
			// changed for the first time.
			UpdateShaderValue(AmountProperty);
            UpdateShaderValue(WidthProperty);
            this.TextureSize2D = aTextureSize;
			UpdateShaderValue(TextureSize2DProperty);
		}

		public static readonly DependencyProperty InputProperty =
			ShaderEffect.RegisterPixelShaderSamplerProperty(
            "Input",
            typeof(nqSharpenByLumaShaderEffect),
            0);

		[Browsable(false)]
        public Brush Input
		{
			get
			{
				return (Brush)this.GetValue(InputProperty);
			}
			set
			{
				this.SetValue(InputProperty, value);
			}
		}

		/// <summary>
		/// Default strength of 7, sent to constant register 0.
		/// </summary>
		public static readonly DependencyProperty AmountProperty =
			DependencyProperty.Register(
			"Amount",
			typeof(double),
            typeof(nqSharpenByLumaShaderEffect),
			new UIPropertyMetadata(
				((double)(7D)),
				PixelShaderConstantCallback(0)));

		public double Amount
		{
			get
			{
				return (double)(this.GetValue(AmountProperty));
			}
			set
			{
				this.SetValue(AmountProperty, value);
			}
		}

		/// <summary>
		/// Default of 1, sent to constant register 1.
		/// </summary>
		public static readonly DependencyProperty WidthProperty =
			DependencyProperty.Register(
			"Width",
			typeof(double),
            typeof(nqSharpenByLumaShaderEffect),
			new UIPropertyMetadata(
				((double)(1D)),
				PixelShaderConstantCallback(1)));

		public double Width
		{
			get
			{
				return (double)(this.GetValue(WidthProperty));
			}
			set
			{
				this.SetValue(WidthProperty, value);
			}
		}

		public static readonly DependencyProperty TextureSize4DProperty =
			DependencyProperty.Register(
			"TextureSize4D",
			typeof(Point4D),
			typeof(nqSharpenByLumaShaderEffect),
			new UIPropertyMetadata(
				((Point4D)(new Point4D(1, 1, 1, 1))),
				PixelShaderConstantCallback(2)));

		public Size TextureSize4D
		{
			get
			{
				Point4D v = (Point4D)(this.GetValue(TextureSize4DProperty));
				return new Size(v.X, v.Y);
			}
			set
			{
				// Packs each dimension with its reciprocal. For example, 640 by 480 becomes (640,
				// 1/640, 480, 1/480).
				this.SetValue(TextureSize4DProperty,
					new Point4D(value.Width,
								1.0 / value.Width,
								value.Height,
								1.0 / value.Height)
								);
			}
		}

		public static readonly DependencyProperty TextureSize2DProperty =
			DependencyProperty.Register(
			"TextureSize2D",
			typeof(Point),
            typeof(nqSharpenByLumaShaderEffect),
			new UIPropertyMetadata(
				((Point)(new Point(1, 1))),
				PixelShaderConstantCallback(2)));

		public Size TextureSize2D
		{
			get
			{
				Point v = (Point)(this.GetValue(TextureSize2DProperty));
				return new Size(v.X, v.Y);
			}
			set
			{
				// Sent to constant register 2 as a (width, height) pair.
				this.SetValue(TextureSize2DProperty,
					new Point(value.Width, value.Height));
			}
		}
	} 
}
