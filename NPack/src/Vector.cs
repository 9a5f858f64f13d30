using NPack.Interfaces;

namespace NPack
{
    /// <summary>
    /// A vector that holds its components in an array.
    /// </summary>
    public class Vector<T> : IVector<T>
    {
        private readonly T[] _components;

        public Vector(params T[] components)
        {
            _components = components;
        }

        public T this[int index]
        {
            get { return _components[index]; }
        }
    }
}
