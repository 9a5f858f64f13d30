namespace NPack
{
    /// <summary>
    /// How a matrix is laid out. Row-major: a point is a row vector, and p' = p x M.
    /// </summary>
    public enum MatrixFormat
    {
        RowMajor,
    }
}
