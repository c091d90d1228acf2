/*
 * Provides the shared base for coordinate operations: it checks licensing at construction, finds a
 * display name from localized mappings or class attributes, and saves operations to XML and reads
 * them back. WriteXml writes the method code, each parameter not left at its default and the
 * ellipsoid elements. ReadXml collects these back by code, puts the values in the order of the
 * method's localized parameter list and passes them to CreateOperation. CreateOperation finds the
 * implementing class by reflection over the assembly's attributes, builds its parameter object and
 * picks an operation constructor by signature. An add-only collection of ellipsoid entries and an
 * attribute that names which ellipsoid a class uses complete the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

using System.Xml;


namespace ZalriVia.Geodesy
{
    public abstract partial class CoordinateOperationBase
    {
        /// <summary>
        /// Backing field for Parameters; unlike the method, it can be replaced internally after
        /// construction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ICoordinateOperationParameters operationParameters;

        /// <summary>
        /// Fixed at construction; Name, GetIsReversible and WriteXml all resolve their answers
        /// through this value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationMethod operationMethod;

        /// <summary>
        /// Starts empty, so WriteXml leaves out the Comment attribute until a non-blank comment is
        /// set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string comment = string.Empty;

        /// <summary>
        /// File paths treated as already loaded; GetUnloadedLocalizationFiles removes these from
        /// its result.
        /// </summary>
        private static readonly List<string> loadedLocalizationFiles = new List<string>();

        /// <summary>
        /// Methods that can be constructed without the CoordinateOperations license feature.
        /// </summary>
        private static readonly List<CoordinateOperationMethod> unlicensedMethods = new List<CoordinateOperationMethod>
        {
            CoordinateOperationMethod.PseudoPlateCarree,
            CoordinateOperationMethod.Unknown
        };

        protected CoordinateOperationBase(ICoordinateOperationParameters parameters, CoordinateOperationMethod method)
        {
            // The license is consulted only for methods outside unlicensedMethods, and the check
            // runs before any field is set, so a refused construction leaves no partly built
            // object behind.
            var flag = !unlicensedMethods.Contains(method) && !License.Information.Features.Contains(LicenseFeature.CoordinateOperations);
            if (flag)
            {
                throw new LicenseException(new LicenseFeature[] { LicenseFeature.CoordinateOperations });
            }
            Parameters = parameters;
            operationMethod = method;
        }

        public ICoordinateOperationParameters Parameters
        {
            get
            {
                return operationParameters;
            }
            internal set
            {
                operationParameters = value;
            }
        }

        public CoordinateOperationMethod Method
        {
            get
            {
                return operationMethod;
            }
        }

        /// <summary>
        /// Resolution order: the localized mapping wins; otherwise the first
        /// CoordinateOperationMethodAttribute on the implementing class whose Method matches;
        /// otherwise an empty string. GetCoordinateOperationType throws ArgumentException when no
        /// class implements the method.
        /// </summary>
        public string Name
        {
            get
            {
                string name;
                var flag = Localizer.GetCoordinateOperationMethodMapping().ContainsKey(Method);
                if (flag)
                {
                    name = Localizer.GetCoordinateOperationMethodMapping()[Method];
                }
                else
                {
                    var type = GetCoordinateOperationType(Method);
                    foreach (var item in type.GetCustomAttributes<CoordinateOperationMethodAttribute>())
                    {
                        if (item.Method == Method)
                        {
                            name = item.Name;
                            return name;
                        }
                    }
                    name = string.Empty;
                }
                return name;
            }
        }

        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                comment = value;
            }
        }

        /// <summary>
        /// The base returns a new empty collection on each call, so WriteXml writes no ellipsoid
        /// elements unless a derived class overrides this.
        /// </summary>
        public virtual CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                return new CoordinateOperationEllipsoidCollection();
            }
        }

        /// <summary>
        /// Reads the Reverse flag from the first CoordinateOperationAttribute on the implementing
        /// class; a class without that attribute gives false through FirstOrDefault.
        /// </summary>
        public virtual bool GetIsReversible()
        {
            var type = GetCoordinateOperationType(Method);
            return type.GetCustomAttributes<CoordinateOperationAttribute>().Select((CoordinateOperationAttribute a) => a.Reverse).FirstOrDefault();
        }

        public override string ToString()
        {
            // A null Parameters adds nothing to the string, because the null-conditional yields
            // null and concatenation treats null as empty.
            return "My.Computer.FileSystem.FileRW_DP150" + Parameters?.ToString() + "";
        }

        /// <summary>
        /// Finds the class that implements <paramref name="method"/>: the one carrying its
        /// <see cref="CoordinateOperationMethodAttribute"/>. Unknown maps to the neutral operation.
        /// </summary>
        /// <exception cref="ArgumentException">No class of the part implements the method.</exception>
        internal static Type GetCoordinateOperationType(CoordinateOperationMethod method)
        {
            // Unknown returns before the assembly scan, so it never depends on a class carrying an
            // attribute for it.
            if (method == CoordinateOperationMethod.Unknown)
            {
                return typeof(NoCoordinateOperation<IPoint>);
            }

            // Only the assembly that declares this base class is searched, and the first type in
            // GetTypes order with a matching attribute is taken.
            return typeof(CoordinateOperationBase).Assembly.GetTypes()
                .FirstOrDefault(t => t.GetCustomAttributes<CoordinateOperationMethodAttribute>().Any(a => a.Method == method))
                ?? throw new ArgumentException(bb.aqd(), nameof(method));
        }

        /// <summary>
        /// Builds an operation from loosely typed values. It finds the class, reads the shape of
        /// its first public constructor, normalizes the values and builds the parameter object from
        /// them. It then tries the operation constructors in a fixed order of signatures. Unknown
        /// yields default(T).
        /// </summary>
        internal static T CreateOperation<T>(CoordinateOperationMethod method, object[] values, EllipsoidParameters sourceEllipsoid, EllipsoidParameters targetEllipsoid)
        {
            var type = GetCoordinateOperationType(method);
            var constructors = type.GetConstructors();
            // Checked after GetConstructors, so Unknown returns default (null for a reference T)
            // no matter which constructors exist.
            if (type == typeof(NoCoordinateOperation<IPoint>))
            {
                return default(T);
            }
            if (constructors.Length == 0)
            {
                throw new ArgumentException(bb.aqd(), "method");
            }
            // Only the first public constructor is inspected, and its parameter count decides
            // which path follows.
            var parameters = constructors[0].GetParameters();
            if (parameters.Length == 0)
            {
                // A parameterless operation ignores all values and both ellipsoids.
                return (T)constructors[0].Invoke(new object[0]);
            }
            // A one-argument constructor with no values receives the method itself; a count
            // mismatch is reported as ArgumentException.
            if (parameters.Length == 1 && values.Length == 0)
            {
                try
                {
                    return (T)constructors[0].Invoke(new object[] { method });
                }
                catch (TargetParameterCountException)
                {
                    throw new ArgumentException(bb.aqd(), "method");
                }
            }
            // Otherwise the first constructor parameter's type is taken as the parameters class.
            // Its non-public instance constructors are preferred, and public ones are used only
            // when it has no non-public ones.
            constructors = parameters[0].ParameterType.GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic);
            if (constructors.Length == 0)
            {
                constructors = parameters[0].ParameterType.GetConstructors(BindingFlags.Instance | BindingFlags.Public);
                if (constructors.Length == 0)
                {
                    throw new ArgumentException(bb.aqd(), "method");
                }
            }
            ICollection<CoordinateOperationParameterInformation> coordinateOperationParameters = Localizer.GetCoordinateOperationParameters(method);
            // A single empty string is appended whatever the shortfall: with 4 listed parameters
            // and 3 values, the array grows to 4.
            if (values.Length < coordinateOperationParameters.Count)
            {
                values = new List<object>(values)
                {
                    string.Empty
                }.ToArray();
            }
            // The direction is expected second to last. If that slot holds no direction, Forward
            // is inserted before the final value: [a, b, "x"] becomes [a, b, Forward, "x"].
            if (coordinateOperationParameters.Any((CoordinateOperationParameterInformation p) => p.Parameter == CoordinateOperationParameter.OperationDirection))
            {
                if (!(values[values.Length - 2] is CoordinateOperationDirection))
                {
                    var list = new List<object>(values);
                    list.Insert(values.Length - 1, CoordinateOperationDirection.Forward);
                    values = list.ToArray();
                }
            }
            // Wrapped quantities are unwrapped to their raw Value, and numeric strings become
            // doubles, so that the values match the parameter constructor's argument types.
            for (var i = 0; i < values.Length; i++)
            {
                var obj = values[i];
                if (obj is Angle)
                {
                    var num = (Angle)obj;
                    values[i] = num.Value;
                }
                else
                {
                    if (obj is Length)
                    {
                        var num2 = (Length)obj;
                        values[i] = num2.Value;
                    }
                    else
                    {
                        if (obj is ScaleFactor)
                        {
                            var num3 = (ScaleFactor)obj;
                            values[i] = num3.Value;
                        }
                        else
                        {
                            // Non-string values such as doubles or enums pass through unchanged.
                            var text = values[i] as string;
                            if (!(text != null))
                            {
                                continue;
                            }
                            // The final value is never parsed, so a padded empty string reaches
                            // the parameter constructor as "".
                            if (i == values.Length - 1)
                            {
                                continue;
                            }
                            var list2 = new List<CoordinateOperationParameterInformation>(Localizer.GetCoordinateOperationParameters(method));
                            // An index beyond the method's parameter list stops the whole loop, so
                            // no value after it is converted.
                            if (i > list2.Count - 1)
                            {
                                break;
                            }
                            if (list2[i].Kind == ParameterKind.Text)
                            {
                                continue;
                            }
                            try
                            {
                                // Invariant culture parses "1.5" the same way under any thread
                                // culture; text that does not parse is reported as
                                // ArgumentException.
                                values[i] = double.Parse(text, CultureInfo.InvariantCulture);
                                continue;
                            }
                            catch (FormatException)
                            {
                                throw new ArgumentException(bb.pp(), "method");
                            }
                        }
                    }
                }
            }
            // The parameter constructor is chosen by argument count alone; the first constructor
            // with as many parameters as there are values wins.
            var constructorInfo = constructors.FirstOrDefault((ConstructorInfo c) => c.GetParameters().Length == values.Length);
            if (constructorInfo == null)
            {
                throw new ArgumentException(bb.ary(), "method");
            }
            var coordinateOperationParameters2 = (ICoordinateOperationParameters)constructorInfo.Invoke(values);
            // Operation constructors are tried in this order: (parameters, ellipsoid, method),
            // then (parameters, source, target, method), then (parameters, ellipsoid), then
            // (parameters, method), then (parameters). Each lookup needs the exact
            // parameter-object type and a public constructor.
            var constructor = type.GetConstructor(new Type[]
            {
                coordinateOperationParameters2.GetType(),
                typeof(EllipsoidParameters),
                typeof(CoordinateOperationMethod)
            });
            if (constructor != null)
            {
                return (T)constructor.Invoke(new object[]
                {
                    coordinateOperationParameters2,
                    sourceEllipsoid,
                    method
                });
            }
            constructor = type.GetConstructor(new Type[]
            {
                coordinateOperationParameters2.GetType(),
                typeof(EllipsoidParameters),
                typeof(EllipsoidParameters),
                typeof(CoordinateOperationMethod)
            });
            if (constructor != null)
            {
                return (T)constructor.Invoke(new object[]
                {
                    coordinateOperationParameters2,
                    sourceEllipsoid,
                    targetEllipsoid,
                    method
                });
            }
            constructor = type.GetConstructor(new Type[]
            {
                coordinateOperationParameters2.GetType(),
                typeof(EllipsoidParameters)
            });
            if (constructor != null)
            {
                return (T)constructor.Invoke(new object[]
                {
                    coordinateOperationParameters2,
                    sourceEllipsoid
                });
            }
            constructor = type.GetConstructor(new Type[]
            {
                coordinateOperationParameters2.GetType(),
                typeof(CoordinateOperationMethod)
            });
            if (constructor != null)
            {
                return (T)constructor.Invoke(new object[]
                {
                    coordinateOperationParameters2,
                    method
                });
            }
            constructor = type.GetConstructor(new Type[]
            {
                coordinateOperationParameters2.GetType()
            });
            if (constructor != null)
            {
                return (T)constructor.Invoke(new object[]
                {
                    coordinateOperationParameters2
                });
            }
            // Reached when the operation class has none of the five accepted signatures.
            throw new ArgumentException(bb.aqd(), "method");
        }

        /// <summary>
        /// Writes onto an element the caller has already opened, so the attributes must come before
        /// the child elements written here.
        /// </summary>
        internal virtual void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("Name", Name);
            // The method's enum value is written as four digits, for example 42 as "0042"; the
            // cast to ushort keeps only the low 16 bits of the value.
            writer.WriteAttributeString("Code", ((ushort)((int)Method)).ToString("D4", CultureInfo.InvariantCulture));
            if (!string.IsNullOrWhiteSpace(Comment))
            {
                writer.WriteAttributeString("Comment", Comment);
            }
            foreach (var parameterEntry in Parameters.Parameters)
            {
                // A Forward direction is not written, because ReadXml restores Forward whenever
                // the direction is absent.
                if (parameterEntry.Parameter == CoordinateOperationParameter.OperationDirection)
                {
                    var coordinateOperationDirection = (CoordinateOperationDirection)parameterEntry.NonNumericalValue;
                    if (coordinateOperationDirection == CoordinateOperationDirection.Forward)
                    {
                        continue;
                    }
                }
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("Name", CoordinateOperationParameterInformation.Names[parameterEntry.Parameter]);
                writer.WriteAttributeString("Code", ((ushort)((int)parameterEntry.Parameter)).ToString("D4", CultureInfo.InvariantCulture));
                // A NaN value marks a non-numerical parameter, whose text is written instead.
                // Numbers use invariant culture so that ReadXml parses them back.
                writer.WriteString(!double.IsNaN(parameterEntry.Value) ? parameterEntry.Value.ToString(CultureInfo.InvariantCulture) : parameterEntry.NonNumericalValue.ToString());
                writer.WriteEndElement();
            }
            // Only Source and Target entries are written; entries for any other ellipsoid kind are
            // skipped.
            foreach (var coordinateOperationEllipsoidEntry in Ellipsoids)
            {
                var ellipsoid = coordinateOperationEllipsoidEntry.Ellipsoid;
                CoordinateOperationEllipsoid coordinateOperationEllipsoid = ellipsoid;
                if (coordinateOperationEllipsoid != CoordinateOperationEllipsoid.Source)
                {
                    if (coordinateOperationEllipsoid != CoordinateOperationEllipsoid.Target)
                    {
                        continue;
                    }
                    writer.WriteStartElement("Target");
                }
                else
                {
                    // For map projections the source ellipsoid is named Base; ReadXml accepts both
                    // names.
                    writer.WriteStartElement(this is ZalriVia.Geodesy.MapProjections.IMapProjection ? "Base" : "Source");
                }
                writer.WriteAttributeString("Name", coordinateOperationEllipsoidEntry.Parameters.Name);
                // An id such as "EPSG:7030" stores only "7030" after the 5-character prefix. Other
                // ids store the axis and the inverse flattening so that the ellipsoid can be
                // rebuilt without a code.
                if (coordinateOperationEllipsoidEntry.Parameters.SpatialReferenceId.StartsWith("EPSG:", StringComparison.Ordinal))
                {
                    writer.WriteAttributeString("Code", coordinateOperationEllipsoidEntry.Parameters.SpatialReferenceId.Substring(5));
                }
                else
                {
                    writer.WriteAttributeString("SemiMajorAxis", coordinateOperationEllipsoidEntry.Parameters.SemiMajorAxis.ToString(CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("InverseFlattening", coordinateOperationEllipsoidEntry.Parameters.InverseFlattening.ToString(CultureInfo.InvariantCulture));
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads back one operation that <see cref="WriteXml(XmlWriter)"/> wrote: the element the
        /// reader stands on, with its method code, parameters and ellipsoids. The reader ends on the
        /// element's end tag (on the element itself when it is empty).
        /// </summary>
        /// <exception cref="FormatException">The element has no method code, or a parameter value cannot be read.</exception>
        /// <exception cref="ArgumentException">The method is not supported.</exception>
        internal static T ReadXml<T>(XmlReader reader)
        {
            // MoveToContent skips any declaration or whitespace, so the Code lookup reads the
            // operation element itself.
            reader.MoveToContent();
            if (!ushort.TryParse(reader.GetAttribute("Code"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var code))
            {
                throw new FormatException(Resources.ExceptionIncorrectFileFormat);
            }

            // The code is cast without a range check; a method that no class supports is rejected
            // later by CreateOperation.
            var method = (CoordinateOperationMethod)code;
            var comment = reader.GetAttribute("Comment") ?? string.Empty;
            var values = new Dictionary<CoordinateOperationParameter, string>();
            // Left at default when the element has no Source, Base or Target child.
            EllipsoidParameters source = default, target = default;
            if (!reader.IsEmptyElement)
            {
                var depth = reader.Depth;
                // Reads until the end tag at the element's own depth; only direct children are
                // handled, and deeper nodes are passed over.
                while (reader.Read() && !(reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth))
                {
                    if (reader.NodeType != XmlNodeType.Element || reader.Depth != depth + 1)
                    {
                        continue;
                    }

                    switch (reader.Name)
                    {
                        case "Parameter":
                            if (!ushort.TryParse(reader.GetAttribute("Code"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var parameter))
                            {
                                throw new FormatException(Resources.ExceptionIncorrectFileFormat);
                            }

                            // A later Parameter with the same code overwrites an earlier one, so
                            // the last one in the file wins.
                            values[(CoordinateOperationParameter)parameter] = reader.ReadString();
                            break;
                        case "Source":
                        case "Base":
                            source = ReadEllipsoid(reader);
                            break;
                        case "Target":
                            target = ReadEllipsoid(reader);
                            break;
                    }
                }
            }

            // The values go to the factory in the order of the method's parameter list; a
            // direction left out of the file is Forward.
            var arguments = new List<object>();
            foreach (var information in Localizer.GetCoordinateOperationParameters(method))
            {
                // A parameter missing from the file gives null text, which each case below turns
                // into its default.
                values.TryGetValue(information.Parameter, out var text);
                switch (information.Parameter)
                {
                    case CoordinateOperationParameter.OperationDirection:
                        // Parses the enum name that WriteXml wrote through ToString.
                        arguments.Add(text == null ? CoordinateOperationDirection.Forward : (CoordinateOperationDirection)Enum.Parse(typeof(CoordinateOperationDirection), text));
                        break;
                    case CoordinateOperationParameter.InterpolationMethod:
                        arguments.Add(text == null ? GridInterpolationMethod.Unknown : (GridInterpolationMethod)Enum.Parse(typeof(GridInterpolationMethod), text));
                        break;
                    default:
                        // A missing numeric value becomes NaN rather than an error, and missing
                        // text becomes empty.
                        arguments.Add(information.Kind == ParameterKind.Text ? (text ?? string.Empty) : double.Parse(text ?? "NaN", NumberStyles.Float, CultureInfo.InvariantCulture));
                        break;
                }
            }

            // When no Target was read, target still equals its default, so the source ellipsoid is
            // passed as the target as well.
            var operation = CreateOperation<T>(method, arguments.ToArray(), source, target.Equals(default(EllipsoidParameters)) ? source : target);
            // The comment is set after construction because no operation constructor takes it;
            // default(T) for Unknown skips this step.
            if (operation is CoordinateOperationBase operationBase)
            {
                operationBase.Comment = comment;
            }

            return operation;
        }

        /// <summary>
        /// Reads an ellipsoid element: by its EPSG code, otherwise by its semi-major axis and inverse flattening.
        /// </summary>
        private static EllipsoidParameters ReadEllipsoid(XmlReader reader)
        {
            // When a Code attribute parses, the reference ellipsoid for that code is returned and
            // this name is not used.
            var name = reader.GetAttribute("Name") ?? string.Empty;
            if (ushort.TryParse(reader.GetAttribute("Code"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var code))
            {
                return EllipsoidParameters.ReferenceEllipsoids[(ReferenceEllipsoid)code];
            }

            // Missing attributes parse as NaN instead of throwing, so an incomplete element still
            // yields an ellipsoid.
            var semiMajorAxis = double.Parse(reader.GetAttribute("SemiMajorAxis") ?? "NaN", NumberStyles.Float, CultureInfo.InvariantCulture);
            var inverseFlattening = double.Parse(reader.GetAttribute("InverseFlattening") ?? "NaN", NumberStyles.Float, CultureInfo.InvariantCulture);
            return new EllipsoidParameters(semiMajorAxis, inverseFlattening, name);
        }

        /// <summary>
        /// Lists the method and parameter localization files in the resources path that follow the
        /// culture-suffixed naming pattern, then drops those already recorded in
        /// loadedLocalizationFiles.
        /// </summary>
        private static IEnumerable<string> GetUnloadedLocalizationFiles()
        {
            var list = new List<string>();
            list.AddRange(Directory.GetFiles(LocalizationManager.GetResourcesPath(), "Localization.Coordinate operation methods.??-??.xml"));
            list.AddRange(Directory.GetFiles(LocalizationManager.GetResourcesPath(), "Localization.Coordinate operation parameters.??-??.xml"));
            foreach (var item in from f in loadedLocalizationFiles
                                 where list.Contains(f)
                                 select f)
            {
                list.Remove(item);
            }
            return list;
        }
    }


    /// <summary>
    /// Multiple uses are allowed so that one class can declare both a Source and a Target
    /// ellipsoid.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class CoordinateOperationEllipsoidAttribute : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationEllipsoid ellipsoid;

        public CoordinateOperationEllipsoidAttribute()
        {
            // Without an argument the attribute denotes the source ellipsoid.
            this.ellipsoid = CoordinateOperationEllipsoid.Source;
        }

        public CoordinateOperationEllipsoidAttribute(CoordinateOperationEllipsoid ellipsoid)
        {
            this.ellipsoid = ellipsoid;
        }

        public CoordinateOperationEllipsoid Ellipsoid
        {
            get
            {
                return ellipsoid;
            }
        }
    }


    /// <summary>
    /// An add-only collection: Add appends, while Clear and Remove throw NotSupportedException.
    /// </summary>
    public sealed class CoordinateOperationEllipsoidCollection : IEnumerable, IEnumerable<CoordinateOperationEllipsoidEntry>, ICollection<CoordinateOperationEllipsoidEntry>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IList<CoordinateOperationEllipsoidEntry> entries = new List<CoordinateOperationEllipsoidEntry>();

        public CoordinateOperationEllipsoidCollection()
        {
        }

        public bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        public int Count
        {
            get
            {
                // A null list counts as zero entries.
                IList<CoordinateOperationEllipsoidEntry> list = this.entries;
                int result;
                if (list == null)
                {
                    result = 0;
                }
                else
                {
                    result = list.Count;
                }
                return result;
            }
        }

        public CoordinateOperationEllipsoidEntry this[int index]
        {
            get
            {
                return this.entries[index];
            }
        }

        public void Add(CoordinateOperationEllipsoidEntry item)
        {
            // Recreates the list if it is null, so Add works even when the field has been cleared.
            if (this.entries == null)
            {
                this.entries = new List<CoordinateOperationEllipsoidEntry>();
            }
            this.entries.Add(item);
        }

        public void Clear()
        {
            throw new NotSupportedException();
        }

        public bool Contains(CoordinateOperationEllipsoidEntry item)
        {
            // Uses the given item's Equals as the predicate, so equality follows that item's own
            // implementation.
            return this.entries.Any(new Func<CoordinateOperationEllipsoidEntry, bool>(item.Equals));
        }

        public void CopyTo(CoordinateOperationEllipsoidEntry[] array, int arrayIndex)
        {
            this.entries.CopyTo(array, arrayIndex);
        }

        public bool Remove(CoordinateOperationEllipsoidEntry item)
        {
            throw new NotSupportedException();
        }

        IEnumerator<CoordinateOperationEllipsoidEntry> IEnumerable<CoordinateOperationEllipsoidEntry>.GetEnumerator()
        {
            return this.entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.entries.GetEnumerator();
        }
    }
}
