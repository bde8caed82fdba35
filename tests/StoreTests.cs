/*
 * xUnit tests that drive the main menu through text commands to Host and check in-app purchase
 * flows and the Google Play friends panel. Each purchase test first points the process-wide
 * HttpClient.DefaultProxy at either a loopback listener that answers 200 or a port with no
 * listener, then loads the menu and waits. Dispose puts the saved default proxy back after every
 * test, so one test's setting does not carry into the next.
 */
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : System.IDisposable
{
	/// <summary>
	/// Captured once, before any test replaces it, so Dispose can restore the original value.
	/// </summary>
	static readonly IWebProxy internet = HttpClient.DefaultProxy;
	public void Dispose() => HttpClient.DefaultProxy = internet;

	static bool Shown(string name) => Host.Lookup(name).activeSelf;

	// The connection check's request goes through a local proxy: one that answers every request, or a closed port.
	static readonly TcpListener proxy = Answering();
	static TcpListener Answering()
	{
		// Port 0 lets the operating system pick a free port, which Menu and the store-setup test
		// read back from LocalEndpoint.
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		Task.Run(async () =>
		{
			while (true)
				using (TcpClient c = await l.AcceptTcpClientAsync())
				{
					NetworkStream s = c.GetStream();
					// A single read of up to 8192 bytes is taken and ignored, so every request
					// gets the same reply whatever it contains.
					await s.ReadAsync(new byte[8192]);
					// Content-Length 2 and Connection: close let the client end the body at "ok",
					// after which the using block drops the connection.
					await s.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok"));
				}
		});
		return l;
	}

	static void Menu(bool internet)
	{
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + (internet ? ((IPEndPoint)proxy.LocalEndpoint).Port : 9));
		Host.Load("MainMenu");
		// The wait gives the menu time to finish its startup before the test clicks anything.
		Host.Execute("wait 0.5");
	}

	[Fact]
	public void WithNoInternetThePurchaseIsResetAndTheNoInternetPopupShows()
	{
		Menu(false);
		Host.Execute("click Sound_Obj buy_item kids2");
		Assert.False(Shown("inapp_pannel"));
		Assert.True(Shown("nointernet_popup"));
	}

	[Fact]
	public void UnpaidTheStoreAnswersFailedAndThePanelCloses_PaidTheShopIdsProductIsUnlocked()
	{
		Menu(true);
		// Output from the click and the following wait is joined, so the message passes whichever
		// command logs it.
		Assert.Contains("OnPurchaseFailed: FAIL. Product: 'zc.100.cash'", Host.Execute("click Sound_Obj buy_item cash3") + Host.Execute("wait 0.1"));
		Assert.False(Shown("inapp_pannel") || Shown("buy_success") || Shown("nointernet_popup"));
		UnityPurchasing.PayForTest(true);
		Assert.Contains("ProcessPurchase: PASS. Product: 'zc.100.cash'", Host.Execute("click Sound_Obj buy_item cash3") + Host.Execute("wait 0.1"));
		Assert.True(Shown("buy_success"));
		Assert.False(Shown("inapp_pannel"));
	}

	[Fact]
	public void PaidNonConsumablesTurnAdsOffAndUnlockTheStadiums()
	{
		Menu(true);
		UnityPurchasing.PayForTest(true);
		Host.Execute("click Sound_Obj BuyProductWithId remove_ads");
		Host.Execute("click Sound_Obj BuyProductWithId stadium_all");
		Host.Execute("wait 0.1");
		Assert.Equal("n", PlayerPrefs.GetString(PlayerPrefs.GetString("Profile_id") + "isAdsShow"));
		Assert.Equal("y", PlayerPrefs.GetString("isstadium_all"));
		Assert.False(Shown("buy_success"));
	}

	[Fact]
	public void BeforeTheStoreIsSetUpABuyIsResetAndRestoreFails_AfterItRestoreIsNotSupported_AnUnknownIdDoesNothing()
	{
		// This matches Menu(true) without the wait, so the first buy and restore clicks happen
		// before store setup finishes.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
		Host.Load("MainMenu");
		UnityPurchasing.PayForTest(true);
		Assert.Contains("BuyProductID FAIL. Not initialized.", Host.Execute("click Sound_Obj buy_item kids2") + Host.Execute("click Sound_Obj RestorePurchases"));
		Assert.False(Shown("inapp_pannel") || Shown("buy_success"));
		Host.Execute("wait 0.5");
		Assert.Contains("Not supported on this platform. Current = Android", Host.Execute("click Sound_Obj RestorePurchases"));
		// The unknown id "gold" must produce no output at all from either command.
		Assert.Equal("", Host.Execute("click Sound_Obj buy_item gold") + Host.Execute("wait 0.1"));
		Assert.False(Shown("inapp_pannel"));
	}

	static social_connection_googleplay Friends(string before = null)
	{
		Host.Load("MainMenu");
		// Each friend gets the lower-case name as its id and the given name for display, for
		// example "asha" and "Asha". Four are added, but the panel test expects only the first
		// three.
		foreach (string name in new[] { "Asha", "Ben", "Chen", "Dev" }) Host.Execute("gplay friend " + name.ToLower() + " " + name);
		// The optional command runs before the wait, so a disconnect takes effect before the
		// career button is pressed.
		if (before != null) Host.Execute(before);
		Host.Execute("wait 0.5");
		Host.Execute("down btn_mycareer");
		return Host.Lookup("friends").GetComponent<social_connection_googleplay>();
	}

	[Fact]
	public void ConnectedTheFriendsPanelShowsThreeFriendsNamesAndIcons()
	{
		social_connection_googleplay panel = Friends();
		Assert.True(panel.gameObject.activeInHierarchy);
		Assert.Equal(new[] { "Asha", "Ben", "Chen" }, System.Array.ConvertAll(panel.Name, t => t.text));
		Assert.Equal("chen_icon", panel.avatar[2].GetComponent<Renderer>().material.mainTexture.name);
	}

	[Fact]
	public void NotConnectedThePanelHidesItself()
	{
		Assert.False(Friends("gplay disconnect").gameObject.activeSelf);
	}

	[Fact]
	public void GiftsAndWishesAreSent_PendingGiftsAskFirst_YesShowsThem_NoDoesNot()
	{
		Friends();
		Host.Execute("click friends SendGiftRequest_bat");
		Host.Execute("click friends askGiftRequest_bat");
		Assert.Equal(new[] { GPGameRequestType.TYPE_GIFT, GPGameRequestType.TYPE_WISH },
			SA_Singleton<GooglePlayManager>.Instance.sentRequests.ConvertAll(r => r.type));
		Host.Execute("click friends loadPendingRequest");
		Assert.Contains("Pending Gifts Detected", Host.Execute("gplay request Asha gift Bat"));
		// Answering no must not list the pending requests.
		Assert.DoesNotContain("pending requests", Host.Execute("dialog no"));
		Host.Execute("gplay request Ben wish Bat");
		Assert.Contains("TYPE_GIFT x1 'Bat' from Asha", Host.Execute("dialog yes"));
	}
}
