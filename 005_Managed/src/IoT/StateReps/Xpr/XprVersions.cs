/*
 * Groups the firmware revisions of the power supply's boards, each an XprRevision built with its
 * board type, plus a pdb string and a wifi number. The constructor passes four of the revisions to
 * the publisher dispatcher as event providers. FirmwareRevisions gives a board-keyed view of four
 * of them. HasBeenInitialized and Upgradable judge readiness from the revisions' current values.
 */
using Managed.IoT.Publishers;
using Managed.IoT.StateReps.Converters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Managed.IoT.StateReps.Xpr
{
    public class XprVersions : IFirmwareVersion
    {
        [JsonProperty(PropertyName = "ch1")]
        [JsonConverter(typeof(XprRevisionConverter))]
        public IFirmwareRevision Ch1;
        [JsonProperty(PropertyName = "ch2")]
        [JsonConverter(typeof(XprRevisionConverter))]
        public IFirmwareRevision Ch2;
        [JsonProperty(PropertyName = "gcc")]
        [JsonConverter(typeof(XprRevisionConverter))]
        public IFirmwareRevision Gcc;
        [JsonProperty(PropertyName = "main")]
        [JsonConverter(typeof(XprRevisionConverter))]
        public IFirmwareRevision Main;
        [JsonProperty(PropertyName = "pdb")]
        public string Pdb;
        [JsonProperty(PropertyName = "tcc")]
        [JsonConverter(typeof(XprRevisionConverter))]
        public IFirmwareRevision Tcc;
        [JsonProperty(PropertyName = "wifi")]
        public int Wifi;
        /// <summary>
        /// Built anew on each read. Ch2 has no entry, since a second Chopper key would make the
        /// initializer throw, so Ch2 plays no part in HasBeenInitialized.
        /// </summary>
        public Dictionary<FirmwareFileIdentificatorEnum, IFirmwareRevision> FirmwareRevisions
        {
            get
            {
                var firmwareRevisions = new Dictionary<FirmwareFileIdentificatorEnum, IFirmwareRevision>
                {
                    { FirmwareFileIdentificatorEnum.Chopper, Ch1 },
                    { FirmwareFileIdentificatorEnum.GasConsole, Gcc },
                    { FirmwareFileIdentificatorEnum.TorchConsole, Tcc },
                    { FirmwareFileIdentificatorEnum.MainControl, Main }
                };
                return firmwareRevisions;
            }
        }

        public XprVersions(IPublisherDispatcher publisherDispatcher)
        {
            Ch1 = new XprRevision(FirmwareFileIdentificatorEnum.Chopper);
            // Ch2 is built but, unlike the other four revisions, never passed to
            // RegisterEventProvider.
            Ch2 = new XprRevision(FirmwareFileIdentificatorEnum.Chopper);
            publisherDispatcher.RegisterEventProvider(Ch1);
            Gcc = new XprRevision(FirmwareFileIdentificatorEnum.GasConsole);
            publisherDispatcher.RegisterEventProvider(Gcc);
            Main = new XprRevision(FirmwareFileIdentificatorEnum.MainControl);
            publisherDispatcher.RegisterEventProvider(Main);
            Tcc = new XprRevision(FirmwareFileIdentificatorEnum.TorchConsole);
            publisherDispatcher.RegisterEventProvider(Tcc);
            Pdb = "0";
            Wifi = 0;
        }

        /// <summary>
        /// True once the main board's major sorts at or after "M" under culture-sensitive
        /// comparison. The default "Initializing" sorts before it, so a fresh instance is not
        /// upgradable.
        /// </summary>
        public bool Upgradable()
        {
            return String.Compare(Main.Major, "M") >= 0;
        }

        /// <summary>
        /// Compares all seven fields, Ch2 included, with each revision judged by its own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is XprVersions)
            {
                var comparable = obj as XprVersions;
                if (comparable.Ch1.Equals(Ch1) &&
                    comparable.Ch2.Equals(Ch2) &&
                    comparable.Gcc.Equals(Gcc) &&
                    comparable.Main.Equals(Main) &&
                    comparable.Pdb.Equals(Pdb) &&
                    comparable.Tcc.Equals(Tcc) &&
                    comparable.Wifi == Wifi)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when all four revisions in FirmwareRevisions report HasBeenUpdated; after the
        /// first false, &amp;&amp; skips the remaining checks. Example: Main at ("N", 0) keeps this
        /// false until its minor becomes non-zero.
        /// </summary>
        public bool HasBeenInitialized()
        {
            bool allUpdated = true;
            FirmwareRevisions.ToList().ForEach(
                fw => allUpdated = allUpdated && fw.Value.HasBeenUpdated());

            return allUpdated;
        }
    }
}
