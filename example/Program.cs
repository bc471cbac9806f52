/*
 * Builds one instance of each publishable event type from fresh random GUIDs and the local clock,
 * then writes one console line per event. Each line holds the event's name, its GUID and every
 * serialized key=value pair, in the order Serialize yields them.
 */
using System;
using System.Collections.Generic;
using Encore.DAL.Publisher.Events;

namespace Example
{
    /// <summary>
    /// Raises one of each publishable event and prints what a publisher would send on.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Prints each event's name, GUID and serialized pairs, one event a line.
        /// </summary>
        public static void Main()
        {
            // GUIDs and DateTime.Now are new on each call, so the printed values differ from run
            // to run.
            IPublishableEvent[] events =
            {
                new CompanyHomeCareProviderInfoChangedEvent(Guid.NewGuid()),
                new DevicePrescriptionDeliveredEvent(Guid.NewGuid(), Guid.NewGuid(), DateTime.Now),
                new OfficeCreatedEvent(Guid.NewGuid(), Guid.NewGuid()),
                new OfficeHomeCareProviderInfoChangedEvent(Guid.NewGuid(), Guid.NewGuid()),
                new PatientActivationStatusChangedEvent(Guid.NewGuid()),
                new PatientEmailChangedEvent(Guid.NewGuid()),
                new PatientOfficeChangedEvent(Guid.NewGuid()),
                new PatientPrescriptionChangedEvent(Guid.NewGuid(), Guid.NewGuid(), DateTime.Now),
                new RxPCMSyncRequest(Guid.NewGuid(), Guid.NewGuid()),
                new TherapyDataReceivedEvent(Guid.NewGuid(), Guid.NewGuid()),
            };

            foreach (IPublishableEvent publishableEvent in events)
            {
                Console.Write(publishableEvent.Name + " " + publishableEvent.Guid);
                foreach (KeyValuePair<string, string> pair in publishableEvent.Serialize())
                {
                    // Write rather than WriteLine keeps all of an event's pairs on the same line,
                    // after its name and GUID.
                    Console.Write(" " + pair.Key + "=" + pair.Value);
                }

                // Ends the current event's line, so the next event starts on a fresh one.
                Console.WriteLine();
            }
        }
    }
}
