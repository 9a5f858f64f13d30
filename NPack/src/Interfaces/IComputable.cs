namespace NPack.Interfaces
{
    /// <summary>
    /// The arithmetic that the matrices need of a component type. A component's default value is
    /// its zero.
    /// </summary>
    public interface IComputable<T>
    {
        T Add(T b);

        T Multiply(T b);

        T Negative();

        /// <summary>
        /// Makes a component from a double, for 1, cosines and sines; the instance's own value is
        /// not read.
        /// </summary>
        T FromDouble(double value);
    }
}
