namespace TELREVIO.Manager.Structure
{
    /// <summary>
    /// The way the blade turns, or the side it starts drawing from.
    /// </summary>
    public enum Direction
    {
        Up = 0,
        Down = 1
    }
}
