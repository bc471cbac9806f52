using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// Represents information about a prescription for a device being delivered.
    /// </summary>
    public class DevicePrescriptionDeliveredEvent : AbstractPublishableEvent
    {
        private const string PatientGuidKey = "EAPatientGuid";
        private const string PrescriptionGuidKey = "RxGuid";
        /// <summary>
        /// This is published as a formatted date string, not as ticks, unlike RxDate in
        /// PatientPrescriptionChangedEvent.
        /// </summary>
        private const string DeliveryDateKey = "DeliveryDate";

        /// <summary>
        /// Initializes a new <see cref="DevicePrescriptionDeliveredEvent"/> class.
        /// </summary>
        /// <param name="patientGuid">GUID associated with the patient with which to work.</param>
        /// <param name="prescriptionGuid">GUID associated with the prescription with which to work</param> 
        /// <param name="dateDelivered">Date the prescription was delivered</param>
        public DevicePrescriptionDeliveredEvent(Guid patientGuid, Guid prescriptionGuid, DateTime dateDelivered)
            : base("RxDelivered", patientGuid)
        {
            // The base event Guid is the patient. The prescription and delivery date are reachable
            // only through Serialize or the properties.
            this.PatientGuid = patientGuid;
            this.PrescriptionGuid = prescriptionGuid;
            // The DateTime is stored as given. Its Kind (local, UTC or unspecified) is not
            // changed.
            this.DateDelivered = dateDelivered;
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
        /// Date associated with the delivery of the device.
        /// </summary>
        public DateTime DateDelivered { get; private set; }

        #region PublishableEvent Members

        public override IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            yield return new KeyValuePair<string, string>(PatientGuidKey, this.PatientGuid.ToString());
            yield return new KeyValuePair<string, string>(PrescriptionGuidKey, this.PrescriptionGuid.ToString());
            // DateTime.ToString() with no arguments uses the current thread culture's general
            // pattern, so the same instant can produce different text on differently configured
            // machines.
            yield return new KeyValuePair<string, string>(DeliveryDateKey, this.DateDelivered.ToString());
        }

        #endregion
    }
}
