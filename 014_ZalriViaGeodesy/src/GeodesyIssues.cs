/*
 * Provides a small dense matrix type with LU-based inverse and determinant, a fixed-size cache of
 * interpolation grid blocks with oldest-first eviction, and a reader for a grid-shift file header
 * in binary or text form. Matrix wraps a rectangular jagged array, and every arithmetic operation
 * allocates a new array. Inverse and Determinant both go through Decomposition2, and SortOrder
 * solves against its combined LU output. GridFactory keeps parallel slot and age arrays: GetCache
 * ages every slot and resets the one it hits, while AddCache reuses a slot with the same origin
 * and resolution or else evicts the oldest. Table8 reads a count record first, then reads further
 * key/value records and keeps only the keys it recognises.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ZalriVia.Geodesy.GridInterpolations;

namespace ZalriVia.Geodesy
{
	#nullable enable
	internal readonly struct Matrix
	{
		
		/// <summary>
		/// Holds the matrix as rows of equal length; the array passed to the constructor is stored
		/// as given, so later changes to it show through the matrix.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		private readonly double[][] numArray;

		public Matrix(double[][] a)
		{
			if (a == null)
				throw new ArgumentNullException(d.gk(-88283518));
			// Rejects ragged input by comparing every row with row 0; an empty outer array passes
			// this check, but most operations then fail when they read row 0.
			if (a.Any<double[]>(x => x.Length != a[0].Length))
				throw new ArgumentException(bb.afo());
			this.numArray = a;
		}

		public static Matrix Addition(Matrix a, Matrix x)
		{
			if (a.numArray == null)
				throw new ArgumentNullException(d.gk(-88283497));
			if (x.numArray == null)
				throw new ArgumentNullException(d.gk(-88283476));
			// Both operands must have identical row and column counts; the column count is taken
			// from row 0 only, which the constructor's equal-length rule makes sufficient.
			int length = a.numArray.Length;
			int num = a.numArray[0].Length;
			if (length != x.numArray.Length || num != x.numArray[0].Length)
				throw new ArithmeticException();
			double[][] a1 = new double[length][];
			for (int index1 = 0; index1 < length; ++index1)
			{
				a1[index1] = new double[num];
				for (int index2 = 0; index2 < num; ++index2)
					a1[index1][index2] = a.numArray[index1][index2] + x.numArray[index1][index2];
			}
			return new Matrix(a1);
		}

		/// <summary>
		/// Divides each element by x under IEEE rules, so x of zero gives infinities or NaN rather
		/// than an exception.
		/// </summary>
		public static Matrix Division(Matrix a, double x)
		{
			if (a.numArray == null)
				throw new ArgumentNullException(d.gk(-88283487));
			int length = a.numArray.Length;
			int num = a.numArray[0].Length;
			double[][] a1 = new double[length][];
			for (int index1 = 0; index1 < length; ++index1)
			{
				a1[index1] = new double[num];
				for (int index2 = 0; index2 < num; ++index2)
					a1[index1][index2] = a.numArray[index1][index2] / x;
			}
			return new Matrix(a1);
		}

		public static bool Inverse(Matrix a, out Matrix x)
		{
			if (a.numArray == null)
				throw new ArgumentNullException(d.gk(-88283466));
			// x starts as a copy of a, so on the singular path the caller still receives a matrix
			// of the right shape, holding a's values.
			x = a.Copy();
			bool flag;
			// Any matrix whose absolute determinant is below 1e-5 is treated as singular, which
			// also covers exactly zero pivots left by the decomposition.
			if (Math.Abs(a.Determinant()) < 1E-05)
			{
				flag = false;
			}
			else
			{
				(int num1, Matrix matrix, int[] numArray) = Matrix.Decomposition2(a);
				// Solves A·col = e_i once per column i; per[j] names the original row now at
				// position j, so row j of the permuted right-hand side is 1 only where per[j]
				// equals i.
				double[] a1 = new double[a.numArray.Length];
				for (int index1 = 0; index1 < a.numArray.Length; ++index1)
				{
					for (int index2 = 0; index2 < a.numArray.Length; ++index2)
						a1[index2] = index1 == numArray[index2] ? 1.0 : 0.0;
					double[] order = Matrix.SortOrder(matrix, a1);
					for (int index2 = 0; index2 < a.numArray.Length; ++index2)
						x.numArray[index2][index1] = order[index2];
				}
				flag = true;
			}
			return flag;
		}

		/// <summary>
		/// Performs LU decomposition with partial pivoting, returning the row-swap sign (+1 or -1),
		/// a single matrix holding the unit-lower multipliers below the diagonal and U on and above
		/// it, and the row permutation. Example: [[0,1],[1,0]] swaps rows since |1| &gt; |0|,
		/// giving per=[1,0], sign -1, multiplier 0, and LU=[[1,0],[0,1]].
		/// </summary>
		public static (int ord, Matrix mat, int[] per) Decomposition2(Matrix a)
		{
			if (a.numArray == null)
				throw new ArgumentNullException(d.gk(-88283317));
			int num = 1;
			double[][] numArray1 = a.Copy().numArray;
			for (int index1 = 0; index1 < a.numArray.Length; ++index1)
			{
				for (int index2 = 0; index2 < a.numArray.Length; ++index2)
					numArray1[index1][index2] = a.numArray[index1][index2];
			}
			int[] numArray2 = new int[a.numArray.Length];
			for (int index = 0; index < a.numArray.Length; ++index)
				numArray2[index] = index;
			// Works column by column; the last column needs no elimination, so the loop stops one
			// short.
			for (int index1 = 0; index1 < a.numArray.Length - 1; ++index1)
			{
				double num2 = Math.Abs(numArray1[index1][index1]);
				int index2 = index1;
				for (int index3 = index1 + 1; index3 < a.numArray.Length; ++index3)
				{
					double num3 = Math.Abs(numArray1[index3][index1]);
					if (num3 > num2)
					{
						num2 = num3;
						index2 = index3;
					}
				}
				// Swapping whole row references keeps earlier multipliers aligned with their rows,
				// and each swap flips the sign used by Determinant.
				if (index2 != index1)
				{
					double[] numArray3 = numArray1[index2];
					numArray1[index2] = numArray1[index1];
					numArray1[index1] = numArray3;
					int num3 = numArray2[index2];
					numArray2[index2] = numArray2[index1];
					numArray2[index1] = num3;
					num = -num;
				}
				double numArray4 = numArray1[index1][index1];
				// When the whole remaining column is zero, elimination is skipped and the zero
				// pivot stays on U's diagonal, which makes the determinant zero.
				if (numArray4 != 0.0)
				{
					for (int index3 = index1 + 1; index3 < a.numArray.Length; ++index3)
					{
						// The multiplier replaces the eliminated entry, so L and U share one
						// array.
						double num3 = numArray1[index3][index1] / numArray4;
						numArray1[index3][index1] = num3;
						for (int index4 = index1 + 1; index4 < a.numArray.Length; ++index4)
							numArray1[index3][index4] -= num3 * numArray1[index1][index4];
					}
				}
			}
			return (num, new Matrix(numArray1), numArray2);
		}

		public static Matrix Multiplication(double a, Matrix x)
		{
			if (x.numArray == null)
				throw new ArgumentNullException(d.gk(-88283328));
			int length = x.numArray.Length;
			int length1 = x.numArray[0].Length;
			double[][] numArray = new double[length][];
			for (int index1 = 0; index1 < length; ++index1)
			{
				numArray[index1] = new double[length1];
				for (int index2 = 0; index2 < length1; ++index2)
					numArray[index1][index2] = a * x.numArray[index1][index2];
			}
			return new Matrix(numArray);
		}

		/// <summary>
		/// Standard row-by-column product, for example 2×3 times 3×4 giving 2×4; the inner
		/// dimensions must match or ArithmeticException is thrown.
		/// </summary>
		public static Matrix Multiplication(Matrix a, Matrix x)
		{
			if (a.numArray == null)
				throw new ArgumentNullException(d.gk(-88283307));
			if (x.numArray == null)
				throw new ArgumentNullException(d.gk(-88283286));
			int length1 = a.numArray.Length;
			int length2 = a.numArray[0].Length;
			int length3 = x.numArray[0].Length;
			if (length2 != x.numArray.Length)
				throw new ArithmeticException();
			double[][] a1 = new double[length1][];
			for (int index1 = 0; index1 < length1; ++index1)
			{
				a1[index1] = new double[length3];
				for (int index2 = 0; index2 < length3; ++index2)
				{
					double num = 0.0;
					for (int index3 = 0; index3 < length2; ++index3)
						num += a.numArray[index1][index3] * x.numArray[index3][index2];
					a1[index1][index2] = num;
				}
			}
			return new Matrix(a1);
		}

		public static Matrix Subtraction(Matrix a, Matrix x)
		{
			if (a.numArray == null)
				throw new ArgumentNullException(d.gk(-88283265));
			if (x.numArray == null)
				throw new ArgumentNullException(d.gk(-88283276));
			int length = a.numArray.Length;
			int num = a.numArray[0].Length;
			if (length != x.numArray.Length || num != x.numArray[0].Length)
				throw new ArithmeticException();
			double[][] a1 = new double[length][];
			for (int index1 = 0; index1 < length; ++index1)
			{
				a1[index1] = new double[num];
				for (int index2 = 0; index2 < num; ++index2)
					a1[index1][index2] = a.numArray[index1][index2] - x.numArray[index1][index2];
			}
			return new Matrix(a1);
		}

		/// <summary>
		/// Swaps dimensions, so an m×n matrix yields n×m with element [j][i] taken from [i][j].
		/// </summary>
		public static Matrix Transpose(Matrix a)
		{
			if (a.numArray == null)
				throw new ArgumentNullException(d.gk(-88283383));
			int length = a.numArray.Length;
			int num = a.numArray[0].Length;
			double[][] a1 = new double[num][];
			for (int index1 = 0; index1 < num; ++index1)
			{
				a1[index1] = new double[length];
				for (int index2 = 0; index2 < length; ++index2)
					a1[index1][index2] = a.numArray[index2][index1];
			}
			return new Matrix(a1);
		}

		public Matrix Copy() => new Matrix(this.ToArray());

		/// <summary>
		/// Makes a deep element-by-element copy, so the result shares no rows with this matrix.
		/// </summary>
		public double[][] ToArray()
		{
			int length1 = this.numArray.Length;
			int length2 = this.numArray[0].Length;
						double[][] a = new double[length1][];
			for (int index1 = 0; index1 < length1; ++index1)
			{
				a[index1] = new double[length2];
				for (int index2 = 0; index2 < length2; ++index2)
					a[index1][index2] = this.numArray[index1][index2];
			}
			return a;
		}

		public double Determinant()
		{
			// Multiplies the pivot-swap sign by U's diagonal; for the [[0,1],[1,0]] example this
			// gives -1 × 1 × 1 = -1.
			double num = Matrix.Decomposition2(this).ord;
			Matrix matrix = Matrix.Decomposition2(this).mat;
			for (int index = 0; index < matrix.numArray.Length; ++index)
				num *= matrix.numArray[index][index];
			return num;
		}

		/// <summary>
		/// Copies a block of re rows and ce columns starting at row rs and column cs; rs+re and
		/// cs+ce must stay within the matrix.
		/// </summary>
		public Matrix GetSubMatrix(int rs, int re, int cs, int ce)
		{
			double[][] a = new double[re][];
			for (int index1 = 0; index1 < re; ++index1)
			{
				a[index1] = new double[ce];
				for (int index2 = 0; index2 < ce; ++index2)
					a[index1][index2] = this.numArray[rs + index1][cs + index2];
			}
			return new Matrix(a);
		}

		/// <summary>
		/// Writes a prefix, rows divided by a separator string, and comma-separated values, then a
		/// closing bracket; numbers are formatted with the current culture.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(d.gk(-88283362));
			for (int index1 = 0; index1 < this.numArray.Length; ++index1)
			{
				if (index1 > 0)
					stringBuilder.Append(d.gk(-88283370));
				for (int index2 = 0; index2 < this.numArray[0].Length; ++index2)
				{
					if (index2 > 0)
						stringBuilder.Append(',');
					stringBuilder.Append(this.numArray[index1][index2]);
				}
			}
			stringBuilder.Append(']');
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Solves L·U·y = x using the LU layout from Decomposition2: forward substitution with L's
		/// implicit unit diagonal, then back substitution dividing by U's diagonal.
		/// </summary>
		private static double[] SortOrder(Matrix a, double[] x)
		{
			int length = a.numArray.Length;
			double[] numArray = new double[length];
			x.CopyTo(numArray, 0);
			for (int index1 = 1; index1 < length; ++index1)
			{
				for (int index2 = 0; index2 < index1; ++index2)
					numArray[index1] -= a.numArray[index1][index2] * numArray[index2];
			}
			numArray[length - 1] /= a.numArray[length - 1][length - 1];
			for (int index = length - 2; index >= 0; --index)
			{
				for (int index1 = index + 1; index1 < length; ++index1)
					numArray[index] -= a.numArray[index][index1] * numArray[index1];
				numArray[index] /= a.numArray[index][index];
			}
			return numArray;
		}
	}

	#nullable enable
	internal sealed class GridFactory<T> where T : IPoint, ICoordinatePair<double>
	{
		/// <summary>
		/// Cached grid blocks, indexed in parallel with cnt.
		/// </summary>
		private readonly GridData<T>[] arr;
		/// <summary>
		/// Age of each slot since its last use; byte.MaxValue marks a slot never filled and is also
		/// the ceiling that aging stops at, so counters never wrap to zero.
		/// </summary>
		private readonly byte[] cnt;
		/// <summary>
		/// Selects the interpolation order, which fixes the required square size of every grid
		/// added.
		/// </summary>
		private readonly GridInterpolationMethod method;

		public GridFactory(byte size, GridInterpolationMethod meth)
		{
			this.arr = new GridData<T>[size];
			this.cnt = new byte[size];
			for (int index = 0; index < this.cnt.Length; ++index)
				this.cnt[index] = byte.MaxValue;
			this.method = meth;
		}

		public void AddCache(GridData<T> data)
		{
			foreach (double[][] grid in data.Grids)
			{
				// Each grid must be square with side equal to the order looked up for this method;
				// either dimension being wrong throws.
				if (grid.Length != GridInterpolations.GridInterpolationBase<GeographicPoint>.GetInterpolationOrders()[this.method])
					throw new ArgumentOutOfRangeException(d.gk(-88291848));
				if (grid.Any<double[]>(x => x.Length != GridInterpolations.GridInterpolationBase<GeographicPoint>.GetInterpolationOrders()[this.method]))
					throw new ArgumentOutOfRangeException(d.gk(-88291955));
			}
			for (byte index = 0; index < this.arr.Length; ++index)
			{
				// An entry with the same origin and resolution is replaced in place and marked
				// freshly used, so one area never occupies two slots.
				if (this.arr[index].Origin != null && this.arr[index].Origin.Equals(data.Origin) && this.arr[index].Resolution != null && this.arr[index].Resolution.Equals((object) data.Resolution))
				{
					this.arr[index] = data;
					this.cnt[(int) index] = (byte) 0;
					return;
				}
			}
			// Evicts the slot with the strictly largest age, with the first such slot winning
			// ties; empty slots (255) are therefore filled before used ones. If every age is zero,
			// slot 0 is replaced.
			int num = 0;
			int index1 = 0;
			byte index2 = 0;
			for (; index2 < this.cnt.Length; ++index2)
			{
				if (this.cnt[index2] > num)
				{
					num = this.cnt[index2];
					index1 = index2;
				}
			}
			this.arr[index1] = data;
			this.cnt[index1] = 0;
		}

		public bool GetCache(T point, out GridData<T> data)
		{
			int index = -1;
			// Takes the first slot whose grid contains the point, so search order decides between
			// overlapping grids.
			for (byte index1 = 0; index1 < this.arr.Length; ++index1)
			{
				if (this.arr[index1].Contains(point))
				{
					index = index1;
					break;
				}
			}
			// On a miss the ages are left unchanged and a default GridData is returned with false.
			if (index == -1)
			{
				data = new GridData<T>();
				return false;
			}
			// On a hit every non-saturated slot ages by one, including empty ones, and the hit
			// slot is reset to 0, keeping the ages a recency order for AddCache.
			for (byte index1 = 0; index1 < this.cnt.Length; ++index1)
			{
				if (this.cnt[index1] != byte.MaxValue)
					++this.cnt[index1];
			}
			this.cnt[index] = 0;
			data = this.arr[index];
			return true;
		}
	}

	/// <summary>
	/// 表格数据
	/// </summary>
	internal readonly struct Table8
	{
	    private readonly string GridFileLocation;
		private readonly string Grid1File;
		private readonly string Grid2File;
	    /// <summary>
	    /// The shift and scale values stay NaN, the counts int.MinValue and the strings empty when
	    /// their key is absent, so a caller can tell a missing entry from a real value.
	    /// </summary>
	    private readonly double DeltaEast;
	    private readonly double DeltaNorth;
	    private readonly double DeltaCentralMeridian;
	    private readonly double DeltaScale;
		
		/// <summary>
		/// 条目个数
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly int EntryCount;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly int GridLength;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly int GridWidth;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly string Label;

		internal Table8(BinaryReader reader)
		{
			this.EntryCount = int.MinValue;
			this.GridLength = int.MinValue;
			this.GridWidth = int.MinValue;
			this.Label = string.Empty;
			this.GridFileLocation = string.Empty;
			this.Grid1File = string.Empty;
			this.Grid2File = string.Empty;
			this.DeltaEast = double.NaN;
			this.DeltaNorth = double.NaN;
			this.DeltaCentralMeridian = double.NaN;
			this.DeltaScale = double.NaN;
			// The first record must carry the count key; otherwise nothing more is read and every
			// field keeps its initial value.
			Ntv2Record record = new Ntv2Record(reader);
			if (record.Key() == d.gk(-88293286))
			{
				// Integers and doubles are decoded from the raw record bytes in the machine's byte
				// order.
				this.EntryCount = BitConverter.ToInt32(record.Value(), 0);
				// The loop starts at 1 because the count record itself is the first entry, so
				// EntryCount - 1 further records are read; unknown keys are consumed and ignored.
				for (int index = 1; index < this.GetEntryCount(); ++index)
				{
					record = new Ntv2Record(reader);
					string key = record.Key();
					if (key == d.gk(-88293269))
						this.GridLength = BitConverter.ToInt32(record.Value(), 0);
					else if (key == d.gk(-88293252))
						this.GridWidth = BitConverter.ToInt32(record.Value(), 0);
					else if (key == d.gk(-88293363))
						this.Label = Encoding.ASCII.GetString(record.Value(), 0, record.Value().Length).Replace(d.gk(-88293131), string.Empty).Trim();
					else if (key == d.gk(-88293346))
						this.GridFileLocation = Encoding.ASCII.GetString(record.Value(), 0, record.Value().Length).Replace(d.gk(-88293131), string.Empty).Trim();
					else if (key == d.gk(-88293329))
						this.Grid1File = Encoding.ASCII.GetString(record.Value(), 0, record.Value().Length).Replace(d.gk(-88293131), string.Empty).Trim();
					else if (key == d.gk(-88293344))
						this.Grid2File = Encoding.ASCII.GetString(record.Value(), 0, record.Value().Length).Replace(d.gk(-88293131), string.Empty).Trim();
					else if (key == d.gk(-88293327))
						this.DeltaEast = BitConverter.ToDouble(record.Value(), 0);
					else if (key == d.gk(-88293182))
						this.DeltaNorth = BitConverter.ToDouble(record.Value(), 0);
					else if (key == d.gk(-88293165))
						this.DeltaCentralMeridian = BitConverter.ToDouble(record.Value(), 0);
					else if (key == d.gk(-88293148))
						this.DeltaScale = BitConverter.ToDouble(record.Value(), 0);
				}
			}
		}

		/// <summary>
		/// Same key handling as the binary form, but values are ASCII text parsed with the
		/// invariant culture, and strings are used without removing padding or trimming; a badly
		/// formatted number throws FormatException.
		/// </summary>
		internal Table8(TextReader reader)
		{
			this.EntryCount = int.MinValue;
			this.GridLength = int.MinValue;
			this.GridWidth = int.MinValue;
			this.Label = string.Empty;
			this.GridFileLocation = string.Empty;
			this.Grid1File = string.Empty;
			this.Grid2File = string.Empty;
			this.DeltaEast = double.NaN;
			this.DeltaNorth = double.NaN;
			this.DeltaCentralMeridian = double.NaN;
			this.DeltaScale = double.NaN;
			Ntv2Record record = new Ntv2Record(reader);
			if (record.Key() == d.gk(-88293286))
			{
				this.EntryCount = int.Parse(Encoding.ASCII.GetString(record.Value()), NumberStyles.Integer, CultureInfo.InvariantCulture);
				for (int index = 1; index < this.GetEntryCount(); ++index)
				{
					record = new Ntv2Record(reader);
					string key = record.Key();
					if (key == d.gk(-88293269))
						this.GridLength = int.Parse(Encoding.ASCII.GetString(record.Value()), NumberStyles.Integer, CultureInfo.InvariantCulture);
					else if (key == d.gk(-88293252))
						this.GridWidth = int.Parse(Encoding.ASCII.GetString(record.Value()), NumberStyles.Integer, CultureInfo.InvariantCulture);
					else if (key == d.gk(-88293363))
						this.Label = Encoding.ASCII.GetString(record.Value());
					else if (key == d.gk(-88293346))
						this.GridFileLocation = Encoding.ASCII.GetString(record.Value());
					else if (key == d.gk(-88293329))
						this.Grid1File = Encoding.ASCII.GetString(record.Value());
					else if (key == d.gk(-88293344))
						this.Grid2File = Encoding.ASCII.GetString(record.Value());
					else if (key == d.gk(-88293327))
						this.DeltaEast = double.Parse(Encoding.ASCII.GetString(record.Value()), NumberStyles.Float, CultureInfo.InvariantCulture);
					else if (key == d.gk(-88293182))
						this.DeltaNorth = double.Parse(Encoding.ASCII.GetString(record.Value()), NumberStyles.Float, CultureInfo.InvariantCulture);
					else if (key == d.gk(-88293165))
						this.DeltaCentralMeridian = double.Parse(Encoding.ASCII.GetString(record.Value()), NumberStyles.Float, CultureInfo.InvariantCulture);
					else if (key == d.gk(-88293148))
						this.DeltaScale = double.Parse(Encoding.ASCII.GetString(record.Value()), NumberStyles.Float, CultureInfo.InvariantCulture);
				}
			}
		}

		public int GetEntryCount() => this.EntryCount;

		public int GetGridLength() => this.GridLength;

		public int GetGridWidth() => this.GridWidth;

		public string GetLabel() => this.Label;
    }
}
