using UnityEngine;
using UnityEngine.UI;

public class WindowInstanceManager : MonoBehaviour {

	public GameObject unitDetailsWindow;
	public Text unitDetailsName;

	public void openUnitDetails (string unitName) {
		// The same key rule as the training tile's name.
		unitDetailsName.text = SmartLocalization.LanguageManager.Instance.GetTextValue ("SWOTSELocalization." + unitName.Replace ("_", string.Empty));
		unitDetailsWindow.SetActive (true);
	}
}
