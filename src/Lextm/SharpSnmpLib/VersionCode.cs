using System;
using System.Runtime.Serialization;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// These are flags, so they combine. For example, Authentication | Privacy = 3, and adding
    /// Reportable gives 7.
    /// </summary>
    [DataContract]
    [Flags]
    public enum Levels
    {
        Authentication = 1,
        Privacy = 2,
        Reportable = 4,
    }

    /// <summary>
    /// The numeric values are fixed, not sequential (V1 = 0, V2 = 1, V3 = 3), so keep the explicit
    /// numbers.
    /// </summary>
    [DataContract]
    public enum VersionCode
    {
        /// <summary>
        /// S SNMP VERSION 1.
        /// </summary>
        V1 = 0,

        /// <summary>
        /// If there are any managers or agents that do not conform to SNMPv2C, then lowest common denominator 
        /// must be used, namely V1.
        /// </summary>
        V2 = 1,

        /// <summary>
        /// The value 2 stays reserved even though it is obsolete, so V3 keeps the value 3.
        /// </summary>
        [Obsolete("This version of SNMP is obsolete and replaced by v3.")]
        V2U = 2,

        V3 = 3,
    }
}
