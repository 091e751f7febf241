namespace integradorcore.Models
{
    /// <summary>
    /// Reply fields are all strings and start null. Nothing checks that Retorno or NumeroSessao
    /// hold a valid value.
    /// </summary>
    public class RertornoSefazNFCE
    {
        private string _Msg;
        public RertornoSefazNFCE(){}
        public string Msg
        {
            get { return _Msg; }
            set { _Msg = value; }
        }

        private string _Retorno;
        public string Retorno
        {
            get { return _Retorno; }
            set { _Retorno = value; }
        }
        private string _NumeroSessao;
        public string NumeroSessao
        {
            get { return _NumeroSessao; }
            set { _NumeroSessao = value; }
        }
        private string _Identificador;
        public string Identificador
        {
            get { return _Identificador; }
            set { _Identificador = value; }
        }
    }
}
