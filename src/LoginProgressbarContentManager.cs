/*
 * Drives a login loading bar: each frame it counts how many of eleven LoginManager data flags are
 * set and widens the bar by an equal share per flag. Start fixes the share and collapses the bar,
 * and Update rebuilds the width from zero.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoginProgressbarContentManager : MonoBehaviour {

	public RectTransform progressTransform;
	private LoginManager loginManager;
	private long loadCount = 11;
	private float step;

	void Start () {
		// Each arrived data flag adds this share of the 450-unit bar width; with loadCount 11 that
		// is about 40.9 units.
		step = 450f/loadCount;
		loginManager = GlobalGOScript.instance.playerManager.loginManager;
		// An x of -450 pulls the right edge fully left, so the bar starts empty.
		progressTransform.offsetMax = new Vector2(-450, -8);
	}

	void Update () {
		float length = 0;

		if(loginManager.gotBuildingConstants)
			length += step;
		if(loginManager.gotCityBuildings)
			length += step;
		if(loginManager.gotCityFields)
			length += step;
		if(loginManager.gotCityValleys)
			length += step;
		if(loginManager.gotCityGenerals)
			length += step;
		if(loginManager.gotCityResources)
			length += step;
		if(loginManager.gotCityUnits)
			length += step;
		if(loginManager.gotPlayerCities)
			length += step;
		if(loginManager.gotPlayerInfo)
			length += step;
		if(loginManager.gotUnitConstants)
			length += step;
		if(loginManager.gotCityTreasures)
			length += step;
		// With all eleven flags set, length is 450, x reaches 0 and the bar is full.
		progressTransform.offsetMax = new Vector2(-450 + length, -8);

	}
}
