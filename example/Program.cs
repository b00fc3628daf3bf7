// Plays the Unity engine's part: builds the scenes' objects, wires their fields as the inspector would, and sends
// the player loop's messages.
using System;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

string serverUrl = args.Length > 0 ? args [0] : "http://127.0.0.1:8080/";
string serverFolder = args.Length > 1 ? args [1] : "stubs/server";
GameServer.Start (serverUrl, serverFolder);

// The global object and its unit details window; Start starts the login.
GlobalGOScript global = Add<GlobalGOScript> ();
global.serverUrl = serverUrl;
WindowInstanceManager windows = global.windowInstanceManager = global.gameObject.AddComponent<WindowInstanceManager> ();
windows.unitDetailsWindow = new GameObject ();
windows.unitDetailsWindow.SetActive (false);
windows.unitDetailsName = Add<Text> ();
global.gameObject.SendMessage ("Awake");
global.gameObject.SendMessage ("Start");

// Login scene: one Update a frame until every data set is in (the last one sets gotUnitConstants).
LoginProgressbarContentManager bar = Add<LoginProgressbarContentManager> ();
bar.progressTransform = bar.gameObject.AddComponent<RectTransform> ();
bar.gameObject.SendMessage ("Start");
DateTime until = DateTime.Now.AddSeconds (5);
bool loaded;
do {
	Thread.Sleep (10);
	loaded = global.playerManager.loginManager.gotUnitConstants;
	bar.gameObject.SendMessage ("Update");
	Console.WriteLine ("login bar: " + bar.progressTransform.offsetMax.x);
} while (!loaded && DateTime.Now < until);
if (!loaded) {
	Console.WriteLine ("login did not finish");
	return 1;
}

// City scene: the right panel is built inactive, then activated.
GameObject panelObject = new GameObject ();
panelObject.SetActive (false);
RightPanel panel = panelObject.AddComponent<RightPanel> ();
RectTransform panelTransform = panelObject.AddComponent<RectTransform> ();
panel.cityIcon = Add<Image> ();
panel.cityCoords = Add<Text> ();
panel.citiesCount = Add<Text> ();
panel.RightButtonsTransform = Add<RectTransform> ();
panelObject.SetActive (true);
panelObject.SendMessage ("Start");
Console.WriteLine ("right panel: icon " + panel.cityIcon.sprite?.name + ", coords " + panel.cityCoords.text + ", cities " + panel.citiesCount.text);
for (int i = 0; i < 2; i++) {
	panel.openOrClose ();
	Console.WriteLine ("right panel " + (panel.isOpened ? "opened" : "closed") + ": x " + panelTransform.anchoredPosition.x + ", buttons " + panel.RightButtonsTransform.offsetMin.x);
}

// One training tile a unit.
foreach (string unitName in global.gameManager.unitConstants.Keys) {
	TrainingIconManager tile = Add<TrainingIconManager> ();
	tile.internalUnitName = unitName;
	foreach (FieldInfo field in typeof (TrainingIconManager).GetFields ())
		if (field.FieldType == typeof (Text))
			field.SetValue (tile, Add<Text> ());
	tile.gameObject.SendMessage ("Start");
	tile.gameObject.SendMessage ("FixedUpdate");
	Console.WriteLine ("tile " + unitName + ": " + tile.unitName.text + ", count " + tile.unitCount.text + ", food " + tile.foodPrice.text + ", wood " + tile.woodPrice.text + ", stone " + tile.stonePrice.text
		+ ", iron " + tile.ironPrice.text + ", copper " + tile.copperPrice.text + ", silver " + tile.silverPrice.text + ", gold " + tile.goldPrice.text + ", time " + tile.trainingTime.text);
	windows.unitDetailsWindow.SetActive (false);
	tile.OpenTrainMenu ();
	Console.WriteLine ("unit details window: " + (windows.unitDetailsWindow.activeSelf ? "open" : "closed") + ", " + windows.unitDetailsName.text);
}
return 0;

T Add<T> () where T : Component, new() {
	return new GameObject ().AddComponent<T> ();
}
