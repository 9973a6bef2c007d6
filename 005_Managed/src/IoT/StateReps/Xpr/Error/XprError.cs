/*
 * Holds one reported error and its JSON form: an id, a class, a description, an on-time stamp,
 * optional details and a list of smart data fields. The constructor fills every property.
 * Serialization omits null or empty smart data and null details. Equals and GetHashCode combine
 * all properties, relying on each smart field's own overrides.
 */
using Managed.IoT.Converters;
using Managed.IoT.StateReps.Xpr.Error.SmartErrors;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Managed.IoT.StateReps.Xpr.Error
{
    public class XprError
    {
        /// <summary>
        /// Id has no string converter of its own, unlike ErrorClass, which is written by name.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public Cs.XprErrorEnum Id { get;  set; }

        [DefaultValue(XPR300ErrorClass.DefaultCase)]
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(PropertyName = "class")]
        public XPR300ErrorClass ErrorClass { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// With Ignore rather than IgnoreAndPopulate, a Timestamp of -1 is left out when writing,
        /// but an absent onTime is not filled with -1 on reading.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty(PropertyName = "onTime", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Timestamp { get; set; }
        
        // smart error should not serialize if it is null
        // or there are no elements in the group
        [JsonProperty(PropertyName = "smartData", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(IgnoreNullsInEnumerableNonMapsJsonConverter))]
        public List<IXprSmartErrorField> SmartErrors { get; set; }

        [JsonProperty(PropertyName = "details", NullValueHandling = NullValueHandling.Ignore)]
        public string Details { get;  set; }

        #region Property Methods
        /// <summary>
        /// Newtonsoft finds this by its ShouldSerialize prefix and the property name. It skips
        /// smartData when this returns false, which covers an empty list that NullValueHandling
        /// alone would still write.
        /// </summary>
        public bool ShouldSerializeSmartErrors()
        {
            var result = (SmartErrors != null) && (SmartErrors.Count > 0);

            return result;
        }
        #endregion

        #region Constructor
        public XprError(Cs.XprErrorEnum id,
            int timestamp,
            XPR300ErrorClass eclass,
            string description,
            List<IXprSmartErrorField> smartData,
            string details)
        {
            Id = id;
            ErrorClass = eclass;
            Description = description;
            Timestamp = timestamp;
            // The caller's list object is stored, not copied, so later changes to it show up in
            // this error's equality and hash.
            SmartErrors = smartData;
            Details = details;
        }
        #endregion

        #region Overrides
        public override bool Equals(object obj)
        {
            XprError xpr = obj as XprError;
            if (xpr == null)
                return false;
            // Smart fields must match in the same order, each compared with its own class's
            // Equals; two null lists are equal, but a null list and an empty one are not.
            return Id == xpr.Id &&
                ErrorClass == xpr.ErrorClass &&
                Description == xpr.Description &&
                Timestamp == xpr.Timestamp &&
                Details == xpr.Details &&
                (this.SmartErrors == xpr.SmartErrors ||
                 (this.SmartErrors != null && xpr.SmartErrors != null &&
                  Enumerable.SequenceEqual(this.SmartErrors, xpr.SmartErrors)));
        }

        public override int GetHashCode()
        {
            var hashCode = 1991577953;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + ErrorClass.GetHashCode();
            hashCode = hashCode * -1521134295 + (Description == null ? 0 : EqualityComparer<string>.Default.GetHashCode(Description));
            hashCode = hashCode * -1521134295 + Timestamp.GetHashCode();
            // Summing element hashes ignores order, which stays consistent with the ordered
            // comparison in Equals, because equal sequences always give equal sums.
            int smartErrorHashValue = 0;
            if (this.SmartErrors != null)
            {
                this.SmartErrors.ForEach(e => smartErrorHashValue += e.GetHashCode());
            }
            hashCode = hashCode * -1521134295 + smartErrorHashValue;
            // A null Details adds no step at all, while a null Description adds a zero term, so
            // both nulls leave the hash defined.
            if (Details != null)
            {
                hashCode = hashCode * -1521134295 + Details.GetHashCode();
            }
            return hashCode;
        }
        #endregion
    }
}
