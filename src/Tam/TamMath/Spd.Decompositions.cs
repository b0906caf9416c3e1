/*
 * Builds two factorizations of a Matrix in the constructors of partial classes, each working on a
 * copy so the input is left unchanged. The LU constructor runs left-looking elimination with row
 * pivoting in one working matrix, then splits it into a unit lower factor and an upper factor and
 * sets IsNonsingular. The SVD constructor orthogonalizes the columns of a tall copy by plane
 * rotations and reads the singular values off the column norms. It then sorts them in descending
 * order and assigns U, S and V, swapping U and V when the input was wide.
 */
using System;

namespace Melbenex.TamMath {
    partial class LUDecomposition {
        /// <summary>The row permutation: row i of L*U is row pivotVector[i] of A.</summary>
        private readonly int[] pivotVector;

        /// <summary>
        /// Decomposes <paramref name="matrixA"/> by Gaussian elimination with partial pivoting
        /// (Crout/Doolittle, "left-looking" dot product form).
        /// </summary>
        /// <param name="matrixA">A rectangular matrix.</param>
        public LUDecomposition(Matrix matrixA) {
            if (matrixA == null)
                throw new ArgumentNullException(nameof(matrixA));
            // Elimination works in place on the clone; at the end lu holds the multipliers below
            // the diagonal and U on and above it.
            var lu = (Matrix)matrixA.Clone();
            var m = lu.Row;
            var n = lu.Column;
            pivotVector = new int[m];
            for (var i = 0; i < m; i++)
                pivotVector[i] = i;
            // luColumn caches column j so that the dot products of step j read values already
            // updated by the earlier columns.
            var luColumn = new double[m];
            IsNonsingular = true;
            for (var j = 0; j < n; j++) {
                for (var i = 0; i < m; i++)
                    luColumn[i] = lu[i, j];
                // Apply the previous transformations to column j.
                for (var i = 0; i < m; i++) {
                    // Row i takes only the first min(i, j) products: above the diagonal this
                    // yields an entry of U, and below it the value that is later divided by the
                    // pivot.
                    var kmax = Math.Min(i, j);
                    var s = 0.0;
                    for (var k = 0; k < kmax; k++)
                        s += lu[i, k] * luColumn[k];
                    luColumn[i] -= s;
                    lu[i, j] = luColumn[i];
                }
                // Find the pivot and exchange rows if necessary.
                var p = j;
                // Partial pivoting picks the largest magnitude at or below the diagonal. For a
                // column [2, -5, 3], p becomes 1, rows 0 and 1 swap whole, earlier multipliers
                // included, and pivotVector goes from [0, 1, 2] to [1, 0, 2].
                for (var i = j + 1; i < m; i++) {
                    if (Math.Abs(luColumn[i]) > Math.Abs(luColumn[p]))
                        p = i;
                }
                if (p != j) {
                    for (var k = 0; k < n; k++) {
                        var t = lu[p, k];
                        lu[p, k] = lu[j, k];
                        lu[j, k] = t;
                    }
                    var swap = pivotVector[p];
                    pivotVector[p] = pivotVector[j];
                    pivotVector[j] = swap;
                }
                // Compute the multipliers.
                if (j < m && lu[j, j] != 0.0) {
                    for (var i = j + 1; i < m; i++)
                        lu[i, j] /= lu[j, j];
                }
            }
            var rank = Math.Min(m, n);
            var lower = new Matrix(m, rank);
            var upper = new Matrix(rank, n);
            for (var i = 0; i < m; i++) {
                for (var j = 0; j < rank; j++) {
                    // L gets ones on its diagonal and the multipliers below it; the entries above
                    // stay zero.
                    lower[i, j] = i > j ? lu[i, j] : i == j ? 1.0 : 0.0;
                }
            }
            for (var i = 0; i < rank; i++) {
                for (var j = i; j < n; j++)
                    upper[i, j] = lu[i, j];
                // Any exact zero on the diagonal of U marks the matrix as singular; there is no
                // tolerance.
                if (i < n && upper[i, i] == 0.0)
                    IsNonsingular = false;
            }
            LowerTriangularMatrixL = lower;
            UpperTriangularMatrixU = upper;
        }
    }

    partial class SingularValueDecomposition {
        /// <summary>The singular values in descending order.</summary>
        private readonly double[] singularValues;

        /// <summary>The row and column counts of the decomposed matrix.</summary>
        private readonly int M, N;

        /// <summary>
        /// Decomposes <paramref name="matrixA"/> by one-sided Jacobi rotations, so that
        /// A = U*S*V' with the singular values in descending order.
        /// </summary>
        /// <param name="matrixA">A rectangular matrix.</param>
        public SingularValueDecomposition(Matrix matrixA) {
            if (matrixA == null)
                throw new ArgumentNullException(nameof(matrixA));
            M = matrixA.Row;
            N = matrixA.Column;
            // A wide matrix is decomposed as its transpose, whose factors U and V swap.
            var transposed = M < N;
            var rows = transposed ? N : M;
            var columns = transposed ? M : N;
            // u is the tall working copy (rows >= columns) whose columns are rotated until they
            // are mutually orthogonal; v collects the same rotations, starting from the identity.
            var u = new Matrix(rows, columns);
            for (var i = 0; i < rows; i++) {
                for (var j = 0; j < columns; j++)
                    u[i, j] = transposed ? matrixA[j, i] : matrixA[i, j];
            }
            var v = DiagonalMatrix.Eye(columns);
            const double eps = 1e-15;
            // Runs at most 60 sweeps over all column pairs and stops early once a whole sweep
            // needs no rotation.
            for (var sweep = 0; sweep < 60; sweep++) {
                var rotated = false;
                for (var p = 0; p < columns - 1; p++) {
                    for (var q = p + 1; q < columns; q++) {
                        double alpha = 0, beta = 0, gamma = 0;
                        for (var i = 0; i < rows; i++) {
                            alpha += u[i, p] * u[i, p];
                            beta += u[i, q] * u[i, q];
                            gamma += u[i, p] * u[i, q];
                        }
                        // Pairs already orthogonal within the relative tolerance eps are skipped;
                        // a zero column also passes, since gamma is then zero.
                        if (Math.Abs(gamma) <= eps * Math.Sqrt(alpha * beta))
                            continue;
                        rotated = true;
                        // The rotation zeroes the inner product of the two columns. For alpha =
                        // beta = 1 and gamma = 0.5, zeta is 0, t is 1 and c = s = 1/sqrt(2), a 45
                        // degree turn after which the columns are orthogonal.
                        var zeta = (beta - alpha) / (2.0 * gamma);
                        var t = Math.Sign(zeta == 0 ? 1.0 : zeta) / (Math.Abs(zeta) + Math.Sqrt(1.0 + zeta * zeta));
                        var c = 1.0 / Math.Sqrt(1.0 + t * t);
                        var s = c * t;
                        for (var i = 0; i < rows; i++) {
                            var up = u[i, p];
                            u[i, p] = c * up - s * u[i, q];
                            u[i, q] = s * up + c * u[i, q];
                        }
                        for (var i = 0; i < columns; i++) {
                            var vp = v[i, p];
                            v[i, p] = c * vp - s * v[i, q];
                            v[i, q] = s * vp + c * v[i, q];
                        }
                    }
                }
                if (!rotated)
                    break;
            }
            // The column norms are the singular values; the normalized columns are U.
            var values = new double[columns];
            for (var j = 0; j < columns; j++) {
                var norm = 0.0;
                for (var i = 0; i < rows; i++)
                    norm += u[i, j] * u[i, j];
                values[j] = Math.Sqrt(norm);
                // A zero norm leaves the column as zeros rather than dividing by zero.
                if (values[j] != 0.0) {
                    for (var i = 0; i < rows; i++)
                        u[i, j] /= values[j];
                }
            }
            var order = new int[columns];
            for (var j = 0; j < columns; j++)
                order[j] = j;
            // order lists the column indices by descending singular value; the factors are rebuilt
            // in this order so that S, U and V stay matched column for column.
            Array.Sort(order, (a, b) => values[b].CompareTo(values[a]));
            // Beyond the rank of a wide matrix the singular values are zero.
            singularValues = new double[Math.Max(columns, N)];
            var sortedU = new Matrix(rows, columns);
            var sortedV = new Matrix(columns, columns);
            var diagonal = new DiagonalMatrix(columns);
            for (var k = 0; k < columns; k++) {
                var j = order[k];
                singularValues[k] = values[j];
                diagonal[k, k] = values[j];
                for (var i = 0; i < rows; i++)
                    sortedU[i, k] = u[i, j];
                for (var i = 0; i < columns; i++)
                    sortedV[i, k] = v[i, j];
            }
            DiagonalMatrixS = diagonal;
            // For a wide input the transpose was factored as A' = U S V', so A = V S U' and the
            // two factors swap roles.
            LeftUnaryMatrixU = transposed ? sortedV : sortedU;
            RightUnaryMatrixV = transposed ? sortedU : sortedV;
        }
    }
}
