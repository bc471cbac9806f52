using System;
using System.Collections.Generic;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// An event that a publisher can send on.
    /// </summary>
    public interface IPublishableEvent
    {
        /// <summary>
        /// Name of the event.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// GUID associated with the event.
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// Serializes the event into key/value pairs.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> Serialize();
    }
}
