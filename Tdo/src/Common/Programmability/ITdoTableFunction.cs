namespace Tdo.Common.Programmability
{
    /// <summary>
    /// A table-valued function wrapper of a model.
    /// </summary>
    public interface ITdoTableFunction
    {
    }
}
