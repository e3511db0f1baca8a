// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// SEQUENCE: an ordered list of other data, as a message and each variable binding are sent.
    /// </summary>
    public sealed class Sequence : ISnmpData
    {
        readonly List<ISnmpData> _items;

        public Sequence(IEnumerable<ISnmpData> items)
        {
            _items = items.ToList();
        }

        internal int Length => _items.Count;

        internal ISnmpData this[int index] => _items[index];

        public SnmpType TypeCode => SnmpType.Sequence;

        public void AppendBytesTo(Stream stream) => Ber.Write(stream, TypeCode, _items.SelectMany(Ber.ToBytes).ToArray());
    }
}
