// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
using System;
using System.Net;

namespace Lextm.SharpSnmpLib.Messaging
{
    /// <summary>
    /// One agent that answered a discovery: its address and the variable it answered with.
    /// </summary>
    public sealed class AgentFoundEventArgs : EventArgs
    {
        public AgentFoundEventArgs(IPEndPoint agent, Variable variable)
        {
            Agent = agent;
            Variable = variable;
        }

        public IPEndPoint Agent { get; }

        public Variable Variable { get; }
    }
}
