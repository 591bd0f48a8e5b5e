/// <summary>
/// A group of rows: its key and the rows that share it.
/// </summary>
public class bl<TKey, TData>
{
    public TKey key;
    public TData data;

    public bl(TKey key, TData data)
    {
        this.key = key;
        this.data = data;
    }
}
