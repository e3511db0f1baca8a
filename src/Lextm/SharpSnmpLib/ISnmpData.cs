using System;
using System.IO;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// A piece of SNMP data that can report its type and write its encoded bytes onto a stream.
    /// </summary>
    public interface ISnmpData
    {
        /// <summary>
        /// Returns type code.
        /// </summary>
        SnmpType TypeCode { get; }

        /// <summary>
        /// Appends bytes to a <see cref="Stream"/>.
        /// </summary>
        /// <param name="stream">The stream.</param>
        void AppendBytesTo(Stream stream);

        /// <summary>
        /// Returns the string form.
        /// </summary>
        /// <returns>String.</returns>
        string ToString();
    }
}
