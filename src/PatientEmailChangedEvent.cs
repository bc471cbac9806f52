using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// Represents information about a Patient's email changing.
    /// </summary>
    public class PatientEmailChangedEvent : AbstractPublishableEvent
    {
        /// <summary>
        /// This uses the "EAPatientGUID" spelling, the same as PatientOfficeChangedEvent and
        /// PatientActivationStatusChangedEvent.
        /// </summary>
        private const string PatientGuidKey = "EAPatientGUID";

        /// <summary>
        /// Initializes a new <see cref="PatientEmailChangedEvent"/> class.
        /// </summary>
        /// <param name="patientGuid">GUID associated with the patient with which to work.</param>
        public PatientEmailChangedEvent(Guid patientGuid)
            : base("PatientEmailChange", patientGuid)
        {
            // The patient GUID is both the event Guid and the only serialized value. The new email
            // itself is not carried.
            this.PatientGuid = patientGuid;
        }

        /// <summary>
        /// GUID associated with the patient.
        /// </summary>
        public Guid PatientGuid { get; private set; }

        #region PublishableEvent Members

        public override IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            // This yields a single pair, evaluated lazily when enumerated.
            yield return new KeyValuePair<string, string>(PatientGuidKey, this.PatientGuid.ToString());
        }

        #endregion
    }
}
