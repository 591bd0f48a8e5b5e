/// <summary>
/// A map that also exposes, through parentObj, the map it wraps.
/// </summary>
interface IMapDecorator : IMap
{
    IMap parentObj { get; }
}
