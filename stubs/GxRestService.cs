// Stand-in for the runtime library's REST service base: only the members that the program calls.
// Sessions are kept in memory and carried between HTTP calls by a cookie.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.ServiceModel.Web;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Http;

namespace GeneXus.Utils
{
	public class GxRestService
	{
		static ConcurrentDictionary<string, IGxSession> sessions = new ConcurrentDictionary<string, IGxSession>();
		protected GxContext context = new GxContext();

		protected bool RunAsMain
		{
			get { return true; }
		}

		protected bool ProcessHeaders( string name )
		{
			WebOperationContext web = WebOperationContext.Current;
			string id = Regex.Match(web.IncomingRequest.Headers[HttpRequestHeader.Cookie] ?? "", "ASP.NET_SessionId=(\\w+)").Groups[1].Value;
			if (!sessions.TryGetValue(id, out context.session))
			{
				id = Guid.NewGuid().ToString("N");
				context.session = sessions[id] = new GxWebSession();
				web.OutgoingResponse.Headers[HttpResponseHeader.SetCookie] = "ASP.NET_SessionId=" + id + "; path=/";
			}
			return true;
		}

		protected void WebException( Exception e )
		{
			GXUtil.SaveToEventLog("GxRestService", e);
			WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
		}

		protected void Cleanup( )
		{
			context.CloseConnections();
		}
	}
}
