using System;
using System.Collections.Generic;
using System.Linq;

using JetBrains.Annotations;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// Euler angles and attitude determination quality parameters of the antenna array.
	/// </summary>
	public sealed class SbfAttEuler : SbfBlockBase, ISbfBlock{
		internal SbfAttEuler(byte[] data)
			: base(data, SbfBlock.AttEuler){
		}

		/// <summary>
		/// The attitude determination mode.
		/// </summary>
		public AttitudeMode Mode{ get{ return (AttitudeMode)( BitConverter.ToUInt16( this.Data, 16 ) ); } }

		/// <summary>
		/// List of attitude determination error levels.
		/// </summary>
		[NotNull]
		public ICollection<AttitudeError> Errors{ get{ return new[]{ (AttitudeError)( this.Data[15] & 0x03 ), (AttitudeError)( (this.Data[15] & 0x0C ) >> 2 ) }; } }

		/// <summary>
		/// The number of satellites used in the attitude determination solution. The minimum should satisfy the condition that "Number of Satellite Used" >= "Number of Points +1". The actual number of satellites tracked is available from the SBF block AttCovEuler.
		/// </summary>
		public byte NumberOfSatelliteVehicles{ get{ return this.Data[14]; } }

		/// <summary>
		/// true if attitude determination is not requested, otherwise false.
		/// </summary>
		public bool NotRequested{ get{ return ( ( this.Data[15] & 0x80 ) == 0x80 ); } }

		/// <summary>
		/// The current attitude.
		/// </summary>
		public Attitude Attitude{
			// Not requested yields all-NaN in radians, while computed values are reported in
			// degrees.
			get{
				if( this.NotRequested ){
					return new Attitude( Single.NaN, Single.NaN, Single.NaN, AngleUnit.Radian );
				} else{
					var heading = Single.NaN;
					var pitch = Single.NaN;
					var roll = Single.NaN;
					// Heading and pitch exist in every calculated mode; roll is only read in the
					// two heading-pitch-roll modes and stays NaN otherwise.
					if( this.Mode != AttitudeMode.NotCalculated ){
						heading = BitConverter.ToSingle( this.Data, 20 );
						pitch = BitConverter.ToSingle( this.Data, 24 );
					}
					if( this.Mode == AttitudeMode.HeadingPitchRollFix || this.Mode == AttitudeMode.HeadingPitchRollFloat )
						roll = BitConverter.ToSingle( this.Data, 28 );
					return new Attitude( heading, pitch, roll, AngleUnit.Degree );
				}
			}
		}

		/// <summary>
		/// The current mean angular rate.
		/// </summary>
		public Attitude Dot{
			// Rates follow the same mode rules as Attitude, but the offsets differ: heading rate
			// at 40, pitch at 32, roll at 36.
			get{
				if( this.NotRequested ){
					return new Attitude( Single.NaN, Single.NaN, Single.NaN, AngleUnit.Radian );
				} else{
					var headingDot = Single.NaN;
					var pitchDot = Single.NaN;
					var rollDort = Single.NaN;
					if( this.Mode != AttitudeMode.NotCalculated ){
						headingDot = BitConverter.ToSingle( this.Data, 40 );
						pitchDot = BitConverter.ToSingle( this.Data, 32 );
					}
					if( this.Mode == AttitudeMode.HeadingPitchRollFix || this.Mode == AttitudeMode.HeadingPitchRollFloat )
						rollDort = BitConverter.ToSingle( this.Data, 36 );
					return new Attitude( headingDot, pitchDot, rollDort, AngleUnit.Degree, TimeUnit.Second );
				}
			}
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return this.Mode != AttitudeMode.NotCalculated; } }

		public override string ToString(){ return "SBF AttEuler"; }
	}
}
