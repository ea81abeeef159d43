// Pixel shader of nqSharpenByLumaShaderEffect; the build compiles it with fxc /T ps_3_0 /E main
// into the resource TubeControls.HLSLSharpen3x3LoG8ByLuma_ps_3_0.ps where the Windows SDK is
// present.
// Sharpens the luma with a 3x3 Laplacian of Gaussian over the 8 neighbours, Width pixels apart,
// and adds the same amount to red, green and blue, so colours do not fringe.

sampler2D Input : register(s0);
float Amount : register(c0);          // gain of the sharpening
float Width : register(c1);           // distance of the neighbours in pixels
float2 TextureSize2D : register(c2);  // element size in pixels

static const float3 LumaWeights = float3(0.299, 0.587, 0.114);

float Luma(float2 uv)
{
    return dot(tex2D(Input, uv).rgb, LumaWeights);
}

float4 main(float2 uv : TEXCOORD) : COLOR
{
    float2 d = Width / TextureSize2D;
    float4 color = tex2D(Input, uv);
    // Side neighbours weigh 2, corners 1, the centre 12.
    float sides = Luma(uv + float2(-d.x, 0)) + Luma(uv + float2(d.x, 0)) + Luma(uv + float2(0, -d.y)) + Luma(uv + float2(0, d.y));
    float corners = Luma(uv - d) + Luma(uv + d) + Luma(uv + float2(-d.x, d.y)) + Luma(uv + float2(d.x, -d.y));
    float edge = dot(color.rgb, LumaWeights) - (2 * sides + corners) / 12;
    color.rgb = clamp(color.rgb + Amount * edge, 0, color.a);
    return color;
}
