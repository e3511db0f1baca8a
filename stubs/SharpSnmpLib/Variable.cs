// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// A variable binding: an OID and its value. Without a value it carries NULL, as a GET sends
    /// it.
    /// </summary>
    public sealed class Variable
    {
        public Variable(ObjectIdentifier id) : this(id, new Null())
        {
        }

        public Variable(ObjectIdentifier id, ISnmpData data)
        {
            Id = id;
            Data = data;
        }

        public ObjectIdentifier Id { get; }

        public ISnmpData Data { get; }
    }
}
