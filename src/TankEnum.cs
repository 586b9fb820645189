namespace BlitzkriegTechnology
{
    /// <summary>
    /// The tank types a lineup slot can name. Empty must stay 0: a zero lineup word is an empty
    /// slot. Tank(uint) reads a lineup word as two decimal digits, so there are exactly ten values;
    /// 1 to 9 are the enemy types in the order the game introduces them.
    /// </summary>
    public enum TankEnum
    {
        Empty,
        Brown,
        Ash,
        Marine,
        Yellow,
        Pink,
        Green,
        Violet,
        White,
        Black
    }
}
