// CloudEngineConfig: what the cloud engine client sends the server (as JSON) and adopts from
// its answer.
using System.Collections.Generic;

namespace IxreVik.Game.Chess
{
    public class CloudEngineConfig
    {
        /// <summary>Raised while the client itself replaces the lists, so a selection handler can tell.</summary>
        public static bool BypassSelectChangeEvent;

        public List<string> engine_name_list { get; set; } = new List<string>();
        public List<string> openbook_name_list { get; set; } = new List<string>();
        public string engine_name { get; set; }
        public string openbook_name { get; set; }
    }
}
