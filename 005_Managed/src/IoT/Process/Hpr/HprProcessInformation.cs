/*
 * Holds one immutable HPR-series process record. It covers the torch, material, gases and
 * consumable part numbers, the gas-flow settings for preflow, cutflow and postflow in auto and
 * manual modes, ramp times, and cut parameters in both English and Metric units. The constructor
 * copies its positional arguments straight into get-only properties, converting three gas-line
 * integers and the cutting-surface string to enums along the way. JSON attributes shape the
 * serialized form: gas lines appear as enum names and two fields are left out. The transfer and
 * pierce heights are written as absolute values computed from stored percentages, not as the
 * percentages themselves.
 */
using Managed.IoT.Converters;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using System;

namespace Managed.IoT.Process.Hpr
{
    public class HprProcessInformation : IProcessInformation
    {
        /// <summary>
        /// Argument order matters here. Most neighbouring parameters share a type, so a swapped
        /// pair of doubles or ints still compiles and stores values in the wrong properties.
        /// </summary>
        public HprProcessInformation
        (
            string torchType,
            string materialType,
            string specificMaterial,
            string processCurrent,
            string plasmaAndShieldGases,
            int gasOne,
            int gasTwo,
            int gasThree,
            string markingGas,
            string materialThickness,
            string cuttingSurface,
            string waterMuffler,
            int electrodePartNumber,
            int nozzlePartNumber,
            int shieldCapPartNumber,
            int swirlRingPartNumber,
            double preflowPlasmaAuto,
            double preflowPlasmaManual,
            double preflowShieldAuto,
            double preflowShieldManual,
            int rampUpTime,
            double cutflowPlasmaAuto,
            double cutflowPlasmaManual,
            double cutflowShieldAuto,
            double cutflowShieldManual,
            double postflowPlasmaAuto,
            double postflowPlasmaManual,
            double postflowShieldAuto,
            double postflowShieldManual,
            int rampDownTime,
            double line1GasMixRatio,
            double line2GasMixRatio,
            double cutSpeedEnglish,
            double cutSpeedMetric,
            double kerfEnglish,
            double kerfMetric,
            double pierceTime,
            double cutHeightEnglish,
            double cutHeightMetric,
            double cutHeightDelay,
            double creepTime,
            double transferHeightPercentage,
            double pierceHeightPercentage,
            double arcVoltage,
            double arcCurrent
        )
        {
            TorchType = torchType;
            MaterialType = materialType;
            SpecificMaterial = specificMaterial;
            ProcessCurrent = processCurrent;
            PlasmaAndShieldGases = plasmaAndShieldGases;
            // The integers are cast without a range check. A number with no matching GasLineType
            // member is stored as-is and is serialized as that number, not as a name.
            LineA = (GasLineType)gasOne;
            LineB = (GasLineType)gasTwo;
            Shield = (GasLineType)gasThree;
            MarkingGas = markingGas;
            MaterialThickness = materialThickness;
            // Enum.Parse is case-sensitive here and throws on null or on a name that is not a
            // CuttingSurfaceType member, which aborts construction. A numeric string is also
            // accepted and cast.
            CuttingSurface = (CuttingSurfaceType)Enum.Parse(typeof(CuttingSurfaceType), cuttingSurface);
            WaterMuffler = waterMuffler;
            ElectrodePartNumber = electrodePartNumber;
            NozzlePartNumber = nozzlePartNumber;
            ShieldCapPartNumber = shieldCapPartNumber;
            SwirlRingPartNumber = swirlRingPartNumber;
            PreflowPlasmaAuto = preflowPlasmaAuto;
            PreflowPlasmaManual = preflowPlasmaManual;
            PreflowShieldAuto = preflowShieldAuto;
            PreflowShieldManual = preflowShieldManual;
            RampUpTime = rampUpTime;
            CutflowPlasmaAuto = cutflowPlasmaAuto;
            CutflowPlasmaManual = cutflowPlasmaManual;
            CutflowShieldAuto = cutflowShieldAuto;
            CutflowShieldManual = cutflowShieldManual;
            PostflowPlasmaAuto = postflowPlasmaAuto;
            PostflowPlasmaManual = postflowPlasmaManual;
            PostflowShieldAuto = postflowShieldAuto;
            PostflowShieldManual = postflowShieldManual;
            RampDownTime = rampDownTime;
            // The line1 and line2 parameters feed the LineA and LineB ratios, which matches the
            // gasOne-to-LineA and gasTwo-to-LineB mapping above.
            LineAGasMixRatio = line1GasMixRatio;
            LineBGasMixRatio = line2GasMixRatio;
            CutSpeedEnglish = cutSpeedEnglish;
            CutSpeedMetric = cutSpeedMetric;
            KerfEnglish = kerfEnglish;
            KerfMetric = kerfMetric;
            PierceTime = pierceTime;
            CutHeightEnglish = cutHeightEnglish;
            CutHeightMetric = cutHeightMetric;
            CutHeightDelay = cutHeightDelay;
            CreepTime = creepTime;
            TransferHeightPercentage = transferHeightPercentage;
            PierceHeightPercentage = pierceHeightPercentage;
            ArcVoltage = arcVoltage;
            ArcCurrent = arcCurrent;
        }
        
        public string ProcessType => "HPR Series";
        public string TorchType { get; }
        
        public string MaterialType { get; }
        
        public string SpecificMaterial { get; }

        public string ProcessCurrent { get; }

        public string PlasmaAndShieldGases { get; }

        /// <summary>
        /// StringEnumConverter writes the member name rather than its integer, and the same holds
        /// for all three gas lines.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public GasLineType LineA { get; }

        [JsonConverter(typeof(StringEnumConverter))]
        public GasLineType LineB{ get; }

        [JsonConverter(typeof(StringEnumConverter))]
        public GasLineType Shield { get; }

        /// <summary>
        /// Kept on the object but omitted from the serialized JSON.
        /// </summary>
        [JsonIgnore]
        public string MarkingGas { get; }

        public string MaterialThickness { get; }

        /// <summary>
        /// Serialized through CuttingSurfaceTypeConverter instead of the default integer form of an
        /// enum.
        /// </summary>
        [JsonConverter(typeof(CuttingSurfaceTypeConverter))]
        public CuttingSurfaceType CuttingSurface { get; }

        public string WaterMuffler { get; }

        public int ElectrodePartNumber { get; }

        public int NozzlePartNumber { get; }

        public int ShieldCapPartNumber { get; }

        public int SwirlRingPartNumber { get; }

        public double PreflowPlasmaAuto { get; }

        public double PreflowPlasmaManual { get; }

        public double PreflowShieldAuto { get; }

        public double PreflowShieldManual { get; }

        public int RampUpTime { get; }

        public double CutflowPlasmaAuto { get; }

        public double CutflowPlasmaManual { get; }

        public double CutflowShieldAuto { get; }

        public double CutflowShieldManual { get; }

        public double PostflowPlasmaAuto { get; }

        public double PostflowPlasmaManual { get; }

        public double PostflowShieldAuto { get; }

        public double PostflowShieldManual { get; }

        public int RampDownTime { get; }

        public double LineAGasMixRatio { get; }

        public double LineBGasMixRatio { get; }

        public double CutSpeedEnglish { get; }

        public double CutSpeedMetric { get; }

        public double KerfEnglish { get; }

        public double KerfMetric { get; }

        public double PierceTime { get; }

        public double CutHeightEnglish { get; }

        public double CutHeightMetric { get; }

        public double CutHeightDelay { get; }

        public double CreepTime { get; }
        
        /// <summary>
        /// The raw percentage is not serialized. The two computed heights below carry it instead,
        /// one for each unit system.
        /// </summary>
        [JsonIgnore]
        public double TransferHeightPercentage { get; }

        /// <summary>
        /// Scales the cut height by the percentage. With TransferHeightPercentage 150 and
        /// CutHeightEnglish 0.12, the result is 150 / 100 * 0.12 = 0.18. The division is floating
        /// point because the percentage is a double.
        /// </summary>
        public double TransferHeightEnglish => TransferHeightPercentage / 100 * CutHeightEnglish;
        public double TransferHeightMetric => TransferHeightPercentage / 100 * CutHeightMetric;

        [JsonIgnore]
        public double PierceHeightPercentage { get; }

        /// <summary>
        /// Applies the same scaling to the pierce height, so 200 percent of a 3.0 metric cut height
        /// gives 6.0. A zero cut height yields zero whatever the percentage.
        /// </summary>
        public double PierceHeightEnglish => PierceHeightPercentage / 100 * CutHeightEnglish;
        public double PierceHeightMetric => PierceHeightPercentage / 100 * CutHeightMetric;

        public double ArcVoltage { get; }

        public double ArcCurrent { get; }
    }
}
