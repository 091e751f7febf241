/*
 * Carries the data for one request as mutable string properties. Each property reads or writes its
 * own private field with no validation, so unset values are null. Several names match arguments
 * that the IntegradorNFCE method classes pass to NfceGateway.Send, such as Identificador,
 * NumeroSessao, versaoDados, cUF and ValorNFCE. Five names match TaxpayerSettings, but nothing
 * here copies values between them. Amounts, dates, counts and flags like ValorNFCE,
 * DataHoraTransacao, TotalNotas and Homologacao are plain text, so formatting and parsing belong
 * to the caller.
 */
using System;

namespace App
{
	internal sealed class NfceRequest
	{

		private string _identificador;

		private string _numeroSessao;

		private string _dataHoraTransacao;

		private string _cnpjContribuinte;

		private string _inscricaoEstadualContribuinte;

		private string _cnpjSoftwarehouse;

		private string _softwarehouseKey;

		/// <summary>
		/// NFCEXmlPath and NFCEXmlString have separate fields, and setting one does not load, clear
		/// or update the other.
		/// </summary>
		private string _nfceXmlPath;

		private string _nfceXmlString;

		/// <summary>
		/// Backs the property spelled NFCEXmRetorno, so the property and field names differ by more
		/// than case.
		/// </summary>
		private string _nfceXmlRetorno;

		private string _component;

		private string _method;

		private string _parameters;

		private string _numeroCFe;

		private string _dataHoraCfeGerado;

		private string _versaoDados;

		private string _cUF;

		/// <summary>
		/// ValorNFCE keeps the amount as text, and the decimal separator and precision are whatever
		/// the caller writes; "10.50" and "10,50" are both stored unchanged.
		/// </summary>
		private string _valorNFCE;

		private string _nfceNfe;

		private string _fileName;

		/// <summary>
		/// Homologacao is a string rather than a bool; any text is stored and returned as given.
		/// </summary>
		private string _homologacao;

		private string _arquivoZip;

		private string _totalNotas;

		private string _lote;

		/// <summary>
		/// Serie and series each have their own field, as do nNF and NumeroCFe, so a value written
		/// through one of a pair is not visible through the other.
		/// </summary>
		private string _serie;

		private string _nNF;

		private string _integradorKey;

		private string _type;

		/// <summary>
		/// Sequencia, Lote and TotalNotas are strings that nothing here increments or checks; to
		/// get the next value, a caller must parse it, add to it and write it back.
		/// </summary>
		private string _sequencia;

		private string _model;

		private string _series;

		/// <summary>
		/// emissionYear is text with no range or length check, so two-digit and four-digit years
		/// are both accepted.
		/// </summary>
		private string _emissionYear;

		
		public NfceRequest()
		{
		}

		public string Identificador
		{
			get
			{
				return this._identificador;
			}
			set
			{
				this._identificador = value;
			}
		}

		public string NumeroSessao
		{
			get
			{
				return this._numeroSessao;
			}
			set
			{
				this._numeroSessao = value;
			}
		}

		public string DataHoraTransacao
		{
			get
			{
				return this._dataHoraTransacao;
			}
			set
			{
				this._dataHoraTransacao = value;
			}
		}

		public string CnpjContribuinte
		{
			get
			{
				return this._cnpjContribuinte;
			}
			set
			{
				this._cnpjContribuinte = value;
			}
		}

		public string InscricaoEstadualContribuinte
		{
			get
			{
				return this._inscricaoEstadualContribuinte;
			}
			set
			{
				this._inscricaoEstadualContribuinte = value;
			}
		}

		public string CnpjSoftwarehouse
		{
			get
			{
				return this._cnpjSoftwarehouse;
			}
			set
			{
				this._cnpjSoftwarehouse = value;
			}
		}

		public string SoftwarehouseKey
		{
			get
			{
				return this._softwarehouseKey;
			}
			set
			{
				this._softwarehouseKey = value;
			}
		}

		public string NFCEXmlPath
		{
			get
			{
				return this._nfceXmlPath;
			}
			set
			{
				this._nfceXmlPath = value;
			}
		}

		public string NFCEXmlString
		{
			get
			{
				return this._nfceXmlString;
			}
			set
			{
				this._nfceXmlString = value;
			}
		}

		public string NFCEXmRetorno
		{
			get
			{
				return this._nfceXmlRetorno;
			}
			set
			{
				this._nfceXmlRetorno = value;
			}
		}

		public string component
		{
			get
			{
				return this._component;
			}
			set
			{
				this._component = value;
			}
		}

		public string method
		{
			get
			{
				return this._method;
			}
			set
			{
				this._method = value;
			}
		}

		public string parameters
		{
			get
			{
				return this._parameters;
			}
			set
			{
				this._parameters = value;
			}
		}

		public string NumeroCFe
		{
			get
			{
				return this._numeroCFe;
			}
			set
			{
				this._numeroCFe = value;
			}
		}

		public string DataHoraCfeGerado
		{
			get
			{
				return this._dataHoraCfeGerado;
			}
			set
			{
				this._dataHoraCfeGerado = value;
			}
		}

		public string versaoDados
		{
			get
			{
				return this._versaoDados;
			}
			set
			{
				this._versaoDados = value;
			}
		}

		public string cUF
		{
			get
			{
				return this._cUF;
			}
			set
			{
				this._cUF = value;
			}
		}

		public string ValorNFCE
		{
			get
			{
				return this._valorNFCE;
			}
			set
			{
				this._valorNFCE = value;
			}
		}

		public string NFCENFE
		{
			get
			{
				return this._nfceNfe;
			}
			set
			{
				this._nfceNfe = value;
			}
		}

		public string FileName
		{
			get
			{
				return this._fileName;
			}
			set
			{
				this._fileName = value;
			}
		}

		public string Homologacao
		{
			get
			{
				return this._homologacao;
			}
			set
			{
				this._homologacao = value;
			}
		}

		public string ArquivoZip
		{
			get
			{
				return this._arquivoZip;
			}
			set
			{
				this._arquivoZip = value;
			}
		}

		public string TotalNotas
		{
			get
			{
				return this._totalNotas;
			}
			set
			{
				this._totalNotas = value;
			}
		}

		public string Lote
		{
			get
			{
				return this._lote;
			}
			set
			{
				this._lote = value;
			}
		}

		public string Serie
		{
			get
			{
				return this._serie;
			}
			set
			{
				this._serie = value;
			}
		}

		public string nNF
		{
			get
			{
				return this._nNF;
			}
			set
			{
				this._nNF = value;
			}
		}

		public string IntegradorKey
		{
			get
			{
				return this._integradorKey;
			}
			set
			{
				this._integradorKey = value;
			}
		}

		public string Type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}

		public string Sequencia
		{
			get
			{
				return this._sequencia;
			}
			set
			{
				this._sequencia = value;
			}
		}

		public string model
		{
			get
			{
				return this._model;
			}
			set
			{
				this._model = value;
			}
		}

		public string series
		{
			get
			{
				return this._series;
			}
			set
			{
				this._series = value;
			}
		}

		public string emissionYear
		{
			get
			{
				return this._emissionYear;
			}
			set
			{
				this._emissionYear = value;
			}
		}
	}
}
