using System;
using NPack.Interfaces;

namespace NPack
{
    /// <summary>
    /// A square row-major matrix of homogeneous coordinates, built up step by step. Each call
    /// appends its step (M = M x step), so the steps apply to a point in the order called, and a
    /// translation sits in the last row.
    /// </summary>
    public class AffineMatrix<T> : Matrix<T> where T : struct, IComputable<T>
    {
        /// <summary>
        /// Starts as the rank x rank identity. Row-major is the only format.
        /// </summary>
        public AffineMatrix(MatrixFormat format, int rank)
            : base(rank, rank)
        {
            for (int i = 0; i < rank; i++)
                Elements[i][i] = default(T).FromDouble(1);
        }

        /// <summary>
        /// Turns about the origin by radians; a positive angle turns (1, 0) towards (0, 1). The
        /// axis is null: only the 2-D rotation, in the first two coordinates, is written.
        /// </summary>
        public void RotateAlong(IVector<T> axis, double radians)
        {
            T[][] step = Identity();
            T cos = default(T).FromDouble(Math.Cos(radians));
            T sin = default(T).FromDouble(Math.Sin(radians));
            step[0][0] = cos;
            step[0][1] = sin;
            step[1][0] = sin.Negative();
            step[1][1] = cos;
            Elements = Multiply(Elements, step);
        }

        /// <summary>
        /// Moves by an offset of rank - 1 components.
        /// </summary>
        public void Translate(IVector<T> offset)
        {
            T[][] step = Identity();
            for (int i = 0; i < step.Length - 1; i++)
                step[step.Length - 1][i] = offset[i];
            Elements = Multiply(Elements, step);
        }

        /// <summary>
        /// Scales each axis by its factor, of rank - 1; a negative factor mirrors that axis.
        /// </summary>
        public void Scale(IVector<T> factors)
        {
            T[][] step = Identity();
            for (int i = 0; i < step.Length - 1; i++)
                step[i][i] = factors[i];
            Elements = Multiply(Elements, step);
        }

        /// <summary>
        /// Turns about a point of rank - 1 components: translates by minus the point, rotates,
        /// then translates back.
        /// </summary>
        public void RotateAt(IVector<T> point, IVector<T> axis, double radians)
        {
            T[] toOrigin = new T[Elements.Length - 1];
            for (int i = 0; i < toOrigin.Length; i++)
                toOrigin[i] = point[i].Negative();
            Translate(new Vector<T>(toOrigin));
            RotateAlong(axis, radians);
            Translate(point);
        }

        private T[][] Identity()
        {
            return new AffineMatrix<T>(MatrixFormat.RowMajor, Elements.Length).Elements;
        }
    }
}
