/*
 * Holds the ID, version text, raw file bytes and upload time of one uploaded Windows CE software
 * update.
 */
using System;

namespace ZalriVia.Business.Entities
{
	public class WindowsCESoftwareUpdateThroughZalriViaOfficeNew
	{
		public long ID { get; set; }

		public string VersionNumber { get; set; }

		public byte[] PhysicalFile { get; set; }

		public DateTime TimeUploaded { get; set; }
	}
}
