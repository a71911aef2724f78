// Stand-in for the runtime library's procedure base: only the members that the program calls.
using System.Globalization;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
	public class GXProcedure
	{
		public IGxContext context;
		public bool IsMain;

		public virtual void initialize( )
		{
		}

		public virtual void cleanup( )
		{
		}

		// No data store is open in this program, so ending the run releases nothing.
		public void exitApplication( )
		{
		}

		public static WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			return state =>
			{
				CultureInfo own = Thread.CurrentThread.CurrentCulture;
				Thread.CurrentThread.CurrentCulture = culture;
				try
				{
					callback(state);
				}
				finally
				{
					Thread.CurrentThread.CurrentCulture = own;
				}
			};
		}
	}
}
