/// <summary>
/// The SQL filter ("AND O.xxxId IN (...)") built for one object type of a cluster.
/// </summary>
public class ObjectTypeFilter
{
    public string objtype;
    public string filter;
}
