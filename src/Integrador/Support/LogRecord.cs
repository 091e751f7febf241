/*
 * Holds one log entry as a protobuf-net contract: the deserializer builds it with the empty
 * constructor and then fills each tagged property by its field number. Tags 1 to 7 identify fields
 * on the wire, so renumbering or reusing one breaks reading data written earlier.
 */
using ProtoBuf;
using System;


namespace Integrador.Support
{
    [ProtoContract]
    class LogRecord
    {
        int _id;
        string _log;
        string _token;
        string _ipLan;
        DateTime _dateLog;
        string _chaveAcesso;
        byte[] _payload;
        string _MerchantSystems;

        public LogRecord()
        {

        }

        [ProtoMember(1)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2)]
        public string log
        {
            get { return _log; }
            set { _log = value; }
        }

        [ProtoMember(3)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        [ProtoMember(4)]
        public string ipLan
        {
            get { return _ipLan; }
            set { _ipLan = value; }
        }

        [ProtoMember(5)]
        public DateTime dateLog
        {
            get { return _dateLog; }
            set { _dateLog = value; }
        }

        [ProtoMember(6)]
        public string chaveAcesso
        {
            get { return _chaveAcesso; }
            set { _chaveAcesso = value; }
        }


        /// <summary>
        /// The getter returns the same array instance the setter stored, so a caller that changes
        /// its contents changes this record.
        /// </summary>
        [ProtoMember(7)]
        public byte[] payload
        {
            get { return _payload; }
            set { _payload = value; }
        }

        /// <summary>
        /// This property has no ProtoMember tag, so it is left out when the record is serialized
        /// and comes back null after a round trip.
        /// </summary>
        public string merchantSystems
        {
            get { return _MerchantSystems; }
            set { _MerchantSystems = value; }
        }

    }
}
