using System;
using EventEditor.HttpConnection;

namespace EventEditor.Utility
{
    /// <summary>Passes news between view models that do not know each other.</summary>
    public class EventBus
    {
        public static EventBus Get { get; } = new EventBus();

        private EventBus()
        {
        }

        /// <summary>Raised when names have been read from the unit.</summary>
        public event EventHandler<EventNameModel> GetEventNames;

        public void OnGetEventNames(EventNameModel model) => GetEventNames?.Invoke(this, model);
    }
}
