/*
 * Holds two virtual string properties, Msg and Retorno, backed by plain fields; a subclass may
 * override either, and both start null.
 */
namespace IntegradorNFCE.Models
{
	public class RertornoSefazNFCE
	{

		private string _msg;

		private string _retorno;

		
		public RertornoSefazNFCE()
		{
		}

		
		public virtual string Msg
		{
			get
			{
				return this._msg;
			}
			set
			{
				this._msg = value;
			}
		}

		
		public virtual string Retorno
		{
			get
			{
				return this._retorno;
			}
			set
			{
				this._retorno = value;
			}
		}
	}
}
