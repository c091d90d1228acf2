/*
 * Declares value types that carry records and settings: a documented point with its position, GPS
 * quality and projection details, network correction settings, radio correction settings, and
 * project file information. Each property only reads and writes its private backing field, with no
 * checks. Being structs, they are copied on assignment, so changing a copy does not update the
 * original.
 */
using System;
using CalriLio;
using ClassDefinitions;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;

namespace ZalriVia
{
	/// <summary>
	/// Record of one documented point. A default instance has null strings, zero numbers and the
	/// default DateTime, so readers should not assume any field was filled.
	/// </summary>
	public struct DocumentationStruct
	{
		internal System.Double Heading
		{
			get
			{
				return heading;
			}
			set
			{
				heading = value;
			}
		}

		/// <summary>
		/// Bucket position when the point was stored, kept alongside the time, machine, bucket and
		/// calculation code.
		/// </summary>
		internal ZalriVia.Business.Kinematics.dVector3 dBucketPos;
		internal System.DateTime dateTimePointStored;
		internal System.String sMachineUsed;
		internal System.String sBucketUsed;
		internal System.String sCalculationCode;
		internal System.String sRemark;

		internal System.String GPS_FixQuality;
		internal System.String sTypeOfNmea;

		private HeadingStatusEnum headingQuality;
		internal HeadingStatusEnum HeadingQuality
		{
			get
			{
				return headingQuality;
			}
			set
			{
				headingQuality = value;
			}
		}

		internal System.String ProjectName
		{
			get
			{
				return projectName;
			}
			set
			{
				projectName = value;
			}
		}


		/// <summary>
		/// Longitude, latitude and ellipsoidal height are held as strings, so no numeric parsing or
		/// range check happens here.
		/// </summary>
		internal System.String Longitude
		{
			get
			{
				return longitude;
			}
			set
			{
				longitude = value;
			}
		}

		internal System.String Latitude
		{
			get
			{
				return latitude;
			}
			set
			{
				latitude = value;
			}
		}
		internal System.String EllipsoidalHeight
		{
			get
			{
				return ellipsoidalHeight;
			}
			set
			{
				ellipsoidalHeight = value;
			}
		}
		internal System.Int32 NumberOfSatellites
		{
			get
			{
				return numberOfSatellites;
			}
			set
			{
				numberOfSatellites = value;
			}
		}

		internal System.Single Dop
		{
			get
			{
				return dop;
			}
			set
			{
				dop = value;
			}
		}
		internal System.String TimeSinceLastCorrection
		{
			get
			{
				return timeSinceLastCorrection;
			}
			set
			{
				timeSinceLastCorrection = value;
			}
		}
		internal System.Int32 ElevationMask
		{
			get
			{
				return elevationMask;
			}
			set
			{
				elevationMask = value;
			}
		}

		internal ClassDefinitions.CodeListClass.TypeOfDocumentation TypeOfDocumentation
		{
			get
			{
				return typeOfDocumentation;
			}
			set
			{
				typeOfDocumentation = value;
			}
		}


		internal System.Int32 LineNumber
		{
			get
			{
				return lineNumber;
			}
			set
			{
				lineNumber = value;
			}
		}


		internal System.String sProjection;
		internal System.String sHelmertTransformation;
		internal System.String sXYZShift;
		internal System.String sGeoide;

		private System.Double heading;
		private System.String longitude;
		private System.String latitude;
		private System.String ellipsoidalHeight;
		private System.Int32 numberOfSatellites;
		private System.Single dop;
		private System.String timeSinceLastCorrection;
		private System.Int32 elevationMask;
		private System.String projectName;

        internal System.String sCode;

        /// <summary>
        /// Backing field of Category.
        /// </summary>
        private System.String bz;
        internal System.String Category
        {
            get
            {
                return bz;
            }
            set
            {
                bz = value;
            }
        }

		private ClassDefinitions.CodeListClass.TypeOfDocumentation typeOfDocumentation;
		private System.Int32 lineNumber;
	}

	/// <summary>
	/// Network correction settings: address, port, mount point with its login, and caster name.
	/// IgnoreGNSSReceiver is stored in ignoreBaszenlaLorBrand.
	/// </summary>
	public struct CellularSettingsStruct
	{
		internal System.String IpAdress;
		internal System.String Mountpoint_UserName;
		internal System.String Mountpoint_Password;

		internal System.String MountPoint;
		internal System.String MountPointDesription;
		internal System.String Port;

        internal bool IgnoreGNSSReceiver
        {
            get
            {
                return ignoreBaszenlaLorBrand;
            }
            set
            {
                ignoreBaszenlaLorBrand = value;
            }
        }

        internal System.String CasterName;
        internal CorrectionSignal correctionSignal;

        private System.Boolean ignoreBaszenlaLorBrand;
	}

	/// <summary>
	/// Radio correction settings: channel frequency as text, spacing, protocol, channel number, ID,
	/// and whether messages are forwarded.
	/// </summary>
	public struct BaszenlaLorSettingsStruct
	{
		internal System.String sChannelFrequency;
		internal ChannelSpacing enumChannelSpacing;
		internal RadioProtocol radioProtocol;
		internal System.Boolean bForwardMessage;
		internal CorrectionSignal correctionSignal;
		internal System.Int32 iChannelNumber;
		internal System.Int32 ID;
		internal System.Boolean IgnoreGNSSReceiver
		{
			get
			{
				return ignoreBaszenlaLorBrand;
			}
			set
			{
				ignoreBaszenlaLorBrand = value;
			}
		}

		private System.Boolean ignoreBaszenlaLorBrand;
	}

	public struct ProjectInformationStruct
	{
		/// <summary>
		/// PlanID reads and writes the field named projectID.
		/// </summary>
		internal System.Int64 PlanID
		{
			get
			{
				return projectID;
			}
			set
			{
				projectID = value;
			}
		}
		internal SourceOfProjectFile SourceOfProjectFile
		{
			get
			{
				return sourceOfProjectFile;
			}
			set
			{
				sourceOfProjectFile = value;
			}
		}
		internal DateTime TimeAssociatedWithFile
		{
			get
			{
				return timeAssociatedWithFile;
			}
			set
			{
				timeAssociatedWithFile = value;
			}
		}

		private System.Int64 projectID;
		private SourceOfProjectFile sourceOfProjectFile;
		private System.DateTime timeAssociatedWithFile;
	}

	/// <summary>
	/// Has no members besides an empty public constructor.
	/// </summary>
	internal class InternalStructs
	{
		public InternalStructs()
		{ }
	}
}
