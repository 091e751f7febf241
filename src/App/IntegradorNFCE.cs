/*
 * Sends HTTP requests through RestSharp and reads SQLite query results into lists of dictionaries.
 * It also holds process-wide settings, localized messages and logging shims. Nearly every number
 * here comes from EmbeddedResources.ReadInt32 or ReadDouble at a byte offset, and every text from
 * StringTable.Get by index. Both tables are loaded by static constructors on first use. Because
 * AppSettings, Database and Localization fill their fields in static initializers, touching any of
 * them first reads these tables, and a failure there surfaces as a TypeInitializationException.
 * ApiClient and Database keep their shared state (call sites, connection, locks) in static fields
 * reused across calls.
 */
using Microsoft.CSharp.RuntimeBinder;
using RestSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace App
{
	/// <summary>
	/// Builds and sends one request per GetRequest call. Dynamic operations on the untyped body are
	/// cached in CallSites.
	/// </summary>
	internal sealed class ApiClient
	{
		public ApiClient()
		{
		}

		/// <summary>
		/// A null uri falls back to Settings.GetServerRestUrl(). The final address is a fixed prefix, then
		/// uri, then route, joined with no separator added.
		/// </summary>
		internal static IRestResponse GetRequest(string route, object body, Method method = Method.POST, string uri = null)
		{
			IRestResponse result;
			try
			{
				uri = uri ?? Integrador.Support.Settings.GetServerRestUrl();
				// ServicePointManager.SecurityProtocol is process-wide, so this assignment affects
				// every later request in the process, not only this one.
				ServicePointManager.SecurityProtocol = (SecurityProtocolType)EmbeddedResources.ReadInt32(608);
				RestClient restClient = new RestClient(string.Concat(new string[]
				{
					StringTable.Get(7252),
					uri,
					route
				}));
				RestRequest restRequest = new RestRequest(method);
				restRequest.RequestFormat = (DataFormat)EmbeddedResources.ReadInt32(612);
				int timeout;
				// One value read from the table serves as both the connect timeout and the
				// read/write timeout.
				restRequest.Timeout = timeout = EmbeddedResources.ReadInt32(616);
				restRequest.ReadWriteTimeout = timeout;
				restRequest.AddHeader(StringTable.Get(7265), StringTable.Get(7290));
				restRequest.AddHeader(StringTable.Get(7353), StringTable.Get(7370));
				// Each call site is created on first use and then reused by every later call, so
				// the binder cost is paid once per site.
				if (ApiClient.CallSites.TruthSite == null)
				{
					CSharpArgumentInfo[] truthArguments = new CSharpArgumentInfo[EmbeddedResources.ReadInt32(628)];
					truthArguments[EmbeddedResources.ReadInt32(632)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResources.ReadInt32(636), null);
					ApiClient.CallSites.TruthSite = CallSite<Func<CallSite, object, bool>>.Create(Binder.UnaryOperation((CSharpBinderFlags)EmbeddedResources.ReadInt32(620), (ExpressionType)EmbeddedResources.ReadInt32(624), typeof(ApiClient), truthArguments));
				}
				Func<CallSite, object, bool> target = ApiClient.CallSites.TruthSite.Target;
				CallSite<Func<CallSite, object, bool>> truthSite = ApiClient.CallSites.TruthSite;
				if (ApiClient.CallSites.BinarySite == null)
				{
					CSharpArgumentInfo[] binaryArguments = new CSharpArgumentInfo[EmbeddedResources.ReadInt32(648)];
					binaryArguments[EmbeddedResources.ReadInt32(652)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResources.ReadInt32(656), null);
					binaryArguments[EmbeddedResources.ReadInt32(660)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResources.ReadInt32(664), null);
					ApiClient.CallSites.BinarySite = CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation((CSharpBinderFlags)EmbeddedResources.ReadInt32(640), (ExpressionType)EmbeddedResources.ReadInt32(644), typeof(ApiClient), binaryArguments));
				}
				// The body is treated dynamically: a binary operation between body and
				// null decides whether any body or parameters are attached at all.
				if (target(truthSite, ApiClient.CallSites.BinarySite.Target(ApiClient.CallSites.BinarySite, body, null)))
				{
					// For methods other than GET, the whole body is handed to a request member
					// invoked by name through SetBodySite.
					if (method != Method.GET)
					{
						if (ApiClient.CallSites.SetBodySite == null)
						{
							CSharpArgumentInfo[] bodyArguments = new CSharpArgumentInfo[EmbeddedResources.ReadInt32(672)];
							bodyArguments[EmbeddedResources.ReadInt32(676)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResources.ReadInt32(680), null);
							bodyArguments[EmbeddedResources.ReadInt32(684)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResources.ReadInt32(688), null);
							ApiClient.CallSites.SetBodySite = CallSite<Action<CallSite, RestRequest, object>>.Create(Binder.InvokeMember((CSharpBinderFlags)EmbeddedResources.ReadInt32(668), StringTable.Get(7443), null, typeof(ApiClient), bodyArguments));
						}
						ApiClient.CallSites.SetBodySite.Target(ApiClient.CallSites.SetBodySite, restRequest, body);
					}
					else
					{
						// For GET, the body must be enumerable at runtime. If the conversion
						// fails, the runtime binder throws, the outer catch logs it, and the call
						// returns null.
						if (ApiClient.CallSites.EnumerateSite == null)
						{
							ApiClient.CallSites.EnumerateSite = CallSite<Func<CallSite, object, IEnumerable>>.Create(Binder.Convert((CSharpBinderFlags)EmbeddedResources.ReadInt32(692), typeof(IEnumerable), typeof(ApiClient)));
						}
						foreach (object item in ApiClient.CallSites.EnumerateSite.Target(ApiClient.CallSites.EnumerateSite, body))
						{
							if (ApiClient.CallSites.AddParameterSite == null)
							{
								CSharpArgumentInfo[] parameterArguments = new CSharpArgumentInfo[EmbeddedResources.ReadInt32(700)];
								parameterArguments[EmbeddedResources.ReadInt32(704)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResources.ReadInt32(708), null);
								parameterArguments[EmbeddedResources.ReadInt32(712)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResources.ReadInt32(716), null);
								parameterArguments[EmbeddedResources.ReadInt32(720)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResources.ReadInt32(724), null);
								ApiClient.CallSites.AddParameterSite = CallSite<Action<CallSite, RestRequest, object, object>>.Create(Binder.InvokeMember((CSharpBinderFlags)EmbeddedResources.ReadInt32(696), StringTable.Get(7458), null, typeof(ApiClient), parameterArguments));
							}
							Action<CallSite, RestRequest, object, object> addParameter = ApiClient.CallSites.AddParameterSite.Target;
							CallSite<Action<CallSite, RestRequest, object, object>> addParameterSite = ApiClient.CallSites.AddParameterSite;
							RestRequest request = restRequest;
							// Two members, named by string-table entries, are read from each item.
							// They are passed to AddParameterSite as one key and value pair.
							if (ApiClient.CallSites.ReadKeySite == null)
							{
								CSharpArgumentInfo[] keyArguments = new CSharpArgumentInfo[EmbeddedResources.ReadInt32(732)];
								keyArguments[EmbeddedResources.ReadInt32(736)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResources.ReadInt32(740), null);
								ApiClient.CallSites.ReadKeySite = CallSite<Func<CallSite, object, object>>.Create(Binder.GetMember((CSharpBinderFlags)EmbeddedResources.ReadInt32(728), StringTable.Get(7483), typeof(ApiClient), keyArguments));
							}
							object key = ApiClient.CallSites.ReadKeySite.Target(ApiClient.CallSites.ReadKeySite, item);
							if (ApiClient.CallSites.ReadValueSite == null)
							{
								CSharpArgumentInfo[] valueArguments = new CSharpArgumentInfo[EmbeddedResources.ReadInt32(748)];
								valueArguments[EmbeddedResources.ReadInt32(752)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResources.ReadInt32(756), null);
								ApiClient.CallSites.ReadValueSite = CallSite<Func<CallSite, object, object>>.Create(Binder.GetMember((CSharpBinderFlags)EmbeddedResources.ReadInt32(744), StringTable.Get(7502), typeof(ApiClient), valueArguments));
							}
							addParameter(addParameterSite, request, key, ApiClient.CallSites.ReadValueSite.Target(ApiClient.CallSites.ReadValueSite, item));
						}
					}
				}
				// The counter is compared before it is incremented. With a start of 0, a step of 1
				// and a limit of 3, the values 0, 1 and 2 each allow one Execute, and 3 breaks.
				// The loop also stops as soon as Execute returns a non-null response. If every
				// attempt returns null, null is returned.
				int attempts = EmbeddedResources.ReadInt32(760);
				IRestResponse response = null;
				while (response == null)
				{
					int current = attempts;
					attempts = current + EmbeddedResources.ReadInt32(764);
					if (current >= EmbeddedResources.ReadInt32(768))
					{
						break;
					}
					response = restClient.Execute(restRequest);
				}
				result = response;
			}
			catch (Exception ex)
			{
				// Any exception is logged twice and yields null, so callers must treat null as a
				// failed request.
				Log.LogText(ex.Message, StringTable.Get(6294), StringTable.Get(7513));
				Log.WriteLine(StringTable.Get(7534) + ex.Message);
				return null;
			}
			return result;
		}

		/// <summary>
		/// Static call-site caches shared by all GetRequest calls. Each one is filled lazily the
		/// first time its branch runs.
		/// </summary>
		private static class CallSites
		{
			public static CallSite<Func<CallSite, object, object, object>> BinarySite;

			public static CallSite<Func<CallSite, object, bool>> TruthSite;

			public static CallSite<Action<CallSite, RestRequest, object>> SetBodySite;

			public static CallSite<Func<CallSite, object, object>> ReadKeySite;

			public static CallSite<Func<CallSite, object, object>> ReadValueSite;

			public static CallSite<Action<CallSite, RestRequest, object, object>> AddParameterSite;

			public static CallSite<Func<CallSite, object, IEnumerable>> EnumerateSite;
		}
	}

	/// <summary>
	/// Numeric table read by byte offset. ReadInt32 takes 4 bytes and ReadDouble 8, in the
	/// machine's byte order.
	/// </summary>
	internal sealed class EmbeddedResources
	{
		public EmbeddedResources()
		{
		}

		internal static readonly byte[] ResourceBytes;

		internal readonly int Length;

		/// <summary>
		/// Reads the int stored at offset, the way Records.PrimaryResourceHolder.ReadInt32 does.
		/// Without the resource the table is empty and this throws.
		/// </summary>
		internal static int ReadInt32(int offset)
		{
			// An offset closer than 4 bytes to the end of ResourceBytes makes BitConverter throw,
			// as does an offset below zero.
			return BitConverter.ToInt32(EmbeddedResources.ResourceBytes, offset);
		}

		internal static double ReadDouble(int offset)
		{
			return BitConverter.ToDouble(EmbeddedResources.ResourceBytes, offset);
		}

		/// <summary>
		/// Loads the table once from a manifest resource of the executing assembly. The resource
		/// name is held as Base64 text and decoded to UTF-8 here.
		/// </summary>
		static EmbeddedResources()
		{
			if (EmbeddedResources.ResourceBytes == null)
			{
				string s2 = "SW50ZWdyYWRvck5GQ0Ul";
				var arr2 = Convert.FromBase64String(s2);
				s2 = Encoding.UTF8.GetString(arr2, 0, arr2.Length);
				var st2 = Assembly.GetExecutingAssembly().GetManifestResourceStream(s2);
				EmbeddedResources.ResourceBytes = StreamBuffer.Read(97L, st2);
			}
		}
	}

	/// <summary>
	/// Loads its own byte table the same way as EmbeddedResources, but Get does not read
	/// StringBytes. Lookups are forwarded to Integrador.Support.StringTable.
	/// </summary>
	internal sealed class StringTable
	{
		public StringTable()
		{
		}

		static StringTable()
		{
			if (StringTable.StringBytes == null)
			{
				string s2 = "SW50ZWdyYWRvck5GQ0Uk";
				var arr2 = Convert.FromBase64String(s2);
				s2 = Encoding.UTF8.GetString(arr2, 0, arr2.Length);
				var st2 = Assembly.GetExecutingAssembly().GetManifestResourceStream(s2);
				StringTable.StringBytes = StreamBuffer.Read(97L, st2);
			}
		}

		internal static readonly byte[] StringBytes;

		/// <summary>
		/// No string table ships with this source: the index is returned as invariant digits.
		/// </summary>
		internal static string Get(int index)
		{
			return Integrador.Support.StringTable.Get(index);
		}
	}

	/// <summary>
	/// Static settings. EmptyText, DefaultName, RetryCount and TimeoutMs are computed when the type
	/// is first touched, so the string and resource tables must load first.
	/// </summary>
	internal sealed class AppSettings
	{
		public AppSettings()
		{
		}

		internal static string EmptyText = StringTable.Get(8244);

		internal static string DefaultName = StringTable.Get(8273);

		internal static string ServerUrl;

		internal static string UserName;

		internal static string Password;

		internal static string ApiKey;

		internal static string Token;

		internal static int RetryCount = EmbeddedResources.ReadInt32(812);

		internal static int TimeoutMs = EmbeddedResources.ReadInt32(816);

		internal static string Endpoint;

		internal static string Domain;

		internal static string Region;

		internal static string Version;

		internal static string Signature;
	}

	internal static class KeyStore
	{
		/// <summary>
		/// Read-only view of KeyPassword. The shown code never assigns KeyPassword.
		/// </summary>
		internal static string KeyPass
		{
			get
			{
				return KeyStore.KeyPassword;
			}
		}

		private static readonly byte[] KeyBytes;

		private static readonly string KeyPassword;

		private static int Seed;

		private static int Counter;
	}

	/// <summary>
	/// Thin forwarders to Integrador.Support.Logger. LogText passes false as the logger's fourth
	/// argument.
	/// </summary>
	internal sealed class Log
	{
		public Log()
		{
		}

		internal static void WriteLine(string message)
		{
			Integrador.Support.Logger.WriteLine(message);
		}

		internal static void LogText(string message, string origin, string method)
		{
			Integrador.Support.Logger.LogText(message, origin, method, false);
		}
	}

	internal sealed class StreamBuffer
	{
		/// <summary>
		/// Sets the bounds to the full int range and creates two empty memory streams plus a lock
		/// object before any Read call.
		/// </summary>
		static StreamBuffer()
		{
			StreamBuffer.InputStream = null;
			StreamBuffer.OutputStream = null;
			StreamBuffer.UpperBound = int.MaxValue;
			StreamBuffer.LowerBound = int.MinValue;
			StreamBuffer.InputStream = new MemoryStream(0);
			StreamBuffer.OutputStream = new MemoryStream(0);
			StreamBuffer.SyncRoot = new object();
		}

		public StreamBuffer()
		{
		}

		private static readonly object SyncRoot;

		private static readonly int UpperBound;

		private static readonly int LowerBound;

		private static readonly MemoryStream InputStream;

		private static readonly MemoryStream OutputStream;

		private static readonly byte KeyByte;

		/// <summary>
		/// The same reader as Records.StreamBytesReader.Read.
		/// </summary>
		internal static byte[] Read(long length, Stream stream)
		{
			return Records.StreamBytesReader.Read(length, stream);
		}
	}

	internal sealed partial class Database
	{
		public Database()
		{
		}

		/// <summary>
		/// Every query goes through this single shared connection, created once in the static
		/// initializer below.
		/// </summary>
		internal static SQLiteConnection Conn
		{
			get
			{
				return Database.Connection;
			}
		}

		/// <summary>
		/// Runs sql and returns one dictionary per row, keyed by upper-cased column name. The
		/// Monitor serializes threads in this process, and the Mutex is also held for the whole
		/// query. Both are released in reverse order in the finally blocks. The Mutex is owned by a
		/// thread, so the wait on RetryAsync must stay blocking: ReleaseMutex must run on the same
		/// thread that called WaitOne.
		/// </summary>
		internal static List<Dictionary<string, object>> SqlReader(string sql)
		{
			TimeSpan? timeSpan = null;
			object locker = Database.SyncRoot;
			// Monitor.Enter with a ref flag throws if the flag is already true on entry, so this
			// read must yield false.
			bool lockTaken = EmbeddedResources.ReadInt32(1080) != 0;
			List<Dictionary<string, object>> result;
			try
			{
				Monitor.Enter(locker, ref lockTaken);
				bool wasWaitOne = Database.DbMutex.WaitOne();
				List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
				try
				{
					// Opens the connection with retries and the default delay, because timeSpan is
					// null. Wait() wraps any failure in an AggregateException, so that failure
					// reaches the general catch, not the SQLiteException one.
					Database.RetryAsync(Database.OpenConnectionAsync, timeSpan, EmbeddedResources.ReadInt32(1084)).Wait();
					using SQLiteCommand cmd = Database.Connection.CreateCommand();
					cmd.CommandText = sql;
					using SQLiteDataReader sqLiteDataReader = cmd.ExecuteReader();
					List<string> columns = new List<string>();
					// A query with no rows returns an empty list, not null.
					if (sqLiteDataReader.HasRows)
					{
						int column = EmbeddedResources.ReadInt32(1088);
						while (column < sqLiteDataReader.FieldCount)
						{
							columns.Add(sqLiteDataReader.GetName(column));
							column += EmbeddedResources.ReadInt32(1092);
						}
						while (sqLiteDataReader.Read())
						{
							Dictionary<string, object> dictionary = new Dictionary<string, object>();
							int index = EmbeddedResources.ReadInt32(1096);
							while (index < columns.Count)
							{
								string name = columns[index];
								// Only columns whose declared type name equals the string-table
								// entry keep their raw value as a byte array or null. All others
								// are stored as text via ToString, and a DBNull becomes an empty
								// string.
								if (sqLiteDataReader.GetDataTypeName(sqLiteDataReader.GetOrdinal(name)) != StringTable.Get(8817))
								{
									// Keys are upper-cased, so columns whose names differ only in
									// case collide, and the later column overwrites the earlier
									// one.
									dictionary[name.ToUpper()] = sqLiteDataReader[name].ToString();
								}
								else if (sqLiteDataReader[name] != null && !Convert.IsDBNull(sqLiteDataReader[name]))
								{
									// If the value is not a byte array, this cast throws an
									// InvalidCastException. The general catch logs it and rethrows
									// it.
									dictionary[name.ToUpper()] = (byte[])sqLiteDataReader[name];
								}
								else
								{
									dictionary[name.ToUpper()] = null;
								}
								index += EmbeddedResources.ReadInt32(1100);
							}
							list.Add(dictionary);
						}
					}
				}
				catch (SQLiteException ex)
				{
					// The SQLite error is logged and rethrown wrapped in a new Exception, with the
					// original kept as InnerException.
					Log.WriteLine(ex.Message);
					Log.WriteLine(ex.InnerException?.Message);
					Log.LogText(ex.Message, StringTable.Get(8560), StringTable.Get(8826));
					throw new Exception(StringTable.Get(8845), ex);
				}
				catch
				{
					Log.LogText(StringTable.Get(8699), StringTable.Get(8560), StringTable.Get(8826));
					throw;
				}
				finally
				{
					// Runs on success and on failure. The connection is left as it is for the next
					// call; only the mutex is released.
					Integrador.Support.SqliteDatabase.CollectGarbage();
					Database.DbMutex.ReleaseMutex();
				}
				result = list;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(locker);
				}
			}
			return result;
		}

		/// <summary>
		/// Exceptions are logged and rethrown, so RetryAsync tries again when opening fails.
		/// </summary>
		private static async Task OpenConnectionAsync()
		{
			try
			{
				// BusyTimeout is set on every attempt, before the state check.
				Database.Conn.BusyTimeout = EmbeddedResources.ReadInt32(1124);
				// When the connection state already equals the configured value, nothing is opened
				// and the attempt counts as a success.
				if ((int)Database.Conn.State == EmbeddedResources.ReadInt32(1128))
				{
					return;
				}
				await Database.Conn.OpenAsync().ConfigureAwait(EmbeddedResources.ReadInt32(1132) != 0);
			}
			catch (Exception ex)
			{
				Log.LogText(ex.Message, StringTable.Get(8560), StringTable.Get(8980));
				throw;
			}
		}

		/// <summary>
		/// Runs action on the thread pool until it succeeds, waiting timeout between failures. With
		/// retryCount 3 and a step of 1, a run where every attempt fails goes: fail, then 2 and a
		/// wait; fail, then 1 and a wait; fail, then 0 and rethrow. That is three attempts and two
		/// waits.
		/// </summary>
		private static async Task RetryAsync(Func<Task> action, TimeSpan? timeout, int retryCount)
		{
			if (!timeout.HasValue)
			{
				timeout = new TimeSpan?(TimeSpan.FromMilliseconds(EmbeddedResources.ReadDouble(1156)));
			}
			// Counts at or below the threshold are rejected before any attempt is made.
			if (retryCount <= EmbeddedResources.ReadInt32(1164))
			{
				throw new ArgumentException(StringTable.Get(8993));
			}
			while (true)
			{
				Exception failure = null;
				try
				{
					await Task.Run(action);
					return;
				}
				catch (Exception ex)
				{
					failure = ex;
				}
				retryCount -= EmbeddedResources.ReadInt32(1188);
				if (retryCount == 0)
				{
					// Rethrows the last failure with its original stack trace, so no delay follows
					// the final attempt.
					ExceptionDispatchInfo.Capture(failure).Throw();
				}
				await Task.Delay(timeout.Value);
			}
		}

		/// <summary>
		/// An unnamed Mutex coordinates only threads in this process, and it must be released by
		/// the thread that acquired it.
		/// </summary>
		private static readonly Mutex DbMutex = new Mutex();

		public static readonly object SyncRoot = new object();

		/// <summary>
		/// Holds a file path from GetIntegradorFilePath. It must stay above Connection, because
		/// static initializers in a file run in textual order and Connection reads it.
		/// </summary>
		public static readonly string ConnectionString = Integrador.Support.RestGateway2.GetIntegradorFilePath(StringTable.Get(8244));

		private static readonly SQLiteConnection Connection = new SQLiteConnection(StringTable.Get(8929) + Database.ConnectionString);
	}

	/// <summary>
	/// Message table filled once in the static constructor. Dictionary.Add throws on a duplicate
	/// key, so two equal keys would fail type initialization and make the whole class unusable.
	/// </summary>
	internal static class Localization
	{
		static Localization()
		{
			Localization.SyncObject = new object();
			Localization.Switches = new Dictionary<string, bool>();
			Localization.Messages = new Dictionary<string, string>();
			Localization.CustomMessages = new Dictionary<string, string>();
			Localization.Messages.Add(StringTable.Get(9904), StringTable.Get(9935));
			Localization.Messages.Add(StringTable.Get(10012), StringTable.Get(10063));
			Localization.Messages.Add(StringTable.Get(10160), StringTable.Get(10191));
			Localization.Messages.Add(StringTable.Get(10268), StringTable.Get(10287));
			Localization.Messages.Add(StringTable.Get(10352), StringTable.Get(10381));
			Localization.Messages.Add(StringTable.Get(10456), StringTable.Get(10493));
			Localization.Messages.Add(StringTable.Get(10576), StringTable.Get(10621));
			Localization.Messages.Add(StringTable.Get(10712), StringTable.Get(10759));
			Localization.Messages.Add(StringTable.Get(10852), StringTable.Get(10879));
			Localization.Messages.Add(StringTable.Get(10952), StringTable.Get(11029));
			Localization.Messages.Add(StringTable.Get(11152), StringTable.Get(11187));
		}

		private static Dictionary<string, bool> Switches;

		private static Dictionary<string, string> Messages;

		private static Dictionary<string, string> CustomMessages;

		private static object SyncObject;

		private static int Counter;
	}

	/// <summary>
	/// Holds two static strings that have no initializer here, so they stay null until assigned.
	/// </summary>
	internal sealed class Labels
	{
		internal static string Tag;

		internal static string Label;
	}
}
