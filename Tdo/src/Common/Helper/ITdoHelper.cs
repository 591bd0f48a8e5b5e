namespace Tdo.Common.Helper
{
    /// <summary>
    /// The model helper the table, view and stored procedure wrappers run their commands through.
    /// </summary>
    public interface ITdoHelper
    {
        /// <summary>
        /// The connection string of the database the model describes.
        /// </summary>
        string ConnectionString { get; }
    }
}
