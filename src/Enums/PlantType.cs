/*
 * Plant kinds with explicit values 0 to 6. Plains is the default.
 */
namespace Planet.Enums
{
    public enum PlantType
    {
        Plains = 0,
        Desert = 1,
        Beach = 2,
        Cave = 3,
        Water = 4,
        Nether = 5,
        Crop = 6
    }
}
