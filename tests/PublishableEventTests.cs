/*
 * Pins, for each event type, the exact name, the GUID it reports and the ordered key/value pairs
 * Serialize yields, using two fixed GUIDs so that expected strings can be written literally. A
 * shared AssertEvent helper compares all three. One test swaps the thread's culture to pin
 * culture-dependent date text and restores it afterward, and another checks that a subclass
 * passing a null name to the base is rejected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xunit;

namespace Encore.DAL.Publisher.Events.Tests
{
    /// <summary>
    /// Checks the name, GUID and serialized pairs that each event hands to a publisher.
    /// </summary>
    public class PublishableEventTests
    {
        /// <summary>
        /// Lowercase on purpose: Guid.ToString's default hyphenated format is lowercase, so these
        /// strings match the serialized values exactly.
        /// </summary>
        private const string First = "11111111-2222-3333-4444-555555555555";
        private const string Second = "aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee";

        private static readonly Guid FirstGuid = new Guid(First);
        private static readonly Guid SecondGuid = new Guid(Second);

        [Fact]
        public void CompanyHomeCareProviderInfoChangedEventSerializesTheCompany()
        {
            AssertEvent(new CompanyHomeCareProviderInfoChangedEvent(FirstGuid), "HCPCompanyInfoChange", FirstGuid,
                Pair("EACompanyGUID", First));
        }

        [Fact]
        public void DevicePrescriptionDeliveredEventSerializesTheDateWithTheCurrentCulture()
        {
            // The current culture is per-thread state that other tests may share, so it is saved
            // here and restored in finally even when an assertion fails.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // Under the invariant culture DateTime.ToString() writes month before day with a
                // 24-hour time, which is the DeliveryDate text expected below; another culture
                // would change it.
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                DateTime delivered = new DateTime(2024, 3, 5, 14, 30, 15);
                AssertEvent(new DevicePrescriptionDeliveredEvent(FirstGuid, SecondGuid, delivered), "RxDelivered", FirstGuid,
                    Pair("EAPatientGuid", First), Pair("RxGuid", Second), Pair("DeliveryDate", "03/05/2024 14:30:15"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void OfficeCreatedEventSerializesCompanyThenOffice()
        {
            AssertEvent(new OfficeCreatedEvent(FirstGuid, SecondGuid), "OfficeCreate", FirstGuid,
                Pair("EACompanyGUID", First), Pair("EAOfficeGUID", Second));
        }

        [Fact]
        public void OfficeHomeCareProviderInfoChangedEventSerializesCompanyThenOffice()
        {
            AssertEvent(new OfficeHomeCareProviderInfoChangedEvent(FirstGuid, SecondGuid), "HCPOfficeInfoChange", FirstGuid,
                Pair("EACompanyGUID", First), Pair("EAOfficeGUID", Second));
        }

        [Fact]
        public void PatientActivationStatusChangedEventSerializesThePatient()
        {
            AssertEvent(new PatientActivationStatusChangedEvent(FirstGuid), "PatientActivationStatusChanged", FirstGuid,
                Pair("EAPatientGUID", First));
        }

        [Fact]
        public void PatientEmailChangedEventSerializesThePatient()
        {
            AssertEvent(new PatientEmailChangedEvent(FirstGuid), "PatientEmailChange", FirstGuid,
                Pair("EAPatientGUID", First));
        }

        [Fact]
        public void PatientOfficeChangedEventSerializesThePatient()
        {
            AssertEvent(new PatientOfficeChangedEvent(FirstGuid), "PatientOfficeChange", FirstGuid,
                Pair("EAPatientGUID", First));
        }

        [Fact]
        public void PatientPrescriptionChangedEventSerializesTheDateAsTicks()
        {
            // Unlike DeliveryDate, RxDate does not depend on culture: the expected value is this
            // DateTime's Ticks, the count of 100-nanosecond intervals since the start of year one.
            DateTime prescribed = new DateTime(2024, 3, 5);
            AssertEvent(new PatientPrescriptionChangedEvent(FirstGuid, SecondGuid, prescribed), "PatientRxChange", FirstGuid,
                Pair("EAPatientGUID", First), Pair("RxGUID", Second), Pair("RxDate", "638451936000000000"));
        }

        [Fact]
        public void RxPCMSyncRequestSerializesPatientThenPrescription()
        {
            // Key casing is pinned exactly as emitted: this event writes EAPatientGuid while the
            // patient events above write EAPatientGUID, and the comparison is case sensitive.
            AssertEvent(new RxPCMSyncRequest(FirstGuid, SecondGuid), "RxPCMSyncRequest", FirstGuid,
                Pair("EAPatientGuid", First), Pair("PrescriptionGuid", Second));
        }

        [Fact]
        public void TherapyDataReceivedEventSerializesDownloadThenPatient()
        {
            // The reported Guid is SecondGuid, the second constructor argument, whereas every
            // other event tested here reports its first argument.
            AssertEvent(new TherapyDataReceivedEvent(FirstGuid, SecondGuid), "TherapyDataReceived", SecondGuid,
                Pair("DownloadGuid", First), Pair("PatientGuid", Second));
        }

        [Fact]
        public void ACallersEventWithANullNameIsRejected()
        {
            // UnnamedEvent hands null as its name to AbstractPublishableEvent; the test expects
            // the base constructor to throw and to report the parameter as name.
            ArgumentNullException exception = Assert.Throws<ArgumentNullException>(() => new UnnamedEvent());
            Assert.Equal("name", exception.ParamName);
        }

        /// <summary>
        /// The pairs parameter is params, so each test lists its expected pairs inline, in the
        /// order Serialize must yield them.
        /// </summary>
        private static void AssertEvent(IPublishableEvent publishableEvent, string name, Guid guid, params KeyValuePair<string, string>[] pairs)
        {
            Assert.Equal(name, publishableEvent.Name);
            Assert.Equal(guid, publishableEvent.Guid);
            // Assert.Equal on two sequences compares element by element in order, and KeyValuePair
            // equality checks both key and value, so a reordered, missing or extra pair fails.
            Assert.Equal(pairs, publishableEvent.Serialize());
        }

        private static KeyValuePair<string, string> Pair(string key, string value)
        {
            return new KeyValuePair<string, string>(key, value);
        }

        /// <summary>
        /// A caller's own event that passes no name to its base.
        /// </summary>
        private class UnnamedEvent : AbstractPublishableEvent
        {
            public UnnamedEvent()
                : base(null, Guid.Empty)
            {
            }

            public override IEnumerable<KeyValuePair<string, string>> Serialize()
            {
                // Construction throws first, so the test never calls this; the empty array only
                // satisfies the abstract member.
                return new KeyValuePair<string, string>[0];
            }
        }
    }
}
