/*
 * Checks that NPack's AffineMatrix over single-precision components gives the same results as the
 * GDI+ Matrix from System.Drawing for rotation, translation, scaling, rotation about a point, and
 * a chain of these. Each test builds one transform of each kind from matching arguments, with GDI+
 * taking degrees and NPack taking radians. It then compares the two matrices' coefficients and
 * where each sends the points (1,0) and (0,1). GDI+ transforms PointF arrays in place, while NPack
 * takes the same points as homogeneous vectors with a third component of 1 and returns new
 * vectors.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using NPack;
using MatrixF = NPack.Matrix<NPack.SingleComponent>;
using VectorF = NPack.Vector<NPack.SingleComponent>;
using NUnit.Framework;
using System.Collections.Generic;
using NPack.Interfaces;
using AffineMatrix = NPack.AffineMatrix<NPack.SingleComponent>;

namespace NPack.Tests.Gdi
{
    [TestFixture]
    public class GdiAffineTransformTests
    {
        /// <summary>
        /// Absolute tolerance for every float comparison, covering rounding from trigonometry on
        /// angles such as π/4 and from mixing float and double arithmetic.
        /// </summary>
        private static readonly float _e = 0.0005f;

        [Test]
        public void RotationTest()
        {
            Matrix matrix = new Matrix();
            // A 3x3 row-major matrix, so that row r, column c lines up with GDI+'s Elements array
            // of m11, m12, m21, m22, dx, dy read as three rows of two.
            AffineMatrix npackMatrix = new AffineMatrix(MatrixFormat.RowMajor, 3);

            matrix.Rotate(45);
            // GDI+ Rotate takes degrees and NPack takes radians, so 45 degrees becomes π/4.
            npackMatrix.RotateAlong(null, Math.PI / 4);

            PointF[] points = new PointF[]
			{
				new PointF(1, 0),
				new PointF(0, 1),
			};

            // Overwrites points in place: (1,0) becomes about (0.7071, 0.7071) and (0,1) becomes
            // about (-0.7071, 0.7071).
            matrix.TransformPoints(points);

            // The third component of 1 makes these homogeneous points, so the matrix's translation
            // row applies to them, as it does to a PointF in GDI+.
            VectorF[] unitVectors = new VectorF[]
			{
				new VectorF(1, 0, 1),
				new VectorF(0, 1, 1),
			};

            List<IVector<SingleComponent>> transformedNPackVectors = new List<IVector<SingleComponent>>();
            transformedNPackVectors.AddRange(npackMatrix.TransformVectors(unitVectors));

            // Only the 2x2 linear part is compared here. The index 2*r + c maps row r, column c
            // into GDI+'s six-element array; for example, r=1, c=0 reads Elements[2], which is
            // m21.
            for (int r = 0; r < 2; r++)
                for (int c = 0; c < 2; c++)
                    Assert.AreEqual(matrix.Elements[2 * r + c], (float)(SingleComponent)npackMatrix.Elements[r][c], _e);

            Assert.AreEqual(points[0].X, (float)(SingleComponent)transformedNPackVectors[0][0], _e);
            Assert.AreEqual(points[0].Y, (float)(SingleComponent)transformedNPackVectors[0][1], _e);
            Assert.AreEqual(points[1].X, (float)(SingleComponent)transformedNPackVectors[1][0], _e);
            Assert.AreEqual(points[1].Y, (float)(SingleComponent)transformedNPackVectors[1][1], _e);
        }

        [Test]
        public void TranslateTest()
        {
            Matrix matrix = new Matrix();
            AffineMatrix npackMatrix = new AffineMatrix(MatrixFormat.RowMajor, 3);

            matrix.Translate(5, -10);
            npackMatrix.Translate(new VectorF(5, -10));

            PointF[] points = new PointF[]
			{
				new PointF(1, 0),
				new PointF(0, 1),
			};

            // With dx=5 and dy=-10, (1,0) becomes (6,-10) and (0,1) becomes (5,-9).
            matrix.TransformPoints(points);

            VectorF[] unitVectors = new VectorF[]
			{
				new VectorF(1, 0, 1),
				new VectorF(0, 1, 1),
			};

            List<IVector<SingleComponent>> transformedNPackVectors = new List<IVector<SingleComponent>>();
            transformedNPackVectors.AddRange(npackMatrix.TransformVectors(unitVectors));

            // Rows 0 to 2 are compared, so row 2 of the NPack matrix must hold the translation,
            // matching Elements[4] and Elements[5], here 5 and -10.
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 2; c++)
                    Assert.AreEqual(matrix.Elements[2 * r + c], (float)(SingleComponent)npackMatrix.Elements[r][c], _e);

            Assert.AreEqual(points[0].X, (float)(SingleComponent)transformedNPackVectors[0][0], _e);
            Assert.AreEqual(points[0].Y, (float)(SingleComponent)transformedNPackVectors[0][1], _e);
            Assert.AreEqual(points[1].X, (float)(SingleComponent)transformedNPackVectors[1][0], _e);
            Assert.AreEqual(points[1].Y, (float)(SingleComponent)transformedNPackVectors[1][1], _e);
        }

        [Test]
        public void ScaleTest()
        {
            Matrix matrix = new Matrix();
            AffineMatrix npackMatrix = new AffineMatrix(MatrixFormat.RowMajor, 3);

            matrix.Scale(100, -100);
            npackMatrix.Scale(new VectorF(100, -100));

            PointF[] points = new PointF[]
			{
				new PointF(1, 0),
				new PointF(0, 1),
			};

            // Scaling by (100,-100) sends (1,0) to (100,0) and (0,1) to (0,-100).
            matrix.TransformPoints(points);

            VectorF[] unitVectors = new VectorF[]
			{
				new VectorF(1, 0, 1),
				new VectorF(0, 1, 1),
			};

            List<IVector<SingleComponent>> transformedNPackVectors = new List<IVector<SingleComponent>>();
            transformedNPackVectors.AddRange(npackMatrix.TransformVectors(unitVectors));

            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 2; c++)
                    Assert.AreEqual(matrix.Elements[2 * r + c], (float)(SingleComponent)npackMatrix.Elements[r][c], _e);

            Assert.AreEqual(points[0].X, (float)(SingleComponent)transformedNPackVectors[0][0], _e);
            Assert.AreEqual(points[0].Y, (float)(SingleComponent)transformedNPackVectors[0][1], _e);
            Assert.AreEqual(points[1].X, (float)(SingleComponent)transformedNPackVectors[1][0], _e);
            Assert.AreEqual(points[1].Y, (float)(SingleComponent)transformedNPackVectors[1][1], _e);
        }

        [Test]
        public void RotateAtTest()
        {
            Matrix matrix = new Matrix();
            AffineMatrix npackMatrix = new AffineMatrix(MatrixFormat.RowMajor, 3);

            // A half turn about (10,0) maps (x,y) to (20-x,-y), so (1,0) goes to (19,0) and (0,1)
            // goes to (20,-1). NPack is given the same pivot with an angle of π radians.
            matrix.RotateAt(180, new PointF(10, 0));
            npackMatrix.RotateAt(new VectorF(10, 0), null, Math.PI);

            PointF[] points = new PointF[]
			{
				new PointF(1, 0),
				new PointF(0, 1),
			};

            matrix.TransformPoints(points);

            VectorF[] unitVectors = new VectorF[]
			{
				new VectorF(1, 0, 1),
				new VectorF(0, 1, 1),
			};

            List<IVector<SingleComponent>> transformedNPackVectors = new List<IVector<SingleComponent>>();
            transformedNPackVectors.AddRange(npackMatrix.TransformVectors(unitVectors));

            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 2; c++)
                    Assert.AreEqual(matrix.Elements[2 * r + c], (float)(SingleComponent)npackMatrix.Elements[r][c], _e);

            Assert.AreEqual(points[0].X, (float)(SingleComponent)transformedNPackVectors[0][0], _e);
            Assert.AreEqual(points[0].Y, (float)(SingleComponent)transformedNPackVectors[0][1], _e);
            Assert.AreEqual(points[1].X, (float)(SingleComponent)transformedNPackVectors[1][0], _e);
            Assert.AreEqual(points[1].Y, (float)(SingleComponent)transformedNPackVectors[1][1], _e);
        }

        /// <summary>
        /// Marked Ignore, so NUnit skips it and reports it as ignored.
        /// </summary>
        [Test]
        [Ignore]
        public void ShearTest()
        {
        }

        [Test]
        public void CombinedTransformsTest()
        {
			Matrix matrix = new Matrix();
			AffineMatrix npackMatrix = new AffineMatrix(MatrixFormat.RowMajor, 3);

			matrix.Rotate(45);
			// MatrixOrder.Append applies each new operation after those already in the matrix, so
			// a point is rotated, then translated, then scaled, then rotated 30 degrees about
			// (33,33).
			matrix.Translate(10, 103, MatrixOrder.Append);
			matrix.Scale(-1, 13, MatrixOrder.Append);
			matrix.RotateAt(30, new PointF(33, 33), MatrixOrder.Append);

			// The NPack calls follow the same sequence, with 30 degrees given as π/6. The
			// comparison below passes only if they compose in the same order as GDI+'s appended
			// operations.
			npackMatrix.RotateAlong(null, Math.PI / 4);
			npackMatrix.Translate(new VectorF(10, 103));
			npackMatrix.Scale(new VectorF(-1, 13));
			npackMatrix.RotateAt(new VectorF(33, 33), null, Math.PI / 6);

            // The full 3x2 block, including the translation row built up by the chain, is checked
            // before any point is transformed.
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 2; c++)
                    Assert.AreEqual(matrix.Elements[2 * r + c], (float)(SingleComponent)npackMatrix.Elements[r][c], _e);

            PointF[] points = new PointF[]
			{
				new PointF(1, 0),
				new PointF(0, 1),
			};

            matrix.TransformPoints(points);

            VectorF[] unitVectors = new VectorF[]
			{
				new VectorF(1, 0, 1),
				new VectorF(0, 1, 1),
			};

            List<IVector<SingleComponent>> transformedNPackVectors = new List<IVector<SingleComponent>>();
            transformedNPackVectors.AddRange(npackMatrix.TransformVectors(unitVectors));

            // These point checks confirm that the two matrices also agree when applied, not just
            // in their stored coefficients.
            Assert.AreEqual(points[0].X, (float)(SingleComponent)transformedNPackVectors[0][0], _e);
            Assert.AreEqual(points[0].Y, (float)(SingleComponent)transformedNPackVectors[0][1], _e);
            Assert.AreEqual(points[1].X, (float)(SingleComponent)transformedNPackVectors[1][0], _e);
            Assert.AreEqual(points[1].Y, (float)(SingleComponent)transformedNPackVectors[1][1], _e);
        }
    }
}
