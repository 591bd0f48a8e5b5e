namespace ExtComponents
{
    /// <summary>
    /// A component that is a single control rather than a container of others.
    /// </summary>
    public abstract class ExtControl : ExtComponent
    {
    }
}
