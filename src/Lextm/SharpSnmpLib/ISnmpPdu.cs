using System.Collections.Generic;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// PDU interface
    /// </summary>
    public interface ISnmpPdu : ISnmpData
    {
        /// <summary>
        /// Request ID.
        /// </summary>
        /// <value>The request id.</value>
        Integer32 RequestId { get; }

        /// <summary>
        /// Error status.
        /// </summary>
        /// <value>The error status.</value>
        Integer32 ErrorStatus { get; }

        /// <summary>
        /// Error index.
        /// </summary>
        /// <value>The error index.</value>
        Integer32 ErrorIndex { get; }

        /// <summary>
        /// The variables.
        /// </summary>
        /// <value>The variables.</value>
        IList<Variable> Variables { get; }
    }
}
