using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// Represents information about a new Office being created.
    /// </summary>
    public class OfficeCreatedEvent : AbstractPublishableEvent
    {
        /// <summary>
        /// This key and OfficeGuidKey match those in OfficeHomeCareProviderInfoChangedEvent, so
        /// both events expose the same field names.
        /// </summary>
        private const string CompanyGuidKey = "EACompanyGUID";
        private const string OfficeGuidKey = "EAOfficeGUID";

        /// <summary>
        /// Initializes a new <see cref="OfficeCreatedEvent"/> class.
        /// </summary>
        /// <param name="companyGuid">GUID associated with the company with which the office is associated.</param>
        /// <param name="officeGuid">GUID associated with the new office.</param>
        public OfficeCreatedEvent(Guid companyGuid, Guid officeGuid)
            : base("OfficeCreate", companyGuid)
        {
            // The event Guid is the company, not the new office. Consumers keyed on Guid see the
            // owning company.
            this.CompanyGuid = companyGuid;
            this.OfficeGuid = officeGuid;
        }

        /// <summary>
        /// GUID associated with the office's company.
        /// </summary>
        public Guid CompanyGuid { get; private set; }

        /// <summary>
        /// GUID associated with the new office.
        /// </summary>
        public Guid OfficeGuid { get; private set; }

        #region PublishableEvent Members

        public override IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            // The company pair always precedes the office pair. Each value uses the default "D"
            // GUID format.
            yield return new KeyValuePair<string, string>(CompanyGuidKey, this.CompanyGuid.ToString());
            yield return new KeyValuePair<string, string>(OfficeGuidKey, this.OfficeGuid.ToString());
        }

        #endregion
    }
}
