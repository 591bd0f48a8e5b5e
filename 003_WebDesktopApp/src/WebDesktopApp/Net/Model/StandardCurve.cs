namespace WebDesktopApp.Net.Model
{
    /// <summary>
    /// The standard volume-delay curve of an arc (column cdefl of its assignment parameters);
    /// B is the BPR curve.
    /// </summary>
    public enum StandardCurve
    {
        A,
        B,
        C,
        D
    }
}
