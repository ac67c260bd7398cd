/*
 * Task kinds, each with a fixed numeric value.
 */
namespace AltaTro
{
    public enum TaskType
    {
        Building = 0,
        Generic = 1,
        Terrain = 2,
        Vegetation = 3,
        TwoDee = 4,
        Ortofoto = 5,
    }
}
