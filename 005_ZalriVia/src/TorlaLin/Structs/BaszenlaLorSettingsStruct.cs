/*
 * Bundles channel frequency text, spacing, protocol, forwarding flag, correction signal and
 * numbers into one value type, so assigning it copies every field.
 */
using TorlaLin.Enums;

namespace TorlaLin.Structs {
	public struct BaszenlaLorSettingsStruct {
		public string sChannelFrequency;
		public ChannelSpacing enumChannelSpacing;
		public RadioProtocol radioProtocol;
		public bool bForwardMessage;
		public CorrectionSignal correctionSignal;
		public int iChannelNumber;
		public int ID;
		
		bool ignoreBaszenlaLorBrand;
		/// <summary>
		/// Reads and writes the private ignoreBaszenlaLorBrand field, which is false in a default
		/// instance.
		/// </summary>
		public bool IgnoreGNSSReceiver {
			get {
				return ignoreBaszenlaLorBrand;
			}
			set {
				ignoreBaszenlaLorBrand = value;
			}
		}
	}
}
