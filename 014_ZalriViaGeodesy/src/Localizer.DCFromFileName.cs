/*
 * Opens the named file for reading, sharing read access, and passes a reader over it to the
 * reader-based CreateFromDC overload, recasting its argument errors against fileName.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace ZalriVia.Geodesy
{
    public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
	{
        #region Public Methods
        public static Localizer CreateFromDC(String fileName)
	    {
	        // This check sits outside the try, so a blank name keeps its own message instead of
	        // the invalid-file one.
	        if (String.IsNullOrWhiteSpace(fileName) == true)
	            throw new ArgumentException(Resources.E_ArgumentNull, nameof(fileName));

            try
            {
                using var fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                using var reader = new StreamReader(fileStream);

                return CreateFromDC(reader);
            }
            catch (ArgumentException)
            {
                // Any ArgumentException from opening or parsing ends up here, and its original
                // message is replaced.
                throw new ArgumentException(Resources.E_InvalidDataCollectorFile, nameof(fileName));
            }
        }
        #endregion
  	}
}
