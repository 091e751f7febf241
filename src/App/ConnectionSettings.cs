/*
 * Holds connection and folder settings as a mutable bag of strings. Each public property reads or
 * writes one private field, with no parsing, validation or defaults, so every value starts as
 * null. Values that look numeric or like flags stay strings here, such as port1, port2, portproxy,
 * IsServer, usarproxy and totalNFCEOffLine, and whoever reads them must convert them. Property
 * names do not always match their fields, so search by property name when tracing a value.
 */
namespace App
{
	internal sealed class ConnectionSettings
	{

		/// <summary>
		/// Backs the ie property; the names differ, so searching for ie will not find this field.
		/// </summary>
		private string _stateRegistration;

		private string _cnpj;

		private string _cnpjSh;

		private string _nomeAc;

		private string _acFile;

		/// <summary>
		/// Backs IsServer as a string rather than a bool; any text the caller stores comes back
		/// unchanged, and nothing checks that it is a recognised flag value.
		/// </summary>
		private string _isServer;

		private string _serverIp;

		private string _chaveAcesso;

		private string _inputFolder;

		private string _outputFolder;

		private string _serverTerminal;

		private string _info;

		private string _linuxKey;

		private string _fileDateCreate;

		private string _inputFolderTerminal;

		private string _outputFolderTerminal;

		/// <summary>
		/// port1 and port2 keep port numbers as text, so an empty or non-numeric value is accepted
		/// here and only fails where it is parsed.
		/// </summary>
		private string _port1;

		private string _port2;

		private string _ipProxy;

		private string _portProxy;

		private string _proxyUser;

		/// <summary>
		/// Sits with ipproxy, portproxy, proxyuser and usarproxy, but the class does not tie them
		/// together, so setting usarproxy does not require the others to be set.
		/// </summary>
		private string _proxySenha;

		private string _usarProxy;

		private string _outputFolderOffLine;

		private string _outputFolderOffLineTerminal;

		/// <summary>
		/// totalNFCEOffLine is a count held as a string, so arithmetic on it needs a parse by the
		/// caller; nothing in this class updates it.
		/// </summary>
		private string _totalNFCEOffLine;

		
		public ConnectionSettings()
		{
		}

		public string ie
		{
			get
			{
				return this._stateRegistration;
			}
			set
			{
				this._stateRegistration = value;
			}
		}

		public string cnpj
		{
			get
			{
				return this._cnpj;
			}
			set
			{
				this._cnpj = value;
			}
		}

		public string cnpjSh
		{
			get
			{
				return this._cnpjSh;
			}
			set
			{
				this._cnpjSh = value;
			}
		}

		public string nomeAc
		{
			get
			{
				return this._nomeAc;
			}
			set
			{
				this._nomeAc = value;
			}
		}

		public string acFile
		{
			get
			{
				return this._acFile;
			}
			set
			{
				this._acFile = value;
			}
		}

		public string IsServer
		{
			get
			{
				return this._isServer;
			}
			set
			{
				this._isServer = value;
			}
		}

		public string ServerIp
		{
			get
			{
				return this._serverIp;
			}
			set
			{
				this._serverIp = value;
			}
		}

		public string chaveAcesso
		{
			get
			{
				return this._chaveAcesso;
			}
			set
			{
				this._chaveAcesso = value;
			}
		}

		public string inputFolder
		{
			get
			{
				return this._inputFolder;
			}
			set
			{
				this._inputFolder = value;
			}
		}

		public string outputFolder
		{
			get
			{
				return this._outputFolder;
			}
			set
			{
				this._outputFolder = value;
			}
		}

		public string ServerTerminal
		{
			get
			{
				return this._serverTerminal;
			}
			set
			{
				this._serverTerminal = value;
			}
		}

		public string Info
		{
			get
			{
				return this._info;
			}
			set
			{
				this._info = value;
			}
		}

		public string LinuxKey
		{
			get
			{
				return this._linuxKey;
			}
			set
			{
				this._linuxKey = value;
			}
		}

		public string FileDateCreate
		{
			get
			{
				return this._fileDateCreate;
			}
			set
			{
				this._fileDateCreate = value;
			}
		}

		public string inputFolderTerminal
		{
			get
			{
				return this._inputFolderTerminal;
			}
			set
			{
				this._inputFolderTerminal = value;
			}
		}

		public string outputFolderTerminal
		{
			get
			{
				return this._outputFolderTerminal;
			}
			set
			{
				this._outputFolderTerminal = value;
			}
		}

		public string port1
		{
			get
			{
				return this._port1;
			}
			set
			{
				this._port1 = value;
			}
		}

		public string port2
		{
			get
			{
				return this._port2;
			}
			set
			{
				this._port2 = value;
			}
		}

		public string ipproxy
		{
			get
			{
				return this._ipProxy;
			}
			set
			{
				this._ipProxy = value;
			}
		}

		public string portproxy
		{
			get
			{
				return this._portProxy;
			}
			set
			{
				this._portProxy = value;
			}
		}

		public string proxyuser
		{
			get
			{
				return this._proxyUser;
			}
			set
			{
				this._proxyUser = value;
			}
		}

		public string proxysenha
		{
			get
			{
				return this._proxySenha;
			}
			set
			{
				this._proxySenha = value;
			}
		}

		public string usarproxy
		{
			get
			{
				return this._usarProxy;
			}
			set
			{
				this._usarProxy = value;
			}
		}

		public string outputFolderOffLine
		{
			get
			{
				return this._outputFolderOffLine;
			}
			set
			{
				this._outputFolderOffLine = value;
			}
		}

		public string outputFolderOffLineTerminal
		{
			get
			{
				return this._outputFolderOffLineTerminal;
			}
			set
			{
				this._outputFolderOffLineTerminal = value;
			}
		}

		public string totalNFCEOffLine
		{
			get
			{
				return this._totalNFCEOffLine;
			}
			set
			{
				this._totalNFCEOffLine = value;
			}
		}
	}
}
