using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// Represents a request to sync data for a patient's prescription.
    /// </summary>
    public class RxPCMSyncRequest : AbstractPublishableEvent
    {
        /// <summary>
        /// This key uses "Guid" in mixed case, while the patient events use "EAPatientGUID".
        /// Receivers must match the exact spelling.
        /// </summary>
        private const string PatientGuidKey = "EAPatientGuid";
        /// <summary>
        /// Unlike the other keys, this one has no "EA" prefix.
        /// </summary>
        private const string PrescriptionGuidKey = "PrescriptionGuid";

        /// <summary>
        /// Initializes a new <see cref="RxPCMSyncRequest"/> class.
        /// </summary>
        /// <param name="patientGuid">GUID associated with the patient with which to work.</param>
        /// <param name="prescriptionGuid">GUID associated with the prescription with which to work.</param>
        public RxPCMSyncRequest(Guid patientGuid, Guid prescriptionGuid)
            : base("RxPCMSyncRequest", patientGuid)
        {
            // The base Guid is the patient, not the prescription. The prescription travels only in
            // the serialized pairs.
            this.PatientGuid = patientGuid;
            this.PrescriptionGuid = prescriptionGuid;
        }

        /// <summary>
        /// GUID associated with the patient.
        /// </summary>
        public Guid PatientGuid { get; private set; }

        /// <summary>
        /// GUID associated with the prescription.
        /// </summary>
        public Guid PrescriptionGuid { get; private set; }

        #region PublishableEvent Members

        public override IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            // The patient pair always comes before the prescription pair for anyone who relies on
            // order.
            yield return new KeyValuePair<string, string>(PatientGuidKey, this.PatientGuid.ToString());
            yield return new KeyValuePair<string, string>(PrescriptionGuidKey, this.PrescriptionGuid.ToString());
        }

        #endregion
    }
}
