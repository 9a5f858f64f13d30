/*
 * Wraps a float as a matrix component: each arithmetic method works on the held float and returns
 * its result through the implicit conversion from float, so default(SingleComponent) holds 0 and
 * is the zero that sums start from.
 */
using NPack.Interfaces;

namespace NPack
{
    /// <summary>
    /// A component that holds a float.
    /// </summary>
    public struct SingleComponent : IComputable<SingleComponent>
    {
        private readonly float _value;

        public SingleComponent(float value)
        {
            _value = value;
        }

        public SingleComponent Add(SingleComponent b)
        {
            return _value + b._value;
        }

        public SingleComponent Multiply(SingleComponent b)
        {
            return _value * b._value;
        }

        public SingleComponent Negative()
        {
            return -_value;
        }

        /// <summary>
        /// The cast rounds to float precision, and a double beyond float's range becomes infinity.
        /// </summary>
        public SingleComponent FromDouble(double value)
        {
            return (float)value;
        }

        public static implicit operator SingleComponent(float value)
        {
            return new SingleComponent(value);
        }

        public static explicit operator float(SingleComponent component)
        {
            return component._value;
        }
    }
}
