/// <summary>
/// A city from the server: image name and coordinates.
/// </summary>
public class MyCityModel {

	public string image_name;
	public long posX;
	public long posY;
}
