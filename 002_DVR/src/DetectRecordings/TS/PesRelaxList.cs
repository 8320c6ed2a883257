using System;
using System.Collections.Generic;
using System.Linq;

namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Represents Channel program map. 
    /// </summary>
    public class PesRelaxList
    {
        /// <summary>
        /// Name of Channel. Parse from line... = Channel: <i>1TV</i> ...
        /// </summary>
        public string ChannelName { get; private set; }
        /// <summary>
        /// List of uniq Pids. PIDS is Video or Autdio streams ID(es).
        /// </summary>
        public List<long> PidList { get; private set; }

        /// <summary>
        /// Initialize a new instance of PesRelaxList.
        /// </summary>
        /// <param name="name">Channel name</param>
        /// <param name="pids">Channel Pids</param>
        public PesRelaxList(String name, List<long> pids)
        {
            // The name is stored as given; null and empty names are not rejected.
            ChannelName = name;
            // Keeps the caller's list instance, so later changes to it show here; uniqueness of
            // the PIDs is not enforced.
            PidList = pids;
        }
    } // end class PesRelaxList
}
