namespace Planet.Controller
{
    /// <summary>
    /// The game clock, in ticks of a twentieth of a second.
    /// </summary>
    public interface ITimeController
    {
        long Ticks { get; }
    }
}
