/*
 * Serves a REST GET that takes a numeric gxid and returns a JSON string of dynamic property
 * instructions for a progress bar and an animation. The service parses the id, runs the procedure
 * on the request's context, and wraps its result for the response. The procedure keeps a per-id
 * flag in the web session, so the instructions are produced only on the first call for a given id
 * and later calls get an empty list. initialize must run before executePrivate, because it binds
 * the session and empties the buffers.
 */
using GeneXus;
using System;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Web;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;


using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	[ServiceContract(Namespace="GeneXus.Programs.portalcorredoressdob_level_detail_services")]
	[ServiceBehaviorAttribute(ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class portalcorredoressdob_level_detail_services : GxRestService
	{

		[OperationContract]
		[WebInvoke(Method="GET" , BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json, UriTemplate = "/?gxid={gxid}")]
		public SdtPortalCorredoresSDOB_Level_DetailSdt_RESTInterface execute(string gxid)
		{
			SdtPortalCorredoresSDOB_Level_DetailSdt_RESTInterface sdt = new SdtPortalCorredoresSDOB_Level_DetailSdt_RESTInterface();
			try
			{
				// When header processing fails, null is returned and the procedure never runs.
				if(!ProcessHeaders("portalcorredoressdob_level_detail"))
				{
					return null;
				}
				
				portalcorredoressdob_level_detail worker = new portalcorredoressdob_level_detail(context);
				worker.IsMain = RunAsMain;
				// The text id is parsed with "." as the decimal separator and truncated to int by
				// the cast.
				int GXId=(int)NumberUtil.Val(gxid, ".");
				SdtPortalCorredoresSDOB_Level_DetailSdt psdt = sdt.sdt;
				// The worker shares the service's context; whether its cleanup also closes
				// connections depends on RunAsMain.
				worker.execute(GXId, out psdt );
				worker.cleanup();
				sdt = new SdtPortalCorredoresSDOB_Level_DetailSdt_RESTInterface(psdt);
				return sdt ;
			}
			catch(Exception e)
			{
				WebException(e);
			}
			finally
			{
				Cleanup();
			}
			// Reached only after WebException has handled a thrown exception.
			return null;
		}
		
	}

	public class portalcorredoressdob_level_detail : GXProcedure
	{
		public portalcorredoressdob_level_detail( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);

			IsMain = true;
		}

		public portalcorredoressdob_level_detail( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( int aP0_gxid ,
                             out SdtPortalCorredoresSDOB_Level_DetailSdt aP1_GXM1PortalCorredoresSDOB_Level_DetailSdt )
		{
			this.AV10gxid = aP0_gxid;
			// A fresh result object per call keeps output from an earlier run from carrying over.
			this.AV15GXM1PortalCorredoresSDOB_Level_DetailSdt = new SdtPortalCorredoresSDOB_Level_DetailSdt(context) ;
			initialize();
			executePrivate();
			aP1_GXM1PortalCorredoresSDOB_Level_DetailSdt=this.AV15GXM1PortalCorredoresSDOB_Level_DetailSdt;
		}

		/// <summary>
		/// Passes the private field as the out target and returns the same object through AV15.
		/// </summary>
		public SdtPortalCorredoresSDOB_Level_DetailSdt executeUdp( int aP0_gxid )
		{
			execute(aP0_gxid, out aP1_GXM1PortalCorredoresSDOB_Level_DetailSdt);
			return AV15GXM1PortalCorredoresSDOB_Level_DetailSdt;
		}

		public void executeSubmit( int aP0_gxid ,
                                   out SdtPortalCorredoresSDOB_Level_DetailSdt aP1_GXM1PortalCorredoresSDOB_Level_DetailSdt )
		{
			portalcorredoressdob_level_detail objportalcorredoressdob_level_detail = new portalcorredoressdob_level_detail();
			objportalcorredoressdob_level_detail.AV10gxid = aP0_gxid;
			objportalcorredoressdob_level_detail.AV15GXM1PortalCorredoresSDOB_Level_DetailSdt = new SdtPortalCorredoresSDOB_Level_DetailSdt(context) ;
			objportalcorredoressdob_level_detail.context.SetSubmitInitialConfig(context);
			objportalcorredoressdob_level_detail.initialize();
			// The copy was configured from the caller's context and initialized before being
			// queued, so the pool thread finds its session and buffers ready.
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(executePrivateCatch),objportalcorredoressdob_level_detail);

			aP1_GXM1PortalCorredoresSDOB_Level_DetailSdt=this.AV15GXM1PortalCorredoresSDOB_Level_DetailSdt;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((portalcorredoressdob_level_detail)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs under a fixed source name, then rethrows on the pool thread.
				GXUtil.SaveToEventLog("Upgrades for Test", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			// The session key is "gxid_" plus the id formatted to width 8 with no decimals.
			Gxids = "gxid_"+StringUtil.Str( AV10gxid, 8, 0);
			// An empty session value means this id has not been served in the session yet.
			if ( StringUtil.StrCmp(Gxwebsession.Get(Gxids), "") == 0 )
			{
				// A ", " separator is added only when the buffer already holds an entry, so both
				// appends yield two comma-separated arrays.
				Gxdynprop = Gxdynprop + ( StringUtil.StrCmp(Gxdynprop, "") == 0 ? "" : ", ") + "[\"Progressbar\",\"Currentprogressbarvalue\",\"100\"]";
				Gxdynpropparms = new GxSimpleCollection<string>();
				Gxdynprop = Gxdynprop + ( StringUtil.StrCmp(Gxdynprop, "") == 0 ? "" : ", ") + "[\"Step1animationview\",\"play\","+ Gxdynpropparms.ToJSonString(false)+"]";
				Gxwebsession.Set(Gxids, "true");
			}
			// On repeat calls the buffer is empty and the result becomes "[  ]".
			AV15GXM1PortalCorredoresSDOB_Level_DetailSdt.gxTpr_Gxdynprop = "[ "+Gxdynprop+" ]";
			Gxdynprop = "";
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this procedure owns its context.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			Gxids = "";
			Gxwebsession = context.GetSession();
			Gxdynprop = "";
			Gxdynpropparms = new GxSimpleCollection<string>();
			context.Gx_err = 0;
		}

		private int AV10gxid ;
		private string Gxids ;
		private string Gxdynprop ;
		private SdtPortalCorredoresSDOB_Level_DetailSdt aP1_GXM1PortalCorredoresSDOB_Level_DetailSdt ;
		private GeneXus.Http.IGxSession Gxwebsession ;
		private GxSimpleCollection<string> Gxdynpropparms ;
		private SdtPortalCorredoresSDOB_Level_DetailSdt AV15GXM1PortalCorredoresSDOB_Level_DetailSdt ;
	}
}
