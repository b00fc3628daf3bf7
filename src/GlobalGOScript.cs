/*
 * Root of the game state; Awake sets instance, which Login reads, so Awake must come before Start.
 */
using UnityEngine;

public class GlobalGOScript : MonoBehaviour {

	public static GlobalGOScript instance;
	public PlayerManager playerManager = new PlayerManager ();
	public GameManager gameManager = new GameManager ();
	public WindowInstanceManager windowInstanceManager;
	// The game's server, set in the scene.
	public string serverUrl;

	void Awake () {
		instance = this;
	}

	void Start () {
		// Not awaited: a failure shows only as flags left false.
		_ = playerManager.loginManager.Login (serverUrl);
	}
}
