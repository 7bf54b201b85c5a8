/// <summary>
/// Conversions of loosely typed values
/// </summary>
public static class Cast
{
    /// <summary>
    /// The value's text, or "" for null
    /// </summary>
    public static string ToString(object value)
    {
        return value == null ? "" : value.ToString();
    }
}
