/*
 * Wraps one rectangular double[,] as a dense matrix for the sensor math: constructors build it
 * from sizes, arrays, columns or column-packed values; accessors copy blocks in and out; the rest
 * computes norms, products, rotations and solutions. Most operations read and write only the array
 * A through the indexer, so a method's dimension checks decide what it accepts. Instance methods
 * such as Add, Multiply, Subtract, Transpose, UnaryMinus, ArrayMultiply and ArrayDivide change
 * this matrix in place, while the static helpers and operators return new matrices.
 * Decompositions, Solve, Inverse, Rank, Condition and Norm2 build a new LU, QR, Cholesky, SVD or
 * eigen object on each call. The array can be shared with callers through the double[,]
 * constructor and the implicit double[,] conversion, so writes made by either side show up in the
 * other.
 */
using System;
using TorlaLin.Mathematics;

namespace ZalriVia.Sensor.MathLibrary
{
	public class Matrix : ICloneable
	{
		/// <summary>
		/// Row-major storage: the first index is the row, the second the column. Every dimension
		/// query reads it directly, and Transpose on a non-square matrix replaces it with a new
		/// array.
		/// </summary>
		private double[,] A;
		/// <summary>
		/// Private twins of RowCount and ColumnCount; both pairs read A.GetLength, so they always
		/// agree.
		/// </summary>
		private int rowCount
		{
			get
			{
				return A.GetLength( 0 );
			}
		}
		private int columnCount
		{
			get
			{
				return A.GetLength( 1 );
			}
		}
		#region Construction

		/// <summary>
		/// All elements start at 0.0, because a new double array is zero-filled.
		/// </summary>
		internal Matrix( int m , int n )
		{
			// For use with GetMatrix and SetMatrix
			A = new double[ m , n ];
		}

		/// <summary>
		/// Fills every element with s; for example m=2, n=3, s=7 gives two rows of three 7s.
		/// </summary>
		internal Matrix( int m , int n , double s )
		{
			// For use with GetMatrix and SetMatrix
			A = new double[ m , n ];
			for ( int i = 0 ; i < m ; i++ )
			{
				for ( int j = 0 ; j < n ; j++ )
				{
					A[i , j] = s;
				}
			}
		}

		// 1 column vector
		internal Matrix( double[] col1 ) : this( col1 , col1.Length )
		{
		}

		// 2 column vectors
		internal Matrix( double[] col1 , double[] col2 )
		{
			// make sure the arrays are the same length
			if ( col1.Length != col2.Length )
			{
				// Checked before allocating, so a mismatch leaves no partly built matrix.
				throw new ArgumentException( "Arrays must have the same length." );
			}

			// set the internal matrix
			A = new double[col1.Length , 2];

			// copy col1 to A
			for ( int i = col1.Length , ib = 0 ; --i >= 0 ; ib++ )
			{
				// i only counts down to end the loop after col1.Length passes while ib walks
				// upward, so col1 is copied in order exactly like col2 in the next loop.
				A[ib , 0] = col1[ib];
			}
			// copy col2 to A
			for ( int i = 0 ; i < col1.Length ; i++ )
			{
				A[i , 1] = col2[i];
			}
		}
		// 3 column vectors
		internal Matrix( Matrix col1 , Matrix col2 , Matrix col3 )
		{
			// make sure the arrays are the same length
			if ( col1.rowCount >= 1 && col1.columnCount == 1
				&& col2.rowCount >= 1 && col2.columnCount == 1
				&& col3.rowCount >= 1 && col3.columnCount == 1
				&& col1.rowCount == col2.rowCount
				&& col1.rowCount == col3.rowCount )
			{
				// set the internal matrix
				A = new double[col1.rowCount , 3];

				// copy col1 to A
				for ( int i = 0 ; i < col1.rowCount ; i++ )
				{
					// Shape one: three n×1 column vectors of equal height; each becomes one column
					// of the n×3 result. A 1×1 input also takes this branch.
					A[i , 0] = col1[i , 0];
				}
				// copy col2 to A
				for ( int i = 0 ; i < col1.rowCount ; i++ )
				{
					A[i , 1] = col2[i , 0];
				}
				// copy col3 to A
				for ( int i = 0 ; i < col1.rowCount ; i++ )
				{
					A[i , 2] = col3[i , 0];
				}
			}
			else if ( col1.rowCount == 1 && col1.columnCount >= 1
				&& col2.rowCount == 1 && col2.columnCount >= 1
				&& col3.rowCount == 1 && col3.columnCount >= 1
				&& col1.columnCount == col2.columnCount
				&& col1.columnCount == col3.columnCount )
			{
				// set the internal matrix
				A = new double[col1.columnCount , 3];

				// copy col1 to A
				for ( int i = 0 ; i < col1.columnCount ; i++ )
				{
					// Shape two: three 1×n row vectors of equal width. Each row is stored as a
					// column, so three 1×3 rows give a 3×3 matrix whose columns are those rows.
					A[i , 0] = col1[0 , i];
				}
				// copy col2 to A
				for ( int i = 0 ; i < col1.columnCount ; i++ )
				{
					A[i , 1] = col2[0 , i];
				}
				// copy col3 to A
				for ( int i = 0 ; i < col1.columnCount ; i++ )
				{
					A[i , 2] = col3[0 , i];
				}
			}
			else
			{
				// Reached when the three inputs mix shapes or differ in length.
				throw new ArgumentException( "Matrix dimensions not supported." );
			}
		}
		// 3 column vectors
		internal Matrix( double[] col1 , double[] col2 , double[] col3 )
		{
			// make sure the arrays are all the same length
			if ( col1.Length != col2.Length || col1.Length != col3.Length )
			{
				// Every array is checked against col1 before allocation, so no partial matrix is
				// left behind.
				throw new ArgumentException( "Arrays must have the same length." );
			}
			// set the internal matrix
			A = new double[col1.Length , 3];

			// copy col1 to A
			for ( int i = 0 ; i < col1.Length ; i++ )
			{
				// Each array becomes a column. The rotation builders rely on this and call
				// Transpose afterwards to turn those arrays into rows.
				A[i , 0] = col1[i];
			}
			// copy col2 to A
			for ( int i = 0 ; i < col1.Length ; i++ )
			{
				A[i , 1] = col2[i];
			}
			// copy col3 to A
			for ( int i = 0 ; i < col1.Length ; i++ )
			{
				A[i , 2] = col3[i];
			}
		}

		internal Matrix( double[,] A )
		{
			// New matrix's internal 2-dim array references A's internal 2-dim array
			this.A = A;
		}

		// column-packed values
		internal Matrix( double[] vals , int m )
		{
			// The column count is the whole-number quotient; m=0 gives n=0, so the check below
			// then throws for any non-empty vals. Example: 6 values with m=3 give n=2; 7 values
			// with m=3 give n=2, and 3·2=6≠7 throws.
			int n = ( m != 0 ? vals.Length / m : 0 );

			if ( (m * n) != vals.Length )
			{
				throw new ArgumentException( "Array length must be a multiple of m." );
			}

			A = new double[m , n];

			for ( int i = 0 ; i < m ; i++ )
			{
				for ( int j = 0 ; j < n ; j++ )
				{
					// Column-major unpacking: with m=3, vals[0..2] fill column 0 and vals[3..5]
					// fill column 1.
					A[i , j] = vals[i + j * m];
				}
			}
		}

		// Matrix Constructors

		internal static Matrix Create( double[,] A )
		{
			// Wraps A without copying and then clones it, so the result owns a separate array and
			// later changes to A do not reach it.
			return ( new Matrix( A ) ).Clone();
		}

		/// <summary>
		/// Ones sit where i==j, even for non-square sizes; 2×3 gives ones at (0,0) and (1,1) and
		/// zeros elsewhere.
		/// </summary>
		internal static Matrix Identity( int m , int n )
		{
			Matrix A = new Matrix( m , n );
			for ( int i = 0 ; i < m ; i++ )
			{
				for ( int j = 0 ; j < n ; j++ )
				{
					A[i , j] = ( i == j ? 1.0 : 0.0 );
				}
			}
			return A;
		}

		/// <summary>
		/// Each element is a NextDouble value in [0,1), drawn from a new Random created on every
		/// call.
		/// </summary>
		internal static Matrix Random( int m , int n )
		{
			Random rand = new Random();
			Matrix A = new Matrix( m , n );
			for ( int i = 0 ; i < m ; i++ )
			{
				for ( int j = 0 ; j < n ; j++ )
				{
					A[i , j] = rand.NextDouble();
				}
			}
			return A;
		}
		#endregion

		#region Access methods

		internal int RowCount
		{
			get
			{
				return A.GetLength( 0 );
			}
		}

		internal int ColumnCount
		{
			get
			{
				return A.GetLength( 1 );
			}
		}

		/// <summary>
		/// A single element read. It only adds the "Submatrix indices" message to the runtime's
		/// out-of-range error.
		/// </summary>
		internal virtual double GetMatrix( int row_i , int col_j )
		{
			try
			{
				return (double)( A[row_i , col_j] );
			}
			catch ( IndexOutOfRangeException e )
			{
				throw new IndexOutOfRangeException( "Submatrix indices" , e );
			}
		}

		/// <summary>
		/// Copies the inclusive block rows i0..i1 and columns j0..j1, so 0,1,0,1 gives a 2×2 copy.
		/// B is X's own array through the implicit conversion, so writing B fills X.
		/// </summary>
		internal virtual Matrix GetMatrix( int i0 , int i1 , int j0 , int j1 )
		{
			Matrix X = new Matrix( i1 - i0 + 1 , j1 - j0 + 1 );
			double[,] B = (double[,])X;
			try
			{
				for ( int i = i0 ; i <= i1 ; i++ )
				{
					for ( int j = j0 ; j <= j1 ; j++ )
					{
						B[i - i0 , j - j0] = A[i , j];
					}
				}
			}
			catch ( IndexOutOfRangeException e )
			{
				throw new IndexOutOfRangeException( "Submatrix indices" , e );
			}
			return X;
		}

		/// <summary>
		/// Picks rows r and columns c in the order given, so duplicates and reordering are allowed;
		/// r={2,0} and c={1} give a 2×1 of A[2,1] and A[0,1].
		/// </summary>
		internal virtual Matrix GetMatrix( int[] r , int[] c )
		{
			Matrix X = new Matrix( r.Length , c.Length );
			double[,] B = (double[,])X;
			try
			{
				for ( int i = 0 ; i < r.Length ; i++ )
				{
					for ( int j = 0 ; j < c.Length ; j++ )
					{
						B[i , j] = A[r[i] , c[j]];
					}
				}
			}
			catch ( IndexOutOfRangeException e )
			{
				throw new IndexOutOfRangeException( "Submatrix indices" , e );
			}
			return X;
		}

		/// <summary>
		/// Inclusive row range i0..i1 combined with an explicit list of column indices.
		/// </summary>
		internal virtual Matrix GetMatrix( int i0 , int i1 , int[] c )
		{
			Matrix X = new Matrix( i1 - i0 + 1 , c.Length );
			double[,] B = (double[,])X;
			try
			{
				for ( int i = i0 ; i <= i1 ; i++ )
				{
					for ( int j = 0 ; j < c.Length ; j++ )
					{
						B[i - i0 , j] = A[i , c[j]];
					}
				}
			}
			catch ( IndexOutOfRangeException e )
			{
				throw new IndexOutOfRangeException( "Submatrix indices" , e );
			}
			return X;
		}

		/// <summary>
		/// Explicit list of row indices combined with the inclusive column range j0..j1.
		/// </summary>
		internal virtual Matrix GetMatrix( int[] r , int j0 , int j1 )
		{
			Matrix X = new Matrix( r.Length , j1 - j0 + 1 );
			double[,] B = (double[,])X;
			try
			{
				for ( int i = 0 ; i < r.Length ; i++ )
				{
					for ( int j = j0 ; j <= j1 ; j++ )
					{
						B[i , j - j0] = A[r[i] , j];
					}
				}
			}
			catch ( IndexOutOfRangeException e )
			{
				throw new IndexOutOfRangeException( "Submatrix indices" , e );
			}
			return X;
		}

		/// <summary>
		/// Writes X into the inclusive block starting at (i0,j0). X must be at least that large; if
		/// a read of X or a write to A fails, the elements already written stay changed.
		/// </summary>
		internal virtual void SetMatrix( int i0 , int i1 , int j0 , int j1 , Matrix X )
		{
			try
			{
				for ( int i = i0 ; i <= i1 ; i++ )
				{
					for ( int j = j0 ; j <= j1 ; j++ )
					{
						A[i , j] = X[i - i0 , j - j0];
					}
				}
			}
			catch ( IndexOutOfRangeException e )
			{
				throw new IndexOutOfRangeException( "Submatrix indices" , e );
			}
		}

		/// <summary>
		/// Scatters X[i,j] to A[r[i],c[j]]; when an index repeats, the later X value wins.
		/// </summary>
		internal virtual void SetMatrix( int[] r , int[] c , Matrix X )
		{
			try
			{
				for ( int i = 0 ; i < r.Length ; i++ )
				{
					for ( int j = 0 ; j < c.Length ; j++ )
					{
						A[r[i] , c[j]] = X[i , j];
					}
				}
			}
			catch ( IndexOutOfRangeException e )
			{
				throw new IndexOutOfRangeException( "Submatrix indices" , e );
			}
		}

		/// <summary>
		/// Row list r with inclusive columns j0..j1; X column 0 goes to column j0.
		/// </summary>
		internal virtual void SetMatrix( int[] r , int j0 , int j1 , Matrix X )
		{
			try
			{
				for ( int i = 0 ; i < r.Length ; i++ )
				{
					for ( int j = j0 ; j <= j1 ; j++ )
					{
						A[r[i] , j] = X[i , j - j0];
					}
				}
			}
			catch ( IndexOutOfRangeException e )
			{
				throw new IndexOutOfRangeException( "Submatrix indices" , e );
			}
		}

		/// <summary>
		/// Inclusive rows i0..i1 with a column list c; X row 0 goes to row i0.
		/// </summary>
		internal virtual void SetMatrix( int i0 , int i1 , int[] c , Matrix X )
		{
			try
			{
				for ( int i = i0 ; i <= i1 ; i++ )
				{
					for ( int j = 0 ; j < c.Length ; j++ )
					{
						A[i , c[j]] = X[i - i0 , j];
					}
				}
			}
			catch ( IndexOutOfRangeException e )
			{
				throw new IndexOutOfRangeException( "Submatrix indices" , e );
			}
		}


		#endregion

		#region Various utilities methods

		/// <summary>
		/// Largest column sum of absolute values. For [[1,-2],[3,4]] the column sums are 4 and 6,
		/// so the result is 6. An empty matrix returns 0.
		/// </summary>
		internal double Norm1()
		{
			double f = 0;
			for ( int j = 0 ; j < columnCount ; j++ )
			{
				double s = 0;
				for ( int i = 0 ; i < rowCount ; i++ )
				{
					s += Math.Abs( A[i , j] );
				}
				f = Math.Max( f , s );
			}
			return f;
		}

		/// <summary>
		/// Delegates to a new SingularValueDecomposition on each call, so repeated calls repeat the
		/// whole decomposition.
		/// </summary>
		internal double Norm2()
		{
			return ( new SingularValueDecomposition( this ).Norm2() );
		}

		/// <summary>
		/// Largest row sum of absolute values. For [[1,-2],[3,4]] the row sums are 3 and 7, so the
		/// result is 7.
		/// </summary>
		internal double NormInf()
		{
			double f = 0;
			for ( int i = 0 ; i < rowCount ; i++ )
			{
				double s = 0;
				for ( int j = 0 ; j < columnCount ; j++ )
				{
					s += Math.Abs( A[i , j] );
				}
				f = Math.Max( f , s );
			}
			return f;
		}

		/// <summary>
		/// Folds each element into the running value f through Maths.Hypot, one element at a time
		/// in row order.
		/// </summary>
		internal double NormF()
		{
			double f = 0;
			for ( int i = 0 ; i < rowCount ; i++ )
			{
				for ( int j = 0 ; j < columnCount ; j++ )
				{
					f = Maths.Hypot( f , A[i , j] );
				}
			}
			return f;
		}

		/// <summary>
		/// Adds in place after the size check, so a mismatch throws before any element changes.
		/// </summary>
		internal virtual void Add( Matrix m )
		{
			CheckMatrixDimensions( m );
			for ( int i = 0 ; i < rowCount ; i++ )
			{
				for ( int j = 0 ; j < columnCount ; j++ )
				{
					this[i , j] += m[i , j];
				}
			}
		}

		/// <summary>
		/// Scales every element in place; the static operator * returns a new matrix instead.
		/// </summary>
		internal virtual void Multiply( double s )
		{
			for ( int i = 0 ; i < rowCount ; i++ )
			{
				for ( int j = 0 ; j < columnCount ; j++ )
				{
					this[i , j] *= s;
				}
			}
		}

		/// <summary>
		/// Subtracts in place after the size check, which runs before any element changes.
		/// </summary>
		internal virtual void Subtract( Matrix m )
		{
			CheckMatrixDimensions( m );
			for ( int i = 0 ; i < rowCount ; i++ )
			{
				for ( int j = 0 ; j < columnCount ; j++ )
				{
					this[i , j] -= m[i , j];
				}
			}
		}

		/// <summary>
		/// Square case swaps each element above the diagonal with its mirror, leaving the diagonal
		/// alone. A non-square matrix gets a new array instead, so a 2×3 becomes 3×2.
		/// </summary>
		internal virtual void Transpose()
		{
			int i , j;
			double temp;
			if ( RowCount == ColumnCount )
			{
				for ( i = 0 ; i < RowCount ; i++ )
				{
					for ( j = ( i + 1 ) ; j < ColumnCount ; j++ )
					{
						temp = this[i , j];
						this[i , j] = this[j , i];
						this[j , i] = temp;
					}
				}
			}
			else
			{
				// After the non-square case A points to t's array. Any double[,] a caller got
				// earlier through the implicit conversion or the double[,] constructor no longer
				// reflects this matrix.
				Matrix t = new Matrix( ColumnCount , RowCount );
				for ( int ii = 0 ; ii < RowCount ; ii++ )
				{
					for ( int jj = 0 ; jj < ColumnCount ; jj++ )
					{
						t[jj , ii] = this[ii , jj];
					}
				}

				// Assign our A the transpose (t).  We must use t because we don't yet know the size of A 
				// so we had to define it before we knew what it would be, therefore cant assign to each element as we 
				// have done with square matrices.
				this.A=t.A;
				
			}
		}


		/// <summary>
		/// Returns a new transposed matrix and leaves m unchanged; Solve and SolveTranspose depend
		/// on that.
		/// </summary>
		internal static Matrix Transpose( Matrix m )
		{
			Matrix temp = new Matrix( m.columnCount , m.rowCount );

			for ( int i = 0 ; i < m.rowCount ; i++ )
			{
				for ( int j = 0 ; j < m.columnCount ; j++ )
				{
					temp[j , i] = m[i , j];
				}
			}

			return temp;
		}

		/// <summary>
		/// Negates in place; the result has the same shape.
		/// </summary>
		internal virtual void UnaryMinus()
		{
			for ( int i = 0 ; i < rowCount ; i++ )
			{
				for ( int j = 0 ; j < columnCount ; j++ )
				{
					this[i , j] = -this[i , j];
				}
			}
		}

		/**
		Static determinant.

		@param     A Matrix.
		@return     Returns the determinant of the matrix A.
		*/
		internal static double Determinant( Matrix A )
		{
			// Builds a new LUDecomposition on each call; the instance Determinant does the same
			// with this.
			return ( new LUDecomposition( A ) ).Determinant();
		}

		//// returns Rotation matrix and derivatives with respect to roll pitch and yaw of the Rotation matrix
		internal static void RotationMatrixAndDerivatives( Matrix PhiThetaPsi , ref Matrix R , ref Matrix DR1 , ref Matrix DR2 )
		{
			// The angles arrive as a 3×1 column: index 0 is phi, 1 is theta, 2 is psi.
			if ( PhiThetaPsi.rowCount == 3 && PhiThetaPsi.columnCount == 1 )
			{
				double cp = Math.Cos( PhiThetaPsi[0 , 0] );
				double ct = Math.Cos( PhiThetaPsi[1 , 0] );
				double cs = Math.Cos( PhiThetaPsi[2 , 0] );
				double sp = Math.Sin( PhiThetaPsi[0 , 0] );
				double st = Math.Sin( PhiThetaPsi[1 , 0] );
				double ss = Math.Sin( PhiThetaPsi[2 , 0] );
				R = new Matrix( 3 , 3 );
				Matrix Rphi , Rtheta , Rpsi , Rphih , Rtheth , Rpsih;
				// The three arrays become columns and Transpose turns them into rows, so Rphi =
				// [[1,0,0],[0,cp,-sp],[0,sp,cp]]; Rtheta and Rpsi are built the same way.
				Rphi = new Matrix( new double[] { 1 , 0 , 0 } , new double[] { 0 , cp , -sp } , new double[] { 0 , sp , cp } );
				Rphi.Transpose();
				Rtheta = new Matrix( new double[] { ct , 0 , st } , new double[] { 0 , 1 , 0 } , new double[] { -st , 0 , ct } );
				Rtheta.Transpose();
				Rpsi = new Matrix( new double[] { cs , -ss , 0 } , new double[] { ss , cs , 0 } , new double[] { 0 , 0 , 1 } );
				Rpsi.Transpose();
				// R = Rpsi·Rtheta·Rphi. MatrixMultiplication returns new matrices, so Rphi itself
				// is not changed and stays usable for the derivative steps below. With all angles
				// zero, R is the identity.
				R = Rphi;
				R = Matrix.MatrixMultiplication( Rtheta , R );
				R = Matrix.MatrixMultiplication( Rpsi , R );
				// These index reads assume the transposed, row-wise layout: Rphi(2,1)=sp and
				// Rphi(1,1)=cp. The resulting rows [0,0,0],[0,-sp,-cp],[0,cp,-sp] are the
				// element-wise derivative of Rphi with respect to phi.
				Rphih = new Matrix( new double[] { 0 , 0 , 0 } , new double[] { 0 , -Rphi.GetMatrix( 2 , 1 ) , -Rphi.GetMatrix( 1 , 1 ) } , new double[] { 0 , Rphi.GetMatrix( 1 , 1 ) , -Rphi.GetMatrix( 2 , 1 ) } );
				Rphih.Transpose();
				// Rtheta(0,2)=st and Rtheta(0,0)=ct, which gives rows
				// [-st,0,ct],[0,0,0],[-ct,0,-st], the derivative of Rtheta with respect to theta.
				Rtheth = new Matrix( new double[] { -Rtheta.GetMatrix( 0 , 2 ) , 0 , Rtheta.GetMatrix( 0 , 0 ) } , new double[] { 0 , 0 , 0 } , new double[] { -Rtheta.GetMatrix( 0 , 0 ) , 0 , -Rtheta.GetMatrix( 0 , 2 ) } );
				Rtheth.Transpose();
				Rpsih = new Matrix( new double[] { -Rpsi.GetMatrix( 1 , 0 ) , -Rpsi.GetMatrix( 0 , 0 ) , 0 } , new double[] { Rpsi.GetMatrix( 0 , 0 ) , -Rpsi.GetMatrix( 1 , 0 ) , 0 } , new double[] { 0 , 0 , 0 } );
				Rpsih.Transpose();

				// DR1 = Rpsi·Rtheta·Rphih, which is R differentiated with respect to phi. At zero
				// angles it equals [[0,0,0],[0,0,-1],[0,1,0]].
				DR1 = Rphih;
				DR1 = Matrix.MatrixMultiplication( Rtheta , DR1 );
				DR1 = Matrix.MatrixMultiplication( Rpsi , DR1 );

				// DR2 = Rpsi·Rtheth·Rphi, which is R differentiated with respect to theta.
				DR2 = Rphi;
				DR2 = Matrix.MatrixMultiplication( Rtheth , DR2 );
				DR2 = Matrix.MatrixMultiplication( Rpsi , DR2 );
			}
			else
			{
				throw new ArgumentException( "PhiThetaPsi must be a 3x1 row vector." );
			}
		}

		//// returns Rotation matrix
		internal static Matrix RotationMatrix( Matrix PhiThetaPsi )
		{
			// Builds the same product R = Rpsi·Rtheta·Rphi as RotationMatrixAndDerivatives,
			// without the derivative matrices.
			if ( PhiThetaPsi.rowCount == 3 && PhiThetaPsi.columnCount == 1 )
			{
				double cp = Math.Cos( PhiThetaPsi[0 , 0] );
				double ct = Math.Cos( PhiThetaPsi[1 , 0] );
				double cs = Math.Cos( PhiThetaPsi[2 , 0] );
				double sp = Math.Sin( PhiThetaPsi[0 , 0] );
				double st = Math.Sin( PhiThetaPsi[1 , 0] );
				double ss = Math.Sin( PhiThetaPsi[2 , 0] );
				Matrix R = new Matrix( 3 , 3 );
				Matrix Rphi , Rtheta , Rpsi;
				Rphi = new Matrix( new double[] { 1 , 0 , 0 } , new double[] { 0 , cp , -sp } , new double[] { 0 , sp , cp } );
				Rphi.Transpose();

				// R only points at Rphi here. The multiplications below build new matrices, so
				// Rphi is never changed through R.
				R = Rphi;

				Rtheta = new Matrix( new double[] { ct , 0 , st } , new double[] { 0 , 1 , 0 } , new double[] { -st , 0 , ct } );
				Rtheta.Transpose();
				R = Matrix.MatrixMultiplication( Rtheta , R );

				Rpsi = new Matrix( new double[] { cs , -ss , 0 } , new double[] { ss , cs , 0 } , new double[] { 0 , 0 , 1 } );
				Rpsi.Transpose();
				R = Matrix.MatrixMultiplication( Rpsi , R );

				return R;
			}
			else
			{
				throw new ArgumentException( "PhiThetaPsi must be a 3x1 row vector." );
			}
		}

		/// <summary>
		/// Returns a 3×3 rotation Q1 = Q3·Q2 that carries v1, which needs at least three elements,
		/// onto the positive z axis. Example v1=(0,3,4): Q2·v1=(0,0,5), Q3 is the identity, and the
		/// result is (0,0,5). Example v1=(3,0,4): Q2 is the identity and
		/// Q3=[[0.8,0,-0.6],[0,1,0],[0.6,0,0.8]], so again (0,0,5).
		/// </summary>
		internal static Matrix RotPosZ( double[] v1 )
		{
			//  Algorithm:
			//    Givens transformation:
			//    G * [ v1.y ] = [   r1-   ]
			//        [ v1.z ]   [ 0       ]
			//   where norm is a scalar, norm = sqrt( v1.y^2 + v1.z^2 )
			//         G = [ c,s; -s,c], where c and s are computed in
			//             algorithm Givens.m.

			double s = 0; // the cosine and sine of angle to rotate +90 degrees about the z axis
			double c = 0;
			Matrix U = new Matrix( 2 , 2 ); // Givens transformation components
			// The arguments are passed as ref s then ref c, so local s gets RotGivens's cosine and
			// local c its sine. For (y,z)=(3,4) that gives s=0.6 and c=0.8, which makes Q2 zero
			// the y component.
			RotGivens( v1[1] , v1[2] , ref U , ref s , ref c );

			//   Now, we compute the norm explicitly here, which saves
			//   computations during the rotation and un-rotation.
			  double r1minus = s * v1[1] + c * v1[2];

			//  Calculate the elementary rotation matrix about the x axis, which
			//  maps the y- and z- axis onto the 2D x-z plane:
			Matrix Q2 = new Matrix( 3 , 3 );

			Q2[0 , 0] = 1; Q2[0 , 1] = 0; Q2[0 , 2] = 0;
			Q2[1 , 0] = 0; Q2[1 , 1] = c; Q2[1 , 2] = -s;
			Q2[2 , 0] = 0; Q2[2 , 1] = s; Q2[2 , 2] = c;

			// Apply Givens rotation about the x axis to force the vector onto the
			// x axis of the 2D x-z plane.  The corresponding elementary rotation
			// matrix maps all vectors into the first quadrant of that plane.

			double c2 = 0; double s2 = 0;

			// RotGivens returns c = s = 0 when x=0 and y=0 only if... it never divides by zero,
			// because y==0 gives c=1, s=0; that also lets c2·x+s2·r1minus come out negative when
			// v1[0]<0 and r1minus=0, which the sign check below handles.
			RotGivens( v1[0] , r1minus , ref U , ref c2 , ref s2 );
			// Check for the degenerate case.
			// If the a(1)*x' + a(2)*y' < 0, then rotate 180 degrees
			//  about Z axis first.
			if ( ( c2 * v1[0] + s2 * r1minus ) < 0 )
			{
				// Flipping both signs keeps Q3 a rotation and makes its z output +|v1| instead of
				// -|v1|.
				c2 = -c2;
				s2 = -s2;
			}
			Matrix Q3 = new Matrix( 3 , 3 );
			// Acting on (x,0,r), Q3's first row gives s2·x−c2·r=0 and its last row gives
			// c2·x+s2·r, so only z is left.
			Q3[0 , 0] = s2; Q3[0 , 1] = 0; Q3[0 , 2] = -c2;
			Q3[1 , 0] = 0; Q3[1 , 1] = 1; Q3[1 , 2] = 0;
			Q3[2 , 0] = c2; Q3[2 , 1] = 0; Q3[2 , 2] = s2;

			Matrix Q1 = new Matrix( 3 , 3 );

			Q1 = MatrixMultiplication( Q3 , Q2 );

			return Q1;
		}

		/// <summary>
		/// For |y|≥|x| it uses w=x/y and s=1/√(1+w²), c=w·s; otherwise z=y/x and c=1/√(1+z²),
		/// s=z·c. Example (3,4): w=0.75, s=0.8, c=0.6, and c·x+s·y=5. The c·x+s·y value can be
		/// negative, so callers check its sign.
		/// </summary>
		private static void RotGivens( double x , double y , ref Matrix U , ref double c , ref double s )
		{
			U = new Matrix( 2 , 2 );

			//    Computes the cosine and sine for a Givens rotation.
			//  The matrix needed to transform the two-vector [x;y] to
			//   the vector [c*x + s*y ; 0] */

			/* The equation to solve is this:
			  [ t1 ]   [ c -s ]' [ x ]    =    [ c*x + s*y ]
			  [ t2 ]   [ s  c ]  [ y ]         [  - s*x +c*y ]
    
			where (c,s) can be taken as the cosine and sine of an angle.  */

			if ( y == 0 )
			{
				c = 1;
				s = 0;
			}
			else if ( Math.Abs( y ) >= Math.Abs( x ) )
			{
				double w = x / y;
				s = 1 / Math.Sqrt( 1 + w * w );
				c = w * s;
			}
			else
			{
				double z = y / x;
				c = 1 / Math.Sqrt( 1 + z * z );
				s = z * c;
			}
			U[0 , 0] = c;
			U[0 , 1] = s;
			U[1 , 0] = -s;
			U[1 , 1] = c;
		}

		// vector - scalar
		internal static Matrix SubtractScalarFromVector( Matrix v1 , double dScalar )
		{
			// vector must be of order 1xn or nx1, returns a copy of the input vector with scalar subtracted from all elements
			if ( ( v1.rowCount >= 1 && v1.columnCount == 1 ) || ( v1.rowCount == 1 && v1.columnCount >= 1 ) )
			{
				// setup matrix to be of same size as input vector
				Matrix temp = new Matrix( v1.rowCount , v1.columnCount );

				// A 1×1 input fails this test and takes the 1×n branch, which handles it the same
				// way.
				if ( v1.rowCount > 1 ) // is nx1
				{
					for ( int i = 0 ; i < v1.rowCount ; i++ )
					{
						temp[i , 0] = ( v1[i , 0] ) - dScalar;
					}
				}
				else // its 1xn
				{
					for ( int i = 0 ; i < v1.columnCount ; i++ )
					{
						temp[0 , i] = ( v1[0 , i] ) - dScalar;
					}
				}
				return temp;
			}
			else
			{
				throw new ArgumentException( "Matrix dimensions not supported." );
			}
		}

		/// <summary>
		/// Returns a 1×ColumnCount row of column means; [[1,2],[3,4]] gives [2,3]. sum is reset
		/// after each column so the totals do not carry over.
		/// </summary>
		internal static Matrix Mean( Matrix X )
		{
			// an NxM matrix
			if ( X.RowCount >= 1 && X.ColumnCount >= 1 )
			{
				Matrix MeanMatrix = new Matrix( 1 , X.ColumnCount );
				double sum = 0;

				for ( int j = 0 ; j < X.ColumnCount ; j++ )
				{
					for ( int i = 0 ; i < X.RowCount ; i++ )
					{
						sum += X[i , j];
					}
					MeanMatrix[0 , j] = sum / X.rowCount;
					sum = 0;
				}
				return MeanMatrix;
			}
			else
			{
				throw new ArgumentException( "Matrix dimensions not supported." );
			}
		}

		/// <summary>
		/// R starts at zero, so += builds each dot product. The inner bound m2.rowCount equals
		/// m1.columnCount after the check; a 2×3 times 3×4 gives 2×4.
		/// </summary>
		internal static Matrix MatrixMultiplication( Matrix m1 , Matrix m2 )
		{
			// typical dot product of two matrices NxM and MxR
			if ( m1.columnCount == m2.rowCount )
			{
				Matrix R = new Matrix( m1.RowCount , m2.ColumnCount );
				for ( int row = 0 ; row < m1.RowCount ; row++ ) // m1 row
				{
					for ( int col = 0 ; col < m2.ColumnCount ; col++ ) // m2 col
					{
						for ( int j = 0 ; j < m2.rowCount ; j++ ) // m1 col
						{
							R[row , col] += m1[row , j] * m2[j , col];
						}
					}
				}
				return R;
			}
			else
			{
				throw new ArgumentException( "Matrixs dimensions do not agree." );

			}
		}

		/// <summary>
		/// Outer product only for 3×1 times 1×3; (1,2,3)ᵀ·(1,0,0) gives a 3×3 whose first column is
		/// 1,2,3 and whose other columns are zero.
		/// </summary>
		internal static Matrix VectorMultiplication( Matrix v1 , Matrix v2 )
		{
			// outer product of a 3x1 and a 1x3 vector
			if ( v1.rowCount == 3 && v1.columnCount == 1 && v2.rowCount == 1 && v2.columnCount == 3 )
			{
				Matrix R = new Matrix( 3 , 3 );
				R[0 , 0] = v1[0 , 0] * v2[0 , 0];
				R[0 , 1] = v1[0 , 0] * v2[0 , 1];
				R[0 , 2] = v1[0 , 0] * v2[0 , 2];
				R[1 , 0] = v1[1 , 0] * v2[0 , 0];
				R[1 , 1] = v1[1 , 0] * v2[0 , 1];
				R[1 , 2] = v1[1 , 0] * v2[0 , 2];
				R[2 , 0] = v1[2 , 0] * v2[0 , 0];
				R[2 , 1] = v1[2 , 0] * v2[0 , 1];
				R[2 , 2] = v1[2 , 0] * v2[0 , 2];
				return R;
			}
			else
			{
				throw new ArgumentException( "Vector dimensions not supported." );
			}
		}

		/// <summary>
		/// The result keeps the input orientation. Mixed 3×1 and 1×3 inputs throw. Example
		/// (1,0,0)×(0,1,0)=(0,0,1).
		/// </summary>
		internal static Matrix VectorCrossProduct( Matrix v1 , Matrix v2 )
		{
			// vector cross product of two vectors
			// input must be both 3x1 or both 1x3
			if ( v1.rowCount == 3 && v2.rowCount == 3
				&& v1.columnCount == 1 && v2.columnCount == 1 )
			{
				Matrix R = new Matrix( 3 , 1 );

				R[0 , 0] = v1[1 , 0] * v2[2 , 0] - v1[2 , 0] * v2[1 , 0]; // m1y * m2z - m1z * m2y
				R[1 , 0] = -v1[0 , 0] * v2[2 , 0] + v1[2 , 0] * v2[0 , 0]; // -m1x * m2z + m1z * m2x   
				R[2 , 0] = v1[0 , 0] * v2[1 , 0] - v1[1 , 0] * v2[0 , 0]; // m1x * m2y - m1y * m2x

				return R;
			}
			else if ( v1.rowCount == 1 && v2.rowCount == 1
				&& v1.columnCount == 3 && v2.columnCount == 3 )
			{
				Matrix R = new Matrix( 1 , 3 );

				R[0 , 0] = v1[0 , 1] * v2[0 , 2] - v1[0 , 2] * v2[0 , 1]; // m1y * m2z - m1z * m2y
				R[0 , 1] = -v1[0 , 0] * v2[0 , 2] + v1[0 , 2] * v2[0 , 0]; // -m1x * m2z + m1z * m2x   
				R[0 , 2] = v1[0 , 0] * v2[0 , 1] - v1[0 , 1] * v2[0 , 0]; // m1x * m2y - m1y * m2x  
				return R;
			}
			else
			{
				throw new ArgumentException( "Vector dimensions not supported." );
			}
		}

		/// <summary>
		/// Both inputs must share one orientation, as in VectorCrossProduct; (1,2,3)·(4,5,6)=32.
		/// </summary>
		internal static double VectorDotProduct( Matrix v1 , Matrix v2 )
		{
			// vector dot product of two vectors, both 3x1 or both 1x3
			if ( v1.rowCount == 3 && v2.rowCount == 3
				&& v1.columnCount == 1 && v2.columnCount == 1 )
			{
				double R = v1[0 , 0] * v2[0 , 0] + v1[1 , 0] * v2[1 , 0] + v1[2 , 0] * v2[2 , 0];
				return R;
			}
			else if ( v1.rowCount == 1 && v2.rowCount == 1
				&& v1.columnCount == 3 && v2.columnCount == 3 )
			{
				double R = v1[0 , 0] * v2[0 , 0] + v1[0 , 1] * v2[0 , 1] + v1[0 , 2] * v2[0 , 2];
				return R;
			}
			else
			{
				throw new ArgumentException( "Vector dimensions not supported." );
			}
		}

		/// <summary>
		/// Returns one dot product per row as an m×1 column; [[1,2],[3,4]] with itself gives
		/// [5,25].
		/// </summary>
		internal static Matrix MatrixDotProductDim2( Matrix m1 , Matrix m2 )
		{
			// input must be the same size
			if ( m1.rowCount == m2.rowCount && m1.columnCount == m2.columnCount )
			{
				Matrix returnMatrix = new Matrix( m1.rowCount , 1 );
				for ( int i = 0 ; i < m1.RowCount ; i++ ) // m1 row
				{
					for ( int j = 0 ; j < m1.columnCount ; j++ )
					{
						returnMatrix[i , 0] += m1[i , j] * m2[i , j];
					}
				}
				return returnMatrix;
			}
			else
			{
				throw new ArgumentException( "Matrices must have same size." );

			}
		}

		/// <summary>
		/// Element-wise product in place, after the same size check used by Add.
		/// </summary>
		internal void ArrayMultiply( Matrix m )
		{
			CheckMatrixDimensions( m );
			for ( int i = 0 ; i < RowCount ; i++ )
			{
				for ( int j = 0 ; j < ColumnCount ; j++ )
				{
					this[i , j] *= m[i , j];
				}
			}
		}

		/// <summary>
		/// Overwrites m's own elements and returns that same object, not a copy. Negative entries
		/// become NaN through Math.Sqrt.
		/// </summary>
		internal static Matrix Sqrt( Matrix m )
		{
			for ( int i = 0 ; i < m.RowCount ; i++ )
			{
				for ( int j = 0 ; j < m.ColumnCount ; j++ )
				{
					m[i , j] = Math.Sqrt( m[i , j] );
				}
			}

			return m;
		}

		/// <summary>
		/// Element-wise product into a new matrix; neither input is changed.
		/// </summary>
		internal static Matrix ArrayMultiply( Matrix m1 , Matrix m2 )
		{
			m1.CheckMatrixDimensions( m2 );
			Matrix R = new Matrix( m1.RowCount , m1.ColumnCount );

			for ( int y = 0 ; y < m1.RowCount ; y++ )
			{
				for ( int x = 0 ; x < m1.ColumnCount ; x++ )
				{
					R[y , x] = m1[y , x] * m2[y , x];
				}
			}
			return R;
		}

		/// <summary>
		/// Element-wise division in place. A zero divisor gives infinity or NaN under double
		/// arithmetic instead of an exception.
		/// </summary>
		internal void ArrayDivide( Matrix m )
		{
			CheckMatrixDimensions( m );
			for ( int i = 0 ; i < RowCount ; i++ )
			{
				for ( int j = 0 ; j < ColumnCount ; j++ )
				{
					this[i , j] /= m[i , j];
				}
			}
		}

		/// <summary>
		/// Element-wise quotient into a new matrix, with the same zero-divisor behaviour as the
		/// in-place version.
		/// </summary>
		internal static Matrix ArrayDivide( Matrix m1 , Matrix m2 )
		{
			m1.CheckMatrixDimensions( m2 );
			Matrix R = new Matrix( m1.RowCount , m1.ColumnCount );

			for ( int y = 0 ; y < m1.RowCount ; y++ )
			{
				for ( int x = 0 ; x < m1.ColumnCount ; x++ )
				{
					R[y , x] = m1[y , x] / m2[y , x];
				}
			}
			return R;
		}



		#endregion

		#region Decomposition methods
		/// <summary>
		/// Each decomposition accessor constructs a new decomposition object over this matrix on
		/// every call, and nothing is cached.
		/// </summary>
		internal virtual LUDecomposition LUD()
		{
			return new LUDecomposition( this );
		}

		internal virtual QRDecomposition QRD()
		{
			return new QRDecomposition( this );
		}

		internal virtual CholeskyDecomposition chol()
		{
			return new CholeskyDecomposition( this );
		}

		internal virtual SingularValueDecomposition SVD()
		{
			return new SingularValueDecomposition( this );
		}

		internal virtual EigenvalueDecomposition Eigen()
		{
			return new EigenvalueDecomposition( this );
		}
		#endregion

		#region Solution methods


		/// <summary>
		/// A square matrix goes to LU; any other shape goes to QR. Both are built fresh on each
		/// call.
		/// </summary>
		internal virtual Matrix Solve( Matrix B ) // square or near square
		{
			return ( rowCount == columnCount ? ( new LUDecomposition( this ) ).Solve( B ) : ( new QRDecomposition( this ) ).Solve( B ) );
		}

		/// <summary>
		/// Solves Aᵀ·X = Bᵀ through the static Transpose, which copies, so neither this matrix nor
		/// B is changed.
		/// </summary>
		internal virtual Matrix SolveTranspose( Matrix B )
		{
			return Transpose( this ).Solve( Transpose( B ) );
		}

		internal virtual Matrix Inverse()
		{
			return Solve( Identity( rowCount , rowCount ) );
		}

		internal virtual double Determinant()
		{
			return ( new LUDecomposition( this ) ).Determinant();
		}

		internal virtual int Rank()
		{
			return ( new SingularValueDecomposition( this ) ).Rank();
		}

		internal virtual double Condition()
		{
			return ( new SingularValueDecomposition( this ) ).Condition();
		}

		/// <summary>
		/// Sums the main diagonal up to the smaller dimension; a 2×3 sums A[0,0]+A[1,1].
		/// </summary>
		internal virtual double Trace()
		{
			double t = 0;
			for ( int i = 0 ; i < Math.Min( rowCount , columnCount ) ; i++ )
			{
				t += A[i , i];
			}
			return t;
		}
		#endregion

		#region operator overloading

		/// <summary>
		/// Direct access to A with no wrapping, so bad indices raise the runtime's plain
		/// IndexOutOfRangeException.
		/// </summary>
		internal double this[int i , int j]
		{
			get
			{
				return A[i , j];
			}
			set
			{
				A[i , j] = value;
			}
		}

		/// <summary>
		/// Checks sizes before allocating, then returns a new sum and leaves both operands
		/// unchanged.
		/// </summary>
		public static Matrix operator +( Matrix m1 , Matrix m2 )
		{
			m1.CheckMatrixDimensions( m2 );
			Matrix result = new Matrix( m1.rowCount , m1.columnCount );

			for ( int row = 0 ; row < m1.rowCount ; row++ )
			{
				for ( int col = 0 ; col < m1.columnCount ; col++ )
				{
					result[row , col] = m1[row , col] + m2[row , col];
				}
			}
			return result;
		}

		/// <summary>
		/// Same size rule as +, returning a new difference.
		/// </summary>
		public static Matrix operator -( Matrix m1 , Matrix m2 )
		{
			m1.CheckMatrixDimensions( m2 );
			Matrix result = new Matrix( m1.rowCount , m1.columnCount );

			for ( int row = 0 ; row < m1.rowCount ; row++ )
			{
				for ( int col = 0 ; col < m1.columnCount ; col++ )
				{
					result[row , col] = m1[row , col] - m2[row , col];
				}
			}
			return result;
		}
		
		/// <summary>
		/// The check also covers m1.columnCount, the length of Bcolj.
		/// </summary>
		public static Matrix operator *( Matrix m1 , Matrix m2 )
		{
			if ( m2.rowCount != m1.columnCount )
			{
				throw new ArgumentException( "Matrix inner dimensions must agree." );
			}
			Matrix R = new Matrix( m1.rowCount , m2.columnCount );
			// Holds column j of m2 in a flat array, refilled once per output column and then
			// reused for every row of m1.
			double[] Bcolj = new double[m1.columnCount];
			for ( int j = 0 ; j < m2.columnCount ; j++ )
			{
				for ( int k = 0 ; k < m1.columnCount ; k++ )
				{
					Bcolj[k] = m2[k , j];
				}
				for ( int i = 0 ; i < m1.rowCount ; i++ )
				{
					double s = 0;
					for ( int k = 0 ; k < m1.columnCount ; k++ )
					{
						s += m1[i , k] * Bcolj[k];
					}
					R[i , j] = s;
				}
			}
			return R;
		}
		/// <summary>
		/// Returns a new scaled matrix; Multiply(double) does the same in place.
		/// </summary>
		public static Matrix operator *( double s , Matrix m )
		{
			Matrix R = new Matrix( m.rowCount , m.columnCount );
			for ( int row = 0 ; row < m.rowCount ; row++ )
			{
				for ( int col = 0 ; col < m.columnCount ; col++ )
				{
					R[row , col] = s * m[row , col];
				}
			}
			return R;
		}


		/// <summary>
		/// Hands out the live internal array, not a copy; the GetMatrix overloads rely on this to
		/// fill X through B.
		/// </summary>
		public static implicit operator double[,]( Matrix m )
		{
			return m.A;
		}

		/// <summary>
		/// Copies a single-column matrix into a new array; any other column count throws.
		/// </summary>
		public static explicit operator double[]( Matrix m )
		{
			if ( m.ColumnCount != 1 ) { throw new InvalidOperationException( "Bad dimensions for conversion to double array" ); }
			double[] R = new double[m.RowCount];
			for ( int i = 0 ; i < m.RowCount ; i++ )
			{
				R[i] = m[i , 0];
			}
			return R;
		}

		/// <summary>
		/// Requires an exact shape match; used by the element-wise operations and by + and -.
		/// </summary>
		private void CheckMatrixDimensions( Matrix B )
		{
			if ( B.rowCount != rowCount || B.columnCount != columnCount )
			{
				throw new ArgumentException( "Matrix dimensions must agree." );
			}
		}


		#endregion

		#region Diagnostics

		/// <summary>
		/// Copies every element into a new array, so the clone shares no storage with this matrix.
		/// </summary>
		internal Matrix Clone()
		{
			Matrix X = new Matrix( rowCount , columnCount );
			for ( int row = 0 ; row < rowCount ; row++ )
			{
				for ( int col = 0 ; col < columnCount ; col++ )
				{
					X[row , col] = A[row , col];
				}
			}
			return X;
		}

		/// <summary>
		/// The ICloneable form returns the same deep copy as Clone, typed as object.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// [[1,2],[3,4]] becomes "[[1,2]\n [3,4]]". A matrix with zero rows gives an empty string.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder X = new System.Text.StringBuilder();
			for ( int row = 0 ; row < rowCount ; row++ )
			{
				if ( row == 0 )
					X.Append( "[[" );
				else
					X.Append( " [" );

				for ( int col = 0 ; col < columnCount ; col++ )
				{
					if ( col != 0 )
						X.Append( ',' );
					X.Append( this[row , col] );
				}

				if ( row == rowCount - 1 )
					X.Append( "]]" );
				else
					X.Append( "]\n" );
			}

			return X.ToString();
		}
		#endregion
	}
}
