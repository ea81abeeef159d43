/*
 * Builds a WPF pixel shader effect from a compiled shader embedded in the assembly and links each
 * dependency property to a shader input. Create loads the resource, freezes the shader and hands
 * it to the constructor. The constructor then pushes every property's current value to the GPU.
 * Zoom, the offsets, the sizes and the paddings each feed one constant register, numbered 0 to 6,
 * and Input feeds sampler 0. The size properties are stored as Point values and converted to and
 * from Size by their wrappers.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;

namespace HLSLShader
{
    /// <summary>
    /// Zooms the live and reference images on the GPU: Zoom and OffsetX/OffsetY (the pan, in
    /// units of the larger of element and UsedBitmapSize) select the shown part, TextureSize2D is
    /// the element size, BitmapSize the bitmap's pixel size and UsedBitmapSize its width and lines
    /// in use, in pixels. The paddings (the element borders not covered by the bitmap) are handed
    /// on too. Its pixel shader is the compiled resource TubeScan.HLSLZoom_ps_3_0.ps (fxc, Windows
    /// only), like TubeControls' sharpen effect.
    /// </summary>
    public class nqZoomShaderEffect : ShaderEffect
    {
        public static nqZoomShaderEffect Create()
        {
            // The using block disposes the stream when Create returns, after the shader has been
            // given its contents.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("TubeScan.HLSLZoom_ps_3_0.ps"))
            {
                // GetManifestResourceStream returns null when no resource has that exact name, so
                // a misnamed resource is reported here rather than failing later inside the
                // shader.
                if (stream == null)
                    throw new ArgumentNullException("stream", "nqZoomShaderEffect.Create: stream == null.");
                var pixelShader = new PixelShader();
                pixelShader.SetStreamSource(stream);
                // A frozen shader can no longer be changed and can be shared across threads.
                pixelShader.Freeze();
                return new nqZoomShaderEffect(pixelShader);
            }
        }

        public nqZoomShaderEffect(PixelShader shader)
        {
            PixelShader = shader;
            // Property-changed callbacks run only when a value changes, so without these calls the
            // default values would never reach the shader registers.
            UpdateShaderValue(InputProperty);
            UpdateShaderValue(ZoomProperty);
            UpdateShaderValue(OffsetXProperty);
            UpdateShaderValue(OffsetYProperty);
            UpdateShaderValue(TextureSize2DProperty);
            UpdateShaderValue(PaddingsProperty);
            UpdateShaderValue(BitmapSizeProperty);
            UpdateShaderValue(UsedBitmapSizeProperty);
        }

        /// <summary>
        /// Sampler register 0 receives the brush the effect renders.
        /// </summary>
        public static readonly DependencyProperty InputProperty = RegisterPixelShaderSamplerProperty("Input", typeof(nqZoomShaderEffect), 0);
        /// <summary>
        /// The register numbers passed to PixelShaderConstantCallback must match the shader's own
        /// register layout. A Zoom of 1.0 is the default.
        /// </summary>
        public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register("Zoom", typeof(double), typeof(nqZoomShaderEffect), new UIPropertyMetadata(1.0, PixelShaderConstantCallback(0)));
        public static readonly DependencyProperty OffsetXProperty = DependencyProperty.Register("OffsetX", typeof(double), typeof(nqZoomShaderEffect), new UIPropertyMetadata(0.0, PixelShaderConstantCallback(1)));
        public static readonly DependencyProperty OffsetYProperty = DependencyProperty.Register("OffsetY", typeof(double), typeof(nqZoomShaderEffect), new UIPropertyMetadata(0.0, PixelShaderConstantCallback(2)));
        public static readonly DependencyProperty TextureSize2DProperty = DependencyProperty.Register("TextureSize2D", typeof(Point), typeof(nqZoomShaderEffect), new UIPropertyMetadata(new Point(1, 1), PixelShaderConstantCallback(3)));
        /// <summary>
        /// Packs the four borders into one four-component register, in the order left, top, right,
        /// bottom.
        /// </summary>
        public static readonly DependencyProperty PaddingsProperty = DependencyProperty.Register("Paddings", typeof(Point4D), typeof(nqZoomShaderEffect), new UIPropertyMetadata(new Point4D(0, 0, 0, 0), PixelShaderConstantCallback(4)));
        public static readonly DependencyProperty BitmapSizeProperty = DependencyProperty.Register("BitmapSize", typeof(Point), typeof(nqZoomShaderEffect), new UIPropertyMetadata(new Point(1, 1), PixelShaderConstantCallback(5)));
        public static readonly DependencyProperty UsedBitmapSizeProperty = DependencyProperty.Register("UsedBitmapSize", typeof(Point), typeof(nqZoomShaderEffect), new UIPropertyMetadata(new Point(1, 1), PixelShaderConstantCallback(6)));

        public Brush Input { get => (Brush)GetValue(InputProperty); set => SetValue(InputProperty, value); }
        public double Zoom { get => (double)GetValue(ZoomProperty); set => SetValue(ZoomProperty, value); }
        public double OffsetX { get => (double)GetValue(OffsetXProperty); set => SetValue(OffsetXProperty, value); }
        public double OffsetY { get => (double)GetValue(OffsetYProperty); set => SetValue(OffsetYProperty, value); }

        /// <summary>
        /// The register receives Width as x and Height as y. For example, an 800 by 600 element is
        /// sent as (800, 600).
        /// </summary>
        public Size TextureSize2D
        {
            get { Point v = (Point)GetValue(TextureSize2DProperty); return new Size(v.X, v.Y); }
            set => SetValue(TextureSize2DProperty, new Point(value.Width, value.Height));
        }

        public Size BitmapSize
        {
            get { Point v = (Point)GetValue(BitmapSizeProperty); return new Size(v.X, v.Y); }
            set => SetValue(BitmapSizeProperty, new Point(value.Width, value.Height));
        }

        public Size UsedBitmapSize
        {
            get { Point v = (Point)GetValue(UsedBitmapSizeProperty); return new Size(v.X, v.Y); }
            set => SetValue(UsedBitmapSizeProperty, new Point(value.Width, value.Height));
        }

        /// <summary>
        /// Left, top, right and bottom border of the element in pixels.
        /// </summary>
        public void SetPaddings(int left, int top, int right, int bottom) => SetValue(PaddingsProperty, new Point4D(left, top, right, bottom));
    }
}
