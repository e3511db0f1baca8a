using System.Net.Sockets;
using System.Runtime.Serialization;
using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpLib.Messaging
{
    /// <summary>
    /// Marked DataContract so the mode can be serialized.
    /// </summary>
    [DataContract]
    public enum WalkMode
    {
        /// <summary>Walk without checking whether OID falls into target (sub)tree.</summary>
        Default,

        /// <summary>Walk within target (sub)tree.</summary>
        WithinSubtree
    }
}
