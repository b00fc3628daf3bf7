/*
 * Holds the player's cities, which one is current, and its units.
 */
using System.Collections.Generic;

public class CityManager {

	public MyCityModel currentCity;
	public List<MyCityModel> myCities;
	public UnitsManager unitsManager = new UnitsManager ();
}
