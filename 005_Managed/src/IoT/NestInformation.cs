/*
 * Holds one set of nesting settings as public fields: scale, rotation, offsets, repeat layout,
 * mirroring, skew and alignment. Each length is kept twice, as an English and a Metric field. The
 * constructor fills every field from optional arguments. Equals compares all 25 fields exactly,
 * and GetHashCode reuses ToString, which prints the same 25 fields. Json.NET writes the enum
 * fields by member name.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Managed.IoT
{
    public class NestInformation
    {
        /// <summary>
        /// The constructor defaults this to 1.0. Every other numeric field defaults to 0.
        /// </summary>
        public double ScaleFactor;
        public double RotateAngle;
        /// <summary>
        /// Each English/Metric pair is stored separately and nothing here converts one into the
        /// other, so callers must keep both halves consistent. Equals and ToString treat them as
        /// independent values.
        /// </summary>
        public double XPatternOffsetEnglish;
        public double XPatternOffsetMetric;
        public double YPatternOffsetEnglish;
        public double YPatternOffsetMetric;
        public double RepeatScrapClearanceEnglish;
        public double RepeatScrapClearanceMetric;
        public double XNestDistanceEnglish;
        public double XNestDistanceMetric;
        public double YNestDistanceEnglish;
        public double YNestDistanceMetric;
        /// <summary>
        /// StringEnumConverter makes Json.NET write the enum member name instead of its number, so
        /// renaming an enum member changes the JSON output. The same applies to the other three
        /// enum fields.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public PartRepeatType RepeatType;
        [JsonConverter(typeof(StringEnumConverter))]
        public PartLocationReference RepeatReference;
        /// <summary>
        /// No range check is made on Rows or Columns. Both default to 0, and negative values are
        /// stored as given.
        /// </summary>
        public int Rows;
        public int Columns;
        public bool MirrorX;
        public bool MirrorY;
        public bool DrawKerf;
        public double SkewAdjustment;
        [JsonConverter(typeof(StringEnumConverter))]
        public PartLocationReference SkewReference;
        [JsonConverter(typeof(StringEnumConverter))]
        public PartLocationReference AlignCorner;
        public double AlignScrapClearanceEnglish;
        public double AlignScrapClearanceMetric;
        public double SkewAngle;

        /// <summary>
        /// Every parameter is optional, so new NestInformation() gives ScaleFactor 1.0, zero for
        /// all other numbers, false for the flags, PART_REPEAT_TYPE_NONE, and
        /// PART_REPEAT_REFERENCE_BOTTOM_LEFT for all three reference fields. Use named arguments to
        /// set only a few fields.
        /// </summary>
        public NestInformation(double scaleFactor = 1.0, double rotateAngle = 0.0, double xPatternOffsetEnglish = 0.0, double xPatternOffsetMetric = 0.0,
        double yPatternOffsetEnglish = 0.0, double yPatternOffsetMetric = 0.0, double repeatScrapClearanceEnglish = 0.0, double repeatScrapClearanceMetric = 0.0,
        double xNestDistanceEnglish = 0.0, double xNestDistanceMetric = 0.0, double yNestDistanceEnglish = 0.0, double yNestDistanceMetric = 0.0,
        PartRepeatType repeatType = PartRepeatType.PART_REPEAT_TYPE_NONE, PartLocationReference repeatReference = PartLocationReference.PART_REPEAT_REFERENCE_BOTTOM_LEFT, int rows = 0,
        int columns = 0, bool mirrorX = false, bool mirrorY = false, bool drawKerf = false, double skewAdjustment = 0.0, PartLocationReference skewReference = PartLocationReference.PART_REPEAT_REFERENCE_BOTTOM_LEFT,
        PartLocationReference alignCorner = PartLocationReference.PART_REPEAT_REFERENCE_BOTTOM_LEFT, double alignScrapClearanceEnglish = 0.0, double alignScrapClearanceMetric = 0.0,
        double skewAngle = 0.0
        )
        {
            ScaleFactor = scaleFactor;
            RotateAngle = rotateAngle;
            XPatternOffsetEnglish = xPatternOffsetEnglish;
            XPatternOffsetMetric = xPatternOffsetMetric;
            YPatternOffsetEnglish = yPatternOffsetEnglish;
            YPatternOffsetMetric = yPatternOffsetMetric;
            RepeatScrapClearanceEnglish = repeatScrapClearanceEnglish;
            RepeatScrapClearanceMetric = repeatScrapClearanceMetric;
            XNestDistanceEnglish = xNestDistanceEnglish;
            XNestDistanceMetric = xNestDistanceMetric;
            YNestDistanceEnglish = yNestDistanceEnglish;
            YNestDistanceMetric = yNestDistanceMetric;
            RepeatType = repeatType;
            RepeatReference = repeatReference;
            Rows = rows;
            Columns = columns;
            MirrorX = mirrorX;
            MirrorY = mirrorY;
            DrawKerf = drawKerf;
            SkewAdjustment = skewAdjustment;
            SkewReference = skewReference;
            AlignCorner = alignCorner;
            AlignScrapClearanceEnglish = alignScrapClearanceEnglish;
            AlignScrapClearanceMetric = alignScrapClearanceMetric;
            SkewAngle = skewAngle;
        }

        public override bool Equals(object o)
        {
            // The exact type is matched rather than using "is", so a subclass instance is never
            // equal to a plain NestInformation in either direction.
            if (o != null && o.GetType() == typeof(NestInformation))
            {
                NestInformation t = (NestInformation)o;
                // Doubles are compared with ==, so 0.1+0.2 and 0.3 count as different. A NaN in
                // any double field makes the instance unequal even to itself.
                if ( ScaleFactor == t.ScaleFactor
                && RotateAngle == t.RotateAngle
                && XPatternOffsetEnglish == t.XPatternOffsetEnglish
                && XPatternOffsetMetric == t.XPatternOffsetMetric
                && YPatternOffsetEnglish == t.YPatternOffsetEnglish
                && YPatternOffsetMetric == t.YPatternOffsetMetric
                && RepeatScrapClearanceEnglish == t.RepeatScrapClearanceEnglish
                && RepeatScrapClearanceMetric == t.RepeatScrapClearanceMetric
                && XNestDistanceEnglish == t.XNestDistanceEnglish
                && XNestDistanceMetric == t.XNestDistanceMetric
                && YNestDistanceEnglish == t.YNestDistanceEnglish
                && YNestDistanceMetric == t.YNestDistanceMetric
                && RepeatType == t.RepeatType
                && RepeatReference == t.RepeatReference
                && Rows == t.Rows
                && Columns == t.Columns
                && MirrorX == t.MirrorX
                && MirrorY == t.MirrorY
                && DrawKerf == t.DrawKerf
                && SkewAdjustment == t.SkewAdjustment
                && SkewReference == t.SkewReference
                && AlignCorner == t.AlignCorner
                && AlignScrapClearanceEnglish == t.AlignScrapClearanceEnglish
                && AlignScrapClearanceMetric == t.AlignScrapClearanceMetric
                && SkewAngle == t.SkewAngle
                )
                {
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The hash comes from the formatted text of the same 25 fields Equals compares. A
            // string is built on every call, and any change to the format string also changes hash
            // values.
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            // Placeholders {0} to {24} line up one-to-one with the arguments in order. A new field
            // needs both a placeholder and an argument, and that also changes GetHashCode. Numbers
            // are formatted with the current culture.
            return string.Format("{0}x scale, {1} degrees, {2} X off ({3}), {4} Y off ({5}), {6} scrap clearance ({7}), {8} X nest dist ({9}), {10} Y nest dist ({11}), {12} Repeat Type from {13} for {14} rows and {15} columns, Mirror X : {16}, Mirror Y: {17}, Draw Kerf: {18}, {19} skew adjust from {20}, Align Job: {21}, {22} Scrap Clearance ({23}), Skew Angle: {24} degrees", 
                ScaleFactor, RotateAngle, XPatternOffsetEnglish, XPatternOffsetMetric, YPatternOffsetEnglish, YPatternOffsetMetric, 
                RepeatScrapClearanceEnglish, RepeatScrapClearanceMetric, XNestDistanceEnglish, XNestDistanceMetric, YNestDistanceEnglish, YNestDistanceMetric, 
                RepeatType.ToString(), RepeatReference.ToString(), Rows, Columns, MirrorX, MirrorY, DrawKerf,
                SkewAdjustment, SkewReference.ToString(), AlignCorner.ToString(), AlignScrapClearanceEnglish, AlignScrapClearanceMetric, SkewAngle);
        }
    }
}
