using UnityEngine;
using UnityEngine.UI;

public class RightPanel : MonoBehaviour {

	/// <summary>
	/// Only the first RightPanel to run Start sets this; later ones leave it unchanged.
	/// </summary>
	public static RightPanel instance;
	public RectTransform RightButtonsTransform;

	public Image cityIcon;
	public Text cityCoords;
	public Text citiesCount;

	public bool isOpened = true;

	public void Start() {
		if (!instance) {
			instance = this;
		}
	}

	/// <summary>
	/// Refreshes the city icon, coordinates and count each time the panel is enabled, but does
	/// nothing while GlobalGOScript.instance is null.
	/// </summary>
	private void OnEnable() {
		if (GlobalGOScript.instance == null) {
			return;
		}
		CityManager cityManager = GlobalGOScript.instance.gameManager.cityManager;
		cityIcon.sprite = Resources.Load<Sprite>("UI/CityIcon/"+cityManager.currentCity.image_name);
		cityCoords.text = cityManager.currentCity.posX.ToString()+","+ cityManager.currentCity.posY.ToString();
		// Counts owned cities other than the current one, so three cities show "+2".
		citiesCount.text = "+" + (cityManager.myCities.Count-1).ToString();
	}

	public void openOrClose() {
		RectTransform rectTransform = GetComponent<RectTransform>();
		if (isOpened) {
			// Closing slides the panel 157 units right and pulls the buttons to -10.
			rectTransform.anchoredPosition = rectTransform.anchoredPosition + (Vector2.right * 157f);
			RightButtonsTransform.offsetMin = new Vector2(-10, 0);
			RightButtonsTransform.offsetMax = new Vector2(-10, 0);
			isOpened = false;
		} else {
			// Opening sets x back to zero and keeps y; the buttons return to -167, which is -10
			// minus the 157 slide.
			rectTransform.anchoredPosition = rectTransform.anchoredPosition.y*Vector2.up;

			RightButtonsTransform.offsetMin = new Vector2(-167, 0);
			RightButtonsTransform.offsetMax = new Vector2(-167, 0);
			isOpened = true;
		}
	}
}
