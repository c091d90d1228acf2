using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Contains <see cref="ICollection{T}"/> extensions.
    /// </summary>
    public static class ICollectionExtensions
    {
        /// <summary>
        /// Gets a path to a preset in the resource collector.
        /// </summary>
        /// <param name="presets">The collection to search the preset in.</param>
        /// <param name="preset">The preset to locate.</param>
        /// <returns>If the collection contains the preset, the path to it, otherwise, <see cref="ValueTuple{T1,T2}.Item2"/> is -1.</returns>
        public static (ICollection<string> preset, int found) GetPresetPath(this ICollection<ILocalizationPreset> presets, LocalizationPreset preset)
        {
            if (string.IsNullOrWhiteSpace(preset.SpatialReferenceId))
            {
                // The country code is not checked here; an empty code on the preset still matches
                // any preset without a country.
                throw new ArgumentException(Resources.ExceptionCannotBeNullOrWhitespace, nameof(preset));
            }

            // The copy to a list gives Search indexed access; it returns the position of the match
            // within its innermost collection, not within the top-level one.
            var path = Search(presets.ToList(), preset.SpatialReferenceId, preset.CountryCode);
            if (path.found == -1)
            {
                throw new ArgumentException(Resources.ExceptionPresetNotFound, nameof(preset));
            }

            // Deconstruction re-packs the IList path into the ICollection-typed tuple the method
            // returns.
            var (path1, path2) = path;
            return (path1, path2);
        }

        /// <summary>
        /// Gets a path to a preset in the resource collector.
        /// </summary>
        /// <param name="presets">The collection to search the preset in.</param>
        /// <param name="spatialReferenceId">The spatial reference id of the preset to locate.</param>
        /// <param name="countryCode">The optional country code of the preset to locate.</param>
        /// <returns>If the collection contains the preset, the path to it, otherwise, <see cref="ValueTuple{T1,T2}.Item2"/> is -1.</returns>
        public static (ICollection<string> preset, int found) GetPresetPath(this ICollection<ILocalizationPreset> presets, string spatialReferenceId, string countryCode = "")
        {
            if (string.IsNullOrWhiteSpace(spatialReferenceId))
            {
                throw new ArgumentException(Resources.ExceptionCannotBeNullOrWhitespace, nameof(spatialReferenceId));
            }

            // An empty country code is allowed and matches only presets whose own country code is
            // empty; null is rejected because Search compares codes with ==.
            if (countryCode == null)
            {
                throw new ArgumentNullException(nameof(countryCode));
            }

            var path = Search(presets.ToList(), spatialReferenceId, countryCode);
            if (path.found == -1)
            {
                throw new ArgumentException(Resources.ExceptionPresetNotFound, nameof(spatialReferenceId));
            }

            var (path1, path2) = path;
            return (path1, path2);
        }

        /// <summary>
        /// Selects an element from <paramref name="presets"/> using a specified path.
        /// </summary>
        /// <param name="presets">The collection of elements.</param>
        /// <param name="path">The path to an element or list within the collection.</param>
        /// <returns>List of presets.</returns>
        public static ICollection<ILocalizationPreset> SelectPresets(this ICollection<ILocalizationPreset> presets, ICollection<string> path)
        {
            if (presets == null)
            {
                throw new ArgumentNullException(nameof(presets));
            }
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }

            ICollection<ILocalizationPreset> list;
            // An empty path, or one whose first segment is the empty string, selects the whole
            // top-level collection.
            if (path.Count == 0)
            {
                list = presets;
            }
            else
            {
                var list2 = new List<string>(path);
                if (list2[0].Length == 0)
                {
                    list = presets;
                }
                else
                {
                    foreach (var localizationPreset in presets)
                    {
                        // The first collection whose name equals the segment wins, and its first
                        // segment is matched exactly and case-sensitively; plain presets are
                        // skipped even if they come first.
                        if (localizationPreset is LocalizationPresetCollection localizationPresetCollection
                            && localizationPresetCollection.Name == list2[0])
                        {
                            if (list2.Count == 1)
                            {
                                list = localizationPresetCollection.Presets;
                                return list;
                            }
                            // Recurses with the remaining segments, so a path ["A", "B"] selects
                            // the presets of collection B inside collection A.
                            list = SelectPresets(localizationPresetCollection.Presets, list2.GetRange(1, list2.Count - 1));
                            return list;                            
                        }
                    }
                    // No collection matched the first segment: an empty list is returned rather
                    // than an exception.
                    list = new List<ILocalizationPreset>();
                }
            }

            return list;
        }

        /// <summary>
        /// Depth-first, in collection order: the first matching preset found, even deep inside an
        /// earlier collection, wins over later ones.
        /// </summary>
        private static (IList<string> path, int found) Search(IReadOnlyList<ILocalizationPreset> presets,
            string spatialReferenceId, string countryCode)
        {
            for (var count = 0; count < presets.Count; count++)
            {
                switch (presets[count])
                {
                    case LocalizationPreset localizationPreset:
                        // A preset with an empty country code acts as a wildcard and matches any
                        // requested country.
                        if (localizationPreset.SpatialReferenceId == spatialReferenceId
                            && (localizationPreset.CountryCode.Length == 0
                                || localizationPreset.CountryCode == countryCode))
                        {
                            // A fresh mutable list is returned so callers higher in the recursion
                            // can insert collection names in front of it.
                            return (Array.Empty<string>().ToList(), count);
                        }

                        continue;
                    case LocalizationPresetCollection collection:
                        var path = Search(collection.Presets.ToList(), spatialReferenceId, countryCode);
                        if (path.found != -1)
                        {
                            // Names are prepended as the recursion unwinds, so the path reads from
                            // outermost to innermost collection.
                            path.path.Insert(0, collection.Name);
                            return path;
                        }

                        continue;
                }
            }
            // A fixed-size array is fine here because a not-found path is never inserted into.
            return (Array.Empty<string>(), -1);
        }
    }
}
