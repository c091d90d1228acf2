namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    using ZalriVia.GnssPositioning.Geodesy;
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Represents a set of parameters used by various transformation methods - Rtcm 3 message 1021 - which is used to
    /// transform between different coordinate systems.
    /// </summary>
    public struct Rtcm3HelmertAbridgedMolodenskiTransformationParameters : IRtcm3Message, IEquatable<Rtcm3HelmertAbridgedMolodenskiTransformationParameters>
    {
        /// <summary>
        /// All fields are written only by the constructor and nothing here exposes a setter, so a
        /// value changes only when the whole struct is reassigned.
        /// </summary>
        private OblateSpheroid sourceSystem;
        private OblateSpheroid targetSystem;
        private byte systemIdentificationNumber;
        /// <summary>
        /// Held by reference: the property wraps this same instance instead of copying it, so any
        /// later change made through the original collection shows up in every message that shares
        /// it.
        /// </summary>
        private Collection<Rtcm3UtilizedTransformationMessageIndicator> utilizedTransformationMessageIndicators;
        private Rtcm3TectonicPlate plate;
        private Rtcm3ComputationIndicator computationIndicator;
        private Rtcm3HeightIndicator heightIndicator;
        private CoordinatesGeodetic areaOfValidityOrigin;
        private CoordinatesGeodetic areaOfValitityExtension;
        private TransformationParameters transformationParameters;
        private Rtcm3HelmertMolodenskiQualityIndicator horizontalHelmertMolodenskiQualityIndicator;
        private Rtcm3HelmertMolodenskiQualityIndicator verticalHelmertMolodenskiQualityIndicator;

        /// <summary>
        /// Stores every argument exactly as given. Callers must pass values already in range, such
        /// as a system identification number from 0 to 15. The indicator collection must be
        /// non-null because both the property getter and GetHashCode dereference it.
        /// </summary>
        internal Rtcm3HelmertAbridgedMolodenskiTransformationParameters(OblateSpheroid sourceSystem, OblateSpheroid targetSystem, byte systemIdentificationNumber, Collection<Rtcm3UtilizedTransformationMessageIndicator> utilizedTransformationMessageIndicators, Rtcm3TectonicPlate plate, Rtcm3ComputationIndicator computationIndicator, Rtcm3HeightIndicator heightIndicator, CoordinatesGeodetic areaOfValidityOrigin, CoordinatesGeodetic areaOfValitityExtension, TransformationParameters transformationParameters, Rtcm3HelmertMolodenskiQualityIndicator horizontalHelmertMolodenskiQualityIndicator, Rtcm3HelmertMolodenskiQualityIndicator verticalHelmertMolodenskiQualityIndicator)
        {
            this.sourceSystem = sourceSystem;
            this.targetSystem = targetSystem;
            this.systemIdentificationNumber = systemIdentificationNumber;
            this.utilizedTransformationMessageIndicators = utilizedTransformationMessageIndicators;
            this.plate = plate;
            this.computationIndicator = computationIndicator;
            this.heightIndicator = heightIndicator;
            this.areaOfValidityOrigin = areaOfValidityOrigin;
            this.areaOfValitityExtension = areaOfValitityExtension;
            this.transformationParameters = transformationParameters;
            this.horizontalHelmertMolodenskiQualityIndicator = horizontalHelmertMolodenskiQualityIndicator;
            this.verticalHelmertMolodenskiQualityIndicator = verticalHelmertMolodenskiQualityIndicator;
        }

        /// <summary>
        /// Gets the type of message received.
        /// </summary>
        public int MessageNumber
        {
            // Constant for this message type; it does not depend on any field value.
            get { return 1021; }
        }

        /// <summary>
        /// Gets the source coordinate system used by the transformation methods.
        /// </summary>
        public OblateSpheroid SourceSystem
        {
            get { return this.sourceSystem; }
        }

        /// <summary>
        /// Gets the target coordinate system used by the transformation methods
        /// </summary>
        public OblateSpheroid TargetSystem
        {
            get { return this.targetSystem; }
        }

        /// <summary>
        /// Gets the number identifying the base station network ranging from 0 to 15.
        /// </summary>
        public byte SystemIdentificationNumber
        {
            get { return this.systemIdentificationNumber; }
        }

        /// <summary>
        /// Gets the collection of indicators indicating the transformation messages that are used for different blocks of valid coverage area.
        /// </summary>
        public ReadOnlyCollection<Rtcm3UtilizedTransformationMessageIndicator> UtilizedTransformationMessageIndicators
        {
            // Returns a new read-only wrapper on each call over the stored collection. Callers
            // cannot add or remove items through it. Two calls give distinct wrapper objects that
            // view the same items.
            get { return new ReadOnlyCollection<Rtcm3UtilizedTransformationMessageIndicator>(this.utilizedTransformationMessageIndicators); }
        }

        /// <summary>
        /// Gets the indicator indicating the tectonic plate, which the reference station is on.
        /// </summary>
        public Rtcm3TectonicPlate Plate
        {
            get { return this.plate; }
        }

        /// <summary>
        /// Gets the indicator indiciating the computation method used for the transformation into the target coordinate system.
        /// </summary>
        public Rtcm3ComputationIndicator ComputationIndicator
        {
            get { return this.computationIndicator; }
        }

        /// <summary>
        /// Gets the indicator indicating the procdure used for heights.
        /// </summary>
        public Rtcm3HeightIndicator HeightIndicator
        {
            get { return this.heightIndicator; }
        }

        /// <summary>
        /// Gets area of validity origin, that is the point with the maximum northern and maximum western extension, i.e. the north-western-most point of a block of coverage.
        /// </summary>
        public CoordinatesGeodetic AreaOfValidityOrigin
        {
            get { return this.areaOfValidityOrigin; }
        }

        /// <summary>
        /// Gets the area of validity extension. For corrections representing a rectangular coverage area this defines how much the area of coverage extends impact into the south-easterly direction.
        /// For corrections using a defined elliptically shaped coverage area, these two valkues define the major and minor axis of ellipse.
        /// </summary>
        /// <remarks>
        /// OBS Values are signed (sign magnitude) - truncation of the lower two degrees will consequently produce and a loss of accuracy.
        /// </remarks>
        public CoordinatesGeodetic AreaOfValidityExtension
        {
            get { return this.areaOfValitityExtension; }
        }
        
        /// <summary>
        /// Gets the parameters describing the transformation
        /// </summary>
        public TransformationParameters TransformationParameters
        {
            get { return this.transformationParameters; }
        }

        /// <summary>
        /// Gets the indicator describing the calculation error that occurs either at the boundary of the service area or outside of it.
        /// </summary>
        public Rtcm3HelmertMolodenskiQualityIndicator HorizontalHelmertMolodenskiQualityIndicator
        {
            get { return this.horizontalHelmertMolodenskiQualityIndicator; }
        }
               
        /// <summary>
        /// Gets the indicator describing the calculation error that occurs either at the boundary of the service area or outside of it.
        /// </summary>
        public Rtcm3HelmertMolodenskiQualityIndicator VerticalHelmertMolodenskiQualityIndicator
        {
            get { return this.verticalHelmertMolodenskiQualityIndicator; }
        }

        /// <summary>
        /// Equality operator comparing two RTCM 3 helmert abridged Molodenski transformation parameter messages for equality.
        /// </summary>
        /// <param name="left">A RTCM 3 helmert abridged Molodenski transformation parameter message.</param>
        /// <param name="right">A RTCM 3 helmert abridged Molodenski transformation parameter message.</param>
        /// <returns><c>True</c> if <paramref name="left"/> values are the same as <paramref name="right"/> value, otherwise <c>false</c>.</returns>
        public static bool operator ==(Rtcm3HelmertAbridgedMolodenskiTransformationParameters left, Rtcm3HelmertAbridgedMolodenskiTransformationParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Inequality operator comparing two RTCM 3 helmert abridged Molodenski transformation parameter messages for equality.
        /// </summary>
        /// <param name="left">A RTCM 3 helmert abridged Molodenski transformation parameter message.</param>
        /// <param name="right">A RTCM 3 helmert abridged Molodenski transformation parameter message.</param>
        /// <returns><c>True</c> if <paramref name="left"/> values are different from <paramref name="right"/> value, otherwise <c>false</c>.</returns>
        public static bool operator !=(Rtcm3HelmertAbridgedMolodenskiTransformationParameters left, Rtcm3HelmertAbridgedMolodenskiTransformationParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determine wether an object has the same value as this instance.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if objects hold the same value, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Null and boxed values of any other type are never equal to this message.
            if (!(obj is Rtcm3HelmertAbridgedMolodenskiTransformationParameters))
            {
                return false;
            }

            return this.Equals((Rtcm3HelmertAbridgedMolodenskiTransformationParameters)obj);
        }

        /// <summary>
        /// Determine wether an RTCM 3 helmert abridged Molodenski transformation parameter message has the same value as this instance.
        /// </summary>
        /// <param name="other">RTCM 3 helmert abridged Molodenski transformation parameter message to compare with.</param>
        /// <returns>True if the messages hold the same value, false otherwise.</returns>
        public bool Equals(Rtcm3HelmertAbridgedMolodenskiTransformationParameters other)
        {
            // The indicator collection is compared by reference. Two messages are equal only when
            // they share the same collection instance; equal contents held in separate collections
            // compare unequal. The spheroids compare their exact semi-major axis, flattening and
            // name.
            return this.sourceSystem == other.sourceSystem &&
            this.targetSystem == other.targetSystem &&
            this.systemIdentificationNumber == other.systemIdentificationNumber &&
            object.ReferenceEquals(this.utilizedTransformationMessageIndicators, other.utilizedTransformationMessageIndicators) && 
            this.plate == other.plate &&
            this.computationIndicator == other.computationIndicator &&
            this.heightIndicator == other.heightIndicator &&
            this.areaOfValidityOrigin == other.areaOfValidityOrigin &&
            this.areaOfValitityExtension == other.areaOfValitityExtension &&
            this.transformationParameters == other.transformationParameters &&
            this.horizontalHelmertMolodenskiQualityIndicator == other.horizontalHelmertMolodenskiQualityIndicator &&
            this.verticalHelmertMolodenskiQualityIndicator == other.verticalHelmertMolodenskiQualityIndicator;
        }

        /// <summary>
        /// The hashcode for this instance.
        /// </summary>
        /// <returns>Integer hashcode.</returns>
        public override int GetHashCode()
        {
            // The collection contributes its reference-based hash, which matches the reference
            // comparison in Equals, so equal messages hash alike. With XOR, identical values
            // cancel: equal source and target spheroids together contribute zero.
            return this.sourceSystem.GetHashCode() ^
                this.targetSystem.GetHashCode() ^
                this.systemIdentificationNumber.GetHashCode() ^
                this.utilizedTransformationMessageIndicators.GetHashCode() ^
                this.plate.GetHashCode() ^
                this.computationIndicator.GetHashCode() ^
                this.heightIndicator.GetHashCode() ^
                this.areaOfValidityOrigin.GetHashCode() ^
                this.areaOfValitityExtension.GetHashCode() ^
                this.transformationParameters.GetHashCode() ^
                this.horizontalHelmertMolodenskiQualityIndicator.GetHashCode() ^
                this.verticalHelmertMolodenskiQualityIndicator.GetHashCode();
        }

        /// <summary>
        /// Gets the area of validity origin in a human readable form.
        /// </summary>
        /// <returns>Human readable area of validity origin of message.</returns>
        public override string ToString()
        {
            // Only the validity origin is shown, so different messages that share an origin print
            // the same text.
            return this.areaOfValidityOrigin.ToString();
        }
    }
}
