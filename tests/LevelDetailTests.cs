/*
 * Checks that the level detail procedure and its REST service return the instruction list only on
 * the first request for an id in a session, and the empty list "[  ]" after that.
 */
using System.Net;
using System.Net.Http;
using System.ServiceModel.Web;
using System.Threading;
using System.Threading.Tasks;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

public class LevelDetailTests
{
	/// <summary>
	/// Compared as exact text, so spacing matters.
	/// </summary>
	const string Instructions = "[ [\"Progressbar\",\"Currentprogressbarvalue\",\"100\"], [\"Step1animationview\",\"play\",[]] ]";
	const string Address = "http://127.0.0.1:18081/?gxid=";

	[Fact]
	public void ExecuteUdpAnswersTheInstructionsOncePerIdInAContext()
	{
		GxContext context = new GxContext();
		Assert.Equal(Instructions, new portalcorredoressdob_level_detail(context).executeUdp(5).gxTpr_Gxdynprop);
		// The same context and id a second time gets the empty list.
		Assert.Equal("[  ]", new portalcorredoressdob_level_detail(context).executeUdp(5).gxTpr_Gxdynprop);
		// A different id in the same context still counts as new.
		Assert.Equal(Instructions, new portalcorredoressdob_level_detail(context).executeUdp(6).gxTpr_Gxdynprop);
		// Without the shared context, id 5 is expected to be new again.
		Assert.Equal(Instructions, new portalcorredoressdob_level_detail().executeUdp(5).gxTpr_Gxdynprop);
	}

	[Fact]
	public void ExecuteSubmitSetsTheFlagInTheCallersSession()
	{
		GxContext context = new GxContext();
		SdtPortalCorredoresSDOB_Level_DetailSdt sdt;
		new portalcorredoressdob_level_detail(context).executeSubmit(7, out sdt);
		// Polls for up to 5000 ms. The key pads the id to eight characters, as StringUtil.Str(7,
		// 8, 0) gives "       7".
		Assert.True(SpinWait.SpinUntil(() => context.GetSession().Get("gxid_       7") == "true", 5000));
		Assert.Equal("[  ]", new portalcorredoressdob_level_detail(context).executeUdp(7).gxTpr_Gxdynprop);
	}

	[Fact]
	public async Task RestGetAnswersTheInstructionsOncePerSession()
	{
		WebServiceHost host = Program.Start("http://127.0.0.1:18081/");
		try
		{
			// The CookieContainer sends back the session cookie, so this client keeps one session.
			HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
			// The DataContract JSON writer escapes the inner quotes.
			string first = "{\"gxdynprop\":\"" + Instructions.Replace("\"", "\\\"") + "\"}";
			Assert.Equal(first, await client.GetStringAsync(Address + "5"));
			Assert.Equal("{\"gxdynprop\":\"[  ]\"}", await client.GetStringAsync(Address + "5"));
			// A client without cookies starts a new session.
			Assert.Equal(first, await new HttpClient().GetStringAsync(Address + "5"));
			// "abc" is expected to count as id 0, which is what NumberUtil.Val gives for
			// unparsable text, so the next request with 0 answers empty.
			Assert.Equal(first, await client.GetStringAsync(Address + "abc"));
			Assert.Equal("{\"gxdynprop\":\"[  ]\"}", await client.GetStringAsync(Address + "0"));
			// An eleven-digit id is expected to give status 500.
			Assert.Equal(HttpStatusCode.InternalServerError, (await client.GetAsync(Address + "99999999999")).StatusCode);
		}
		finally
		{
			// Closing the host in finally frees port 18081 even when an assertion fails.
			host.Close();
		}
	}
}
