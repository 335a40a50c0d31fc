/// <summary>
/// A bonus known only by its name; subclasses add rewards.
/// </summary>
public class Bonus {
	public string name;

	public Bonus(string name) {
		this.name = name;
	}
}
