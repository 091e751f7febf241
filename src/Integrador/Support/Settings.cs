/*
 * Holds process-wide settings for the integration: relative API route prefixes, local folder and
 * file names, the SQLite schema script, and static network values. The constants are fixed at
 * compile time. The static fields below are filled once, when the type is initialized, partly from
 * StringResolver lookups and partly through RestGateway2.ResolveValue. Porta, PortaTerminal and
 * IpServer are plain shared state that any caller may read or overwrite. ServerEndpoints is built
 * from their values during initialization and is never rebuilt afterwards.
 */
using System;

namespace Integrador.Support
{
    internal partial class Settings
    {
        /// <summary>
        /// Relative route prefixes; each one except NewsPath ends in a slash, so a segment appended
        /// to them needs no extra separator.
        /// </summary>
        internal const string NewsPath = @"1/news";
        internal const string FentavoPath = @"1/Fentavo/";
        internal const string MerchantsPath = @"1/Merchants/";
        internal const string ConsultasPath = @"1/Consultas/";
        internal const string AuthorizePath = @"1/Authorize/";
        internal const string ComponentsPath = @"1/Components/";
        internal const string MerchantControlPath = @"1/MerchantControl/";
        internal const string SoftwarehousePath = @"1/Softwarehouse/";
        internal const string OfflineModeName = "mfe ou drive offline";

        /// <summary>
        /// Loopback HTTPS address on port 9015, so it only reaches a server running on the same
        /// machine.
        /// </summary>
        internal const string LocalServerUrl = @"https://127.0.0.1:9015";

        internal const string IntegrationGuid = @"00000000-0000-0000-0000-000000000000";
        internal const int MaxAttempts = 999;

        internal const string CoreDllName = @"integradorcore.dll";
        internal const string TerminalDllName = @"integradorcoreterminal.dll";
        internal const string LogFilePrefix = @"INTLOG_";
        /// <summary>
        /// Unlike the surrounding constants this is a mutable static field, so any code in the
        /// assembly can change it at run time and every reader sees the new value.
        /// </summary>
        internal static string DefaultText = "";
        /// <summary>
        /// The Windows-style folder paths here are repeated further down with forward slashes; both
        /// forms name the same locations on the C: drive.
        /// </summary>
        internal const string LogsFolderWindows = @"C:\Integrador\logs";
        internal const string DanfeFolderWindows = @"C:\Integrador\danfe";
        internal const string InputFolderWindows = @"C:\Integrador\Input";
        internal const string OutputFolderWindows = @"C:\Integrador\Output";
        internal const string OutputOfflineFolderWindows = @"C:\Integrador\OutputNFCEOffLine";
        /// <summary>
        /// Forward-slash copies of the folders above; when a folder changes, update both forms so
        /// they keep matching.
        /// </summary>
        internal const string LogsFolderSlash = @"C:/Integrador/logs";
        internal const string InputFolderSlash = @"C:/Integrador/Input";
        internal const string DanfeFolderSlash = @"C:/Integrador/danfe";
        internal const string OutputFolderSlash = @"C:/Integrador/Output";
        /// <summary>
        /// Schema script with several SQLite statements, each guarded by IF NOT EXISTS, so running
        /// it again leaves existing tables and rows alone but also never changes a table that
        /// already exists, and a new column needs its own ALTER statement. Columns are TEXT except
        /// the integer keys, Counts (defaults to 0 on insert), the BLOB Data5 columns and the
        /// DATETIME Date of news, whose Id lacks AUTOINCREMENT. LogNewErrors and data00005 share
        /// one layout, as do LogIntegradorErrors and data00006; data00007 keeps Data5 as TEXT.
        /// </summary>
        internal const string CreateTablesScript = @"

        CREATE TABLE IF NOT EXISTS MerchantSystems( --configurações feitas no electron salva tudo
            MerchantSystemId      INTEGER PRIMARY KEY AUTOINCREMENT,
            MerchantId            TEXT,
            SoftwareHouseId       TEXT,
            MfeActivateCode       TEXT,
            MfeCertificateType    TEXT,
            MfeState              TEXT,
            LastIp                TEXT,
            Date                  TEXT,
            HashSoftWareHouse     TEXT,
            MerchantIntegradorKey TEXT,
            MerchantJSON          TEXT,
            MerchantServer        TEXT,
            isServer              TEXT,
            ComponentsInUse       TEXT,
            DateUpdate            TEXT
        );

        CREATE TABLE IF NOT EXISTS LogNewErrors( -- gravação de xmls modelo novo
            Id     INTEGER PRIMARY KEY AUTOINCREMENT,
            Data1  TEXT,             -- componente metodo dados
            Data2  TEXT,             -- se foi enviado
            Data3  TEXT,             -- identificação do servidor MerchantSystemKey
            Data4  TEXT,             -- Data/Hora local da máquina com milesgundos que aconteceu o registro
            Data5  TEXT,             -- Data/Hora local da máquina com milesgundos que aconteceu a tentativa de envio
            Data6  TEXT,			 -- IP da máquina local
            Data7 TEXT,			     -- parametros
            Data8 TEXT,			     -- Dados XML
            Data9 TEXT,			     -- Detalhes do arquivo XML
            Data10 TEXT,			 -- Metodo
            Counts INTEGER DEFAULT 0 -- Quantidade de tentativas de envio
        );


        CREATE TABLE IF NOT EXISTS LogIntegradorErrors( -- gravação de logs de apps
            Id    INTEGER PRIMARY KEY AUTOINCREMENT,
            Data1 TEXT,  --apps abertos
            Data2 TEXT,  --datetime
            Data3 TEXT,  --iplan (server não precisa enviar)
            Data4 TEXT,  --chaveaccesso da maquina
            Data5 BLOB   --Print
        );

        CREATE TABLE IF NOT EXISTS LogErrosLoad( -- controle de atualizações DLL e Componentes
            Id    INTEGER PRIMARY KEY AUTOINCREMENT,
            Data1 TEXT, -- Path DLL/componente
            Data2 TEXT, -- Name
            Data3 TEXT, -- path download
            Data4 TEXT, -- tamanho DLL/componente
            Data5 TEXT, -- data download 
            Data6 TEXT  -- Atualizar componente/DLL 
        );

        CREATE TABLE IF NOT EXISTS data00001 ( -- controle de envio dos dados de vendas EnviarDadosVendas
            Id                        INTEGER PRIMARY KEY AUTOINCREMENT,
            Data01                    TEXT, -- NumeroSessao
	        Data02                    TEXT, -- XmlRecebido
	        Data03                    TEXT, -- XmlMFE
	        Data04                    TEXT, -- NumeroDocumento
	        Data05                    TEXT, -- MaqSolicitante
	        Data06                    TEXT, -- IPInterno
	        Data07                    TEXT, -- IPExterno
	        Data08                    TEXT, -- XmlAssinado
	        Data09                    TEXT, -- CnpjContribuinte
	        Data10                    TEXT, -- InscricaoEstadualContribuinte
	        Data11                    TEXT, -- CnpjSoftwarehouse
	        Data12                    TEXT, -- SoftwarehouseKey
	        Data13                    TEXT, -- DataHoraTransacao
	        Data14                    TEXT, -- Seq
            Data15                    TEXT, -- XmlVendaRetorno
            Data16                    TEXT, -- Salvo
            Data17                    TEXT  -- Identificador
        );

        CREATE TABLE IF NOT EXISTS data00002 ( -- SequencialMFEOffLines
	        id INTEGER PRIMARY KEY AUTOINCREMENT,
	        Data01                    TEXT, -- SequencialMFE
	        Data02                    TEXT, -- DataHora
	        Data03                    TEXT, -- CnpjIEContribuinte
	        Data04                    TEXT, -- CnpjSoftwareHouse	
	        Data05                    TEXT  -- Sequencial
        );

        CREATE TABLE IF NOT EXISTS data00003 ( -- Instituicoes para doacao
	        id INTEGER PRIMARY KEY AUTOINCREMENT,
	        Data01                    TEXT, -- CNPJ
	        Data02                    TEXT -- Nome	       
        );        

        CREATE TABLE IF NOT EXISTS data00004 ( -- Instituicoes para doacao
	        id INTEGER PRIMARY KEY AUTOINCREMENT,
	        Data01                    TEXT, -- NFCE
	        Data02                    TEXT,  -- Seq	       
            Data03                    TEXT   -- Status	       
        );   

       CREATE TABLE IF NOT EXISTS data00005( -- gravação de xmls modelo novo
            Id     INTEGER PRIMARY KEY AUTOINCREMENT,
            Data1  TEXT,             -- componente metodo dados
            Data2  TEXT,             -- se foi enviado
            Data3  TEXT,             -- identificação do servidor MerchantSystemKey
            Data4  TEXT,             -- Data/Hora local da máquina com milesgundos que aconteceu o registro
            Data5  TEXT,             -- Data/Hora local da máquina com milesgundos que aconteceu a tentativa de envio
            Data6  TEXT,			 -- IP da máquina local
            Data7 TEXT,			     -- parametros
            Data8 TEXT,			     -- Dados XML
            Data9 TEXT,			     -- Detalhes do arquivo XML
            Data10 TEXT,			 -- Metodo
            Counts INTEGER DEFAULT 0 -- Quantidade de tentativas de envio
        );

        CREATE TABLE IF NOT EXISTS data00006( -- gravação de logs de apps
            Id    INTEGER PRIMARY KEY AUTOINCREMENT,
            Data1 TEXT,  --apps abertos
            Data2 TEXT,  --datetime
            Data3 TEXT,  --iplan (server não precisa enviar)
            Data4 TEXT,  --chaveaccesso da maquina
            Data5 BLOB   --Print
        );

        CREATE TABLE IF NOT EXISTS news ( --noticias da API
	        Id INTEGER PRIMARY KEY     ,
	        News               TEXT    ,
	        [Date]             DATETIME
        );

        CREATE TABLE IF NOT EXISTS data00007( -- gravação de logs de apps
            Id    INTEGER PRIMARY KEY AUTOINCREMENT,
            Data1 TEXT,  --apps abertos
            Data2 TEXT,  --datetime
            Data3 TEXT,  --iplan (server não precisa enviar)
            Data4 TEXT,  --chaveaccesso da maquina
            Data5 TEXT   --Print
        );

        CREATE TABLE IF NOT EXISTS data00008( -- gravação de heartbeats
            Id    INTEGER PRIMARY KEY AUTOINCREMENT,
            Data1 TEXT,  --IntegradorKey
            Data2 TEXT,  --MerchantId
            Data3 TEXT,  --DllVersion
            Data4 TEXT   --LocalTimestamp
        );
   
    ";

        /// <summary>
        /// Backing fields for the properties below; being static they hold one value for the whole
        /// process, with no locking around reads or writes.
        /// </summary>
        private static int porta;
        private static int portaTerminal;

        private static string ipServer;

        /// <summary>
        /// Static initializers in this declaration run in textual order when the type is first
        /// used; each value comes from StringResolver.Get with a numeric key and stays as it is
        /// unless reassigned, since these are mutable fields.
        /// </summary>
        internal static string ConfigStringOne = StringResolver.Get(71021);
        internal static string ConfigStringTwo = StringResolver.Get(71060);
        internal static string ConfigStringThree = StringResolver.Get(71091);
        internal static string ConfigStringFour = StringResolver.Get(71122);
        internal static string ConfigStringFive = StringResolver.Get(71153);
        internal static string ConfigStringSix = StringResolver.Get(71182);
        /// <summary>
        /// These three also pass their string through RestGateway2.ResolveValue during type
        /// initialization, so an exception there surfaces as a TypeInitializationException on the
        /// first use of Settings, and every later use of the type throws as well.
        /// </summary>
        internal static string ResolvedSettingOne = RestGateway2.ResolveValue(StringResolver.Get(71247));
        internal static string ResolvedSettingTwo = RestGateway2.ResolveValue(StringResolver.Get(71288));
        internal static string ResolvedSettingThree = RestGateway2.ResolveValue(StringResolver.Get(71339));
        /// <summary>
        /// Concatenated once during type initialization from resolved strings, GetServerRestUrl,
        /// the Porta and PortaTerminal values at that moment, and four copies of ConfigStringFive
        /// with one resolved substring removed. Later assignments to those members do not update
        /// it. It must stay declared after ConfigStringFive: otherwise it would read that field
        /// while still null and throw on Replace.
        /// </summary>
        internal static string ServerEndpoints = StringResolver.Get(71376) + GetServerRestUrl() + StringResolver.Get(71688) + Porta + StringResolver.Get(71761) + PortaTerminal + StringResolver.Get(71768) +
        ConfigStringFive.Replace(StringResolver.Get(52566), "") + StringResolver.Get(72564) + ConfigStringFive.Replace(StringResolver.Get(52566), "") + StringResolver.Get(72936) + ConfigStringFive.Replace(StringResolver.Get(52566), "") + StringResolver.Get(73204) +
        ConfigStringFive.Replace(StringResolver.Get(52566), "");


        /// <summary>
        /// Plain get/set over porta with no validation, so any int is accepted, including zero or a
        /// negative value.
        /// </summary>
        internal static int Porta
        {
            get => porta;

            set => porta = value;
        }

        /// <summary>
        /// Same unchecked wrapper, over portaTerminal.
        /// </summary>
        internal static int PortaTerminal
        {
            get => portaTerminal;

            set => portaTerminal = value;
        }

        /// <summary>
        /// Wrapper over ipServer, which stays null until something assigns it.
        /// </summary>
        internal static string IpServer
        {
            get => ipServer;
            set => ipServer = value;
        }
    }
}
