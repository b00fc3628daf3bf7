/*
 * Tests the city screen's right panel and training tiles against a hand-built game state, set up
 * as a finished login would leave it. Global builds that state and sets instance through Awake;
 * Tile gives a tile a fresh Text for every public Text field. The panel test also checks that
 * activation before any game state exists leaves the texts alone, and the tile test that a null
 * unit set keeps the last count shown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CityScreenTests {

	static T Add<T> () where T : Component, new() {
		return new GameObject ().AddComponent<T> ();
	}

	// The global object with a city, its units and one unit's constants, as the login leaves them.
	static GlobalGOScript Global () {
		GlobalGOScript global = Add<GlobalGOScript> ();
		global.gameObject.SendMessage ("Awake");
		CityManager cityManager = global.gameManager.cityManager;
		cityManager.myCities = new List<MyCityModel> { new MyCityModel { image_name = "city_2", posX = 7, posY = 9 }, new MyCityModel (), new MyCityModel () };
		cityManager.currentCity = cityManager.myCities [0];
		cityManager.unitsManager.cityUnits = new UnitsModel { holly_man_count = 3 };
		global.gameManager.unitConstants = new Dictionary<string, UnitConstantModel> {
			{ "Holly_Man", new UnitConstantModel { food_price = 1, wood_price = 2, stone_price = 3, iron_price = 4, cooper_price = 5, silver_price = 6, gold_price = 7, time_seconds = 90 } }
		};
		return global;
	}

	static TrainingIconManager Tile (string internalUnitName) {
		TrainingIconManager tile = Add<TrainingIconManager> ();
		tile.internalUnitName = internalUnitName;
		foreach (FieldInfo field in typeof (TrainingIconManager).GetFields ().Where (field => field.FieldType == typeof (Text)))
			field.SetValue (tile, Add<Text> ());
		return tile;
	}

	[Fact]
	public void Right_panel_shows_the_current_city_and_opens_and_closes () {
		// Clears instance left by earlier tests, so the first activation sees no global object.
		GlobalGOScript.instance = null;
		GameObject panelObject = new GameObject ();
		panelObject.SetActive (false);
		RightPanel panel = panelObject.AddComponent<RightPanel> ();
		RectTransform panelTransform = panelObject.AddComponent<RectTransform> ();
		panel.cityIcon = Add<Image> ();
		panel.cityCoords = Add<Text> ();
		panel.cityCoords.text = "unchanged";
		panel.citiesCount = Add<Text> ();
		panel.RightButtonsTransform = Add<RectTransform> ();
		// Activation sends OnEnable; with no instance the panel must leave the texts as they are.
		panelObject.SetActive (true);
		Assert.Equal ("unchanged", panel.cityCoords.text);

		Global ();
		// Deactivating then activating sends OnEnable again, now with a current city.
		panelObject.SetActive (false);
		panelObject.SetActive (true);
		Assert.Equal ("city_2", panel.cityIcon.sprite.name);
		Assert.Equal ("7,9", panel.cityCoords.text);
		// Coordinates 7 and 9 show as "7,9", and three cities show as +2.
		Assert.Equal ("+2", panel.citiesCount.text);

		panelTransform.anchoredPosition = new Vector2 (0, 5);
		panel.openOrClose ();
		// Opening moves the panel 157 right and sets the buttons' left offset to -10; closing
		// restores x and sets -10 - 157 = -167, while y stays 5.
		Assert.Equal (new Vector2 (157, 5), panelTransform.anchoredPosition);
		Assert.Equal (new Vector2 (-10, 0), panel.RightButtonsTransform.offsetMin);
		panel.openOrClose ();
		Assert.Equal (new Vector2 (0, 5), panelTransform.anchoredPosition);
		Assert.Equal (new Vector2 (-167, 0), panel.RightButtonsTransform.offsetMin);
	}

	[Fact]
	public void Tile_shows_costs_name_and_a_count_that_follows_the_city_units () {
		GlobalGOScript global = Global ();
		TrainingIconManager tile = Tile ("Holly_Man");
		tile.gameObject.SendMessage ("Start");
		string[] texts = { tile.foodPrice.text, tile.woodPrice.text, tile.stonePrice.text, tile.ironPrice.text, tile.copperPrice.text, tile.silverPrice.text, tile.goldPrice.text, tile.trainingTime.text, tile.unitName.text, tile.unitCount.text };
		// Prices show as plain numbers, time as seconds with " S", and the name through the
		// localization key built from Holly_Man without its underscore.
		Assert.Equal (new[] { "1", "2", "3", "4", "5", "6", "7", "90 S", "Holy Man", "3" }, texts);

		global.gameManager.cityManager.unitsManager.cityUnits = new UnitsModel { holly_man_count = 8 };
		tile.gameObject.SendMessage ("FixedUpdate");
		Assert.Equal ("8", tile.unitCount.text);
		// A null unit set leaves the last count, 8, in place.
		global.gameManager.cityManager.unitsManager.cityUnits = null;
		tile.gameObject.SendMessage ("FixedUpdate");
		Assert.Equal ("8", tile.unitCount.text);
	}

	[Fact]
	public void Open_train_menu_opens_the_unit_details_window_with_the_units_name () {
		GlobalGOScript global = Global ();
		// Global builds no window manager, so this test wires one as the scene would.
		WindowInstanceManager windows = global.windowInstanceManager = global.gameObject.AddComponent<WindowInstanceManager> ();
		windows.unitDetailsWindow = new GameObject ();
		windows.unitDetailsWindow.SetActive (false);
		windows.unitDetailsName = Add<Text> ();
		Tile ("Holly_Man").OpenTrainMenu ();
		Assert.True (windows.unitDetailsWindow.activeSelf);
		Assert.Equal ("Holy Man", windows.unitDetailsName.text);
	}
}
