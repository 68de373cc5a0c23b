namespace Planet.Tools
{
    /// <summary>
    /// Two values kept together, such as a list item's label and its value.
    /// </summary>
    public class Couple<TFirst, TSecond>
    {
        public TFirst First { get; private set; }
        public TSecond Second { get; private set; }

        public Couple(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }
    }
}
