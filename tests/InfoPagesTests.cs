using System;
using System.IO;
using System.Text.RegularExpressions;
using Android.Webkit;
using ListenCarefullyMono.AndroidApp;
using Xunit;

// Issue 7: app information, donate page, in-app web page and the brochure PDF on the launcher (DESIGN §4).
public class InfoPagesTests
{
	// Runs a session on its own data folder: commands as a user types them, then checks.
	static void Session(Action<Device, Func<string>> body, bool noOutsideApps = false)
	{
		var dir = Path.Combine(Path.GetTempPath(), "infopages-" + Guid.NewGuid().ToString("N"));
		var output = new StringWriter();
		var device = new Device(dir, null, noOutsideApps, output);
		try
		{
			device.Start();
			Func<string> printed = () => { lock (output) return output.ToString(); };
			Assert.True(device.IsRunning, printed());
			body(device, printed);
			Assert.Null(device.Crash);
		}
		finally
		{
			device.Dispose();
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void InfoPageShowsTheManifestVersionAndBackReturnsToTheStartPage() => Session((d, printed) =>
	{
		Assert.True(d.Run("tap info_button"), printed());
		var info = d.Screen();
		Assert.Contains("action bar: \"About\" [up]", info);
		Assert.Contains("<p>Version 1.0</p>", info);
		Assert.DoesNotContain("_VERSION_", info);

		Assert.True(d.Run("key back"));
		var start = d.Screen();
		Assert.Contains("action bar: hidden", start);
		Assert.Contains("start_noise_check", start);
	});

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void DonateButtonsOpenTheirSitesAndLogTheirEvents(bool noOutsideApps) => Session((d, printed) =>
	{
		Assert.True(d.Run("tap donate_button\ntap donate_button\ntap goto_foundation_button\ntap goto_listen_carefully_button"), printed());
		var opened = noOutsideApps ? "no outside app for: " : "outside app (browser): ";
		var log = printed();
		foreach (var (url, e) in new[] { ("https://give.charity.example/", "Donate_Pressed"), ("http://www.charity.example/", "Foundation_Pressed"), ("http://www.campaign.example/", "ListenCarefully_Pressed") })
			Assert.Contains($"{opened}android.intent.action.VIEW {url}\nanalytics: event {e}\n", log.Replace("\r", ""));
		var page = d.Screen();
		Assert.Contains("action bar: \"Donate\" [up]", page);
		Assert.Contains("goto_foundation_button", page);

		Assert.True(d.Run("menu home"));
		Assert.Contains("start_noise_check", d.Screen());
	}, noOutsideApps);

	[Fact]
	public void WebPageMenuFollowsTheHistoryAndBackReturnsToMain() => Session((d, printed) =>
	{
		Assert.True(d.Run("start WebviewActivity urlkey=http://a.example/ assetkey=false showactionitemskey=true"), printed());
		var first = d.Screen();
		Assert.Contains("WebView web_view url=http://a.example/", first);
		Assert.Contains("menu: menu_refresh", first);
		Assert.DoesNotContain("menu_previous", first);
		Assert.DoesNotContain("menu_next", first);

		// A link in the page loads the next one in the same WebView.
		d.OnUi(() => d.Current.FindViewById<WebView>(Resource.Id.web_view).LoadUrl("http://b.example/"));
		Assert.True(d.Run("wait 100"));
		var second = d.Screen();
		Assert.Contains("url=http://b.example/", second);
		Assert.Contains("menu: menu_previous", second);
		Assert.DoesNotContain("menu_next", second);

		Assert.True(d.Run("menu menu_previous"));
		var back = d.Screen();
		Assert.Contains("url=http://a.example/", back);
		Assert.Contains("menu: menu_next", back);
		Assert.DoesNotContain("menu_previous", back);
		Assert.True(d.Run("menu menu_next"));
		Assert.Contains("url=http://b.example/", d.Screen());

		Assert.True(d.Run("key back"));
		Assert.Contains("activity finished: WebviewActivity", printed());
		Assert.Equal("MainActivity", d.Current.GetType().Name);
	});

	[Fact]
	public void AssetWebPageIsLoadedAsDataWithoutActionItems() => Session((d, printed) =>
	{
		Assert.True(d.Run("start WebviewActivity urlkey=appinfo/en-app-info.html assetkey=true showactionitemskey=false"), printed());
		var page = d.Screen();
		Assert.Contains("html: <!DOCTYPE html>", page);
		Assert.Contains("<p>Version _VERSION_</p>", page);
		Assert.DoesNotContain("menu:", page);
	});

	[Fact]
	public void BrochureIsCopiedOnceAndServedThroughTheProvider() => Session((d, printed) =>
	{
		// The copy runs in the background behind a progress dialog; the user waits for the viewer.
		Assert.True(d.Run("tap info_button\ntap brochure_button\nwait 500"), printed());
		Assert.True(d.Run("tap brochure_button"));

		var log = printed();
		// Only the first tap copies (behind the progress dialog); the second finds the copy.
		Assert.Single(Regex.Matches(log, "progress dialog shown"));
		Assert.Equal(329, new FileInfo(Path.Combine(d.DataDir, "files", Utils.HearingJourneyFile)).Length);
		// The copy's continuation opens the viewer off the UI thread, so other lines may come between.
		Assert.Equal(2, Regex.Matches(log, @"outside app \(viewer\): android.intent.action.VIEW content://listencarefullymono.androidapp.pdfprovider/\S*Journey_To_Better_Hearing_Brochure.pdf type=application/pdf").Count);
		Assert.Equal(2, Regex.Matches(log, "viewer read 329 bytes through PdfContentProvider").Count);

		// A failed copy leaves no file and opens no viewer; the user is told.
		d.OnUi(() => ((IViewPdf)d.Current).View("Missing.pdf"));
		Assert.True(d.Run("wait 500"));
		Assert.Contains("dialog: \"Error\"", d.Screen());
		Assert.DoesNotContain("Missing.pdf type=", printed());
		Assert.False(File.Exists(Path.Combine(d.DataDir, "files", "Missing.pdf")));
	});

	[Fact]
	public void BrochureWithoutAPdfViewerPromptsToGetOne() => Session((d, printed) =>
	{
		Assert.True(d.Run("tap info_button\ntap brochure_button"), printed());
		Assert.Contains("no outside app for: android.intent.action.VIEW content://", printed());
		Assert.Contains("dialog: \"No application found\"", d.Screen());
		Assert.True(d.Run("dialog negative"));
		Assert.DoesNotContain("dialog:", d.Screen());
		// Without an app store either, Download tells the user so.
		Assert.True(d.Run("tap brochure_button\ndialog positive"));
		Assert.Contains("dialog: \"Error\"", d.Screen());
	}, noOutsideApps: true);
}
