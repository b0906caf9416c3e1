using System;

namespace Melbenex.TamMath {
	/// <summary>
	/// A dense matrix of doubles, stored row by row.
	/// </summary>
	[Serializable]
	public class Matrix : ICloneable {
		private readonly double[,] _elements;

		/// <summary>
		/// Initializes a zero matrix of <paramref name="rows"/> by <paramref name="columns"/>.
		/// </summary>
		public Matrix(int rows, int columns) {
			if (rows < 0)
				throw new ArgumentOutOfRangeException(nameof(rows));
			if (columns < 0)
				throw new ArgumentOutOfRangeException(nameof(columns));
			_elements = new double[rows, columns];
		}

		/// <summary>
		/// Initializes a matrix holding a copy of <paramref name="elements"/>.
		/// </summary>
		public Matrix(double[,] elements) {
			if (elements == null)
				throw new ArgumentNullException(nameof(elements));
			_elements = (double[,])elements.Clone();
		}

		/// <summary>Gets the number of rows.</summary>
		public int Row => _elements.GetLength(0);

		/// <summary>Gets the number of columns.</summary>
		public int Column => _elements.GetLength(1);

		/// <summary>Gets or sets the element in row <paramref name="i"/> and column <paramref name="j"/>.</summary>
		public double this[int i, int j] {
			get => _elements[i, j];
			set => _elements[i, j] = value;
		}

		/// <summary>Creates a deep copy of this matrix, of the same type.</summary>
		public virtual object Clone() {
			var copy = CreateEmpty(Row, Column);
			Array.Copy(_elements, copy._elements, _elements.Length);
			return copy;
		}

		/// <summary>Creates an empty matrix of the type of this matrix.</summary>
		protected virtual Matrix CreateEmpty(int rows, int columns) => new Matrix(rows, columns);

		/// <summary>
		/// Gets the sub-matrix of the given rows, in the given order, and of the columns
		/// <paramref name="j0"/> to <paramref name="j1"/>, both included.
		/// </summary>
		public Matrix GetMatrix(int[] rows, int j0, int j1) {
			if (rows == null)
				throw new ArgumentNullException(nameof(rows));
			if (j0 < 0 || j1 >= Column || j1 < j0 - 1)
				throw new ArgumentOutOfRangeException(nameof(j1), "Submatrix indices out of range.");
			var result = new Matrix(rows.Length, j1 - j0 + 1);
			for (var i = 0; i < rows.Length; i++) {
				for (var j = j0; j <= j1; j++) {
					result[i, j - j0] = this[rows[i], j];
				}
			}
			return result;
		}

		/// <summary>
		/// Copies <paramref name="source"/> into this matrix, its element [0, 0] going to
		/// [<paramref name="row"/>, <paramref name="column"/>]; elements beyond this matrix are dropped.
		/// </summary>
		/// <returns>This matrix.</returns>
		public Matrix Copy(Matrix source, int row, int column) {
			if (source == null)
				throw new ArgumentNullException(nameof(source));
			for (var i = 0; i < source.Row && i + row < Row; i++) {
				for (var j = 0; j < source.Column && j + column < Column; j++) {
					this[i + row, j + column] = source[i, j];
				}
			}
			return this;
		}
	}

	/// <summary>
	/// A square matrix whose <see cref="Diagonal"/> is of interest.
	/// </summary>
	[Serializable]
	public class DiagonalMatrix : Matrix {
		/// <summary>Initializes a zero square matrix of the given order.</summary>
		public DiagonalMatrix(int order) : base(order, order) {
		}

		/// <summary>Creates the identity matrix of the given order.</summary>
		public static DiagonalMatrix Eye(int order) {
			var result = new DiagonalMatrix(order);
			for (var i = 0; i < order; i++) {
				result[i, i] = 1d;
			}
			return result;
		}

		/// <summary>Gets a copy of the diagonal elements.</summary>
		public double[] Diagonal {
			get {
				var result = new double[Math.Min(Row, Column)];
				for (var i = 0; i < result.Length; i++) {
					result[i] = this[i, i];
				}
				return result;
			}
		}

		/// <inheritdoc/>
		protected override Matrix CreateEmpty(int rows, int columns) => new DiagonalMatrix(rows);
	}
}
