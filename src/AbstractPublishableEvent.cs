using System;
using System.Collections.Generic;
using Encore.Utilities;

namespace Encore.DAL.Publisher.Events
{
    /// <summary>
    /// Base class for events that can be published.
    /// </summary>
    public abstract class AbstractPublishableEvent : IPublishableEvent
    {
        /// <summary>
        /// Initializes a new <see cref="AbstractPublishableEvent"/> class.
        /// </summary>
        /// <param name="name">Name of the event.</param>
        /// <param name="guid">GUID associated with the event.</param>
        protected AbstractPublishableEvent(string name, Guid guid)
        {
            // A null name is rejected here, so every published event always carries a name. The
            // GUID is not checked, so Guid.Empty is accepted and passed through unchanged.
            ArgumentValidator.CheckForNullReference<string>(name, "name");
            // Name and Guid have private setters and are set only here, so an event's identity is
            // fixed once it is constructed.
            this.Name = name;
            this.Guid = guid;
        }

        /// <summary>
        /// Name of the event.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// GUID associated with the event.
        /// </summary>
        public Guid Guid { get; private set; }

        /// <summary>
        /// Serializes the event into key/value pairs.
        /// </summary>
        public abstract IEnumerable<KeyValuePair<string, string>> Serialize();
    }
}
