namespace Tdo.Common.Entities.Views
{
    /// <summary>
    /// A view wrapper of a model.
    /// </summary>
    public interface ITdoView
    {
    }
}
