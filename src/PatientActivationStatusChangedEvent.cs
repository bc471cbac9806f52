using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// Represents information about a Patient's activation information changing.
    /// </summary>
    public class PatientActivationStatusChangedEvent : AbstractPublishableEvent
    {
        /// <summary>
        /// The key is spelled "GUID" in upper case. Other events in this namespace use
        /// "EAPatientGuid", so keys are not interchangeable between event types.
        /// </summary>
        private const string PatientGuidKey = "EAPatientGUID";

        /// <summary>
        /// Initializes a new <see cref="PatientActivationStatusChangedEvent"/> class.
        /// </summary>
        /// <param name="patientGuid">GUID associated with the patient with which to work.</param>
        public PatientActivationStatusChangedEvent(Guid patientGuid)
            : base("PatientActivationStatusChanged", patientGuid)
        {
            // The patient GUID doubles as the event Guid passed to the base class.
            this.PatientGuid = patientGuid;
        }

        /// <summary>
        /// GUID associated with the patient.
        /// </summary>
        public Guid PatientGuid { get; private set; }

        #region PublishableEvent Members

        public override IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            // This yields exactly one pair. Nothing runs until a consumer enumerates the result.
            yield return new KeyValuePair<string, string>(PatientGuidKey, this.PatientGuid.ToString());
        }

        #endregion
    }
}
