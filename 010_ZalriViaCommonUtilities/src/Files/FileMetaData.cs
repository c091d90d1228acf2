/*
 * Mutable value type describing one stored file: its sequence number, version numbers, main-file
 * flag, paths, upload time and name. Because it is a struct, a copy taken from a collection or a
 * foreach loop is independent, and changing it does not update the original.
 */
using System;

namespace ZalriVia.Common.Utilities.Files
{
	public struct FileMetaData
	{
		/// <summary>
		/// In default(FileMetaData) the number is 0, MainFile is false, the Version fields are null
		/// and TimeUploaded is DateTime.MinValue.
		/// </summary>
		short _numberInSequence;
		Version _versionNumberMainFile;

		public short NumberInSequence
		{
			get { return _numberInSequence; }
			set { _numberInSequence = value; }
		}

		public Version VersionNumberMainFile
		{
			get { return _versionNumberMainFile; }
			set { _versionNumberMainFile = value; }
		}

		bool _mainFile;

		public bool MainFile
		{
			get { return _mainFile; }
			set { _mainFile = value; }
		}

		private string _localPathWithFileName;

		public string LocalPathWithFileName
		{
			get { return _localPathWithFileName; }
			set { _localPathWithFileName = value; }
		}

		private string _fullPath;

		/// <summary>
		/// File.DeleteFiles reads only this member to find and delete the file.
		/// </summary>
		public string FullPath
		{
			get { return _fullPath; }
			set { _fullPath = value; }
		}

		private DateTime _timeUploaded;

		public DateTime TimeUploaded
		{
			get { return _timeUploaded; }
			set { _timeUploaded = value; }
		}

		private Version _versionNumber;

		public Version VersionNumber
		{
			get { return _versionNumber; }
			set { _versionNumber = value; }
		}

		private string _name;

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
	}
}
