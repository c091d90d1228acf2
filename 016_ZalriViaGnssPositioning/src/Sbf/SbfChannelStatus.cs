using System;
using System.Collections.Generic;
using System.Linq;

using JetBrains.Annotations;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// General information about the signal tracking modules and the status of tracking individual SVIDs.
	/// </summary>
	public sealed class SbfChannelStatus : SbfBlockBase, ISbfBlock{
		internal SbfChannelStatus(byte[] data)
			: base(data, SbfBlock.ChannelStatus){
		}

		/// <summary>
		/// The number of tracking channels allocated for a specific SVID.
		/// </summary>
		public byte NumberOfActiveChannels{ get{ return this.Data[14]; } }

		/// <summary>
		/// List with satellite information.
		/// </summary>
		[NotNull]
		public ICollection<ChannelSatInfo> SatelliteInformation{
			get{
				// Each channel's entry is one first sub-block followed by a variable number of
				// second sub-blocks. The offset therefore has to be accumulated in order and
				// cannot be computed from i.
				var sizeOfFirstSubBlock = this.Data[15];
				var sizeOfSecondSubBlock = this.Data[16];
				var numberOfActiveChannels = this.NumberOfActiveChannels;
				var satelliteInformation = new ChannelSatInfo[numberOfActiveChannels];
				var offset = 20;
				for( var i = 0; i < numberOfActiveChannels; i++ ){
					satelliteInformation[i] = new ChannelSatInfo( this.Data, offset, sizeOfFirstSubBlock, sizeOfSecondSubBlock );
					// The next offset depends on the antenna count just parsed, e.g. first size
					// 12, second size 8 and 2 antennas advances by 28.
					offset += sizeOfFirstSubBlock + sizeOfSecondSubBlock * satelliteInformation[i].NumberOfAntennas;
				}
				return satelliteInformation;
			}
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return this.NumberOfActiveChannels != 0; } }

		/// <summary>
		/// Gets all sky plot information from all SVIDs.
		/// </summary>
		/// <param name="sbfBlock">The SbfChannelStatus block.</param>
		/// <returns>A collection of sky plot information.</returns>
		[NotNull]
		public static ICollection<SkyPlotInformation> GetSkyPlotInformation( [NotNull]SbfChannelStatus sbfBlock ){
			// An Int16.MinValue elevation marks an inactive SVID. It is added as not visible
			// instead of being skipped, so every channel yields one entry.
			if( sbfBlock == null )
				throw new ArgumentNullException( "sbfBlock" );
			var skyPlotInformation = new List<SkyPlotInformation>();
			foreach( var satInfo in sbfBlock.SatelliteInformation ){
				if( satInfo.Elevation == Int16.MinValue ){ //If elevation is -327.68º, the SVID is inactive.
					skyPlotInformation.Add( new SkyPlotInformation( satInfo.SatelliteVehicleId, false, satInfo.Constellation ) );
				} else{
					skyPlotInformation.Add( new SkyPlotInformation( satInfo.SatelliteVehicleId, satInfo.Azimuth, satInfo.Elevation, satInfo.Constellation ) );
				}
			}
			return skyPlotInformation;
		}

		/// <summary>
		/// Gets all sky plot information from all SVIDs for a specific antenna only.
		/// </summary>
		/// <param name="sbfBlock">The SbfChannelStatus block.</param>
		/// <param name="antenna">The antenna whose channels are taken into account.</param>
		/// <returns>A collection of sky plot information.</returns>
		[NotNull]
		public static ICollection<SkyPlotInformation> GetSkyPlotInformation( [NotNull]SbfChannelStatus sbfBlock, GnssRoverAntenna antenna ){
			if( sbfBlock == null )
				throw new ArgumentNullException( "sbfBlock" );
			var skyPlotInformation = new List<SkyPlotInformation>();
			// One entry is added per matching channel, so an SVID tracked by several channels on
			// the same antenna appears more than once.
			foreach( var satInfo in sbfBlock.SatelliteInformation ){
				foreach( var channelInfo in satInfo.ChannelStateInfo ){
					if( channelInfo.Antenna == antenna ){
						if( satInfo.Elevation == Int16.MinValue ){ //If elevation is -327.68º, the SVID is inactive.
							skyPlotInformation.Add( new SkyPlotInformation( satInfo.SatelliteVehicleId, false, satInfo.Constellation ) );
						} else{
							skyPlotInformation.Add( new SkyPlotInformation( satInfo.SatelliteVehicleId, satInfo.Azimuth, satInfo.Elevation, satInfo.Constellation ) );
						}
					}
				}
			}
			return skyPlotInformation;
		}

		public override string ToString(){ return "SBF ChannelStatus"; }
	}
}
