/*
 * Fills a unit's training card at Start from the game manager's unit constants: seven resource
 * prices, the training time in seconds and a localized name. The number of that unit in the city
 * is written at Start and then rewritten on every physics step by FixedUpdate, so the count
 * follows changes to the city's unit record with no other update call. Both methods reach all data
 * through GlobalGOScript.instance, so that object, its game manager and the city manager's units
 * manager must exist before Start runs. OpenTrainMenu passes the same unit key on to the window
 * manager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// shows the costs, training time, name and city count of a unit. when the player clicks it opens the unit details window.
/// </summary>
public class TrainingIconManager:MonoBehaviour{

	/// <summary>
	/// Set per card, this one key drives everything: it indexes unitConstants, builds the
	/// localization key and selects the count field in both switches. The switches compare with
	/// exact, case-sensitive strings, so the value must match a case label character for character,
	/// e.g. "Spear_Man".
	/// </summary>
	public string internalUnitName;
	public Text foodPrice;
	public Text woodPrice;
	public Text stonePrice;
	public Text ironPrice;
	public Text copperPrice;
	public Text silverPrice;
	public Text goldPrice;
	/// <summary>
	/// Shows the raw seconds value with " S" appended, so a time_seconds of 30 reads "30 S"; no
	/// conversion to minutes is done.
	/// </summary>
	public Text trainingTime;
	/// <summary>
	/// Keeps whatever text it already had when cityUnits is null or the unit name has no case in
	/// the switch.
	/// </summary>
	public Text unitCount;
	public Text unitName;

	// Use this for initialization
	void Start () {
			// Every price line indexes unitConstants again with the same key, so a name the
			// collection does not recognise affects every line here, not just one.
			this.foodPrice.text = GlobalGOScript.instance.gameManager.unitConstants [internalUnitName].food_price.ToString ();
			this.woodPrice.text = GlobalGOScript.instance.gameManager.unitConstants [internalUnitName].wood_price.ToString ();
			this.stonePrice.text =  GlobalGOScript.instance.gameManager.unitConstants [internalUnitName].stone_price.ToString ();
			this.ironPrice.text = GlobalGOScript.instance.gameManager.unitConstants [internalUnitName].iron_price.ToString ();
			// The copper label is fed from the field named cooper_price.
			this.copperPrice.text =  GlobalGOScript.instance.gameManager.unitConstants [internalUnitName].cooper_price.ToString ();
			this.silverPrice.text = GlobalGOScript.instance.gameManager.unitConstants [internalUnitName].silver_price.ToString ();
			this.goldPrice.text =  GlobalGOScript.instance.gameManager.unitConstants [internalUnitName].gold_price.ToString ();
			this.trainingTime.text  =  GlobalGOScript.instance.gameManager.unitConstants [internalUnitName].time_seconds.ToString ()+" S";
			// The localization key is the unit name with every underscore removed and a fixed
			// prefix added: "Scout_Rider" becomes "SWOTSELocalization.ScoutRider".
			this.unitName.text = SmartLocalization.LanguageManager.Instance.GetTextValue ("SWOTSELocalization."+internalUnitName.Replace("_",string.Empty));
			// cityUnits can be null when Start runs; the count is then skipped here and filled by
			// the first FixedUpdate that finds it set.
			if (GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits!=null) {
					// Maps each unit name to its own count field on cityUnits; a name with no
					// matching case falls to default and leaves the count text unchanged without
					// any error.
					switch (internalUnitName) {
					case "Worker":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.workers_count.ToString ();
							break;
					case "Spy":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.spy_count.ToString ();
							break;
					// These labels are compared against internalUnitName exactly as written, so
					// they must stay spelled the same as the keys used in unitConstants and on the
					// cards.
					case "Swards_Man":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.swards_man_count.ToString ();
							break;
					case "Spear_Man":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.spear_man_count.ToString ();
							break;
					case "Pike_Man":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.pike_man_count.ToString ();
							break;
					case "Scout_Rider":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.scout_rider_count.ToString ();
							break;
					case "Light_Cavalry":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.light_cavalry_count.ToString ();
							break;
					case "Heavy_Cavalry":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.heavy_cavalry_count.ToString ();
							break;
					case "Archer":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.archer_count.ToString ();
							break;
					case "Archer_Rider":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.archer_rider_count.ToString ();
							break;
					case "Holly_Man":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.holly_man_count.ToString ();
							break;
					case "Wagon":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.wagon_count.ToString ();
							break;
					case "Trebuchet":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.trebuchet_count.ToString ();
							break;
					case "Siege_Towers":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.siege_towers_count.ToString ();
							break;
					case "Battering_Ram":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.battering_ram_count.ToString ();
							break;
					case "Ballista":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.ballista_count.ToString ();
							break;
					default:
							break;
					}
			}
	}

	/// <summary>
	/// Repeats the Start count switch on every physics step whether or not the count changed.
	/// Adding a unit type means adding a case here and in Start, or the count is set in one place
	/// but not the other.
	/// </summary>
	public void FixedUpdate(){
			if (GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits!=null) {
					switch (internalUnitName) {
					case "Worker":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.workers_count.ToString ();
							break;
					case "Spy":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.spy_count.ToString ();
							break;
					case "Swards_Man":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.swards_man_count.ToString ();
							break;
					case "Spear_Man":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.spear_man_count.ToString ();
							break;
					case "Pike_Man":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.pike_man_count.ToString ();
							break;
					case "Scout_Rider":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.scout_rider_count.ToString ();
							break;
					case "Light_Cavalry":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.light_cavalry_count.ToString ();
							break;
					case "Heavy_Cavalry":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.heavy_cavalry_count.ToString ();
							break;
					case "Archer":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.archer_count.ToString ();
							break;
					case "Archer_Rider":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.archer_rider_count.ToString ();
							break;
					case "Holly_Man":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.holly_man_count.ToString ();
							break;
					case "Wagon":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.wagon_count.ToString ();
							break;
					case "Trebuchet":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.trebuchet_count.ToString ();
							break;
					case "Siege_Towers":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.siege_towers_count.ToString ();
							break;
					case "Battering_Ram":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.battering_ram_count.ToString ();
							break;
					case "Ballista":
							this.unitCount.text = GlobalGOScript.instance.gameManager.cityManager.unitsManager.cityUnits.ballista_count.ToString ();
							break;
					default:
							break;
					}
			}
	}
	public void OpenTrainMenu() {
			// Passes the raw internal key, not the localized display name, so the details window
			// receives the same identifier that indexes unitConstants.
			GlobalGOScript.instance.windowInstanceManager.openUnitDetails (this.internalUnitName);
	}
}
