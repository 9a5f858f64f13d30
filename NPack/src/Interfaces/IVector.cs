namespace NPack.Interfaces
{
    /// <summary>
    /// A vector whose components are read by index.
    /// </summary>
    public interface IVector<T>
    {
        T this[int index] { get; }
    }
}
