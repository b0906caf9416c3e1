using System;
using Melbenex.Units;
using Melbenex.Tam;

namespace Melbenex.TamMath {
    /// <summary>
    /// For an n-by-n symmetric positive definite matrix A, the Cholesky
    /// decomposition is an n-by-n lower triangular matrix L so that
    /// A = L*L'.
    /// </summary>
    /// <remarks>
    /// <para>
    /// If the matrix is not symmetric or positive definite, the constructor
    /// returns a partial decomposition and sets an internal flag that may
    /// be queried by the IsSPD property.
    /// </para>
    /// </remarks>
    [Serializable]
    public class CholeskyDecomposition {
        /// <summary> Returns a boolean flag denoting whether the matrix is symmetric and positive definite.</summary>
        /// <returns> true if the matrix is both symmetric and positive definite.</returns>
        public bool IsSPD { get; internal set; }

        /// <summary>Gets the triangular matrix.</summary>
        public Matrix TriangularMatrixL { get; }

        /// <summary>Solves A*X = B.</summary>
        /// <param name="matrixB">
        /// A B-by-Nrhs matrix with as many rows as A and any number of columns.
        /// </param>
        /// <returns>X so that L*L'*X = B.</returns>
        /// <exception cref="TamException">Matrix is not symmetric positive definite.</exception>
        /// <exception cref="ArgumentException">Matrix row dimensions must agree.</exception>
        public Matrix Solve(Matrix matrixB) {
            // Call only when the decomposition succeeded; a partial factor would give wrong
            // results.
            if (!IsSPD)
                throw new TamException("Matrix is not symmetric positive definite.");

            if (matrixB.Row != TriangularMatrixL.Row)
                throw new ArgumentException("Matrix row dimensions must agree.");

            var nX = matrixB.Column;
            // Works on a copy, so matrixB is left unchanged.
            var X = (Matrix)matrixB.Clone();

            // Solve L*Y = B;
            for (var k = 0; k < TriangularMatrixL.Row; k++) {
                for (var i = 0; i < nX; i++) {
                    for (var j = 0; j < k; j++) {
                        X[k, i] -= X[j, i] * TriangularMatrixL[k, j];
                    }
                    // Forward substitution with L; diagonal entries are positive for an SPD input,
                    // so the division is defined.
                    X[k, i] /= TriangularMatrixL[k, k];
                }
            }

            // Solve L'*X = Y;
            for (var k = TriangularMatrixL.Row - 1; k >= 0; k--) {
                for (var i = 0; i < nX; i++) {
                    for (var j = k + 1; j < TriangularMatrixL.Row; j++) {
                        // Back substitution with L' reads L transposed by swapping the indices.
                        X[k, i] -= X[j, i] * TriangularMatrixL[j, k];
                    }
                    X[k, i] /= TriangularMatrixL[k, k];
                }
            }
            return X;
        }
    }

    [Serializable]
    public class EigenvalueDecomposition {
        /// <summary>
        /// Gets the block diagonal eigenvalue matrix.
        /// Bi = A*Vi - Vi*lambdai.
        /// </summary>
        /// <value>The D.</value>
        public Matrix BlockDiagonalMatrixD { get; }

        /// <summary>
        /// Return the eigen vectors.
        /// </summary>
        /// <value>The V.</value>
        public Matrix Eigenvectors { get; }

        /// <summary> Returns the real parts of the eigenvalues.
        /// </summary>
        /// <returns> Real parts of the eigenvalues.</returns>
        public double[] GetEigenvaluesRealPart() {
            // Copies D into an identity matrix and takes its diagonal; for 2-by-2 complex blocks
            // both entries hold the shared real part.
            return ((DiagonalMatrix)DiagonalMatrix.Eye(BlockDiagonalMatrixD.Row).Copy(BlockDiagonalMatrixD, 0, 0)).Diagonal;
        }

        /// <summary> Returns the imaginary parts of the eigenvalues.
        /// </summary>
        /// <returns> Imaginary parts of the eigenvalues.</returns>
        public double[] GetEigenvaluesImaginaryPart() {
            var imaginary = new double[BlockDiagonalMatrixD.Row];
            for (var i = 0; i < BlockDiagonalMatrixD.Row; i++) {
                // A nonzero subdiagonal marks a complex pair; the pair's two imaginary parts are
                // taken from the off-diagonal entries and the index skips the partner row.
                if (i < (BlockDiagonalMatrixD.Row - 1) && BlockDiagonalMatrixD[i + 1, i] != 0) {
                    imaginary[i] = BlockDiagonalMatrixD[i, i + 1];
                    imaginary[i + 1] = BlockDiagonalMatrixD[i + 1, i];
                    i++;
                }
            }
            return imaginary;
        }
    }

    /// <summary>
    /// LU Decomposition.
    /// For an m-by-n matrix A with m >= n, the LU decomposition is an m-by-n
    /// unit lower triangular matrix L, an n-by-n upper triangular matrix U,
    /// and a permutation vector piv of length m so that A(piv,:) = L*U.
    /// If m &lt; n, then L is m-by-m and U is m-by-n.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The LU decomposition with pivoting always exists, even if the matrix is
    /// singular, so the constructor will never fail.  The primary use of
    /// the LU decomposition is in the solution of square systems of
    /// simultaneous linear equations. This will fail if the matrix is
    /// singular.
    /// </para>
    /// </remarks>
    [Serializable]
    public partial class LUDecomposition {
        /// <summary> Is the matrix nonsingular?</summary>
        /// <returns> true if U, and hence A, is nonsingular.</returns>
        public bool IsNonsingular { get; internal set; }

        /// <summary> Get lower triangular factor.</summary>
        public Matrix LowerTriangularMatrixL { get; }

        /// <summary> Return upper triangular factor.</summary>
        public Matrix UpperTriangularMatrixU { get; }

        /// <summary> Return pivot permutation vector.</summary>
        /// <returns> The pivot vector. (returns an array copy)</returns>
        public int[] GetPivotVector() {
            if (pivotVector == null)
                return null;
            // Returns a copy, so callers cannot change the stored pivots.
            var copy = new int[pivotVector.Length];
            Array.Copy(pivotVector, copy, pivotVector.Length);
            return copy;
        }

        /// <summary> Computes determinant for a square matrix.</summary>
        /// <returns> Determinant.</returns>
        /// <exception cref="TamException">Matrix is not square.</exception>
        public double Determinant() {
            if (UpperTriangularMatrixU.Row != UpperTriangularMatrixU.Column)
                throw new TamException("Matrix is not square");

            // A singular matrix gives 0 no matter what the diagonal holds; otherwise the result is
            // the product of U's diagonal, signed by the parity of the row permutation.
            var d = IsNonsingular ? 1d : 0d;
            if (pivotVector != null) {
                var p = (int[])pivotVector.Clone();
                for (var i = 0; i < p.Length; i++) {
                    while (p[i] != i) {
                        var t = p[p[i]];
                        p[p[i]] = p[i];
                        p[i] = t;
                        d = -d;
                    }
                }
            }
            for (var j = 0; j < UpperTriangularMatrixU.Row; j++) {
                d *= UpperTriangularMatrixU[j, j];
            }
            return d;
        }

        /// <summary> Solve a(column) linear system A * X = B using L and U cacheMatrix.</summary>
        /// <param name="matrixB">  matrixB: a(column) Matrix with as many rows as A 
        /// and any number of columns.</param>
        /// <returns>X so that L * U * X = B(piv, :)</returns>
        /// <exception cref="TamException">Matrix is singular</exception>
        /// <exception cref="ArgumentException">Matrix row dimensions must agree.</exception>
        public Matrix Solve(Matrix matrixB) {
            if (matrixB.Row != LowerTriangularMatrixL.Row)
                throw new ArgumentException("Matrix row dimensions must agree.");
            if (!IsNonsingular)
                throw new TamException("Matrix is singular.");

            // Copy right hand side with pivoting
            var nX = matrixB.Column;
            // Rows are reordered by the pivots first, because L*U factors the permuted matrix.
            var X = matrixB.GetMatrix(pivotVector, 0, nX - 1);
            // Solve L*Y = B(piv,:)
            for (var k = 0; k < LowerTriangularMatrixL.Column; k++) {
                for (var i = k + 1; i < LowerTriangularMatrixL.Column; i++) {
                    for (var j = 0; j < nX; j++) {
                        // L has a unit diagonal, so no division is needed here.
                        X[i, j] -= X[k, j] * LowerTriangularMatrixL[i, k];
                    }
                }
            }
            // Solve U*X = Y;
            for (var k = UpperTriangularMatrixU.Column - 1; k >= 0; k--) {
                for (var j = 0; j < nX; j++) {
                    // Divides by U's diagonal, which is nonzero because the matrix was checked as
                    // nonsingular.
                    X[k, j] /= UpperTriangularMatrixU[k, k];
                }
                for (var i = 0; i < k; i++) {
                    for (var j = 0; j < nX; j++) {
                        X[i, j] -= X[k, j] * UpperTriangularMatrixU[i, k];
                    }
                }
            }
            return X;
        }
    }

    /// <summary>QR Decomposition.
    /// For an m-by-n matrix A with m >= n, the QR decomposition is an m-by-n
    /// orthogonal matrix Q and an n-by-n upper triangular matrix R so that
    /// A = Q*R.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The QR decomposition always exists, even if the matrix does not have
    /// full rank, so the constructor will never fail.  The primary use of the
    /// QR decomposition is in the least squares solution of nonsquare systems
    /// of simultaneous linear equations.
    /// This will fail if FullRank() returns  false .
    /// 
    /// Class distilled from JAMA matrix library.
    /// 
    /// Solve() method adapted from NumAL. 
    /// This method is an easy to understand variant 
    /// of the sweep operator for sparse matrices.
    /// </para>
    /// </remarks>
    [Serializable]
    public class QRDecomposition {
        /// <summary> Is the matrix full rank?</summary>
        /// <returns> true if R, and hence A, has full rank.</returns>
        public bool FullRank { get; internal set; }

        /// <summary> Return the Householder vectors
        /// Lower trapezoidal matrix whose columns define the reflections
        /// </summary>
        public Matrix MatrixH { get; }

        /// <summary> Return the upper triangular factor
        /// </summary>
        public Matrix MatrixR { get; }

        /// <summary> Return the orthogonal factor
        /// </summary>
        public Matrix MatrixQ { get; }

        /// <summary> Solves a set of equation systems of type A*X = B
        /// </summary>
        /// <param name="matrixB">A Matrix with as many rows as A and any number of cols.</param>
        /// <returns> X that minimizes the two norm of Q*R*X-B.</returns>
        /// <exception cref="ArgumentException">Matrix row dimensions must agree.</exception>
        /// <exception cref="TamException">Matrix is rank deficient.</exception>
        public Matrix Solve(Matrix matrixB) {
            if (matrixB.Row != MatrixH.Row)
                throw new ArgumentException("Matrix row dimensions must agree.");
            if (!FullRank)
                throw new TamException("Matrix is rank deficient.");

            // Copy right hand side
            var nX = matrixB.Column;
            var X = (Matrix)matrixB.Clone();

            // Compute Y = transpose(Q)*B
            for (var k = 0; k < MatrixH.Column; k++) {
                for (var j = 0; j < nX; j++) {
                    var s = 0.0;
                    for (var i = k; i < MatrixH.Row; i++) {
                        s += MatrixH[i, k] * X[i, j];
                    }
                    // Applies the Householder reflection stored in column k; the diagonal entry of
                    // H scales it.
                    s = -s / MatrixH[k, k];
                    for (var i = k; i < MatrixH.Row; i++) {
                        X[i, j] += s * MatrixH[i, k];
                    }
                }
            }
            // Solve R*X = Y;
            for (var k = MatrixR.Row - 1; k >= 0; k--) {
                for (var j = 0; j < nX; j++) {
                    // R's diagonal is nonzero because full rank was checked.
                    X[k, j] /= MatrixR[k, k];
                }
                for (var i = 0; i < k; i++) {
                    for (var j = 0; j < nX; j++) {
                        X[i, j] -= X[k, j] * MatrixR[i, k];
                    }
                }
            }
            var rows = new int[MatrixH.Column];
            for (var i = 0; i < rows.Length; i++) {
                rows[i] = i;
            }
            return X.GetMatrix(rows, 0, nX - 1);
        }
    }

    /// <summary>
    /// Singular Value Decomposition.
    /// For an m-by-n matrix A with m &lt;= n, the singular value decomposition
    /// is an m-by-m orthogonal matrix U, an m-by-m diagonal matrix S, and
    /// an m-by-n orthogonal matrix V so that A = U*S*V'.
    /// The singular values, sigma[k] = S[k][k], are ordered so that
    /// sigma[0] &gt;= sigma[1] geqz \dots geqz sigma[m-1].
    /// 
    /// The singular value decompostion always exists, so the constructor 
    /// will never fail.  The matrix condition number and the effective
    /// numerical rank can be computed from this decomposition.
    /// </summary>
    ///<remarks>
    /// Class distilled from JAMA matrix library.
    /// </remarks>
    [Serializable]
    public partial class SingularValueDecomposition {
        /// <summary> Return the diagonal matrix of singular values</summary>
        public Matrix DiagonalMatrixS { get; }

        /// <summary> Return the left singular vectors</summary>
        public Matrix LeftUnaryMatrixU { get; }

        /// <summary> Return the right singular vectors</summary>
        public Matrix RightUnaryMatrixV { get; }

        /// <summary>
        /// Get the one diagonal of <see cref="DiagonalMatrixS"/>.
        /// </summary>
        /// <returns>The singular values.</returns>
        public double[] GetSingularValues() {
            // Returns a copy.
            return (double[])singularValues.Clone();
        }

        /// <summary> Two norm</summary>
        /// <returns> Maximum singular value.</returns>
        public double Norm2() {
            // Values are sorted in descending order, so the first is the largest.
            return singularValues[0];
        }

        /// <summary>Two norm condition number</summary>
        /// <returns>Maximum singular value divided by minimum singular value.</returns>
        public double Condition() {
            // A zero smallest value or an empty set gives double.MaxValue instead of dividing by
            // zero.
            return N == 0 || singularValues[N - 1] == 0 ? double.MaxValue : singularValues[0] / singularValues[N - 1];
        }

        /// <summary> Effective numerical matrix rank</summary>
        /// <returns>Number of non-negligible singular values.</returns>
        public int Rank() {
            var eps = Math.Pow(2.0, -52.0);
            // The tolerance scales with size and the largest value; for example a 3-by-2 matrix
            // with largest value 4 gives a tolerance of 3*4*2^-52.
            var tol = Math.Max(M, N) * singularValues[0] * eps;
            var r = 0;
            foreach (var t in singularValues) {
                if (t > tol)
                    r++;
            }
            return r;
        }
    }
}
