/*
 * Fetches the player's and city's data sets from the server one after another, parses the ones the
 * scripts use into the game manager, and raises one flag per set so the login bar can show
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

public class LoginManager {

	/// <summary>
	/// Set in declaration order; gotUnitConstants, the last, means every set is in.
	/// </summary>
	public bool gotPlayerInfo;
	public bool gotPlayerCities;
	public bool gotCityBuildings;
	public bool gotCityFields;
	public bool gotCityValleys;
	public bool gotCityGenerals;
	public bool gotCityResources;
	public bool gotCityTreasures;
	public bool gotCityUnits;
	public bool gotBuildingConstants;
	public bool gotUnitConstants;

	/// <summary>
	/// Asks the server for each data set in turn; each flag turns true once its data has arrived.
	/// A failed request fails the task and leaves the later flags false.
	/// </summary>
	public async Task Login (string serverUrl) {
		// Reads instance, so GlobalGOScript's Awake must have run, or the task faults here.
		GameManager gameManager = GlobalGOScript.instance.gameManager;
		using (HttpClient client = new HttpClient ()) {
			client.BaseAddress = new Uri (serverUrl);
			// The body is dropped; only a failing status stops the login here.
			await client.GetStringAsync ("player_info");
			gotPlayerInfo = true;
			gameManager.cityManager.myCities = JsonConvert.DeserializeObject<List<MyCityModel>> (await client.GetStringAsync ("player_cities"));
			// An empty city list throws here and stops the login.
			gameManager.cityManager.currentCity = gameManager.cityManager.myCities [0];
			gotPlayerCities = true;
			await client.GetStringAsync ("city_buildings");
			gotCityBuildings = true;
			await client.GetStringAsync ("city_fields");
			gotCityFields = true;
			await client.GetStringAsync ("city_valleys");
			gotCityValleys = true;
			await client.GetStringAsync ("city_generals");
			gotCityGenerals = true;
			await client.GetStringAsync ("city_resources");
			gotCityResources = true;
			await client.GetStringAsync ("city_treasures");
			gotCityTreasures = true;
			// Stored where the training tiles read unit counts.
			gameManager.cityManager.unitsManager.cityUnits = JsonConvert.DeserializeObject<UnitsModel> (await client.GetStringAsync ("city_units"));
			gotCityUnits = true;
			await client.GetStringAsync ("building_constants");
			gotBuildingConstants = true;
			// Keys are internal unit names such as Holly_Man, as the tiles look them up.
			gameManager.unitConstants = JsonConvert.DeserializeObject<Dictionary<string, UnitConstantModel>> (await client.GetStringAsync ("unit_constants"));
			gotUnitConstants = true;
		}
	}
}
