namespace HoroScope
{
    /// <summary>
    /// Indexes of the plnt arrays: 1 Sun, 2 Moon, 10 the ascendant.
    /// </summary>
    internal enum Planets
    {
        SUN = 1,
        MOON = 2,
        ASC = 10
    }
}
