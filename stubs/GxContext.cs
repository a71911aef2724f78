// Stand-in for the runtime library's context and session: only the members that the program calls.
using System.Collections.Concurrent;
using GeneXus.Http;

namespace GeneXus.Http
{
	public interface IGxSession
	{
		string Get( string key );
		void Set( string key, string value );
	}

	public class GxWebSession : IGxSession
	{
		ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();

		public string Get( string key )
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public void Set( string key, string value )
		{
			values[key] = value;
		}
	}
}

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		IGxSession GetSession( );
		void CloseConnections( );
		void SetSubmitInitialConfig( IGxContext context );
	}

	public class GxContext : IGxContext
	{
		internal IGxSession session = new GxWebSession();

		public short Gx_err { get; set; }

		public IGxSession GetSession( )
		{
			return session;
		}

		// No data store, so no connection is ever open.
		public void CloseConnections( )
		{
		}

		public void SetSubmitInitialConfig( IGxContext context )
		{
			session = context.GetSession();
		}
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		// This program has no data store to load.
		public static void LoadDataStores( GeneXus.Application.IGxContext context )
		{
		}
	}
}
