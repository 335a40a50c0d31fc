/*
 * Checks that the game's stat reports reach their log. Each test starts an HTTP listener on a free
 * local port, points StatisticsSetup.PhpUrl at it and records the query of each request to the log
 * path, while Firebase-kind reports are read from Analytics.Logged. Expected PHP requests are
 * single stats wrapped by Batch and compared in call order. Dispose shuts the collector, closes
 * the listener, which ends Serve, and restores the statics the tests change.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Firebase;
using UnityEngine;
using Xunit;

public class StatisticsTests : IDisposable {
	private readonly HttpListener listener = new HttpListener();
	private readonly List<NameValueCollection> requests = new List<NameValueCollection>();

	public StatisticsTests() {
		// Binding port 0 makes the system pick a free port; the probe is stopped so that the
		// listener can take the same port.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Task.Run(Serve);
		StatisticsSetup.PhpUrl = "http://127.0.0.1:" + port + "/codlog/log.php";
	}

	public void Dispose() {
		StatisticCollector.Shutdown();
		listener.Close();
		StatisticsSetup.PhpUrl = "http://stats.example/codlog/log.php";
		StatisticsSetup.statisticsKind = StatisticsKind.PHP;
		StatisticsSetup.levelOfStatistic = 0;
		StatisticsSetup.statisticEnabled = true;
		ProgressLogic.maxUnlockedLevel = null;
		PartnerSetup.partner = PartnerKind.None;
		Analytics.Logged.Clear();
	}

	private async Task Serve() {
		while (true) {
			HttpListenerContext context;
			try {
				// Closing the listener in Dispose makes this wait throw, which ends the loop.
				context = await listener.GetContextAsync();
			} catch (Exception) {
				return;
			}
			// Serve runs on a pool thread while the test reads the list, hence the lock; a request
			// is recorded before its response closes, so a caller that waits for the response
			// finds it listed.
			lock (requests) {
				// Requests to other paths are answered but not recorded.
				if (context.Request.Url.AbsolutePath == "/codlog/log.php") {
					requests.Add(context.Request.QueryString);
				}
			}
			context.Response.Close();
		}
	}

	private List<string> Sent() {
		lock (requests) {
			return requests.Select(q => q["s"]).ToList();
		}
	}

	private static string Batch(string stat) {
		return "{\"_t\":\"GameUpdate\",\"stats\":[" + stat + "]}";
	}

	[Fact]
	public void EveryReportCallReachesThePhpLog() {
		ProgressLogic.maxUnlockedLevel = new CampaignLevelIndex(Campaign.Campaign1, 2);
		StatisticsSetup.levelOfStatistic = 2;
		// Arguments of 0 or null are expected to leave their fields out of the JSON, such as
		// ActivateBooster's fourth argument 0 and UnregisterStat's goldAmount of 0.
		ActivateBooster.CollectBoosterStat(5, "hammer", 1, 0, 300, 50, -10, 40);
		PurchaseEventStat.PurchaseStat("rubies100", null, "$0.99", 4, 10, 100, 110, "USD", "0.99");
		PurchaseItemStat.ReportPurchaseItem("lives", 2, 5, 5, 100, -20, 80);
		// The maxLevel of 2 comes from maxUnlockedLevel, level 2 of Campaign1.
		StartLevelStat.ReportLevelStart(2, 4, -1, 0, 0, 0);
		UnregisterStat.ReportUnregisterStat(6, 0);
		VideoAdRewardStat.Report(VideoAdsPlace.None, RewardType.RUBIES, 15, null);
		InstallRefererEvent.InstallRefererEventStat(new InstallRefererEvent(0) { utm_source = "ads" });

		Assert.Equal(new[] {
			"{\"_t\":\"ActivateBooster\",\"indexTotal\":5,\"boosterName\":\"hammer\",\"usedAmount\":1,\"score\":300,\"startingRubies\":50,\"deltaRubies\":-10,\"finalRubies\":40}",
			"{\"_t\":\"PurchaseEventStat\",\"productId\":\"rubies100\",\"maxLevelIndex\":4,\"startAmount\":10,\"deltaAmount\":100,\"finalAmount\":110,\"localizedPrice\":\"$0.99\",\"isoCurrencySymbol\":\"USD\",\"priceInLocalCurrency\":\"0.99\"}",
			"{\"_t\":\"PurchaseItemStat\",\"item\":\"lives\",\"level\":2,\"deltaAmount\":5,\"finalAmount\":5,\"startRubies\":100,\"deltaRubies\":-20,\"finalRubies\":80}",
			"{\"_t\":\"StartLevelStat\",\"level\":2,\"maxLevel\":2,\"livesCount\":4,\"livesDelta\":-1}",
			"{\"_t\":\"UnregisterStat\",\"maxLevel\":6}",
			"{\"_t\":\"VideoAdRewardStat\",\"place\":\"None\",\"rewardType\":\"RUBIES\",\"rewardAmount\":15}",
			"{\"_t\":\"InstallRefererEvent\",\"utm_source\":\"ads\",\"evnt\":\"InstallRefererEvent\",\"UtmSource\":\"ads\"}"
		}.Select(Batch), Sent());
	}

	[Fact]
	public void InstallRefererNeedsLevelTwoAndEnabledStatistics() {
		StatisticsSetup.levelOfStatistic = 1;
		// A statistic level of 1 is too low, and disabled statistics block the report, so only the
		// third call sends.
		InstallRefererEvent.InstallRefererEventStat(new InstallRefererEvent(0));
		StatisticsSetup.levelOfStatistic = 2;
		StatisticsSetup.statisticEnabled = false;
		InstallRefererEvent.InstallRefererEventStat(new InstallRefererEvent(0));
		Assert.Empty(Sent());
		StatisticsSetup.statisticEnabled = true;
		InstallRefererEvent.InstallRefererEventStat(new InstallRefererEvent(0));
		Assert.Single(Sent());
	}

	[Fact]
	public void StartLevelCountsTheLevelsOfEarlierCampaigns() {
		StatisticsSetup.statisticsKind = StatisticsKind.Firebase;
		StartLevelStat.ReportLevelStart(1, 0, 0, 0, 0, 0);
		ProgressLogic.maxUnlockedLevel = new CampaignLevelIndex(Campaign.Campaign2, 2);
		// No unlocked level leaves maxLevel out; level index 2 of Campaign2 counts as 5, so three
		// levels are counted for Campaign1.
		StartLevelStat.ReportLevelStart(1, 0, 0, 0, 0, 0);
		Assert.Equal(new[] { "StartLevelStat(level=1)", "StartLevelStat(level=1, maxLevel=5)" }, Analytics.Logged);
	}

	[Fact]
	public void PhpReporterSendsOneEscapedGet() {
		PartnerSetup.partner = PartnerKind.OkAndroid;
		// The & and ? in the item name must be escaped in the query, or they would split it; the
		// listener decodes them back.
		PurchaseItemStat.ReportPurchaseItem("a & b?", 0, 0, 0, 0, 0, 0);
		var request = Assert.Single(requests);
		Assert.Equal(Batch("{\"_t\":\"PurchaseItemStat\",\"item\":\"a & b?\"}"), request["s"]);
		Assert.Equal(Auth.GetClientUid(), request["clientid"]);
		Assert.Equal("OkAndroid", request["partner"]);
		Assert.Equal(The.config.bundleID, request["game"]);
		Assert.Equal(The.config.Version, request["version"]);
	}

	[Fact]
	public void FirebaseReporterLogsListedStatsUntilShutdown() {
		StatisticsSetup.statisticsKind = StatisticsKind.Firebase;
		UnregisterStat.ReportUnregisterStat(6, 120);
		// The first Firebase report is expected to set up Analytics.app from the config's API key
		// and sender id.
		Assert.Equal(The.config.firebaseAPIKey, Analytics.app.Options.APIKey);
		Assert.Equal(The.config.gcmSenderId, Analytics.app.Options.MessageSenderID);
		PurchaseEventStat.PurchaseStat("rubies100", "o1", null, 0, 0, 100, 0, "USD", "0.99");
		VideoAdRewardStat.Report(VideoAdsPlace.None, RewardType.RUBIES, 15, "ad");
		// Flush comes before the check; the video ad reward is expected to be absent from the
		// logged events.
		StatisticCollector.Flush();
		Assert.Equal(new[] {
			"UnregisterStat(maxLevel=6, goldAmount=120)",
			"ecommerce_purchase(productId=rubies100, orderId=o1, deltaAmount=100, currency=USD, value=0.99)"
		}, Analytics.Logged);

		// Quit raises quitting, after which Analytics.app is expected to be null, and PHP reports
		// still go out.
		Application.Quit();
		Assert.Null(Analytics.app);
		StatisticsSetup.statisticsKind = StatisticsKind.PHP;
		UnregisterStat.ReportUnregisterStat(6, 0);
		Assert.Single(Sent());
	}
}
