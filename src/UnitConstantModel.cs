/// <summary>
/// One unit type's training costs in resources and its training time in seconds.
/// </summary>
public class UnitConstantModel {

	public long food_price;
	public long wood_price;
	public long stone_price;
	public long iron_price;
	public long cooper_price;
	public long silver_price;
	public long gold_price;
	public long time_seconds;
}
