namespace RalviDex.Abstraction
{
    /// <summary>
    /// Basic <see>Command</see> interface.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Executes the command with the given parameters.
        /// </summary>
        /// <param name="assetType">The type of the asset to be created.</param>
        /// <param name="assetUid">The Uid of the asset to be created.</param>
        /// <param name="content">The content to be provided to the API.</param>
        /// <returns>True if the command succeeded; false otherwise.</returns>
        bool Execute(string assetType, string assetUid, string content);
    }
}
