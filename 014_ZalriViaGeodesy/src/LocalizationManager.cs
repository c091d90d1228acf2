using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace ZalriVia.Geodesy
{
	/// <summary>
	///  A helper class to manage localization presets.
	/// </summary>
	public static class LocalizationManager
	{
		/// <summary>
		/// Gets an <see cref="IDictionary{TKey,TValue}" /> containing country names mapped to their respective ISO 3166 two-letter codes.
		/// </summary>
		/// <value>An <see cref="IDictionary{TKey,TValue}" /> containing country names mapped to their respective ISO 3166 two-letter codes.</value>
		public static IDictionary<string, string> CountryNames
		{
			// The result is built anew on every get. Use a local copy when reading it repeatedly,
			// as GetPresets does.
			get
			{
				var countryNames = new Dictionary<string, string>();

				// Add names of the particular UI culture.
				var resources = Resources.ResourceManager.GetResourceSet(Thread.CurrentThread.CurrentUICulture, true, false);
				if (resources != null)
				{
					// Only two-character keys are taken, so other resource strings in the same set
					// are not treated as country names.
					foreach (var resource in resources.Cast<DictionaryEntry>().Where(e => e.Key.ToString().Length == 2))
					{
						countryNames.Add(resource.Key.ToString(), resource.Value.ToString());
					}
				}

				// If necessary, add names of neutral culture.
				var neutralCulture = Assembly.GetExecutingAssembly().GetCustomAttribute<NeutralResourcesLanguageAttribute>().CultureName;
				if (neutralCulture != null)
				{
					// When the UI culture is already the neutral culture, the first pass has
					// loaded every name and no fallback is needed.
					if (Thread.CurrentThread.CurrentUICulture.Name == neutralCulture)
					{
						return countryNames;
					}

					resources = Resources.ResourceManager.GetResourceSet(CultureInfo.CreateSpecificCulture(neutralCulture), true, false);
					if (resources == null)
					{
						return countryNames;
					}

					// Names from the UI culture take precedence. The neutral culture only fills
					// keys that are still missing, which also keeps Add from throwing on a
					// duplicate key.
					var items = resources.Cast<DictionaryEntry>().Select(e => new { Item = e, Key = e.Key.ToString() }).Where(a => a.Key.Length == 2 && !countryNames.ContainsKey(a.Key));
					foreach (var item in items.Select(a => a.Item))
					{
						countryNames.Add(item.Key.ToString(), item.Value.ToString());
					}
				}

				return countryNames;
			}
		}

		internal static readonly string PredefinedPath = Resources.BaseAppPath + "\\Predefined";
		internal static readonly string CommentaryPath = Resources.BaseAppPath + "\\Commentary";
		internal static readonly string ResourcesPath = GetResourcesPath() + "\\Resources";

		private static readonly LocalizationManagerWrapper LocalizationManagerWrapper = new ZalriViaLocalizationManagerWrapper();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static string customPresetsPath;

		/// <summary>
		/// Gets or sets a string denoting the path to a folder containing custom location presets.
		/// </summary>
		/// <value>The path to a folder containing custom location presets.</value>
		public static string CustomPresetsPath
		{
			get => customPresetsPath;
			set => customPresetsPath = value;
		}

		static LocalizationManager()
		{
			var attribute = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyTrademarkAttribute>();
			// The default folder is LocalApplicationData plus the assembly trademark text. The
			// static constructor throws if the assembly has no trademark attribute.
			CustomPresetsPath = $"{Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)}{Path.DirectorySeparatorChar}{attribute.Trademark}";
		}

		/// <summary>
		/// This is recomputed on every call, so a change to CustomPresetsPath takes effect
		/// immediately for all operations.
		/// </summary>
		internal static string LocalizationPresetFilePath() => $"{CustomPresetsPath}{Path.DirectorySeparatorChar}customs.xml";

		/// <summary>
		/// Adds the specified location to the corresponding localization presets.
		/// </summary>
		/// <param name="localization">The localization preset to be added.</param>
		/// <exception cref="ArgumentException">A preset with the same spatial reference identifier already exists.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="localization" /> is <see langword="null" />.</exception>
		public static void Add(ILocalizer localization)
		{
			if (localization == null)
			{
				throw new ArgumentNullException(nameof(localization));
			}

			// A preset without an identifier gets a temporary GUID so that it can be checked and
			// written. The caller's object is reset to empty afterwards, but the file keeps the
			// GUID.
			var added = false;
			if (string.IsNullOrWhiteSpace(localization.SpatialReferenceId))
			{
				localization.SpatialReferenceId = Guid.NewGuid().ToString();
				added = true;
			}

            // The duplicate check runs before the file is touched, so a rejected preset never
            // creates the folder or the file.
            if (ContainsPreset(localization.SpatialReferenceId))
            {
                throw new ArgumentException(Resources.CannotAddPresetAlreadyExists);
            }

            var document = new XmlDocument { XmlResolver = null };
			if (!Directory.Exists(Path.GetDirectoryName(LocalizationPresetFilePath())))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(LocalizationPresetFilePath()) ?? string.Empty);
			}

			if (File.Exists(LocalizationPresetFilePath()))
			{
				using (var stream = new StreamReader(File.Open(LocalizationPresetFilePath(), FileMode.Open, FileAccess.Read, FileShare.Read)))
				using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
				{
					try
					{
						document.Load(reader);
					}
					catch (XmlException)
					{
						// The presets file could not be loaded; if empty, the file will be overwritten. If not empty, the method will later throw.
					}
				}
			}

			// A missing file, or one that failed to parse, leaves the document empty, so a new
			// Presets root is built. A file that parsed but has no root element gives AppendChild
			// nothing to attach to on a null DocumentElement, and the new preset is silently
			// dropped.
			if (string.IsNullOrWhiteSpace(document.InnerXml))
			{
				var declaration = document.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
				document.AppendChild(declaration);
				var presets = document.CreateElement("Presets");
				document.AppendChild(presets);
			}

			var builder = new StringBuilder();
			using (var writer = XmlWriter.Create(builder))
			{
				// The preset lists read a preset's name and identifier from the Preset element;
				// CreateFromPreset reads the localization from a Localization (srid) in Localizations;
				// DependencyManager looks its files up in a collection (Id) beside them (none listed).
				writer.WriteStartElement("Preset");
				writer.WriteAttributeString("name", localization.Name);
				writer.WriteAttributeString("spatialReferenceId", localization.SpatialReferenceId);
				writer.WriteStartElement("collection");
				writer.WriteAttributeString("Id", localization.SpatialReferenceId);
				writer.WriteEndElement();
				writer.WriteStartElement("Localizations");
				writer.WriteStartElement("Localization");
				writer.WriteAttributeString("srid", localization.SpatialReferenceId);
				((IXmlSerializable)localization).WriteXml(writer);
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
			}

			var xml = builder.ToString();
			// XmlWriter writes a declaration into the builder. It has to be removed before the
			// text is parsed as a fragment, because a declaration is not allowed inside a document
			// fragment.
			if (xml.StartsWith("<?", StringComparison.Ordinal))
			{
				var index = xml.IndexOf("?>", StringComparison.Ordinal) + 2;
				if (index > -1)
				{
					// Strip off XML declaration.
					xml = xml.Remove(0, index);
				}
			}

			var fragment = document.CreateDocumentFragment();
			fragment.InnerXml = xml;

			document.DocumentElement?.AppendChild(fragment);
			document.Save(LocalizationPresetFilePath());

			// This undoes the GUID assigned above so that the caller sees no change to its object.
			// The GUID stays only in the saved file.
			if (added)
			{
				localization.SpatialReferenceId = string.Empty;
			}
		}

		/// <summary>
		/// Determines whether a custom presets file exists that defines the preset.
		/// </summary>
		/// <param name="preset">The localization preset to locate.</param>
		/// <returns><see langword="true"/> if the file is found; otherwise, <see langword="false"/>.</returns>
		/// <exception cref="ArgumentException">Value does not fall within the expected range.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="preset" /> is <see langword="null" />.</exception>
		/// <seealso cref="ContainsPreset(string, string)" />
		public static bool ContainsPreset(LocalizationPreset preset)
		{
            if (string.IsNullOrWhiteSpace(preset.SpatialReferenceId))
			{
				throw new ArgumentException(Resources.ExceptionCannotBeNullOrWhitespace, nameof(preset));
			}

			return ContainsPreset(preset.SpatialReferenceId, preset.CountryCode);
		}

		/// <summary>
		/// Determines whether a custom presets file exists that defines the preset.
		/// </summary>
		/// <param name="spatialReferenceId">The spatial reference identifier.</param>
		/// <param name="countryCode">The ISO 3166 two-letter country code.</param>
		/// <returns><see langword="true"/> if the file is found; otherwise, <see langword="false"/>.</returns>
		/// <exception cref="ArgumentException">Value does not fall within the expected range.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="countryCode" /> is <see langword="null" />.</exception>
		/// <seealso cref="ContainsPreset(LocalizationPreset)" />
		public static bool ContainsPreset(string spatialReferenceId, string countryCode = "")
		{
			if (string.IsNullOrWhiteSpace(spatialReferenceId))
			{
				throw new ArgumentException(Resources.ExceptionCannotBeNullOrWhitespace, nameof(spatialReferenceId));
			}

			if (countryCode == null)
			{
				throw new ArgumentNullException(nameof(countryCode));
			}

			countryCode = countryCode.ToUpperInvariant();

			// Only the part before the first '+' is checked against the UTM range. The part after
			// it is compared with "extended" exactly, so it is case-sensitive.
			var parts = spatialReferenceId.Split('+');
			parts[0] = parts[0].Replace("urn:ogc:def:crs:EPSG::", string.Empty);
			// Identifiers in the UTM range are answered from the code alone and never from a file.
			// For example, "urn:ogc:def:crs:EPSG::32633+extended" gives 32633, which is in
			// 32601..32660, so the result is true. The same number with any suffix other than
			// "extended" gives false.
			if (int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var srid)
				&& srid is 32600 or 32700 or >= 32601 and <= 32660 or >= 32701 and <= 32760 or 32661 or 32761)
			{
				return parts.Length == 1 || parts[1] == "extended";
			}

			var fileNames = new List<string>();
			if (Directory.Exists(ResourcesPath))
			{
				fileNames.AddRange(Directory.GetFiles(ResourcesPath, "*.xml"));
			}

			if (File.Exists(LocalizationPresetFilePath()))
			{
				fileNames.Add(LocalizationPresetFilePath());
			}

			foreach (var fileName in fileNames)
			{
				var document = new XmlDocument { XmlResolver = null };
				using (var stream = new StreamReader(File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
				using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
				{
					try
					{
						document.Load(reader);
					}
					catch (XmlException)
					{
						continue;
					}
				}

				// Pass 0 matches a Preset directly under Presets. Pass 1 matches a Preset nested
				// one level inside another Preset. Deeper nesting is never searched.
				for (var pass = 0; pass < 2; pass++)
				{
					var presetPath = string.Empty;
					for (var depth = 0; depth < pass; depth++)
					{
						presetPath += "/Preset";
					}

					var countryPath = string.Empty;
					// The user presets file has no country-level Presets wrapper, so the country
					// filter is added only for the resource files.
					if (countryCode.Length > 0 && fileName != LocalizationPresetFilePath())
					{
						countryPath = "/Presets[@countryCode='" + countryCode + "']";
					}

					// The identifier is spliced into the XPath between single quotes. An
					// identifier that itself contains a single quote makes the expression invalid
					// and SelectSingleNode throws.
					var xPath = "Presets" + countryPath + "/Preset" + presetPath + "[@spatialReferenceId='" + spatialReferenceId + "']";

					var node = document.SelectSingleNode(xPath);
					if (node != null)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Deletes a custom presets file that defines the preset.
		/// </summary>
		/// <param name="preset">The localization preset to delete.</param>
		/// <exception cref="ArgumentException">The localization preset with the specified spatial reference identifier could not be found.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="preset" /> is <see langword="null" />.</exception>
		/// <exception cref="FileNotFoundException">The custom presets file could not be found.</exception>
		/// <seealso cref="Delete(string)" />
		public static void Delete(LocalizationPreset preset)
		{
			if (string.IsNullOrWhiteSpace(preset.SpatialReferenceId))
			{
				throw new ArgumentException(Resources.ExceptionCannotBeNullOrWhitespace, nameof(preset));
			}

			Delete(preset.SpatialReferenceId);
		}

		/// <summary>
		/// Deletes a custom presets file that defines the preset.
		/// </summary>
		/// <param name="spatialReferenceId">The spatial reference identifier.</param>
		/// <exception cref="ArgumentException">The localization preset with the specified spatial reference identifier could not be found.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="spatialReferenceId" /> is <see langword="null" />.</exception>
		/// <exception cref="FileNotFoundException">The custom presets file could not be found.</exception>
		/// <seealso cref="Delete(LocalizationPreset)" />
		public static void Delete(string spatialReferenceId)
		{
			if (!File.Exists(LocalizationPresetFilePath()))
			{
				throw new FileNotFoundException(LocalizationPresetFilePath());
			}

			var document = new XmlDocument { XmlResolver = null };
			using (var stream = new StreamReader(File.Open(LocalizationPresetFilePath(), FileMode.Open, FileAccess.Read, FileShare.Read)))
			using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
			{
				try
				{
					document.Load(reader);
				}
				catch (XmlException)
				{
					// An unreadable presets file makes Delete return without error and without
					// deleting anything.
					return;
				}
			}

			// Only top-level presets are searched here, while lookups also match presets nested
			// one level deep.
			var node = document.SelectSingleNode("Presets/Preset[@spatialReferenceId='" + spatialReferenceId + "']");
			if (node == null)
			{
				throw new ArgumentException(Resources.ExceptionPresetNotFound, nameof(spatialReferenceId));
			}

			// The whole file is rewritten from the in-memory document, so any content that did not
			// survive parsing is lost.
			node.ParentNode?.RemoveChild(node);
			document.Save(LocalizationPresetFilePath());
		}

		/// <summary>
		/// Obtains the name of the specified localization preset.
		/// </summary>
		/// <param name="preset">The preset to obtain the name for.</param>
		/// <returns>The preset's name if available; otherwise, the spatial reference identifier.</returns>
		/// <exception cref="ArgumentException">Value does not fall within the expected range.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="preset" /> is <see langword="null" />.</exception>
		public static string GetLocalizationName(LocalizationPreset preset)
		{
			if (string.IsNullOrWhiteSpace(preset.SpatialReferenceId))
			{
				throw new ArgumentException(Resources.ExceptionCannotBeNullOrWhitespace, nameof(preset));
			}

			return GetLocalizationName(preset.SpatialReferenceId, preset.CountryCode);
		}

		/// <summary>
		/// Obtains the name of a spatial reference system.
		/// </summary>
		/// <param name="spatialReferenceId">The spatial reference identifier of the object whose name is sought.</param>
		/// <param name="countryCode">The ISO 3166 two-letter country code.</param>
		/// <returns>The spatial reference system's name.</returns>
		/// <exception cref="ArgumentException">Value does not fall within the expected range.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="countryCode" /> is <see langword="null" />.</exception>
		public static string GetLocalizationName(string spatialReferenceId, string countryCode = "")
		{
			if (string.IsNullOrWhiteSpace(spatialReferenceId))
			{
				throw new ArgumentException(Resources.ExceptionCannotBeNullOrWhitespace, nameof(spatialReferenceId));
			}

			if (countryCode == null)
			{
				throw new ArgumentNullException(nameof(countryCode));
			}

			countryCode = countryCode.ToUpperInvariant();

			string localizationName;
			// Only URN-form identifiers are checked for the built-in UTM names. Plain numeric
			// identifiers go straight to the file lookup.
			if (spatialReferenceId.StartsWith("urn:ogc:def:crs:EPSG::", StringComparison.Ordinal))
			{
				var parts = spatialReferenceId.Split('+');
				parts[0] = parts[0].Replace("urn:ogc:def:crs:EPSG::", string.Empty);
				// A leading zero or any non-digit is rejected. For example, "032633" throws here
				// instead of falling back to the files.
				if (!Regex.IsMatch(parts[0], "^[1-9][0-9]*$"))
				{
					throw new ArgumentException(Resources.ExceptionPresetNotFound, nameof(spatialReferenceId));
				}

				if (parts.Length > 1 && parts[1] == "extended")
				{
					var srid = int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var sridV) ? sridV : 0;
					switch (srid)
					{
						case 32600:
							return PredefinedPath + ": " + Resources.Zone0North;
						case 32661:
							return CommentaryPath + ": " + Resources.PoleNorth;
						case 32700:
							return PredefinedPath + ": " + Resources.Zone0South;
						case 32761:
							return CommentaryPath + ": " + Resources.PoleSouth;
					}

					// The zone number is the offset from the hemisphere base. For example, 32633
					// minus 32600 gives zone 33, named "... Zone: 33 North".
					if (srid > 32600 && srid <= 32660)
					{
						return PredefinedPath + ": " + Resources.Zone + ": " + (srid - 32600) + " North";
					}

					if (srid > 32700 && srid <= 32760)
					{
						return PredefinedPath + ": " + Resources.Zone + ": " + (srid - 32700) + " South";
					}
				}
			}

			// GetPresetsFileNames puts the country's own file first, so its entry wins over a
			// same-identifier entry in another file.
			var presetPaths = GetPresetsFileNames(countryCode);
			foreach (var fileName in presetPaths)
			{
				var document = new XmlDocument { XmlResolver = null };
				using (var stream = new StreamReader(File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
				using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
				{
					try
					{
						document.Load(reader);
					}
					catch (XmlException)
					{
						continue;
					}
				}

				for (var pass = 0; pass < 2; pass++)
				{
					var presetPath = string.Empty;
					for (var depth = 0; depth < pass; depth++)
					{
						presetPath += "/Preset";
					}

					var countryPath = string.Empty;
					if (countryCode.Length > 0 && fileName != LocalizationPresetFilePath())
					{
						countryPath = "/Presets[@countryCode='" + countryCode + "']";
					}

					var xPath = "Presets" + countryPath + "/Preset" + presetPath + "[@spatialReferenceId='" + spatialReferenceId + "']";

					var node = document.SelectSingleNode(xPath);
					if (node != null)
					{
						// A matching preset without a name attribute returns an empty string, not
						// the identifier.
						localizationName = node.Attributes?["name"]?.Value ?? string.Empty;
						return localizationName;
					}
				}
			}

			throw new ArgumentException(Resources.ExceptionPresetNotFound, nameof(spatialReferenceId));
		}

		/// <summary>
		/// Based on the current network address, this method determines its zone, datum and country code.
		/// </summary>
		/// <seealso cref="GetLocationAsync()" />
		[Obsolete("This method has been replaced with an asynchronous implementation.")]
		public static ICollection<string> GetLocation() => GetLocationAsync().GetAwaiter().GetResult();

		/// <summary>
		/// Based on the current network address, this method determines its zone, datum and country code.
		/// </summary>
		/// <returns>Task.</returns>
		/// <seealso cref="GetLocation()" />
		public static async Task<ICollection<string>> GetLocationAsync()
		{
			var address = await GetIPTask.GetPublicAddressAsync().ConfigureAwait(false);
			// IPAddress.None signals that no address was found. In that case an empty collection
			// is returned without contacting the location service.
			if (address.Equals(System.Net.IPAddress.None))
			{
				return Array.Empty<string>();
			}

			var location = await GeoManager.GetLocationAsync(address).ConfigureAwait(false);
			return location;
		}

		/// <summary>
		/// Based on the specified point, this method determines its zone, datum and country code.
		/// </summary>
		/// <param name="point">The point, for which the location is defined.</param>
		/// <exception cref="ArgumentNullException"><paramref name="point" /> is <see langword="null"/>.</exception>
		/// <seealso cref="GetLocationAsync(GeographicPoint)" />
		[Obsolete("This method has been replaced with an asynchronous implementation.")]
		public static ICollection<string> GetLocation(GeographicPoint point) => GetLocationAsync(point).GetAwaiter().GetResult();

		/// <summary>
		/// Based on the specified point, this method determines its zone, datum and country code.
		/// </summary>
		/// <param name="point">The point, for which the location is defined.</param>
		/// <returns>Task.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="point" /> is <see langword="null"/>.</exception>
		/// <seealso cref="GetLocation(GeographicPoint)" />
		public static async Task<ICollection<string>> GetLocationAsync(GeographicPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException(nameof(point));
			}

			// The point lookup needs the coordinate operations license feature. The address-based
			// overload does not check it.
			if (!License.Information.Features.Contains(LicenseFeature.CoordinateOperations))
			{
				throw new LicenseException(LicenseFeature.CoordinateOperations);
			}

			var location = await LocalizationManagerWrapper.GetLocationAsync(point).ConfigureAwait(false);
			return location;
		}

		/// <summary>
		/// Obtains presets associated with the specified differential correction kind for the particular localization preset.
		/// </summary>
		/// <param name="preset">The localization preset corresponding to the differential correction preset.</param>
		/// <returns>A collection of differential correction presets.</returns>
		/// <exception cref="ArgumentException">Value does not fall within the expected range.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="preset" /> is <see langword="null" />.</exception>
		public static DifferentialCorrectionSourceCollection GetPresetDifferentialCorrectionSources(LocalizationPreset preset)
		{
			if (string.IsNullOrWhiteSpace(preset.SpatialReferenceId))
			{
				throw new ArgumentException(Resources.ExceptionCannotBeNullOrWhitespace, nameof(preset));
			}

			return GetPresetDifferentialCorrectionSources(preset.SpatialReferenceId, preset.CountryCode);
		}

		/// <summary>
		/// Obtains presets associated with the specified differential correction kind for the particular localization preset.
		/// </summary>
		/// <param name="spatialReferenceId">The spatial reference identifier of the object whose difference correction sources are sought.</param>
		/// <param name="countryCode">The ISO 3166 two-letter country code.</param>
		/// <returns>A collection of differential correction presets.</returns>
		/// <exception cref="ArgumentException">Value does not fall within the expected range.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="countryCode" /> is <see langword="null" />.</exception>
		public static DifferentialCorrectionSourceCollection GetPresetDifferentialCorrectionSources(string spatialReferenceId, string countryCode)
		{
			if (string.IsNullOrWhiteSpace(spatialReferenceId))
			{
				throw new ArgumentException(Resources.ExceptionCannotBeNullOrWhitespace, nameof(spatialReferenceId));
			}

			if (countryCode == null)
			{
				throw new ArgumentNullException(nameof(countryCode));
			}

			// A code that is not exactly two characters gives an empty collection rather than an
			// error. An empty code therefore never reaches the file search.
			if (countryCode.Length != 2)
			{
				return new DifferentialCorrectionSourceCollection();
			}

			countryCode = countryCode.ToUpperInvariant();

			var differentialCorrectionSources = new DifferentialCorrectionSourceCollection();
			var presetPaths = GetPresetsFileNames(countryCode);
			foreach (var presetPath in presetPaths)
			{
				var document = new XmlDocument { XmlResolver = null };
				using (var stream = new StreamReader(File.Open(presetPath, FileMode.Open, FileAccess.Read, FileShare.Read)))
				using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
				{
					try
					{
						document.Load(reader);
					}
					catch (XmlException)
					{
						continue;
					}
				}

				for (var pass = 0; pass < 2; pass++)
				{
					var xmlPrompt = string.Empty;
					for (var depth = 0; depth < pass; depth++)
					{
						xmlPrompt += "/Preset";
					}

					var countryPath = string.Empty;
					if (countryCode.Length > 0 && presetPath != LocalizationPresetFilePath())
					{
						countryPath = "/Presets[@countryCode='" + countryCode + "']";
					}


					var xPath = "Presets" + countryPath + "/Preset" + xmlPrompt + "[@spatialReferenceId='" + spatialReferenceId + "']";
					// Only the first file and pass that contains the preset is used. Its sources
					// are returned even when that list is empty.
					if (document.SelectSingleNode(xPath) == null)
					{
						continue;
					}

					xPath = "Presets" + countryPath + "/Preset" + xmlPrompt + "[@spatialReferenceId='" + spatialReferenceId + "']/DifferentialCorrection";
					var nodes = document.SelectNodes(xPath);
					if (nodes == null)
					{
						return differentialCorrectionSources;
					}

					foreach (XmlNode node in nodes)
					{
						var name = node.Attributes?["name"]?.Value ?? string.Empty;

						var url = node.Attributes?["uri"]?.Value ?? string.Empty;

						// A missing or blank uri gives an empty relative Uri. A value that fails
						// TryCreate sets uri to null.
						Uri uri = new Uri(string.Empty, UriKind.Relative);
						if (!string.IsNullOrWhiteSpace(url))
						{
							Uri.TryCreate(url, UriKind.Absolute, out uri);
						}

						var type = node.Attributes?["type"]?.Value ?? string.Empty;
						var differentialCorrectionKind = DifferentialCorrectionKind.Unknown;
						if (!string.IsNullOrWhiteSpace(type))
						{
							switch (type.Trim().ToUpperInvariant())
							{
								case "GPSGLONASS":
									differentialCorrectionKind = DifferentialCorrectionKind.GpsGlonass;
									break;
								case "MSM":
									differentialCorrectionKind = DifferentialCorrectionKind.Msm;
									break;
								default:
									differentialCorrectionKind = DifferentialCorrectionKind.Unknown;
									break;
							}
						}

						var value = node.Attributes?["active"]?.Value ?? string.Empty;
						var isActive = false;
						if (!string.IsNullOrWhiteSpace(value))
						{
							// Truthy spellings are accepted in any case, such as "yes", "t" or
							// "1". Any other value means inactive.
							switch (value.ToUpperInvariant().Trim())
							{
								case "1":
								case "YES":
								case "TRUE":
								case "Y":
								case "T":
									isActive = true;
									break;
							}
						}

						var rtcmCategoryStrings = node.Attributes?["rtcmCategory"]?.Value ?? string.Empty;
						ICollection<string> rtcmCategories = new List<string>();
						if (!string.IsNullOrWhiteSpace(rtcmCategoryStrings))
						{
							// Categories are upper-cased and split on commas with empty entries
							// removed. Blanks around a category are kept, so "1004, 1012" yields
							// "1004" and " 1012".
							rtcmCategories = rtcmCategoryStrings.Trim().ToUpperInvariant().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
						}

						differentialCorrectionSources.Add(new DifferentialCorrectionSource(name, uri, rtcmCategories, differentialCorrectionKind, isActive));
					}

					return differentialCorrectionSources;
				}
			}

			throw new ArgumentException(Resources.ExceptionPresetNotFound, nameof(spatialReferenceId));
		}

		/// <summary>
		/// Obtains presets available for all countries compiled into a single <see cref="ICollection{T}"/>.
		/// </summary>
		/// <returns>A list of presets compiled into a single <see cref="ICollection{T}" />.</returns>
		public static ICollection<ILocalizationPreset> GetPresets()
		{
			var countryNames = CountryNames;

			var fileNames = new List<string>();
			var localizationPresetCollections = new List<ILocalizationPreset>();
			if (Directory.Exists(ResourcesPath))
			{
				foreach (var fileName in Directory.GetFiles(ResourcesPath, "*.xml"))
				{
					var document = new XmlDocument { XmlResolver = null };
					using (var stream = new StreamReader(File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
					using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
					{
						try
						{
							document.Load(reader);
						}
						catch (XmlException)
						{
							// The file could not be loaded. Move on and attempt to load next one.
							continue;
						}
					}

					var node = document.SelectSingleNode("Presets");
					var attribute = node?.Attributes?["countryCode"];
					if (attribute == null)
					{
						// A presets declaration with a missing country code has occurred; the preset will not be loaded.
						continue;
					}

					// Duplicates are detected by the country code as written in the file, before
					// upper-casing. "de" and "DE" are therefore both loaded.
					if (fileNames.Contains(attribute.Value))
					{
						// A duplicate presets declaration has occurred; the preset will not be loaded.
						continue;
					}

					var localizationPresets = GetPresetsFromXmlRecursive(node.ChildNodes, attribute.Value);
					if (localizationPresets.Count == 0)
					{
						// A presets declaration without any presets has occurred; the preset will not be loaded.
						continue;
					}

					var version = node.Attributes["version"]?.Value ?? string.Empty;
					var code = attribute.Value.ToUpperInvariant();
					var name = countryNames.TryGetValue(code, out var value) ? value : code;
					localizationPresetCollections.Add(new LocalizationPresetCollection(name, localizationPresets, code, version));
					fileNames.Add(attribute.Value);
				}

				// Country collections are sorted before the UTM and user entries are added, so
				// those entries keep a fixed position: UTM last, user first.
				localizationPresetCollections.Sort();
			}

			var presets = new List<ILocalizationPreset>
			{
				new LocalizationPreset($"{PredefinedPath}: {Resources.Zone0}", "urn:ogc:def:crs:EPSG::32600+extended", string.Empty),
				default(LocalizationPresetSeparator)
			};

			// This gives 60 northern zones with identifiers 32601..32660. Zone 5 is formatted
			// "05", giving 32605, so the numbers match the range accepted by ContainsPreset.
			for (var zone = 1; zone <= 60; zone++)
			{
				presets.Add(new LocalizationPreset($"{PredefinedPath}: {Resources.Zone}: {zone} North", "urn:ogc:def:crs:EPSG::326" + zone.ToString("00", CultureInfo.InvariantCulture) + "+extended", string.Empty));
			}
			presets.Add(new LocalizationPreset($"{CommentaryPath}: {Resources.PoleNorth}", "urn:ogc:def:crs:EPSG::32661+extended", string.Empty));

			for (var zone = 1; zone <= 60; zone++)
			{
				presets.Add(new LocalizationPreset($"{PredefinedPath}: {Resources.Zone}: {zone} South", "urn:ogc:def:crs:EPSG::327" + zone.ToString("00", CultureInfo.InvariantCulture) + "+extended", string.Empty));
			}
			presets.Add(new LocalizationPreset($"{CommentaryPath}: {Resources.PoleSouth}", "urn:ogc:def:crs:EPSG::32761+extended", string.Empty));
			localizationPresetCollections.Add(new LocalizationPresetCollection(PredefinedPath, presets, LocalizationKind.Utm));

			if (!File.Exists(LocalizationPresetFilePath()))
			{
				return localizationPresetCollections;
			}

			var customDocument = new XmlDocument { XmlResolver = null };
			using (var stream = new StreamReader(File.Open(LocalizationPresetFilePath(), FileMode.Open, FileAccess.Read, FileShare.Read)))
			using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
			{
				try
				{
					customDocument.Load(reader);
				}
				catch (XmlException)
				{
					// The custom presets file could not be loaded. Ignore this error as we don't want to bother the user with anomalies in the file.
				}
			}

			var customNode = customDocument.SelectSingleNode("Presets");
			if (customNode == null)
			{
				return localizationPresetCollections;
			}

			// User presets carry no country code, so lookups of them ignore any country filter.
			var pagePresets = GetPresetsFromXmlRecursive(customNode.ChildNodes, string.Empty);
			pagePresets.Sort();

			if (pagePresets.Count > 0)
			{
				// The user-defined collection is placed first so that callers filtering by country
				// pick up custom presets before reaching the country match.
				localizationPresetCollections.Insert(0, new LocalizationPresetCollection(Resources.KindUserDefined, pagePresets, LocalizationKind.Custom));
			}

			return localizationPresetCollections;
		}

		/// <summary>
		/// Obtains presets available for all countries compiled into a single <see cref="ICollection{T}"/> based upon a provided <see cref="GeographicPoint"/>.
		/// </summary>
		/// <param name="point">The geographic point whose corresponding preset are needed.</param>
		/// <returns>A list of presets compiled into a single <see cref="ICollection{T}" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null" />.</exception>
		[Obsolete("This method has been replaced with an asynchronous implementation.")]
		public static ICollection<ILocalizationPreset> GetPresets(GeographicPoint point) => GetPresetsAsync(point).GetAwaiter().GetResult();

		/// <summary>
		/// Obtains presets available for all countries compiled into a single <see cref="ICollection{T}"/> based upon a provided <see cref="GeographicPoint"/>.
		/// </summary>
		/// <param name="point">The geographic point whose corresponding preset are needed.</param>
		/// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null" />.</exception>
		/// <returns>Task containing list of presets compiled into a single <see cref="ICollection{T}" />.</returns>
		public static async Task<ICollection<ILocalizationPreset>> GetPresetsAsync(GeographicPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException(nameof(point));
			}

			var codes = (await GetLocationAsync(point).ConfigureAwait(false)).ToList();
			var presets = new List<ILocalizationPreset>();
			foreach (var preset in GetPresets())
			{
				if (preset is not LocalizationPresetCollection collection)
				{
					continue;
				}

				if (collection.Kind == LocalizationKind.Custom)
				{
					presets.AddRange(collection.Presets);
				}

				// The first entry returned by the location lookup is used as the country code.
				// Collection codes are upper-cased, so the comparison is case-sensitive.
				if (codes.Count <= 0 || collection.CountryCode != codes[0])
				{
					continue;
				}

				// A separator is inserted only when custom presets came before, so a list without
				// custom presets starts with the country presets.
				if (presets.Count > 0)
				{
					presets.Add(new LocalizationPresetSeparator());
				}

				presets.AddRange(collection.Presets);
				break;
			}
			return presets;
		}

		/// <summary>
		/// Obtains presets available for the specified country code compiled into a single <see cref="ICollection{T}"/>.
		/// </summary>
		/// <param name="countryCode">The ISO 3166 two-letter country code.</param>
		/// <returns>An <see cref="ICollection{T}" /> of presets compiled into a single <see cref="ICollection{T}" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="countryCode" /> is <see langword="null"/>.</exception>
		public static ICollection<ILocalizationPreset> GetPresets(string countryCode)
		{
			if (countryCode == null)
			{
				throw new ArgumentNullException(nameof(countryCode));
			}

			// The input is normalised first. Both two- and three-letter codes are accepted, and an
			// unknown code becomes empty, which matches no collection.
			countryCode = GetTwoLetterCountryCode(countryCode);

			var presets = new List<ILocalizationPreset>();
			foreach (var preset in GetPresets())
			{
				if (preset is not LocalizationPresetCollection collection)
				{
					continue;
				}

				if (collection.Kind == LocalizationKind.Custom)
				{
					presets.AddRange(collection.Presets);
				}

				if (collection.CountryCode != countryCode)
				{
					continue;
				}

				if (presets.Count > 0)
				{
					presets.Add(new LocalizationPresetSeparator());
				}

				presets.AddRange(collection.Presets);
				break;
			}
			return presets;
		}

		/// <summary>
		/// Obtains the file names of all available presets files.
		/// </summary>
		/// <returns>An <see cref="IList{T}"/> of file names.</returns>
		public static IList<string> GetPresetsFileNames() => GetPresetsFileNames(string.Empty);

		/// <summary>
		/// Obtains presets associated with the specified XML file.
		/// </summary>
		/// <param name="fileName">The file name of the XML to load the presets from.</param>
		/// <returns>A collection of presets.</returns>
		/// <exception cref="ArgumentException"><paramref name="fileName" /> is <see langword="null" />, empty, or contains only whitespace.</exception>
		public static ICollection<ILocalizationPreset> GetPresetsFromXml(string fileName)
		{
			if (string.IsNullOrWhiteSpace(fileName))
			{
				throw new ArgumentException(Resources.ExceptionFileNameCannotBeNullOrWhitespace, nameof(fileName));
			}

			if (!File.Exists(fileName))
			{
				return new List<ILocalizationPreset>();
			}

			try
			{
				using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
				using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
				{
					return GetPresetsFromXml(reader);
				}
			}
			catch (ArgumentException)
			{
				throw new ArgumentException(Resources.ExceptionIncorrectFileFormat, nameof(fileName));
			}
		}

		/// <summary>
		/// Obtains presets associated with the specified XML file contained within the specified <see cref="XmlReader" />.
		/// </summary>
		/// <param name="reader">The <see cref="XmlReader" /> object to be read.</param>
		/// <returns>A collection of presets.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="reader" /> is <see langword="null" />.</exception>
		public static ICollection<ILocalizationPreset> GetPresetsFromXml(XmlReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(nameof(reader));
			}

			var document = new XmlDocument { XmlResolver = null };
			try
			{
				document.Load(reader);
			}
			catch (XmlException)
			{
				return new List<ILocalizationPreset>();
			}

			var node = document.SelectSingleNode("Presets");
			if (node == null)
			{
				return new List<ILocalizationPreset>();
			}

			// Only flat presets are kept. Separators and category collections are dropped from
			// this result.
			var presets = GetPresetsFromXmlRecursive(node.ChildNodes, string.Empty).OfType<LocalizationPreset>().Cast<ILocalizationPreset>().ToList();

			return new List<ILocalizationPreset>(presets);
		}

		/// <summary>
		/// Based on the specified point, this method determines its time zone.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="point" /> is <see langword="null"/>.</exception>
		[Obsolete("This method has been replaced with an asynchronous implementation.")]
		public static TimeSpan GetTimeZone(GeographicPoint point) => GetTimeZoneAsync(point).GetAwaiter().GetResult();

		/// <summary>
		/// Based on the specified point, this method determines its time zone.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="point" /> is <see langword="null"/>.</exception>
		/// <returns>Task.</returns>
		public static async Task<TimeSpan> GetTimeZoneAsync(GeographicPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException(nameof(point));
			}

			var timeZone = await LocalizationManagerWrapper.GetTimeZoneAsync(point).ConfigureAwait(false);
			return timeZone;
		}

		/// <summary>
		/// Gets a two-letter ISO 3166 code from the specified code.
		/// </summary>
		/// <param name="countryCode">The two- or three-letter ISO 3166 code.</param>
		/// <returns>The two-letter ISO 3166 code if provided value is a three-letter ISO 3166 code. Returns <see cref="string.Empty"/> if the country code is not found.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="countryCode" /> is <see langword="null" />.</exception>
		public static string GetTwoLetterCountryCode(string countryCode)
		{
			if (countryCode == null)
			{
				throw new ArgumentNullException(nameof(countryCode));
			}

			// Each line is taken as at least three comma-separated fields. A shorter line makes
			// the three-letter lookups throw IndexOutOfRangeException.
			var lines = Resources.ISO_3166_1.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

			switch (countryCode.Length)
			{
				case 2:
					return lines.Select(a => new { Key = a, Value = a.Split(',') })
						.Where(a => a.Value[0] == countryCode.ToUpperInvariant())
						.Select(a => a.Value[0])
						.FirstOrDefault() ?? string.Empty;
				// Uppercase three-letter input is matched against the third field. Other
				// three-character input is matched, upper-cased, against the second field.
				case 3 when Regex.Match(countryCode, "^(?!^0+$)[A-Z]{3}$").Success:
					return lines.Select(a => new { Key = a, Value = a.Split(',') })
						.Where(a => a.Value[2] == countryCode)
						.Select(a => a.Value[0])
						.FirstOrDefault() ?? string.Empty;
				case 3:
					return lines.Select(a => new { Key = a, Value = a.Split(',') })
						.Where(a => a.Value[1] == countryCode.ToUpperInvariant())
						.Select(a => a.Value[0])
						.FirstOrDefault() ?? string.Empty;
			}

			return string.Empty;
		}

		/// <summary>
		/// Renames a localization preset.
		/// </summary>
		/// <param name="preset">The preset to be renamed.</param>
		/// <param name="newName">The new name for the preset.</param>
		/// <exception cref="ArgumentException"><paramref name="newName" /> is <see langword="null" />, empty, contains only whitespace, or the component with the specified identifier could not be found.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="preset" /> is <see langword="null" />.</exception>
		/// <exception cref="FileNotFoundException">The custom presets file could not be found.</exception>
		public static void Rename(LocalizationPreset preset, string newName)
		{
			if (string.IsNullOrWhiteSpace(preset.SpatialReferenceId))
			{
				throw new ArgumentException(Resources.ExceptionCannotBeNullOrWhitespace, nameof(preset));
			}

			Rename(preset.SpatialReferenceId, newName);
		}

		/// <summary>
		/// Renames a localization preset.
		/// </summary>
		/// <param name="spatialReferenceId">The spatial reference identifier of the object to be renamed.</param>
		/// <param name="newName">The new name for the preset.</param>
		/// <exception cref="ArgumentException">The component with the specified identifier could not be found.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="spatialReferenceId" /> is <see langword="null" />.</exception>
		/// <exception cref="FileNotFoundException">The custom presets file could not be found.</exception>
		public static void Rename(string spatialReferenceId, string newName)
		{
			if (!File.Exists(LocalizationPresetFilePath()))
			{
				throw new FileNotFoundException(LocalizationPresetFilePath());
			}

			var document = new XmlDocument { XmlResolver = null };
			using (var stream = new StreamReader(File.Open(LocalizationPresetFilePath(), FileMode.Open, FileAccess.Read, FileShare.Read)))
			using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
			{
				try
				{
					document.Load(reader);
				}
				catch (XmlException)
				{
					return;
				}
			}

			// Only top-level presets can be renamed. A preset without a name attribute counts as
			// not found.
			var node = document.SelectSingleNode("Presets/Preset[@spatialReferenceId='" + spatialReferenceId + "']");

			var attribute = node?.Attributes?["name"];
			if (attribute == null)
			{
				throw new ArgumentException(Resources.ExceptionPresetNotFound, nameof(spatialReferenceId));
			}

			// newName is not checked here. Null or whitespace is written to the attribute as
			// given.
			attribute.Value = newName;
			document.Save(LocalizationPresetFilePath());
		}

		internal static string GetResourcesPath() => $"{Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}{Path.DirectorySeparatorChar}";

		internal static List<ILocalizationPreset> GetPresetsFromXmlRecursive(XmlNodeList xmlNodeList, string countryCode)
		{
			var presets = new List<ILocalizationPreset>();
			foreach (XmlNode node in xmlNodeList)
			{
				if (node.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				switch (node.Name)
				{
					case "Preset":
						var nameAttribute = node.Attributes?["name"];
						var srsAttribute = node.Attributes?["spatialReferenceId"];
						// A Preset element missing either attribute is shown as a separator in the
						// list.
						if (nameAttribute == null || srsAttribute == null)
						{
							presets.Add(new LocalizationPresetSeparator());
						}
						else
						{
							// A preset with an empty identifier is skipped entirely, not turned
							// into a separator.
							if (srsAttribute.Value.Length == 0)
							{
								continue;
							}
							presets.Add(new LocalizationPreset(nameAttribute.Value, srsAttribute.Value, countryCode));
						}
						continue;
					case "Category":
						var subPresets = GetPresetsFromXmlRecursive(node.ChildNodes, countryCode);
						// Empty categories are omitted so that the lists never show an empty
						// group.
						if (subPresets.Count == 0)
						{
							continue;
						}
						// A Category without a name attribute makes this line throw
						// NullReferenceException, because the indexer result is dereferenced
						// directly.
						presets.Add(new LocalizationPresetCollection(node.Attributes?["name"].Value, subPresets, LocalizationKind.Presets));
						continue;
				}
			}
			return presets;
		}

		internal static IList<string> GetPresetsFileNames(string countryCode)
		{
			var fileNames = new List<string>();
			if (Directory.Exists(ResourcesPath))
			{
				fileNames.AddRange(Directory.GetFiles(ResourcesPath, "*.xml"));
			}
			// The user file is listed once it exists (the readers open every entry).
			if (File.Exists(LocalizationPresetFilePath()))
			{
				fileNames.Add(LocalizationPresetFilePath());
			}

			if (countryCode == null || countryCode.Length != 2)
			{
				return fileNames;
			}

			// The country file is recognised only by its name ending in the code plus ".xml". For
			// example, "...\\Resources\\DE.xml" matches "de".
			var fileName = fileNames.Where(a => a.EndsWith(countryCode + ".xml", StringComparison.OrdinalIgnoreCase)).FirstOrDefault() ?? string.Empty;
			var index = fileNames.IndexOf(fileName);
			// Index 0 means the file is already first. Index -1 means no file matches. Either way
			// the order is left unchanged.
			if (index <= 0)
			{
				return fileNames;
			}

			fileNames.RemoveAt(index);
			fileNames.Insert(0, fileName);
			return fileNames;
		}

		internal static bool TryGetPresetsFileName(string countryCode, out string fileName)
		{
			var fileNames = GetPresetsFileNames();
			foreach (var presetPath in fileNames)
			{
				var document = new XmlDocument { XmlResolver = null };
				using (var stream = new StreamReader(File.Open(presetPath, FileMode.Open, FileAccess.Read, FileShare.Read)))
				using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
				{
					try
					{
						document.Load(reader);
					}
					catch (XmlException)
					{
						continue;
					}
				}

				var xPath = "Presets";

				var nodes = document.SelectNodes(xPath);
				if (nodes == null)
				{
					continue;
				}

				// A match requires the Presets element's own text to equal the code and the file
				// name to be stored in its spatialReferenceId attribute.
				foreach (var node in nodes.Cast<XmlNode>().Where(node => node.Name == "Presets" && node.Attributes?["spatialReferenceId"] != null && node.InnerText == countryCode))
				{
					fileName = node.Attributes["spatialReferenceId"].Value;
					return true;
				}
			}

			fileName = string.Empty;
			return false;
		}
	}
}
