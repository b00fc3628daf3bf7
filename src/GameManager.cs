using System.Collections.Generic;

public class GameManager {

	public CityManager cityManager = new CityManager ();
	// Keyed by the internal unit name.
	public Dictionary<string, UnitConstantModel> unitConstants;
}
