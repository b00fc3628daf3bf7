/// <summary>
/// Holds the current city's unit counts as the login stores them.
/// </summary>
public class UnitsManager {

	public UnitsModel cityUnits;
}
