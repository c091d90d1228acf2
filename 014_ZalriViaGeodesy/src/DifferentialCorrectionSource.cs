namespace ZalriVia.Geodesy
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Globalization;
  using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;

  /// <summary>
  /// Предоставляет общие API для источника дифференциальной коррекции <see cref="DifferentialCorrectionSource"/>.
  /// </summary>
  [XmlRoot(ElementName = "Source")]
  public struct DifferentialCorrectionSource : IEquatable<DifferentialCorrectionSource>, IXmlSerializable
  {
    /// <summary>
    /// Сохраняет словарь атрибутов источника.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IDictionary<string, string> attributes;

    /// <summary>
    /// Сохраняет значение <see cref="Uri"/>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Uri endpoint;

    /// <summary>
    /// Сохраняет значение <see cref="Kind"/>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DifferentialCorrectionKind kind;

    /// <summary>
    /// Сохраняет значение <see cref="Name"/>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string name;

    /// <summary>
    /// Сохраняет значение <see cref="Transformation"/>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool transformation;

    /// <summary>
    /// Сохраняет значение <see cref="Regions"/>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ICollection<string> regions;

    /// <summary>
    /// Инициализирует новый экземпляр структуры <see cref="DifferentialCorrectionSource"/>.
    /// </summary>
    /// <param name="name">Название источника.</param>
    /// <param name="uri">Адрес конечной точки источника дифференциальной коррекции.</param>
    /// <param name="regions">Последовательность регионов, в которых удостоверен источник.</param>
    /// <param name="kind">Тип передаваемых сообщений коррекции <see cref="DifferentialCorrectionKind"/>.</param>
    /// <param name="transformation">Значение, указывающее требуется ли выполнить преобразование координат.</param>
    /// <param name="attributes">Словарь атрибутов источника.</param>
    /// <exception cref="ArgumentNullException"><paramref name="uri"/>имеет значение <see langword="null"/>.</exception>
    /// <exception cref="ArgumentNullException"><paramref name="regions"/> has the value <see langword="null"/>.</exception>
    public DifferentialCorrectionSource(string name, Uri uri, ICollection<string> regions, DifferentialCorrectionKind kind = DifferentialCorrectionKind.Unknown, bool transformation = false, IDictionary<string, string> attributes = null)
    {
      if(uri == null)
        throw new ArgumentNullException(nameof(uri));
      if(attributes == null)
        attributes = new Dictionary<string, string>();

      // Null or whitespace names become an empty string, which keeps Equals and GetHashCode from
      // dereferencing null.
      this.Name = string.IsNullOrWhiteSpace(name) ? string.Empty : name;
      // A uri that is not well formed as given is replaced by an empty relative Uri instead of
      // failing, so Uri never returns null.
      if(uri.IsWellFormedOriginalString())
        this.endpoint = uri;
      else
        this.endpoint = new Uri(string.Empty, UriKind.Relative);
      this.Kind = kind;
      this.Transformation = transformation;
      this.Regions = regions ?? throw new ArgumentNullException(nameof(regions));

      this.attributes = new Dictionary<string, string>();
      // The attribute dictionary is what WriteXml emits, so these keys must match the names
      // ReadXml looks up: source, datasource, kind, transformation and regions.
      this.attributes.Add("source", this.Name);
      this.attributes.Add("datasource", this.endpoint.ToString());
      // Unknown is not written, so reading it back leaves Kind at its default; this only
      // round-trips if Unknown is the enum's default value.
      if(this.Kind != DifferentialCorrectionKind.Unknown)
      {
        switch(this.Kind)
        {
          case DifferentialCorrectionKind.GpsGlonass:
            this.attributes.Add("kind", "GpsGlonass");
            break;

          case DifferentialCorrectionKind.Msm:
            this.attributes.Add("kind", "Msm");
            break;
        }
      }

      // Only a true flag is written, as "true"; on read a missing attribute leaves Transformation
      // at its default false.
      if(this.Transformation)
        this.attributes.Add("transformation", this.Transformation.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());
      // Regions are joined with commas and no spaces, e.g. {"RU", "RU-MOW"} becomes "RU,RU-MOW";
      // an empty collection writes no regions attribute at all.
      if(this.Regions.Count > 0)
      {
        string values = string.Empty;
        foreach(string region in regions)
        {
          if(values.Length > 0)
            values += ",";
          values += region;
        }

        this.attributes.Add("regions", values);
      }

      // Caller attributes are added after the built-in keys, so a caller key such as "source" or
      // "regions" makes Dictionary.Add throw ArgumentException instead of overriding the value.
      foreach(KeyValuePair<string, string> pair in attributes)
        this.attributes.Add(pair.Key, pair.Value);
    }

    /// <summary>
    /// Возвращает тип передаваемых сообщений коррекции.
    /// </summary>
    public DifferentialCorrectionKind Kind { get => this.kind; private set => this.kind = value; }

    /// <summary>
    /// Возвращает название источника.
    /// </summary>
    public string Name { get => this.name; private set => this.name = value; }

    /// <summary>
    /// Возвращает значения, указывающего требуется ли выполнить преобразование координат.
    /// </summary>
    public bool Transformation { get => this.transformation; private set => this.transformation = value; }

    /// <summary>
    /// Возвращает последовательность регионов, в которых удостоверен источник.
    /// </summary>
    public ICollection<string> Regions { get => this.regions; private set => this.regions = value; }

    /// <summary>
    /// Возвращает абсолютный путь к службе источника коррекции.
    /// </summary>
    public Uri Uri => this.endpoint;

    /// <summary>
    /// Возвращает значения, указывающего являются ли два заданных объекта эквивалентными.
    /// </summary>
    /// <param name="left">Первый объект для сравнения.</param>
    /// <param name="right">Второй объект для сравнения.</param>
    /// <returns>
    /// Значение <see langword="true"/> если объекиы эквивалетны в противном случае — значение
    /// <see langword="false"/>.
    /// </returns>
    public static bool operator ==(DifferentialCorrectionSource left, DifferentialCorrectionSource right)
      => left.Equals(right);

    /// <summary>
    /// Возвращает значения, указывающего являются ли два заданных объекта различными.
    /// </summary>
    /// <param name="left">Первый объект для сравнения.</param>
    /// <param name="right">Второй объект для сравнения.</param>
    /// <returns>
    /// Значение <see langword="true"/> если объекиы различны в противном случае — значение
    /// <see langword="false"/>.
    /// </returns>
    public static bool operator !=(DifferentialCorrectionSource left, DifferentialCorrectionSource right)
      => !left.Equals(right);

    /// <summary>
    /// Возвращает значения, указывающего является ли заданный объект эквивалентным текущему объекту.
    /// </summary>
    /// <param name="obj">Объект для сравнения или значение <see langword="null"/>.</param>
    /// <returns>
    /// Значение <see langword="true"/> если объекиы эквивалетны в противном случае — значение
    /// <see langword="false"/>.
    /// </returns>
    public override bool Equals(object obj) => obj is DifferentialCorrectionSource location
      ? this.Equals(location)
      : false;

    /// <summary>
    /// Возвращает значения, указывающего является ли заданный объект эквивалентным текущему объекту.
    /// </summary>
    /// <param name="other">Объект для сравнения.</param>
    /// <returns>
    /// Значение <see langword="true"/> если объекиы эквивалетны в противном случае — значение
    /// <see langword="false"/>.
    /// </returns>
    public bool Equals(DifferentialCorrectionSource other)
      => this.Kind.Equals(other.Kind) && this.Name.Equals(other.Name, StringComparison.Ordinal) &&
         this.Transformation.Equals(other.Transformation) && this.endpoint.Equals(other.endpoint);

    /// <summary>
    /// Возвращает хэш заданного объекта.
    /// </summary>
    /// <returns>Хэш заданного объекта.</returns>
    public override int GetHashCode() => this.Kind.GetHashCode() ^ this.Name.GetHashCode() ^
      this.Transformation.GetHashCode() ^ this.endpoint.GetHashCode();

    /// <summary>
    /// Возвращает строку, идентифицирующую текущий объект.
    /// </summary>
    /// <returns>Строка, идентифицирующая текущий объект.</returns>
    public override string ToString() => this.Name;

    XmlSchema IXmlSerializable.GetSchema() => null;

    void IXmlSerializable.ReadXml(XmlReader reader)
    {
      if(reader == null)
        throw new ArgumentNullException(nameof(reader));

      // Attributes are rebuilt from the element alone; a repeated attribute name makes Add throw.
      this.attributes = new Dictionary<string, string>();
      for(int ndx = 0; ndx < reader.AttributeCount; ndx++)
      {
        reader.MoveToAttribute(ndx);
        this.attributes.Add(reader.Name, reader.Value);
      }

      reader.MoveToElement();
      reader.Skip();

      this.attributes.TryGetValue("source", out string source);
      this.attributes.TryGetValue("datasource", out string datasource);
      this.attributes.TryGetValue("kind", out string source_kind);
      this.attributes.TryGetValue("transformation", out string source_transformation);
      this.attributes.TryGetValue("regions", out string source_regions);

      if(!string.IsNullOrWhiteSpace(source_kind))
      {
        // Kind is matched case-insensitively, e.g. " msm " gives Msm; any other non-blank text
        // gives Unknown.
        switch(source_kind.Trim().ToUpperInvariant())
        {
          case "GPSGLONASS":
            this.Kind = DifferentialCorrectionKind.GpsGlonass;
            break;

          case "MSM":
            this.Kind = DifferentialCorrectionKind.Msm;
            break;

          default:
            this.Kind = DifferentialCorrectionKind.Unknown;
            break;
        }
      }

      // The empty relative Uri stays when datasource is missing or cannot be parsed as an
      // absolute or relative Uri.
      this.endpoint = new Uri(string.Empty, UriKind.Relative);
      if(!string.IsNullOrWhiteSpace(datasource) && Uri.TryCreate(datasource, UriKind.RelativeOrAbsolute, out Uri parsed))
        this.endpoint = parsed;
      this.Name = string.IsNullOrWhiteSpace(source) ? string.Empty : source.Trim();

      if(!string.IsNullOrWhiteSpace(source_transformation))
      {
        // Accepted true spellings are 1, T, TRUE, Y and YES in any case; anything else non-blank
        // gives false.
        switch(source_transformation.ToUpperInvariant().Trim())
        {
          case "1":
          case "T":
          case "TRUE":
          case "Y":
          case "YES":
            this.Transformation = true;
            break;

          default:
            this.Transformation = false;
            break;
        }
      }

      // Region codes are upper-cased on read but kept as given by the constructor, so the same
      // source can compare regions differently depending on how it was created.
      if(!string.IsNullOrWhiteSpace(source_regions))
        this.Regions = source_regions.Trim().ToUpperInvariant().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
      else
        this.Regions = new List<string>();
    }

    /// <summary>
    /// Writes the stored attribute dictionary, so a value created by the struct's default
    /// constructor, whose dictionary is null, throws here.
    /// </summary>
    void IXmlSerializable.WriteXml(XmlWriter writer)
    {
      if(writer == null)
        throw new ArgumentNullException(nameof(writer));

      foreach(KeyValuePair<string, string> attribute in this.attributes)
        writer.WriteAttributeString(attribute.Key, attribute.Value);
    }
  }
}
