namespace Tdo.Common.Programmability
{
    /// <summary>
    /// A stored procedure wrapper of a model.
    /// </summary>
    public interface ITdoStoredProcedure
    {
    }
}
