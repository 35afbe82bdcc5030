using System.Collections.Generic;

namespace EventEditor.HttpConnection
{
    /// <summary>The names that the unit reports (JSON of get_event_name.cgi).</summary>
    public class EventNameModel
    {
        /// <summary>Event names, event 1 first.</summary>
        public List<string> Names { get; set; }

        /// <summary>User gamma names.</summary>
        public List<string> Gammas { get; set; }

        /// <summary>User colour space (gamut) names.</summary>
        public List<string> Gamuts { get; set; }

        /// <summary>User 3D-LUT names.</summary>
        public List<string> Lut3Ds { get; set; }
    }
}
