namespace Tdo.Common.Entities.Tables
{
    /// <summary>
    /// A table wrapper of a model.
    /// </summary>
    public interface ITdoTable
    {
    }
}
