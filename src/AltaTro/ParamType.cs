/*
 * Parameter kinds, each with a fixed numeric value.
 */
namespace AltaTro
{
    public enum ParamType
    {
        Text = 0,
        Area = 1,
        Length = 2,
        Bool = 3,
        Angle = 4,
    }
}
