using System;

public static class About
{
    /// <summary>
    /// The version of the web desktop's assembly.
    /// </summary>
    public static Version ApplicationVersion()
    {
        return typeof(About).Assembly.GetName().Version;
    }
}
