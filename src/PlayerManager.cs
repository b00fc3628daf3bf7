/// <summary>
/// Holds the login manager, the player's part of the game state.
/// </summary>
public class PlayerManager {

	public LoginManager loginManager = new LoginManager ();
}
