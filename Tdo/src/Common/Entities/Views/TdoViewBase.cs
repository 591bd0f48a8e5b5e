using System;

namespace Tdo.Common.Entities.Views
{
    /// <summary>
    /// Base of the view wrappers (read through SelectDataTable).
    /// </summary>
    [Serializable]
    public abstract class TdoViewBase : TdoEntityBase, ITdoView
    {
    }
}
