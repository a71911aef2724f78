/*
 * Hosts portalcorredoressdob_level_detail_services as a WCF web HTTP service at the first
 * argument's address, or localhost port 8080 if there is none.
 */
using System;
using System.ServiceModel.Web;
using System.Threading;

namespace GeneXus.Programs
{
	public static class Program
	{
		/// <summary>
		/// Returns the opened host so a caller, such as the tests, can close it.
		/// </summary>
		public static WebServiceHost Start( string address )
		{
			WebServiceHost host = new WebServiceHost(typeof(portalcorredoressdob_level_detail_services), new Uri(address));
			host.Open();
			return host;
		}

		static void Main( string[] args )
		{
			string address = args.Length > 0 ? args[0] : "http://localhost:8080/";
			Start(address);
			Console.WriteLine("Listening on " + address);
			// Blocks the main thread forever while the host serves requests.
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
