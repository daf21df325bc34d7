/// <summary>
/// Enum with no named members; its default value is 0.
/// </summary>
public enum BuffState
{
}
