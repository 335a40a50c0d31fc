/// <summary>
/// A class with only an empty constructor and no data.
/// </summary>
public class qfloat {
	public qfloat() {
	}
}
