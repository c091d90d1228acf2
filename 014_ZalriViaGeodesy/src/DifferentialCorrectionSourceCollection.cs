namespace ZalriVia.Geodesy
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;
  using System.Threading.Tasks;

  /// <summary>
  /// Представляет универсальную коллекцию объектов <see cref="DifferentialCorrectionSource"/>
  /// доступных по своему положении.
  /// </summary>
  public sealed class DifferentialCorrectionSourceCollection : IEnumerable, System.Collections.Generic.ICollection<DifferentialCorrectionSource>
  {
    /// <summary>
    /// Сохраняет элементы данной коллекции.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IList<DifferentialCorrectionSource> items = new List<DifferentialCorrectionSource>();

    /// <summary>
    /// Internal construction means only this assembly can fill a collection; IsReadOnly reports
    /// true even though Add still works.
    /// </summary>
    internal DifferentialCorrectionSourceCollection() { }

    /// <summary>
    /// Возвращает значение, указывающее является ли данная коллекция доступной только для чтения.
    /// Возвращает всегда значение <see langword="true"/>.
    /// </summary>
    public bool IsReadOnly => true;

    /// <summary>
    /// Возвращает количество источников в данной коллекции.
    /// </summary>
    public int Count => this.items?.Count ?? 0;

    /// <summary>
    /// Возвращает объект <see cref="DifferentialCorrectionSource"/> по указанному индексу.
    /// </summary>
    /// <param name="index">Индекс искомого системы.</param>
    /// <returns>Найденный объект <see cref="DifferentialCorrectionSource"/>.</returns>
    public DifferentialCorrectionSource this[int index] => this.items[index];

    /// <summary>
    /// Добавляет объект <see cref="DifferentialCorrectionSource"/> в данную коллекцию.
    /// </summary>
    /// <param name="item">Добавляемый объект <see cref="DifferentialCorrectionSource"/>.</param>
    public void Add(DifferentialCorrectionSource item)
    {
      // Keeps Add usable even if items were set to null; Count also tolerates null, but Contains,
      // CopyTo and SelectAsync do not.
      if(this.items == null)
        this.items = new List<DifferentialCorrectionSource>();

      this.items.Add(item);
    }

    /// <summary>
    /// НЕ ПОДДЕРЖИВАЕТСЯ. Очищает данную коллекцию.
    /// </summary>
    /// <exception cref="NotSupportedException">Данный метод не поддерживается.</exception>
    public void Clear() => throw new NotSupportedException();

    /// <summary>
    /// Возвращает значения, указывающего содержится ли в данной коллекции необходимый элемент.
    /// </summary>
    /// <param name="item">Ожидаемый объект.</param>
    /// <returns>
    /// <para><see langword="true"/> если ожидаемый объект содержится в данной коллекции.</para>
    /// <para>
    /// <see langword="false"/> если заданный объект не сожержится в данной коллекции.
    /// </para>
    /// </returns>
    public bool Contains(DifferentialCorrectionSource item) => this.items.Any(item.Equals);

    /// <summary>
    /// Копирует объекты <see cref="DifferentialCorrectionSource"/> из данной коллекции в заданный
    /// одномерный массив объектов.
    /// </summary>
    /// <param name="array">
    /// Одномерный массив объектов <see cref="DifferentialCorrectionSource"/> в который будут
    /// скопированы объекты данной коллекции.
    /// </param>
    /// <param name="arrayIndex">
    /// Индекс в массиве <paramref name="array"/>, с которого следует начать копирование объектов.
    /// </param>
    public void CopyTo(DifferentialCorrectionSource[] array, int arrayIndex) => this.items.CopyTo(array, arrayIndex);

    /// <summary>
    /// НЕ ПОДДЕРЖИВАЕТСЯ. Удаляет заданный объект <see cref="DifferentialCorrectionSource"/> из данной коллекции.
    /// </summary>
    /// <param name="item">Удаляемый объект <see cref="DifferentialCorrectionSource"/>.</param>
    /// <returns>Не возвращает значения.</returns>
    /// <exception cref="NotSupportedException">Данный метод не поддерживается.</exception>
    public bool Remove(DifferentialCorrectionSource item) => throw new NotSupportedException();

    /// <summary>
    /// Выбирает только исходные позиции которые можно применить для заданного
    /// <paramref name="point"/> местоположения.
    /// </summary>
    /// <param name="point">
    /// Исходные данные на основе координат <see cref="GeographicPoint"/> в произвольной
    /// системе координат.
    /// </param>
    /// <returns>
    /// Исходная последовательность, за исключением элементов отсутствующих в вспомогательной
    /// коллекции.
    /// </returns>
    public async Task<DifferentialCorrectionSourceCollection> SelectAsync(GeographicPoint point)
    {
      if(point == null)
        throw new ArgumentNullException(nameof(point));

      // Location codes are used in order, least specific first, to build a prefix as deep as each
      // region code.
      var location = await LocalizationManager.GetLocationAsync(point).ConfigureAwait(false);
      var codes = location.ToList();
      var result = new DifferentialCorrectionSourceCollection();
      foreach(var source in this.items)
      {
        // A source with no regions is treated as valid everywhere.
        if(source.Regions.Count == 0)
          result.Add(source);
        else
          foreach(string region in source.Regions)
          {
            // The number of dash-separated parts sets how many location codes are joined, e.g.
            // region "RU-MOW" with codes [RU, MOW, ...] builds target "RU-MOW"; if there are fewer
            // codes than parts, the region is skipped.
            int count = region.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries).Length;
            if(count > codes.Count)
              continue;
            string target = string.Empty;

            for(int ndx = 0; ndx < count; ndx++)
            {
              if(target.Length > 0)
                target += "-";
              target += codes[ndx];
            }

            // A source is added once for each matching region, so one with two matching regions
            // appears twice in the result.
            if(region.StartsWith(target, StringComparison.Ordinal))
              result.Add(source);
          }
      }

      return result;
    }

    /// <summary>
    /// Enumerates the live list, so calling Add while enumerating throws InvalidOperationException.
    /// </summary>
    IEnumerator<DifferentialCorrectionSource> IEnumerable<DifferentialCorrectionSource>.GetEnumerator() => this.items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => this.items.GetEnumerator();
  }
}
