// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// BER tags of the SNMP data types and PDUs that this stand-in encodes and decodes.
    /// </summary>
    public enum SnmpType
    {
        Integer32 = 0x02,
        OctetString = 0x04,
        Null = 0x05,
        ObjectIdentifier = 0x06,
        Sequence = 0x30,
        NoSuchObject = 0x80,
        NoSuchInstance = 0x81,
        EndOfMibView = 0x82,
        GetRequestPdu = 0xA0,
        GetNextRequestPdu = 0xA1,
        ResponsePdu = 0xA2,
        SetRequestPdu = 0xA3
    }
}
