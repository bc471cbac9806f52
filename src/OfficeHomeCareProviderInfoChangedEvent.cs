using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// Represents information about a Office's Home Care Provider information changing.
    /// </summary>
    public class OfficeHomeCareProviderInfoChangedEvent : AbstractPublishableEvent
    {
        /// <summary>
        /// These keys are duplicated from OfficeCreatedEvent. Keep them in step if consumers treat
        /// both events alike.
        /// </summary>
        private const string CompanyGuidKey = "EACompanyGUID";
        private const string OfficeGuidKey = "EAOfficeGUID";

        /// <summary>
        /// Initializes a new <see cref="OfficeHomeCareProviderInfoChangedEvent"/> class.
        /// </summary>
        /// <param name="companyGuid">GUID associated with the company with which to work.</param>
        /// <param name="officeGuid">GUID associated with the Office with which to work.</param>
        public OfficeHomeCareProviderInfoChangedEvent(Guid companyGuid, Guid officeGuid)
            : base("HCPOfficeInfoChange", companyGuid)
        {
            // The company GUID becomes the event Guid. The office GUID is carried only in the
            // serialized output.
            this.CompanyGuid = companyGuid;
            this.OfficeGuid = officeGuid;
        }

        /// <summary>
        /// GUID associated with the company.
        /// </summary>
        public Guid CompanyGuid { get; private set; }

        /// <summary>
        /// GUID associated with the office.
        /// </summary>
        public Guid OfficeGuid { get; private set; }

        #region PublishableEvent Members

        public override IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            // Two pairs are yielded, company then office. The sequence is rebuilt on every
            // enumeration because this is an iterator.
            yield return new KeyValuePair<string, string>(CompanyGuidKey, this.CompanyGuid.ToString());
            yield return new KeyValuePair<string, string>(OfficeGuidKey, this.OfficeGuid.ToString());
        }

        #endregion
    }
}
