/*
 * Runs the real login against GameServer serving a folder of JSON files, then checks where the
 * data lands and how far the login bar has moved. Tests run one at a time, as the assembly
 * attribute sets, since each replaces the shared GlobalGOScript.instance.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class LoginTests {

	GlobalGOScript global;
	LoginProgressbarContentManager bar;

	// Starts the bar, then logs in against the stand-in server serving folder on a free loopback port.
	async Task Login (string folder) {
		// Port 0 lets the system pick a free port; the probe is closed so the HTTP listener can
		// take it.
		TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop ();
		HttpListener server = GameServer.Start (url, folder);
		global = new GameObject ().AddComponent<GlobalGOScript> ();
		global.gameObject.SendMessage ("Awake");
		bar = new GameObject ().AddComponent<LoginProgressbarContentManager> ();
		bar.progressTransform = bar.gameObject.AddComponent<RectTransform> ();
		bar.gameObject.SendMessage ("Start");
		try {
			await global.playerManager.loginManager.Login (url);
		} finally {
			// Stopped even when the login fails, so the port is freed.
			server.Stop ();
		}
	}

	[Fact]
	public async Task Login_stores_the_data_where_the_scripts_read_it_and_fills_the_bar () {
		await Login (Path.Combine (AppContext.BaseDirectory, "server"));
		CityManager cityManager = global.gameManager.cityManager;
		Assert.Equal (2, cityManager.myCities.Count);
		Assert.Same (cityManager.myCities [0], cityManager.currentCity);
		Assert.Equal ("city_1", cityManager.currentCity.image_name);
		Assert.Equal (3, cityManager.unitsManager.cityUnits.holly_man_count);
		Assert.Equal (240, global.gameManager.unitConstants ["Holly_Man"].time_seconds);
		// Start alone leaves the bar at x -450; one Update after all 11 sets moves x to 0, keeping
		// y at -8.
		Assert.Equal (new Vector2 (-450, -8), bar.progressTransform.offsetMax);
		bar.gameObject.SendMessage ("Update");
		Assert.Equal (0, bar.progressTransform.offsetMax.x, 3);
		Assert.Equal (-8, bar.progressTransform.offsetMax.y);
	}

	[Fact]
	public async Task A_missing_data_set_fails_the_login_and_the_bar_counts_what_arrived () {
		string folder = Directory.CreateTempSubdirectory ().FullName;
		foreach (string file in Directory.GetFiles (Path.Combine (AppContext.BaseDirectory, "server")))
			if (Path.GetFileName (file) != "city_units.json")
				File.Copy (file, Path.Combine (folder, Path.GetFileName (file)));
		// Without city_units.json the server answers 404, so GetStringAsync throws and the flags
		// stop after gotCityTreasures.
		await Assert.ThrowsAsync<HttpRequestException> (() => Login (folder));
		Assert.True (global.playerManager.loginManager.gotCityTreasures);
		Assert.False (global.playerManager.loginManager.gotUnitConstants);
		bar.gameObject.SendMessage ("Update");
		// Eight of eleven sets arrived: -450 + 8 × 450 / 11 ≈ -122.73.
		Assert.Equal (-450 + 8 * 450f / 11, bar.progressTransform.offsetMax.x, 3);
	}
}
