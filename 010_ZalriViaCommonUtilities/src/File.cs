/*
 * Writes a byte array to a file, creating its folder first, and deletes the files listed by
 * FileMetaData.FullPath.
 */
using System.Collections.Generic;
using System.IO;
using ZalriVia.Common.Utilities.Files;

namespace ZalriVia.Common.Utilities
{
	public static class File
    {
		public static void WriteToFile(string filePath, byte[] bytesToWrite)
		{
			//---- Ensure folder and path exist
			if (!Directory.Exists(Path.GetDirectoryName(filePath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(filePath));
			}

			// FileMode.Create truncates an existing file, so its old content is replaced rather
			// than appended to.
			using (var fileStream = new FileStream(filePath, FileMode.Create))
			{
				using (var binaryWriter = new BinaryWriter(fileStream))
				{
					binaryWriter.Write(bytesToWrite);
					binaryWriter.Flush();
				}
			}
		}

		public static void DeleteFiles(IEnumerable<FileMetaData> filesMetaData)
		{
			foreach (var file in filesMetaData)
			{
				// Missing files are skipped, so a duplicate or already deleted entry does not
				// throw.
				if (System.IO.File.Exists(file.FullPath))
				{
					System.IO.File.Delete(file.FullPath);
				}
			}
		}
	}
}
