/*
 * Carries a server IP and two ports as plain settable values. Nothing checks that the ports are in
 * range or that the IP parses, and the class has no ProtoContract attribute.
 */
using ProtoBuf;

namespace Integrador.Support 
{
    class ServerSettings
    {
        int _Porta;
        string _IpServer;
        int _PortaTerminal;

        public ServerSettings()
        {

        }

        public int Porta 
        {
            get { return _Porta; }
            set { _Porta = value; }
        }

        public string IpServer
        {
            get { return _IpServer; }
            set { _IpServer = value; }
        }

        public int PortaTerminal
        {
            get { return _PortaTerminal; }
            set { _PortaTerminal = value; }
        }


    }
}
