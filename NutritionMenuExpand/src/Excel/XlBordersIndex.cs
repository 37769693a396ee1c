namespace Excel
{
    /// <summary>
    /// The index type of the embedded Excel interop Borders (Borders.cs). Nothing in the part indexes a
    /// Borders, so it holds no members.
    /// </summary>
    public enum XlBordersIndex
    {
    }
}
