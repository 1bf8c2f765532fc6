namespace JalraRo.Exchange.Categories
{
    /// <summary>
    /// Colour of a category as the mailbox's category list stores it: -1 for none, otherwise the
    /// number of one of Outlook's 25 preset colours.
    /// </summary>
    public enum CategoryColor
    {
        None = -1,
        Red = 0,
        Orange = 1,
        Peach = 2,
        Yellow = 3,
        Green = 4,
        Teal = 5,
        Olive = 6,
        Blue = 7,
        Purple = 8,
        Maroon = 9,
        Steel = 10,
        DarkSteel = 11,
        Gray = 12,
        DarkGray = 13,
        Black = 14,
        DarkRed = 15,
        DarkOrange = 16,
        DarkPeach = 17,
        DarkYellow = 18,
        DarkGreen = 19,
        DarkTeal = 20,
        DarkOlive = 21,
        DarkBlue = 22,
        DarkPurple = 23,
        DarkMaroon = 24
    }
}
