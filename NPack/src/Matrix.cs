using System.Collections.Generic;
using NPack.Interfaces;

namespace NPack
{
    /// <summary>
    /// A row-major matrix: Elements[r][c] is the entry in row r and column c.
    /// </summary>
    public class Matrix<T> where T : struct, IComputable<T>
    {
        public Matrix(int rows, int columns)
        {
            Elements = new T[rows][];
            for (int r = 0; r < rows; r++)
                Elements[r] = new T[columns];
        }

        public T[][] Elements { get; protected set; }

        /// <summary>
        /// Maps each vector as a row vector, v' = v x M; a vector has as many components as the
        /// matrix has rows.
        /// </summary>
        public IEnumerable<IVector<T>> TransformVectors(IEnumerable<IVector<T>> vectors)
        {
            foreach (IVector<T> vector in vectors)
            {
                T[] row = new T[Elements.Length];
                for (int k = 0; k < row.Length; k++)
                    row[k] = vector[k];
                yield return new Vector<T>(Multiply(new T[][] { row }, Elements)[0]);
            }
        }

        protected static T[][] Multiply(T[][] left, T[][] right)
        {
            T[][] product = new T[left.Length][];
            for (int r = 0; r < left.Length; r++)
            {
                // default(T) is the zero that each sum starts from.
                product[r] = new T[right[0].Length];
                for (int c = 0; c < product[r].Length; c++)
                    for (int k = 0; k < right.Length; k++)
                        product[r][c] = product[r][c].Add(left[r][k].Multiply(right[k][c]));
            }
            return product;
        }
    }
}
