namespace Planet.Service.Tutorial {
	/// <summary>
	/// The tutorial's goals.
	/// </summary>
	public interface ITutorialService {
	}
}
