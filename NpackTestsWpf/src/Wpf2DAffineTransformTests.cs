/*
 * NUnit test fixture that holds one WPF 2D affine matrix field.
 */
using System.Windows.Media;
using NUnit.Framework;

namespace Npack.Tests.Wpf {
    [TestFixture]
    public class Wpf2DAffineTransformTests {
        /// <summary>
        /// A parameterless Matrix is the identity transform.
        /// </summary>
        private Matrix m1 = new Matrix();
    }
}
