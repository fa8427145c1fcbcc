/// <summary>
/// Seven placement values: None, four corner positions and two middle positions.
/// </summary>
public enum Alignment
{
    None,
    LeftTop,
    RightTop,
    LeftBot,
    RightBot,
    MiddleTop,
    MiddleBot
};
