using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// Represents information about a Patient's prescription.
    /// </summary>
    public class PatientPrescriptionChangedEvent : AbstractPublishableEvent
    {
        private const string PatientGuidKey = "EAPatientGUID";
        private const string PrescriptionGuidKey = "RxGUID";
        /// <summary>
        /// The value for this key is DateTime.Ticks, not a formatted date. For example, 0001-01-01
        /// 00:00 gives "0".
        /// </summary>
        private const string PrescriptionDateKey = "RxDate";

        /// <summary>
        /// Initializes a new <see cref="PatientPrescriptionChangedEvent"/> class.
        /// </summary>
        /// <param name="patientGuid">GUID associated with the patient.</param>
        /// <param name="prescriptionGuid">GUID associated with the prescription.</param>
        /// <param name="prescriptionDate">Date associated with the prescription.</param>
        public PatientPrescriptionChangedEvent(Guid patientGuid, Guid prescriptionGuid, DateTime prescriptionDate)
            : base("PatientRxChange", patientGuid)
        {
            // The event Guid is the patient. The prescription GUID and date appear only in the
            // serialized pairs.
            this.PatientGuid = patientGuid;
            this.PrescriptionGuid = prescriptionGuid;
            // The DateTime Kind is kept as passed in, but Ticks ignores Kind, so local and UTC
            // values with the same ticks serialize identically.
            this.PrescriptionDate = prescriptionDate;
        }

        /// <summary>
        /// GUID associated with the patient.
        /// </summary>
        public Guid PatientGuid { get; private set; }

        /// <summary>
        /// GUID associated with the prescription.
        /// </summary>
        public Guid PrescriptionGuid { get; private set; }

        /// <summary>
        /// Date associated with the prescription.
        /// </summary>
        public DateTime PrescriptionDate { get; private set; }

        #region PublishableEvent Members

        public override IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            yield return new KeyValuePair<string, string>(PatientGuidKey, this.PatientGuid.ToString());
            yield return new KeyValuePair<string, string>(PrescriptionGuidKey, this.PrescriptionGuid.ToString());
            // Ticks count 100-nanosecond intervals since 0001-01-01, so one day adds
            // 864,000,000,000. The long is written with culture-neutral digits.
            yield return new KeyValuePair<string, string>(PrescriptionDateKey, this.PrescriptionDate.Ticks.ToString());
        }

        #endregion
    }
}
