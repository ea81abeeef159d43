using Native;

namespace TubeBase
{
    public static partial class GD
    {
        /// <summary>
        /// The buffers of the inspection. Each is made on first use, one repeat snapshot in size
        /// (StripeWidthTotal x corrected repeat height with the visible extra lines), and made
        /// anew when a repeat no longer fits.
        /// </summary>
        public static partial class Memory
        {
            private static ExclusiveNativeBufferGrRGBTuple minRef, minRefShadow, maxRef, maxRefShadow, minRefTmp, maxRefTmp, minLive, avgLive, defectResult;
            private static ExclusiveNativeBuffer defectResultZoom, inspectionZones, inspectionZonesShadow, featureMap, featureMapShadow, referenceClone,
                                                 rollMapDefectImage, rollMapDefectMask, rollMapDefectReference, snapshot;

            public static ExclusiveNativeBufferGrRGBTuple mMinRefGrRGB => Fit(ref minRef);
            public static ExclusiveNativeBufferGrRGBTuple mMinRefGrRGBShadow => Fit(ref minRefShadow);
            public static ExclusiveNativeBufferGrRGBTuple mMaxRefGrRGB => Fit(ref maxRef);
            public static ExclusiveNativeBufferGrRGBTuple mMaxRefGrRGBShadow => Fit(ref maxRefShadow);
            public static ExclusiveNativeBufferGrRGBTuple mMinRefGrRGBTmp => Fit(ref minRefTmp);
            public static ExclusiveNativeBufferGrRGBTuple mMaxRefGrRGBTmp => Fit(ref maxRefTmp);
            public static ExclusiveNativeBufferGrRGBTuple mMinLiveGrRGB => Fit(ref minLive);
            public static ExclusiveNativeBufferGrRGBTuple mAvgLiveGrRGB => Fit(ref avgLive);
            public static ExclusiveNativeBufferGrRGBTuple mDefectResult => Fit(ref defectResult);
            /// <summary>Defect lines of the repeats shown together in the live view.</summary>
            public static ExclusiveNativeBuffer mDefectResultZoom => Fit(ref defectResultZoom, 1, Production.NumberOfRepeatsToShowInLiveView + 1);
            /// <summary>Per pixel (fine) or grid cell (coarse): lane number | image index &lt;&lt; 8, 0 where nothing is inspected.</summary>
            public static ExclusiveNativeBuffer mInspectionZones => Fit(ref inspectionZones, 4);
            public static ExclusiveNativeBuffer mInspectionZonesShadow => Fit(ref inspectionZonesShadow, 4);
            /// <summary>The printed foreground of the reference (255), the web's background 0.</summary>
            public static ExclusiveNativeBuffer mFeatureMapByte => Fit(ref featureMap, 1);
            public static ExclusiveNativeBuffer mFeatureMapByteShadow => Fit(ref featureMapShadow, 1);
            public static ExclusiveNativeBuffer mReferenceClone => Fit(ref referenceClone, 4);
            public static ExclusiveNativeBuffer mRollMapDefectImageBuffer => Fit(ref rollMapDefectImage, 4);
            public static ExclusiveNativeBuffer mRollMapDefectMaskBuffer => Fit(ref rollMapDefectMask, 1);
            public static ExclusiveNativeBuffer mRollMapDefectReferenceBuffer => Fit(ref rollMapDefectReference, 4);
            public static ExclusiveNativeBuffer mSnapshot => Fit(ref snapshot, 4);

            static Memory()
            {
                // Per lane number (from 1; 0 outside the lanes) the inspected cells or pixels.
                mLaneAreas = new int[33];
                mLaneAreasShadow = new int[33];
            }

            private static int FitWidth => Production.StripeWidthTotal;
            private static int FitHeight => Production.CameraRepeatHeightCorrected_lines + 2 * Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat;

            private static ExclusiveNativeBufferGrRGBTuple Fit(ref ExclusiveNativeBufferGrRGBTuple tuple)
            {
                if (tuple == null || tuple.R.Width < FitWidth || tuple.R.Height < FitHeight)
                    tuple = new ExclusiveNativeBufferGrRGBTuple(FitWidth, FitHeight);
                return tuple;
            }

            private static ExclusiveNativeBuffer Fit(ref ExclusiveNativeBuffer buffer, int bytesPerPixel, int repeats = 1)
            {
                if (buffer == null || buffer.Width < FitWidth || buffer.Height < repeats * FitHeight)
                    buffer = new ExclusiveNativeBuffer(FitWidth, repeats * FitHeight, bytesPerPixel);
                return buffer;
            }
        }
    }
}
