using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// Represents information about a Patient's office affiliation has changed.
    /// </summary>
    public class PatientOfficeChangedEvent : AbstractPublishableEvent
    {
        /// <summary>
        /// This key is shared in spelling with the other patient-change events that use "GUID" in
        /// upper case.
        /// </summary>
        private const string PatientGuidKey = "EAPatientGUID";

        /// <summary>
        /// Initializes a new <see cref="PatientOfficeChangedEvent"/> class.
        /// </summary>
        /// <param name="patientGuid">GUID associated with the changed patient.</param>
        public PatientOfficeChangedEvent(Guid patientGuid)
            : base("PatientOfficeChange", patientGuid)
        {
            // Only the patient is identified. The old and new office GUIDs are not part of this
            // event.
            this.PatientGuid = patientGuid;
        }

        /// <summary>
        /// GUID associated with the changed patient.
        /// </summary>
        public Guid PatientGuid { get; private set; }

        #region PublishableEvent Members

        public override IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            // This yields a single pair holding the patient GUID in the default "D" format.
            yield return new KeyValuePair<string, string>(PatientGuidKey, this.PatientGuid.ToString());
        }

        #endregion
    }
}
