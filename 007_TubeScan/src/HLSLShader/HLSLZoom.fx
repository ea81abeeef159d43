// Pixel shader of nqZoomShaderEffect; the build compiles it with fxc /T ps_3_0 /E main into the
// resource TubeScan.HLSLZoom_ps_3_0.ps where the Windows SDK is present.
// The input is the element with its whole bitmap stretched over it. The element shows the bitmap
// from the offset on (in units of the larger of element and the bitmap's width and lines in use)
// at Zoom screen pixels per bitmap pixel. Outside the bitmap it is transparent.

sampler2D Input : register(s0);
float Zoom : register(c0);            // screen pixels per bitmap pixel
float OffsetX : register(c1);         // pan, in units of the larger of element and UsedBitmapSize
float OffsetY : register(c2);
float2 TextureSize2D : register(c3);  // element size in pixels
float2 BitmapSize : register(c5);     // bitmap width and height in pixels, which the input spans
float2 UsedBitmapSize : register(c6); // bitmap width and lines in use

float4 main(float2 uv : TEXCOORD) : COLOR
{
    float2 pos = (float2(OffsetX, OffsetY) * max(TextureSize2D, UsedBitmapSize) + uv * TextureSize2D / Zoom) / BitmapSize;
    float4 color = tex2D(Input, pos);
    return (any(pos < 0) || any(pos > 1)) ? 0 : color;
}
