// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
using System;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// Thrown on a timeout, an error status in a response or data that cannot be decoded.
    /// </summary>
    public class SnmpException : Exception
    {
        public SnmpException(string message) : base(message)
        {
        }
    }
}
