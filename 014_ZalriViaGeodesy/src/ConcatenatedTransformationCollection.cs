using System.Globalization;
using System.Xml;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// The generic class that represents the concatenated transformation collection.
    /// </summary>
    /// <typeparam name="T">The type of the coordinate that implements the <see cref="T:ZalriVia.Geodesy.IPoint" /> interface.</typeparam>
    public sealed class ConcatenatedTransformationCollection<T> : ConcatenatedTransformationBaseCollection<T,T> where T : IPoint
    {
        /// <summary>
        /// Initializes a new, empty instance of the <see cref="ConcatenatedTransformationCollection{T}"/> class.
        /// </summary>
        public ConcatenatedTransformationCollection() : this(new NoCoordinateOperationParameters())
        {
        }

        /// <summary>
        /// Initializes a new, empty instance of the <see cref="ConcatenatedTransformationCollection{T}"/> class.
        /// </summary>
        /// <param name="parameters">The spatial reference identifier of the chain.</param>
        public ConcatenatedTransformationCollection(NoCoordinateOperationParameters parameters) : base(parameters, CoordinateOperationMethod.ConcatenatedTransformation)
        {
        }

        /// <summary>
        /// Performs forward coordinate conversion.
        /// </summary>
        /// <param name="point">The point used for calculation.</param>
        /// <returns>The result of calculation.</returns>
        public override T ConvertForward(T point)
        {
            lock (ConversionLock)
            {
                T temp = point;
                // Steps are applied in list order, and each result feeds the next step. An empty
                // chain returns the point unchanged.
                for (int i = 0; i < Operations.Count; i++) temp = Operations[i].ConvertForward(temp);
                return temp;
            }
        }

        /// <summary>
        /// Performs reverse coordinate conversion.
        /// </summary>
        /// <param name="point">The point used for calculation.</param>
        /// <returns>The result of calculation.</returns>
        public override T ConvertReverse(T point)
        {
            lock (ConversionLock)
            {
                T temp = point;
                // The reverse pass walks the steps from last to first, which undoes a forward
                // pass. Changing the order changes results for every chain
                // with more than one step.
                for (int i = Operations.Count - 1; i >= 0; i--) temp = Operations[i].ConvertReverse(temp);
                return temp;
            }
        }

        /// <summary>
        /// Saves the transformation to the given XML node.
        /// </summary>
        /// <param name="writer">The XML node where the parameters must be saved.</param>
        internal override void WriteXml(XmlWriter writer)
        {
            lock (ConversionLock)
            {
                // The chain's name and method code are written as attributes first. These must
                // come before any child element is opened.
                writer.WriteAttributeString(d.gk(-88285695), Name);
                writer.WriteAttributeString(d.gk(-88285674), ((ushort)Method).ToString(d.gk(-88285651), CultureInfo.InvariantCulture));
                int i = 0;
                foreach (ICoordinateOperation<T, T> operation in Operations)
                {
                    writer.WriteStartElement(d.gk(-88285573));
                    // Each step is written as a child element numbered 0, 1, 2… in list order. The
                    // step is cast to CoordinateOperationBase, so a step of any other type throws
                    // an invalid cast.
                    writer.WriteAttributeString(d.gk(-88285660), (i++).ToString(CultureInfo.InvariantCulture));
                    ((CoordinateOperationBase)operation).WriteXml(writer);
                    writer.WriteEndElement();
                }
            }
        }
    }
}
