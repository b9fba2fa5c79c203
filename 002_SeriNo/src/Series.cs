using System;
using System.Collections.Generic;

namespace SeriNo
{
    /// <summary>
    /// Holds no instance state, so every instance sees the same list.
    /// </summary>
    public class Series
    {
        /// <summary>
        /// Does nothing, since the list is static and is reached without an instance.
        /// </summary>
        public Series() { }
        /// <summary>
        /// A public mutable static field, so any caller can add or remove entries for all users;
        /// "_ffff_" and "_FFFF_" appear as separate entries.
        /// </summary>
        public static List<String> List = new List<String>
        {
            "raid",
            "_ffff_",
            "_0000_",
            "0000000000",
            "532108014",
            "078BFBFF00000F61",
            "BFEBFBFF000306A9",
            "BFEBFBFF0002065500000000",
            "BFEBFBFF000806C1Optane_0000",
            "BFEBFBFF000A067140006d008086",
            "BFEBFBFF000706A808102221Q0228",
            "BFEBFBFF000306D4S2XVNY1K692108",
            "_FFFF_"
        };

    }
}
