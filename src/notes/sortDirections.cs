namespace notes
{
    // how the notes list is sorted by its chosen column; none is the load order
    public enum sortDirections
    {
        none,
        asc,
        desc
    }
}
