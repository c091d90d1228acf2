namespace ZalriVia.GnssPositioning.Nmea
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using ZalriVia.GnssPositioning.GnssReceiver;

    /// <summary>A text information sentence.</summary>
    public struct NmeaText : INmeaSentence, IEquatable<NmeaText>
    {
        /// <summary>A data fields of the sentence.</summary>
        private readonly string[] nmeaFields;

        /// <summary>Initializes a new instance of the <see cref="NmeaText"/> structure.</summary>
        /// <param name="sentence">A sentence.</param>
        /// <exception cref="NmeaException">Invalid number of data fields.</exception>
        internal NmeaText(string[] sentence)
        {
            // The field array is kept by reference, not copied. Index 0 holds the talker, and
            // indices 1 to 4 hold the count, sentence number, text identifier and text.
            this.nmeaFields = sentence;
            // Exactly six fields are required. The check runs after assignment, but a failed check
            // throws, so no instance with a different field count is ever returned.
            if (this.nmeaFields.Length != 6)
            {
                throw new NmeaException("NMEA TXT format error.", NmeaParser.GetSentence(sentence));
            }
        }

        /// <summary>Gets a sentence identifier.</summary>
        /// <value>A sentence type identifier.</value>
        public NmeaSentence Id
        {
            get { return NmeaSentence.Text; }
        }

        /// <summary>Gets a number of sentences.</summary>
        /// <value>A value between 1 and 99.</value>
        public byte NumberOfSentences
        {
            get
            {
                try
                {
                    // A value that is missing, non-numeric or above 255 yields 0. That is outside
                    // the documented 1 to 99 range, so 0 marks an unreadable field.
                    return byte.Parse(this.nmeaFields[1], NumberStyles.Integer, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                }

                return 0;
            }
        }

        /// <summary>Gets a sentence number.</summary>
        /// <value>A value between 1 and 99.</value>
        public byte SentenceNumber
        {
            get
            {
                try
                {
                    // As with NumberOfSentences, 0 means the field could not be parsed.
                    return byte.Parse(this.nmeaFields[2], NumberStyles.Integer, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                }

                return 0;
            }
        }

        /// <summary>Gets a text identifier.</summary>
        /// <value>A value between 0 and 99.</value>
        public byte TextIdentifier
        {
            get
            {
                try
                {
                    // A parse failure also returns 0 here, which is a valid identifier, so a
                    // failed parse cannot be told apart from identifier 0.
                    return byte.Parse(this.nmeaFields[3], NumberStyles.Integer, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                }

                return 0;
            }
        }

        /// <summary>Gets message.</summary>
        /// <value>
        /// Text message string containing only displayable ASCII characters.
        /// </value>
        public string Text
        {
            // The raw field is decoded rather than returned as is, so escaped characters in the
            // sentence come back as text.
            get { return NmeaParser.DecodeText(this.nmeaFields[4]); }
        }

        /// <summary>Gets a timestamp.</summary>
        /// <value>Not applicable.</value>
        public DateTime Timestamp
        {
            // TXT sentences carry no time, so DateTime.MinValue stands for "no timestamp".
            get { return DateTime.MinValue; }
        }

        /// <summary>Gets a sentence.</summary>
        /// <value>The sentence data.</value>
        public string Sentence
        {
            get { return NmeaParser.GetSentence(this.nmeaFields); }
        }

        /// <summary>Gets a talker identifier.</summary>
        /// <value>Talker identifier.</value>
        public TalkerId TalkerId
        {
            get { return NmeaParser.ParseTalkerId(this.nmeaFields[0]); }
        }

        /// <summary>Implements the == operator for equality comparison.</summary>
        /// <param name="left">An object, to the left of the == symbol.</param>
        /// <param name="right">An object, to the right of the == symbol.</param>
        /// <returns>True if <paramref name="left"/> is equal to <paramref name="right"/>; false otherwise.</returns>
        public static bool operator ==(NmeaText left, NmeaText right)
        {
            return left.Equals(right);
        }

        /// <summary>Implements the != operator for inequality comparison.</summary>
        /// <param name="left">An object, to the left of the != symbol.</param>
        /// <param name="right">An object, to the right of the != symbol.</param>
        /// <returns>True if <paramref name="left"/> is not equal to <paramref name="right"/>; false otherwise.</returns>
        public static bool operator !=(NmeaText left, NmeaText right)
        {
            return !left.Equals(right);
        }

        /// <summary>Determines whether the specified object is equal to the sentence.</summary>
        /// <param name="obj">The object to compare with the sentence.</param>
        /// <returns>True if the specified object is equal to the sentence; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is NmeaText))
            {
                return false;
            }

            return this.Equals((NmeaText)obj);
        }

        /// <summary>Determines whether the specified sentence is equal to this <see cref="NmeaText"/>.</summary>
        /// <param name="other">The sentence to compare with.</param>
        /// <returns>True if the specified sentence is equal to the sentence; false otherwise.</returns>
        public bool Equals(NmeaText other)
        {
            // This compares array references, not contents. Two sentences parsed separately from
            // identical text are unequal, and only copies of the same instance compare equal.
            return this.nmeaFields == other.nmeaFields;
        }

        /// <summary>Serves as a hash function for a <see cref="NmeaText"/> sentence.</summary>
        /// <returns>A hash code for the current sentence.</returns>
        public override int GetHashCode()
        {
            // This uses the array's reference hash, which keeps it consistent with the reference
            // equality in Equals.
            return this.nmeaFields.GetHashCode();
        }

        /// <summary>Provides a human-readable string representation of the sentence.</summary>
        /// <returns>A string that contains a sentence identifier.</returns>
        public override string ToString()
        {
            return "TXT";
        }
    }
}
