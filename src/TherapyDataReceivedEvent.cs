using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// An event that is fired when therapy has been downloaded.
    /// </summary>
    public class TherapyDataReceivedEvent : AbstractPublishableEvent
    {
        private Guid _interactionGuid;
        private Guid _patientGuid;

        /// <summary>
        /// Stores the needed information for the event
        /// </summary>
        public TherapyDataReceivedEvent(Guid interactionGuid, Guid patientGuid)
            : base("TherapyDataReceived", patientGuid)
        {
            _interactionGuid = interactionGuid;
            // The patient guid is also given to the base constructor.
            _patientGuid = patientGuid;
        }

        /// <summary>
        /// Serializes this event into its keypair format
        /// </summary>
        /// <returns>An enumeration of keypairs representing this event</returns>
        public override IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            // Serialize is an iterator, so these pairs are produced only when the result is
            // enumerated, and each enumeration rebuilds them. The interaction guid goes out under
            // the key "DownloadGuid", so consumers must read that name rather than
            // "InteractionGuid".
            yield return new KeyValuePair<string, string>("DownloadGuid", _interactionGuid.ToString());
            yield return new KeyValuePair<string, string>("PatientGuid", _patientGuid.ToString());
        }
    }
}
