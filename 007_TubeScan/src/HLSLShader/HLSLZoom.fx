// Pixel shader of nqZoomShaderEffect; the build compiles it with fxc /T ps_3_0 /E main into the
// resource TubeScan.HLSLZoom_ps_3_0.ps where the Windows SDK is present.
// The input is the element with its bitmap stretched over it; at 1:1 the bitmap covers the
// element less the paddings. Up to zoom 1 the element's own size does the zoom; beyond it the
// shader enlarges by Zoom and pans by the offsets. Outside the bitmap it is transparent.

sampler2D Input : register(s0);
float Zoom : register(c0);            // screen pixels per bitmap pixel
float OffsetX : register(c1);         // pan, in element units (0..1)
float OffsetY : register(c2);
float2 TextureSize2D : register(c3);  // element size in pixels
float4 Paddings : register(c4);       // left, top, right, bottom border in pixels

float4 main(float2 uv : TEXCOORD) : COLOR
{
    float2 pixel = (float2(OffsetX, OffsetY) + uv / max(Zoom, 1)) * TextureSize2D - Paddings.xy;
    float2 pos = pixel / (TextureSize2D - Paddings.xy - Paddings.zw);
    float4 color = tex2D(Input, pos);
    return (any(pos < 0) || any(pos > 1)) ? 0 : color;
}
