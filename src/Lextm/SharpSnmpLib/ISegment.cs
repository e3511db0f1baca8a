using System;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// Basic interface of an SNMP segment.
    /// </summary>
    public interface ISegment
    {
        /// <summary>
        /// Gets the specified version of the packet.
        /// </summary>
        /// <param name="version">Version of the data.</param>
        /// <returns>Packet itself.</returns>
        ISnmpData GetData(VersionCode version);

        /// <summary>
        /// Converts to a <see cref="Sequence"/>.
        /// </summary>
        Sequence ToSequence();
    }
}
