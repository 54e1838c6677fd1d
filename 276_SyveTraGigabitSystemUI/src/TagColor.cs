/// <summary>
/// Names three color channels, Red, Green and Blue, numbered from zero.
/// </summary>
public enum TagColor
{
    Red = 0,
    Green = 1,
    Blue = 2,
}
