/*
 * Gathers RTCM3 coordinate transformation messages from a parser and, once the stored set covers
 * the user's current point, builds geographic and topocentric transformations on the localizer.
 * Messages are grouped by system identification number, and each list keeps one message per
 * message number. The constructor either enables at once, adopting the first system received, or
 * searches preset XML files for the given caster URI to choose the message filter, dimensions and
 * system. Each received message is stored and then Initialize runs. Initialize checks coverage and
 * the required messages, creates transformations that look messages up again through the private
 * find methods, applies a projection and raises events on the thread pool. All message state is
 * guarded by one lock, and a parser restart empties it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using ZalriVia.GnssPositioning;
using ZalriVia.GnssPositioning.Rtcm3;

using Rtcm3MessageReceivedEventArgs = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3MessageReceivedEventArgs;

namespace ZalriVia.Geodesy.Rtcm3
{
	/// <summary>
	/// An object that controls the reception, validation, and parsing of RTCM3 transformation
    /// messages.
	/// </summary>
	public sealed class TransformationMessagesController : ITransformationMessagesController
	{
		#region Fields
		/// <summary>
		/// Guards _transformationMessages for the receive and restart handlers, Initialize, both
		/// find methods and CoordinateSystems; a C# lock is re-entrant, so nested use on one thread
		/// does not block.
		/// </summary>
		private readonly object _syncRoot = new object();
	    /// <summary>
	    /// Invoked by every Initialize pass that gets past the initialized check; the point it
	    /// returns drives the coverage checks and seeds the new transformations.
	    /// </summary>
	    private readonly Func<GeographicPoint> _localizationUpdatePointDelegate;

	    /// <summary>
	    /// Keyed by system identification number. Because the receive handler drops an older
	    /// message with the same message number before adding, each list holds at most one message
	    /// per number.
	    /// </summary>
	    private readonly IDictionary<byte, IList<IRtcm3CoordinateTransformationMessage>> _transformationMessages =
	        new Dictionary<byte, IList<IRtcm3CoordinateTransformationMessage>>();
        
        /// <summary>
        /// Delegate fields behind the custom event accessors; they are swapped without the lock by
        /// compare-exchange.
        /// </summary>
        private EventHandler<EventArgs> _controllerInitializedHandler;
        private EventHandler<CoordinateSystemsUpdatedEventArgs> _coordinateSystemsUpdatedHandler;
        private EventHandler<EventArgs> _localizationUpdatedHandler;

        /// <summary>
        /// Raw bytes of the projection message last applied by CheckRotationConvention; Save writes
        /// them last, and an empty list adds nothing.
        /// </summary>
        private IList<byte> _rotationConvention = new List<byte>();
        private readonly ILocalizer _localization;
        private readonly IRtcm3MessageParser _messageSource;

        /// <summary>
        /// Handed to each transformation built in Initialize; a matching preset node may overwrite
        /// it in the constructor.
        /// </summary>
        private TransformationDimension _dimensions = TransformationDimension.HorizontalAndVertical;
	    private bool _enabled;
	    /// <summary>
	    /// Message numbers outside this list are ignored by Initialize, CheckRotationConvention and
	    /// both find methods. The list reference is fixed, but a preset messageFilter clears and
	    /// refills its contents.
	    /// </summary>
	    private readonly IList<Rtcm3Message> _filteredMessages = new List<Rtcm3Message>(new[]{
			Rtcm3Message.HelmertAbridgedMolodenskiTransformationParameters,
			Rtcm3Message.MolodenskiBadekasTransformationParameters,
			Rtcm3Message.ResidualsEllipsoidalGridRepresentation,
			Rtcm3Message.ResidualsPlaneGridRepresentation,
			Rtcm3Message.ProjectionParametersOther,
			Rtcm3Message.ProjectionParametersLambertConicConformal,
			Rtcm3Message.ProjectionParametersObliqueMercator,
			});
	    /// <summary>
	    /// Set only at the end of a complete Initialize; while true, Initialize returns immediately
	    /// until an Enable call clears it.
	    /// </summary>
	    private bool _initialized;
	    /// <summary>
	    /// While true, Initialize replaces SystemIdentificationNumber with the first key the
	    /// dictionary enumerates.
	    /// </summary>
	    private bool _useFirstReceived = true;
	    /// <summary>
	    /// Selects which list in _transformationMessages is used; it is zero until Enable(byte) or
	    /// Initialize sets it.
	    /// </summary>
	    private byte _systemIdentificationNumber;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TransformationMessagesController"/> class.
		/// </summary>
		/// <param name="localization">The object that will process the category one messages
        /// once they have been validated.</param>
		/// <param name="messageSource">The source that will provide the data messages to this
        /// controller.</param>
		/// <param name="localizationUpdatePointDelegate">A delegate that, when invoked, will return
		/// the current location of the user.</param>
		/// <param name="uri">The <see cref="Uri"/> uniform resource identifier (URI) of the NTRIP
        /// caster (optional).</param>
		/// <exception cref="ArgumentNullException">A null reference is passed to the method for a
        /// parameter that does not accept it.</exception>
		public TransformationMessagesController(ILocalizer localization, IRtcm3MessageParser messageSource,
            Func<GeographicPoint> localizationUpdatePointDelegate, Uri uri = null)
		{
			// The fields are assigned before the null checks, but any null argument still throws
			// before an event is subscribed.
			_localization = localization;
			_messageSource = messageSource;
			_localizationUpdatePointDelegate = localizationUpdatePointDelegate;
			
		    if (localization == null)
		    {
		        throw new ArgumentNullException("localization");
		    }

		    if (messageSource == null)
		    {
		        throw new ArgumentNullException("messageSource");
		    }

		    if (localizationUpdatePointDelegate == null)
		    {
		        throw new ArgumentNullException("localizationUpdatePointDelegate");
		    }

		    // Without a caster URI no presets are read: the controller is enabled for the first
		    // system received and subscribes at once.
		    if (uri == null)
			{
				Enable();

				_messageSource.Rtcm3MessageReceived += _messageSource_Rtcm3MessageReceived;
				// A restart empties every stored list under the lock. IsInitialized and the
				// localizer's current transformations are left as they are.
				_messageSource.Rtcm3Restart += (o, e) =>
				    {
				        lock (_syncRoot)
				        {
				            _transformationMessages.Clear();
				        }
				    };

				return;
			}

			// Files are searched in the returned order, and the first matching node ends the whole
			// search. If nothing matches, Enable is never called, so Enabled stays false and
			// Initialize stops before building anything.
			IList<string> presetsFileNames = LocalizationManager.GetPresetsFileNames();
			for (int xml=0; xml < presetsFileNames.Count; xml++)
			{
				using (var reader = new StreamReader(File.Open(presetsFileNames[xml], FileMode.Open,
                    FileAccess.Read, FileShare.Read)))
				using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings{
                    XmlResolver = null,}))
				{
					// Both readers set XmlResolver to null, so no external resources named in the
					// file are resolved while loading.
					var xmlDocument = new XmlDocument { XmlResolver = null };
					try
					{
						xmlDocument.Load(xmlReader);
					}
					catch(XmlException)
					{
						// A file that is not well-formed XML is skipped, and the next file is
						// tried.
						continue;
					}

					bool fileFound = false;
					// Two passes per file. Pass 0 accepts only nodes with index 0. Pass 1 widens
					// the predicate to "[@index=0 or not(@index)]", so nodes without an index
					// attribute also match.
					for (byte i=0; i<2; i++)
					{
						string sIndex = string.Empty;
						for (int xx = 0; xx < i; xx++)
						{
							sIndex += " or not(@index)";
						}

						string country = string.Empty;
						// The country filter is applied only if the localizer has a country code
						// and this is not the last file. The last file is therefore searched
						// across all countries.
						if (localization.CountryCode.Length > 0 && xml < presetsFileNames.Count-1)
						{
							country = "[@countryName='" + localization.CountryCode + "']";
						}

						// For country code C and SRID S, the query is
						// "/root/country[@countryName='C']/ntripCaster[@index=0][@sridCollection='S']".
						string xQuery = "/root/country" + country +
							"/ntripCaster[@index=0" + sIndex + "][@sridCollection='" +
							localization.SpatialReferenceId + "']";
						XmlNodeList nodeList = xmlDocument.SelectNodes(xQuery);

						if (nodeList.Count == 0)
							continue;

						foreach (XmlNode node in nodeList)
						{
						    // A node with no path attribute, or a path that gives a Uri unequal to
						    // the caster URI, is passed over.
						    string ntripPath = node.Attributes["path"]?.Value ?? string.Empty;
							if (ntripPath.Length == 0 || uri != new Uri(ntripPath))
								continue;

						    // The filter is replaced only if the attribute's first comma-separated
						    // entry is non-empty. NumberStyles.Integer allows surrounding spaces,
						    // so " 12, x,13" keeps 12 and 13 and skips x. If no entry parses, the
						    // filter ends up empty.
						    string[] filters = (node.Attributes["messageFilter"]?.Value.Trim() ?? string.Empty)
						        .Split(',');
							if (filters.Length != 0 && filters[0].Length > 0)
							{
								MessageFilter.Clear();
								foreach (string filter in filters)
								{
									int result;
									if (int.TryParse(filter, NumberStyles.Integer,
										CultureInfo.InvariantCulture, out result))
									{
										MessageFilter.Add((Rtcm3Message)result);
									}
								}
							}

							// A missing horizontal or vertical attribute counts as true.
							bool filterHorizontal = IsAttributeValueTrue(node.Attributes["horizontal"]?.Value ?? "true");
							bool filterVertical = IsAttributeValueTrue(node.Attributes["vertical"]?.Value ?? "true");

							// Horizontal true and vertical false gives Horizontal; both false
							// gives None.
							if (filterHorizontal)
							{
								if (filterVertical)
								{
									_dimensions = TransformationDimension.HorizontalAndVertical;
								}
								else
								{
									_dimensions = TransformationDimension.Horizontal;
								}
							}
							else
							{
								if (filterVertical)
								{
									_dimensions = TransformationDimension.Vertical;
								}
								else
								{
									_dimensions = TransformationDimension.None;
								}
							}

						    // The id must parse as a byte. "5" calls Enable(5) and fixes that
						    // system; "300", or a missing attribute, calls Enable() instead.
						    // Either call runs Initialize before any message is stored, so it
						    // returns without building.
						    string systemId = node.Attributes["systemidentificationnumber"]?.Value.Trim() ?? string.Empty;
                            byte systemIdentificationNumber;
						    if (systemId.Length > 0 &&
						        byte.TryParse(systemId, NumberStyles.Integer, CultureInfo.InvariantCulture,
						            out systemIdentificationNumber))
						    {
						        Enable(systemIdentificationNumber);
						    }
						    else
						    {
						        Enable();
						    }
						    
							// The first node that matches the path ends the node loop, the pass
							// loop and the file loop.
							fileFound = true;
							break;
						}

						if (fileFound)
							break;
					}

					if (fileFound)
						break;
				}
			}

			// Subscriptions are made after the preset search, so no message can arrive while the
			// filter and dimensions are still being set.
			_messageSource.Rtcm3MessageReceived += _messageSource_Rtcm3MessageReceived;
			_messageSource.Rtcm3Restart += (o, e) =>
			    {
			        lock (_syncRoot)
			        {
			            _transformationMessages.Clear();
			        }
			    };
		}
		#endregion

		#region Fields
		/// <summary>
		/// Maps each utilized message kind to the message number that must be stored before a
		/// transformation counts as usable. Kinds without an entry are not checked by
		/// CheckForTransformationForPoint.
		/// </summary>
		private static readonly Dictionary<TransformationMessage, ushort> _transformationMessagesReceivedFlags = new Dictionary<TransformationMessage, ushort>
			{
				{ TransformationMessage.EllipsoidalGridResiduals, (ushort)Rtcm3Message.ResidualsEllipsoidalGridRepresentation },
				{ TransformationMessage.PlaneGridResiduals, (ushort)Rtcm3Message.ResidualsPlaneGridRepresentation },
				{ TransformationMessage.ProjectionParameters, (ushort)Rtcm3Message.ProjectionParametersOther },
				{ TransformationMessage.LambertConicConformalProjection, (ushort)Rtcm3Message.ProjectionParametersLambertConicConformal },
				{ TransformationMessage.ObliqueMercatorProjection, (ushort)Rtcm3Message.ProjectionParametersObliqueMercator },
			};
		#endregion

		#region Events
		/// <summary>
		/// Occurs when the transformation messages controller is initialized or when the control becomes enabled after having valid messages and not being initialized.
		/// </summary>
		public event EventHandler<EventArgs> ControllerInitialized
		{
			// Lock-free subscribe: read the field, combine, and store only if the field still
			// holds the value read. Otherwise the loop retries with the newer value, so concurrent
			// subscriptions are not lost.
			add
			{
				EventHandler<EventArgs> oldHandler;
				EventHandler<EventArgs> currentHandler = _controllerInitializedHandler;
				do
				{
					oldHandler = currentHandler;
					EventHandler<EventArgs> newHandler = (EventHandler<EventArgs>)Delegate.Combine(oldHandler, value);
					currentHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref _controllerInitializedHandler, newHandler, oldHandler);
				} while(currentHandler != oldHandler);
			}
			// The same compare-exchange retry, with Delegate.Remove.
			remove
			{
				EventHandler<EventArgs> oldHandler;
				EventHandler<EventArgs> currentHandler = _controllerInitializedHandler;
				do
				{
					oldHandler = currentHandler;
					EventHandler<EventArgs> newHandler = (EventHandler<EventArgs>)Delegate.Remove(oldHandler, value);
					currentHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref _controllerInitializedHandler, newHandler, oldHandler);
				} while(currentHandler != oldHandler);
			}
		}

		/// <summary>
		/// Occurs when the collection of active coordinate systems is updated.
		/// </summary>
		public event EventHandler<CoordinateSystemsUpdatedEventArgs> CoordinateSystemsUpdated
		{
			add
			{
				EventHandler<CoordinateSystemsUpdatedEventArgs> oldHandler;
				EventHandler<CoordinateSystemsUpdatedEventArgs> currentHandler = _coordinateSystemsUpdatedHandler;
				// Same compare-exchange retry as the ControllerInitialized accessors.
				do
				{
					oldHandler = currentHandler;
					EventHandler<CoordinateSystemsUpdatedEventArgs> newHandler = (EventHandler<CoordinateSystemsUpdatedEventArgs>)Delegate.Combine(oldHandler, value);
					currentHandler = Interlocked.CompareExchange<EventHandler<CoordinateSystemsUpdatedEventArgs>>(ref _coordinateSystemsUpdatedHandler, newHandler, oldHandler);
				} while(currentHandler != oldHandler);
			}
			remove
			{
				EventHandler<CoordinateSystemsUpdatedEventArgs> oldHandler;
				EventHandler<CoordinateSystemsUpdatedEventArgs> currentHandler = _coordinateSystemsUpdatedHandler;
				do
				{
					oldHandler = currentHandler;
					EventHandler<CoordinateSystemsUpdatedEventArgs> newHandler = (EventHandler<CoordinateSystemsUpdatedEventArgs>)Delegate.Remove(oldHandler, value);
					currentHandler = Interlocked.CompareExchange<EventHandler<CoordinateSystemsUpdatedEventArgs>>(ref _coordinateSystemsUpdatedHandler, newHandler, oldHandler);
				} while(currentHandler != oldHandler);
			}
		}

		/// <summary>
		/// Occurs when a new set of transformation parameters are available.
		/// </summary>
		public event EventHandler<EventArgs> LocalizationUpdated
		{
			add
			{
				EventHandler<EventArgs> oldHandler;
				EventHandler<EventArgs> currentHandler = _localizationUpdatedHandler;
				// Same compare-exchange retry as the ControllerInitialized accessors.
				do
				{
					oldHandler = currentHandler;
					EventHandler<EventArgs> newHandler = (EventHandler<EventArgs>)Delegate.Combine(oldHandler, value);
					currentHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref _localizationUpdatedHandler, newHandler, oldHandler);
				} while(currentHandler != oldHandler);
			}
			remove
			{
				EventHandler<EventArgs> oldHandler;
				EventHandler<EventArgs> currentHandler = _localizationUpdatedHandler;
				do
				{
					oldHandler = currentHandler;
					EventHandler<EventArgs> newHandler = (EventHandler<EventArgs>)Delegate.Remove(oldHandler, value);
					currentHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref _localizationUpdatedHandler, newHandler, oldHandler);
				} while(currentHandler != oldHandler);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		///  Gets a dictionary of available coordinate systems and their associated rotation
        ///  convention values.
		/// </summary>
		/// <value>
		/// A collection of available coordinate systems and their associated rotation convention
        /// values.
		/// </value>
		public IDictionary<byte, string> CoordinateSystems
		{ 
			// Builds a new dictionary under the lock, so callers get a snapshot. Each system is
			// named after the target system of the first Rtcm3TransformationParameters in its
			// list, and systems without one are left out.
			get
			{
				var coordinateSystems = new Dictionary<byte, string>();
				lock(_syncRoot)
				{
					foreach (var selector in _transformationMessages.Keys)
					{
						if (coordinateSystems.ContainsKey(selector)) continue;
						foreach (var message in _transformationMessages[selector])
						{
							var transformation = message as Rtcm3TransformationParameters;
							if (transformation != null)
							{
								coordinateSystems.Add(selector, transformation.TargetSystem.Name);
								break;
							}
						}
					}
				}
				return coordinateSystems;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this transformation messages controller is enabled.
		/// </summary>
		/// <value>
		/// A value indicating whether this transformation messages controller is enabled.
		/// </value>
		public bool Enabled { get { return _enabled; } private set { _enabled = value; } }

		///<summary>
		/// Gets a value indicating whether this transformation messages controller is initialized.
		///</summary>
		public bool IsInitialized { get { return _initialized; }  private set { _initialized = value; } }

		/// <summary>
		/// Gets a collection of messages that will be used in the parameter determination.
		/// </summary>
		public IList<Rtcm3Message> MessageFilter { get { return _filteredMessages; } }

		/// <summary>
		/// Gets or sets the internal id of the coordinate system (the parameters pertaining to the
		/// target system) as declared in the message.
		/// </summary>
		/// <value>
		/// A <see cref="byte"/> representing the id number of the target coordinate system 
		/// as defined in the RTCM 3 standard.
		/// </value>
		public byte SystemIdentificationNumber
		{
			get
			{
				return _systemIdentificationNumber;
			}
			private set
			{
				_systemIdentificationNumber = value;
			}
		}

		/// <summary>
		/// Gets a time-stamp collection of the messages received.
		/// </summary>
		/// <value>
		/// A collection of time-stamps of all the messages received.
		/// </value>
		public IDictionary<TransformationMessage, DateTime> Timestamps
		{
			// At most two entries: one for each current localizer transformation of the expected
			// residual type whose timestamp is not DateTime.MinValue. The lock is not taken.
			get
			{
				var flags = new Dictionary<TransformationMessage, DateTime>();

				var gridGeographic = ((_localization.GeographicTransformation) as Rtcm3GeographicTransformationAndGridResiduals);
				if (gridGeographic != null)
				{
					if (gridGeographic.GetTimestamp() != DateTime.MinValue) flags.Add(TransformationMessage.EllipsoidalGridResiduals, gridGeographic.GetTimestamp());
				}
				var topoCentric = (_localization.TopocentricTransformation as Rtcm3TopocentricGridResiduals);
				if (topoCentric != null)
				{
					if (topoCentric.GetTimestamp() != DateTime.MinValue) flags.Add(TransformationMessage.PlaneGridResiduals, topoCentric.GetTimestamp());
				}

				return flags;
			}
		}

		/// <summary>
		/// Gets or sets the dimensions that application will perform localization within.
		/// </summary>
		/// <value>A bit mask of the types of localization that will be performed.</value>
		public TransformationDimension TransformationDimensions
		{
			get { return _dimensions; }
			// Also pushes the filter and new dimensions into the current geographic grid
			// transformation; the topocentric transformation is not touched here and gets the
			// value only when Initialize rebuilds it.
			set
			{
				_dimensions = value;

				var grid = (_localization.GeographicTransformation) as Rtcm3GeographicTransformationAndGridResiduals;
				if (grid != null)
				{
					grid.SetMessageFilter(MessageFilter);
					grid.TransformationDimensions = _dimensions;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the system will use the first valid messages received, or wait for a transformation that better suits the <see cref="ReferenczenlaLor"/>.
		/// </summary>
		public bool UseFirstReceived { get { return _useFirstReceived; } private set { _useFirstReceived = value; } }
		#endregion

		#region Methods
		/// <summary>
		/// Causes the <see cref="TransformationMessagesController"/> to stop responding to events
        /// from its RTCM 3 message source.  Once disabled, it will not localized the coordinate
        /// positions provided by the <see cref="ReferenczenlaLor"/>.
		/// </summary>
		public void Disable()
		{
			// Only clears the flag: subscriptions stay and messages keep being stored. A
			// not-yet-initialized controller then stops in Initialize before building.
			Enabled = false;
		}

		/// <summary>
		///  Causes the <see cref="TransformationMessagesController"/> to begin responding to
        ///  events from its RTCM 3 message source.  Once enabled, it will allow the the
        ///  <see cref="ReferenczenlaLor"/> to localize the coordinate positions, as expected.
		/// </summary>
		public void Enable()
		{
			// Clearing IsInitialized makes Initialize run the full build. Because UseFirstReceived
			// is set, the system is chosen again from whatever is already stored.
			UseFirstReceived = true;
            Enabled = true;
            IsInitialized = false;
			Initialize();
		}

		/// <summary>
		/// Causes the <see cref="TransformationMessagesController"/> to begin activity with the
		///  specified <paramref name="systemIdentificationNumber"/>.
		/// </summary>
		/// <param name="systemIdentificationNumber">The <see cref="byte"/> identifier for the
        /// messages that should be received.</param>
		public void Enable(byte systemIdentificationNumber)
		{
            // UseFirstReceived is false, so Initialize keeps this id instead of adopting the first
            // stored system.
            SystemIdentificationNumber = systemIdentificationNumber;
			UseFirstReceived = false;
            Enabled = true;
            IsInitialized = false;
		    Initialize();
		}

		/// <summary>
		/// Saves the transformation parameter set to persistent storage.
		/// </summary>
		/// <param name="fileName">
		/// The path and name of the file to which this transformation will be saved.
		/// </param>
        /// <exception cref="ArgumentException">The string for a parameter is the wrong value
        /// (for instance - "Illegal characters in path"), null, or empty.</exception>
		public void Save(string fileName)
		{
			if (string.IsNullOrWhiteSpace(fileName))
			{
				throw new ArgumentException(CoordinateOperationTexts.EmptyFilename, "fileName");
			}

			// A name with no extension gets ".rys", so "backup" becomes "backup.rys"; any other
			// extension is kept.
			if (string.IsNullOrWhiteSpace(Path.GetExtension(fileName)))
			{
				fileName += ".rys";
			}

			// FileMode.Create truncates an existing file. The output is the raw message bytes back
			// to back, in this order: geographic grid messages, topocentric residuals, then the
			// projection bytes. There are no lengths or separators between them.
			using (var wholeFileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read))
			{
				var grid = _localization.GeographicTransformation as Rtcm3GeographicTransformationAndGridResiduals;
				if (grid != null)
				{
					foreach (Rtcm3MessageBase residual in grid.GetMessages())
					{
						WriteData(wholeFileStream, residual.Data);
					}
				}

				var topoCentric = _localization.TopocentricTransformation as Rtcm3TopocentricGridResiduals;
				if (topoCentric != null)
				{
					WriteData(wholeFileStream, topoCentric.GetResiduals().Data);
				}

				WriteData(wholeFileStream, _rotationConvention);
			}
		}
		#endregion

		#region Private Methods
		private static void WriteData(Stream stream, IList<byte> data)
		{
			// Copies the IList into an array because Stream.Write needs one; an empty list writes
			// zero bytes.
			var bytes = new byte[data.Count];
			data.CopyTo(bytes, 0);
			stream.Write(bytes, 0, bytes.Length);
		}

		private static bool IsAttributeValueTrue(string attributeValue)
		{
            if (attributeValue == null)
            {
                return false;
            }

            // Case-insensitive after trimming: " yes " becomes "YES" and counts as true, while
            // "false", "0" or any other text counts as false.
            string checkValue = attributeValue.ToUpperInvariant().Trim();
            return  checkValue == "TRUE" ||
			        checkValue == "T" ||
			        checkValue == "1" ||
			        checkValue == "YES" ||
			        checkValue == "Y";
		}

		/// <summary>
		/// The first Rtcm3TransformationParameters whose area covers the point decides the result.
		/// It is true only when each mapped utilized kind has its message number stored; with no
		/// covering transformation, it is false. The list for the given id must exist, which
		/// Initialize checks first.
		/// </summary>
		private bool CheckForTransformationForPoint(byte systemIdentificationNumber, GeographicPoint point)
		{
			var newIncomingTransformation = default(Rtcm3TransformationParameters);
			// CheckMessagesReceivedFlags reads the list for SystemIdentificationNumber, the same
			// id Initialize passes in here.
			for(int i = 0; i < _transformationMessages[systemIdentificationNumber].Count; i++)
			{
				var transformation = _transformationMessages[systemIdentificationNumber][i] 
					as Rtcm3TransformationParameters;
				if(transformation != null && TransformationAreaExtensions.IsCoveredBy(transformation, point))
				{
					newIncomingTransformation = transformation;
					var messagesUtilzied = new List<TransformationMessage>(
                        newIncomingTransformation.UtilizedTransformationMessages);
					for(int j = 0; j < messagesUtilzied.Count; j++)
					{
						// Only a utilized message that maps to a known message number has to have
						//  been received; any other utilized message is not checked and the
						//  transformation is assumed to be usable.
						if (_transformationMessagesReceivedFlags.ContainsKey(messagesUtilzied[j]) &&
							!CheckMessagesReceivedFlags(
                            _transformationMessagesReceivedFlags[messagesUtilzied[j]]))
						{
							return false;
						}
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Linear scan of the current system's list for a message number, without applying
		/// MessageFilter. The key must exist, or the indexer throws.
		/// </summary>
		private bool CheckMessagesReceivedFlags(ushort messageType)
		{
			for (int i = 0; i < _transformationMessages[SystemIdentificationNumber].Count; i++)
			{
			    if (_transformationMessages[SystemIdentificationNumber][i].MessageNumber == messageType)
                    return true;
			    continue;
			}

			return false;
		}

		/// <summary>
		/// Applies the first filtered projection message of the current system, and only when the
		/// geographic transformation is the grid type created earlier in Initialize. The
		/// projection's parameter values are passed in their stored order, along with that grid's
		/// target ellipsoid.
		/// </summary>
		private void CheckRotationConvention()
		{
		    foreach(var transformationMessage in _transformationMessages[SystemIdentificationNumber])
		    {
		        if (!MessageFilter.Contains((Rtcm3Message)transformationMessage.MessageNumber))
		        {
		            continue;
		        }

		        var projection = transformationMessage as Rtcm3ProjectionParameters;
                if(projection == null)
                {
                    continue;
                }

                var geoGrid = _localization.GeographicTransformation as Rtcm3GeographicTransformationAndGridResiduals;
			    if (geoGrid == null)
			    {
			        continue;
			    }

			    var parameters = new List<object>();
			    foreach (var parameter in projection.ProjectionParameters.Parameters)
			    {
			        parameters.Add(parameter.Value);
			    }

			    // TopocentricSystemParameters is read before MapProjection is assigned and written
			    // back afterwards, so it ends with its earlier value.
			    var mapProjectionParameters = _localization.TopocentricSystemParameters;
                _localization.MapProjection = Localizer.CreateMapProjection(projection.Method, parameters.ToArray(), geoGrid.GetTargetEllipsoid());
                _rotationConvention = projection.Data;
                _localization.TopocentricSystemParameters = mapProjectionParameters;

                // Only an applied projection raises LocalizationUpdated. If none qualifies,
                // MapProjection and _rotationConvention stay unchanged.
                DispatchLocalizationUpdatedEvent();
                return;
            }
		}

		private void DispatchControllerInitializedEvent()
		{
			// With no subscriber nothing is queued. Otherwise the handler runs on a thread pool
			// thread, after this method returns.
			if(_controllerInitializedHandler == null) return;
			Task.Run(() => OnControllerInitialized());
		}

		private void DisptachCoordinateSystemsUpdatedEvent()
		{
            if (_coordinateSystemsUpdatedHandler == null) return;
			// CoordinateSystems is evaluated inside the task, so when this is called under the
			// lock the task waits for it. The snapshot then reflects the list as it stands after
			// the triggering message was stored.
			Task.Run(() => OnCoordinateSystemsUpdated(CoordinateSystems));
		}

		private void DispatchLocalizationUpdatedEvent()
		{
			if(_localizationUpdatedHandler == null) return;
			Task.Run(() => OnLocalizationUpdated());
		}

		/// <summary>
		/// Passed to the geographic grid transformation as lookup delegates. A filtered
		/// Rtcm3TransformationParameters matches if its area covers the point. A geographic
		/// residual grid matches according to its shift flags: both shifts need the point in both
		/// ranges, horizontal-only needs only the horizontal range, vertical-only needs only the
		/// vertical. A grid with neither shift never matches. The first match in list order is
		/// returned; otherwise the default.
		/// </summary>
		private TRtcm3Message FindMessageFromTransfromationDictionary<TRtcm3Message>(GeographicPoint point)
            where TRtcm3Message : IRtcm3CoordinateTransformationMessage
		{
            lock(_syncRoot)
			{
				if (!_transformationMessages.ContainsKey(SystemIdentificationNumber)) return default(TRtcm3Message);
				for(int i = 0; i < _transformationMessages[SystemIdentificationNumber].Count; i++)
				{
					if(!MessageFilter.Contains((Rtcm3Message)_transformationMessages[SystemIdentificationNumber][i].MessageNumber))
						continue;
					var message = _transformationMessages[SystemIdentificationNumber][i];
					if (!(message is TRtcm3Message)) continue;
					var transformationMessage = (TRtcm3Message)message;
				    var transformation = transformationMessage as Rtcm3TransformationParameters;
					if (transformation != null)
					{
						if (!TransformationAreaExtensions.IsCoveredBy(transformation, point)) continue;
						return transformationMessage;
					}
				    var residualsGrid = transformationMessage as Rtcm3Residuals<GeographicPoint>;
				    if (residualsGrid == null) continue;
				    var horizontalFound = residualsGrid.IsPointWithinRange(point,
				        TransformationDimension.Horizontal);
				    var verticalFound = residualsGrid.IsPointWithinRange(point,
				        TransformationDimension.Vertical);

				    if (residualsGrid.HorizontalShift && residualsGrid.VerticalShift &&
				        horizontalFound && verticalFound)
				    {
				        return transformationMessage;
				    }
				    if (residualsGrid.HorizontalShift && !residualsGrid.VerticalShift && horizontalFound)
				    {
				        return transformationMessage;
				    }
				    if (!residualsGrid.HorizontalShift && residualsGrid.VerticalShift && verticalFound)
				    {
				        return transformationMessage;
				    }
				}
			}
			return default(TRtcm3Message);
		}

		/// <summary>
		/// Version for residual grids over any coordinate-pair point type, used for the topocentric
		/// grid. It has no transformation-parameter branch and applies the same shift-flag rules to
		/// the point.
		/// </summary>
		private TRtcm3Message FindMessageFromTransfromationDictionary<TRtcm3Message, TPoint>(TPoint point)
            where TRtcm3Message : IRtcm3CoordinateTransformationMessage
			where TPoint : ICoordinatePair<double>, IPoint
		{
            lock(_syncRoot)
			{
				if (!_transformationMessages.ContainsKey(SystemIdentificationNumber)) return default(TRtcm3Message);
				for(int i = 0; i < _transformationMessages[SystemIdentificationNumber].Count; i++)
				{
					if(!MessageFilter.Contains((Rtcm3Message)_transformationMessages[SystemIdentificationNumber][i].MessageNumber))
						continue;
					var message = _transformationMessages[SystemIdentificationNumber][i];
					if (message is TRtcm3Message)
					{
						var transformationMessage = (TRtcm3Message)message;
					    var residualsGrid = transformationMessage as Rtcm3Residuals<TPoint>;
					    if (residualsGrid == null) continue;
					    var horizontalFound = residualsGrid.IsPointWithinRange(point,
					        TransformationDimension.Horizontal);
					    var verticalFound = residualsGrid.IsPointWithinRange(point,
					        TransformationDimension.Vertical);

					    if (residualsGrid.HorizontalShift && residualsGrid.VerticalShift &&
					        horizontalFound && verticalFound)
					    {
					        return transformationMessage;
					    }
					    if (residualsGrid.HorizontalShift && !residualsGrid.VerticalShift && horizontalFound)
					    {
					        return transformationMessage;
					    }
					    if (!residualsGrid.HorizontalShift && residualsGrid.VerticalShift && verticalFound)
					    {
					        return transformationMessage;
					    }
					}
				}
			}
			return default(TRtcm3Message);
		}

		private void Initialize()
		{
            // Checked before taking the lock, so a completed build is never redone until Enable
            // clears the flag.
            if (IsInitialized) return;
		    lock (_syncRoot) 
            {
                if (UseFirstReceived && _transformationMessages.Count > 0)
                {
                    SystemIdentificationNumber = (new List<byte>(_transformationMessages.Keys))[0];
                }

                // The delegate is invoked before the Enabled check, so it is called even while the
                // controller is disabled.
                GeographicPoint localizationUpdatePoint = _localizationUpdatePointDelegate();
                // Every early return leaves IsInitialized false, so the next stored message tries
                // again.
                if (!Enabled) return;
                if (!_transformationMessages.ContainsKey(SystemIdentificationNumber) ||
                    !CheckForTransformationForPoint(SystemIdentificationNumber, localizationUpdatePoint))
                {
                    return;
                }

                for (int i = 0; i < _transformationMessages[SystemIdentificationNumber].Count; i++)
                {
                    if (!MessageFilter.Contains(
                        (Rtcm3Message)_transformationMessages[SystemIdentificationNumber][i].MessageNumber)) continue;
                    // Each filtered transformation-parameter message disposes the previous
                    // geographic transformation and builds a new one. With several in the list,
                    // the one built last remains.
                    if (_transformationMessages[SystemIdentificationNumber][i] is Rtcm3TransformationParameters)
                    {
                        (_localization.GeographicTransformation as IDisposable)?.Dispose();
                        _localization.GeographicTransformation =
                            new Rtcm3GeographicTransformationAndGridResiduals(
                            localizationUpdatePoint, 
                            FindMessageFromTransfromationDictionary<Rtcm3TransformationParameters>, 
                            FindMessageFromTransfromationDictionary<Rtcm3Residuals<GeographicPoint>>, DispatchLocalizationUpdatedEvent,
                            _dimensions, MessageFilter);
                    }
                }
                // This must follow the geographic build, because the projection step needs the
                // grid transformation and its target ellipsoid.
                CheckRotationConvention();
                for (int i = 0; i < _transformationMessages[SystemIdentificationNumber].Count; i++)
                {
                    if (!MessageFilter.Contains(
                        (Rtcm3Message)_transformationMessages[SystemIdentificationNumber][i].MessageNumber)) continue;
                    if (!(_transformationMessages[SystemIdentificationNumber][i] is Rtcm3Residuals<TopocentricPoint>)) continue;
                    (_localization.TopocentricTransformation as IDisposable)?.Dispose();
                    // The seed point is the update point taken through the geographic
                    // transformation and then the map projection, so a MapProjection must already
                    // be set by CheckRotationConvention or earlier.
                    var newIncomingTransformation = _localization.MapProjection.ConvertForward(
                                _localization.GeographicTransformation.ConvertForward(
                                    localizationUpdatePoint));
                    _localization.TopocentricTransformation =
                        new Rtcm3TopocentricGridResiduals(newIncomingTransformation,
                        FindMessageFromTransfromationDictionary<Rtcm3Residuals<TopocentricPoint>, TopocentricPoint>,
                        DispatchLocalizationUpdatedEvent, _dimensions, MessageFilter);
                }
                // Only here does the build count as complete; a ControllerInitialized notification
                // is queued afterwards.
                IsInitialized = true;
                DispatchControllerInitializedEvent();
            }
		}

		private void _messageSource_Rtcm3MessageReceived(object sender, Rtcm3MessageReceivedEventArgs e)
		{
		    // Messages that are not coordinate transformation messages are ignored before the lock
		    // is taken.
		    var newIncomingTransformation = e.Message as IRtcm3CoordinateTransformationMessage;
		    if (newIncomingTransformation == null) return;
		    lock (_syncRoot)
			{
				// The first message for a new system creates its list and queues
				// CoordinateSystemsUpdated.
				if (!_transformationMessages.ContainsKey(newIncomingTransformation.SystemIdentificationNumber))
				{
					_transformationMessages.Add(newIncomingTransformation.SystemIdentificationNumber,
                        new List<IRtcm3CoordinateTransformationMessage>());
					DisptachCoordinateSystemsUpdatedEvent();
				}
				var transformationList = _transformationMessages[newIncomingTransformation.SystemIdentificationNumber];
				for(int i = 0; i < transformationList.Count; i++)
				{
					// A message equal to one already stored ends the handler, so Initialize does
					// not run for it.
					if (Rtcm3MessageBase.Equals(
                        transformationList[i], newIncomingTransformation)) return;

					if(transformationList[i].MessageNumber 
						== newIncomingTransformation.MessageNumber)
					{
						// A newer message with the same number replaces the old one and goes to
						// the end. For example, [A, B] plus a changed A becomes [B, A'], so list
						// order follows arrival.
						transformationList.RemoveAt(i);
						break;
					}
				}
				transformationList.Add(newIncomingTransformation);
				// Runs while the receive lock is still held, so the build sees the list exactly as
				// just updated.
				Initialize();
			}
		}

		private void OnControllerInitialized()
		{
			// The handler is copied to a local first, so an unsubscribe between the null check and
			// the call cannot leave a null delegate to invoke.
			var controllerInitialized = _controllerInitializedHandler;
			if (controllerInitialized == null) return;
			controllerInitialized(this, new EventArgs());
		}

		private void OnCoordinateSystemsUpdated(IDictionary<byte, string> coordinateSystems)
		{
			// Same local copy as OnControllerInitialized; the dictionary passed in is the snapshot
			// taken by the dispatching task.
			var coordinateSystemsUpdatedHandler = _coordinateSystemsUpdatedHandler;
			if (coordinateSystemsUpdatedHandler == null) return;
			coordinateSystemsUpdatedHandler(this, new CoordinateSystemsUpdatedEventArgs(coordinateSystems));
		}

		private void OnLocalizationUpdated()
		{
			// Same local copy as OnControllerInitialized.
			var localizationUpdatedHandler = _localizationUpdatedHandler;
			if (localizationUpdatedHandler == null) return;
			localizationUpdatedHandler(this, new EventArgs());
		}
		#endregion
	}
}
