using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// Represents information about a Company's Home Care Provider information changing.
    /// </summary>
    public class CompanyHomeCareProviderInfoChangedEvent : AbstractPublishableEvent
    {
        /// <summary>
        /// Receivers match on this key exactly, including its casing, so renaming it changes what
        /// consumers see.
        /// </summary>
        private const string CompanyGuidKey = "EACompanyGUID";

        /// <summary>
        /// Initializes a new <see cref="CompanyHomeCareProviderInfoChangedEvent"/> class.
        /// </summary>
        /// <param name="companyGuid">GUID associated with the company with which to work.</param>
        public CompanyHomeCareProviderInfoChangedEvent(Guid companyGuid)
            : base("HCPCompanyInfoChange", companyGuid)
        {
            // The company GUID is stored twice: once as the event Guid and once here, where
            // Serialize reads it.
            this.CompanyGuid = companyGuid;
        }

        /// <summary>
        /// GUID associated with the company.
        /// </summary>
        public Guid CompanyGuid { get; private set; }

        #region PublishableEvent Members

        /// <summary>
        /// This iterator runs lazily. The pair is built only when the result is enumerated, and it
        /// is built again on each enumeration.
        /// </summary>
        public override IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            // Guid.ToString() uses the default "D" format, for example
            // 00000000-0000-0000-0000-000000000000 for an empty GUID.
            yield return new KeyValuePair<string, string>(CompanyGuidKey, this.CompanyGuid.ToString());
        }

        #endregion
    }
}
