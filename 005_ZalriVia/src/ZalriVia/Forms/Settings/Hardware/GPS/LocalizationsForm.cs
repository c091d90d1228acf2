/*
 * Lets the operator choose a localization preset, meaning a spatial reference setup for a country,
 * and then prepares it for use. The constructor derives a display culture from the program
 * language. It then loads presets for the rover's GNSS position, falling back to the SIM network's
 * country and then to every preset. The list shows the presets under the current path of
 * collection names, filtered by CleanLocalizationPresetsCollection, and the Select and Delete
 * handlers rebuild that same filtered list to turn the list index back into a preset. Choosing a
 * leaf preset checks its files, downloads missing ones on a background task behind a modal wait
 * box, builds a Localizer, stores it on the main menu form and moves on to correction sources or
 * the localizer screen.
 */
using ZalriVia.Common.Logging;
using ZalriVia.Forms.MainMenu;
using ZalriVia.Geodesy;
using ZalriVia.MachineSensors;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalriVia.Presentation.Components;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// Screen form that holds the preset list, the navigation path and the dependency-check state
    /// for one visit; leaving it in any direction opens another form and disposes this one.
    /// </summary>
    public class LocalizationsForm : ZalriViaForm
    {
        #region private members

        /// <summary>
        /// Shared by CancelButton_Pressed, which cancels it, and StartDownloadFiles, which passes
        /// its token to the download and to both waits.
        /// </summary>
        private readonly CancellationTokenSource cancellationToken = new CancellationTokenSource();

        /// <summary>
        /// Stack of collection names the user has opened; empty means the top level.
        /// SelectButton_Pressed pushes the chosen collection's name, BackButton_Pressed pops the
        /// last one, and AllButton_Pressed clears it.
        /// </summary>
        private readonly IList<string> localizationPresetsPath = new List<string>();

        /// <summary>
        /// Any LocalizationPreset whose SpatialReferenceId is in this list is left out of the
        /// displayed list by CleanLocalizationPresetsCollection.
        /// </summary>
        private static readonly IList<string> HiddenSrids = new List<string>
        {
            // Undocumented EPSG
            "EPSG::28991+5709"
        };

        /// <summary>
        /// Maps the program's language setting to a culture name; languages not listed here get the
        /// invariant culture from GetSelectedCulture.
        /// </summary>
        private static readonly IDictionary<AvailableLanguages, string> LegacyLanguages = new Dictionary<AvailableLanguages, string>
        {
            { AvailableLanguages.Czech, "cs-CZ" },
            { AvailableLanguages.Danish, "da-DK" },
            { AvailableLanguages.Deutsch, "de-DE" },
            { AvailableLanguages.Dutch, "nl-NL" },
            { AvailableLanguages.English, "en-US" },
            { AvailableLanguages.Espanol, "es-ES" },
            { AvailableLanguages.French, "fr-FR" },
            { AvailableLanguages.Italian, "it-IT" },
            { AvailableLanguages.Lithuanian, "lt-LT" },
            { AvailableLanguages.Norwegian, "nb-NO" },
            { AvailableLanguages.Polish, "pl-PL" },
            { AvailableLanguages.Russian, "ru-RU" },
            { AvailableLanguages.Suomi, "fi-FI" },
            { AvailableLanguages.Swedish, "sv-SE" },
            { AvailableLanguages.Turkish, "tr-TR" },
        };

        /// <summary>
        /// Maps a preset's two-letter country code to the country enum stored by
        /// CreateLocalization; any code not listed here, or an empty one, stores Norway instead.
        /// </summary>
        private static readonly IDictionary<string, AvailableCountrys> LegacyCountries = new Dictionary<string, AvailableCountrys>
        {
            { "NO", AvailableCountrys.Norway },
            { "SE", AvailableCountrys.Sweden },
            { "NL", AvailableCountrys.Holland },
            { "DE", AvailableCountrys.Germany },
            { "ES", AvailableCountrys.Spain },
            { "BE", AvailableCountrys.Belgium },
            { "PL", AvailableCountrys.Poland },
            { "GB", AvailableCountrys.UK },
            { "FR", AvailableCountrys.France },
            { "IT", AvailableCountrys.Italia },
            { "CH", AvailableCountrys.Switzerland },
            { "DK", AvailableCountrys.Denmark },
            { "AU", AvailableCountrys.Australia },
            { "US", AvailableCountrys.USA },
            { "AT", AvailableCountrys.Austria },
            { "LT", AvailableCountrys.Lithuania },
            { "FI", AvailableCountrys.Finland },
            { "FO", AvailableCountrys.FaroeIslands },
            { "IS", AvailableCountrys.Iceland },
        };

        /// <summary>
        /// Set once in the constructor and applied to the thread whenever LocalizationManager is
        /// asked for presets or country names.
        /// </summary>
        private readonly CultureInfo selectedCulture = CultureInfo.InvariantCulture;

        /// <summary>
        /// Every path through CheckAndDownloadDependencies assigns this flag, so
        /// SelectButton_Pressed always reads the result of the current check and never this
        /// starting value.
        /// </summary>
        private bool isDependencyCheckPassed = true;

        /// <summary>
        /// Example: Swedish gives a new sv-SE culture, while a language missing from
        /// LegacyLanguages gives CultureInfo.InvariantCulture.
        /// </summary>
        internal static CultureInfo GetSelectedCulture(AvailableLanguages language)
        {
            // We are explicitly using the variable LegacyLanguages since it defaults to the invariant culture for
            // non-legacy languages, e.g. non-supported languages. This behaviour is wanted since we think it is more
            // user-friendly to retrieve map translations for English then no translations at all.
            return LegacyLanguages.ContainsKey(language) ? new CultureInfo(LegacyLanguages[language]) : CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Builds a new list in the input order, so index i here matches row i of the list box. It
        /// keeps every collection, drops leaf presets with a hidden SRID, and drops any other
        /// ILocalizationPreset type because the switch has no default case.
        /// </summary>
        private static ICollection<ILocalizationPreset> CleanLocalizationPresetsCollection(ICollection<ILocalizationPreset> presets)
        {
            ICollection<ILocalizationPreset> returnPresets = new List<ILocalizationPreset>();

            foreach (ILocalizationPreset preset in presets)
            {
                switch (preset)
                {
                    case LocalizationPreset localizationPreset:
                        if (HiddenSrids.Contains(localizationPreset.SpatialReferenceId))
                        {
                            // continue applies to the foreach, so the hidden preset is skipped and
                            // the next one is examined.
                            continue;
                        }

                        returnPresets.Add(preset);
                        break;

                    case LocalizationPresetCollection _:
                        returnPresets.Add(preset);
                        break;
                }
            }

            return returnPresets;
        }

        #endregion private members

        #region Constructor and Initialization

        /// <summary>
        /// The order matters: mainMenuForm must be set before its language is read, selectedCulture
        /// must be set before presets are loaded, and presets and allPresets must exist before the
        /// controls, heading and All button are built from them.
        /// </summary>
        public LocalizationsForm(MainMenuForm mainMenuForm)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuForm;
            // Get the language used in the program
            selectedCulture = GetSelectedCulture(this.mainMenuForm.allTextStrings.SelectedLanguage);
            GetLocalizationPresets();
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Creates and wires the five buttons and the list box, then fills the list for the top
        /// level.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                backButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                backButton.Pressed += BackButton_Pressed;

                importButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
                importButton.TextString = mainMenuForm.allTextStrings.Navigation_Import;
                importButton.Image = ImageFileRetriever.import1();
                importButton.Pressed += ImportButton_Pressed;

                deleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
                deleteButton.Pressed += DeleteButton_Pressed;
                // Hidden at the top level; SelectButton_Pressed shows it only inside collections
                // of kind Custom.
                deleteButton.Visible = false;

                selectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
                selectButton.TextString = mainMenuForm.allTextStrings.Navigation_Select;
                selectButton.Pressed += SelectButton_Pressed;

                allButton = mainMenuForm.gmc.buttonMet.GetRegularAllButton(mainMenuForm, this);
                allButton.Image = ImageFileRetriever.find_128x128();
                allButton.Pressed += AllButton_Pressed;
                // There is no need to offer "All" when the location lookup already fell back to
                // every preset.
                allButton.Visible = !allPresets;

                // Get heading for page
                string localizationsHeading = mainMenuForm.allTextStrings.Localizations;
                // Only a location-based list gets a country in its heading.
                if (!allPresets)
                {
                    // Takes the first top-level leaf preset with a non-empty country code;
                    // collections are ignored. If no such preset exists, the result is an empty
                    // string and the heading stays plain.
                    var countryCode = localizationPresets
                        .Where(preset => preset is LocalizationPreset)
                        .Cast<LocalizationPreset>()
                        .Where(preset => preset.CountryCode.Length > 0)
                        .Select(preset => preset.CountryCode)
                        .FirstOrDefault() ?? string.Empty;

                    // Set culture to get the countries right
                    Thread.CurrentThread.CurrentUICulture = selectedCulture;
                    // The lookup runs under selectedCulture so the country name is in the program
                    // language, for example "Localizations (Sweden)".
                    if (countryCode.Length > 0 && LocalizationManager.CountryNames.TryGetValue(countryCode, out string countryName))
                    {
                        localizationsHeading += " (" + countryName + ")";
                    }

                    // Set back to default culture
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("nb-NO");
                }

                // ChosenItem 0 makes the first row the selection when the list is first filled.
                listBox = new OneColumnListBox(this, localizationsHeading, string.Empty, mainMenuForm) { ChosenItem = 0 };
                UpdateLocalizationsList();
            }
            catch (OutOfMemoryException)
            {
            }
        }

        /// <summary>
        /// Clears the list box and adds one row per filtered preset at the current path, using the
        /// same filter and order that the Select and Delete handlers use to map SelectedIndex back
        /// to a preset.
        /// </summary>
        private void UpdateLocalizationsList()
        {
            listBox.RemoveAllItems();

            foreach (ILocalizationPreset localizationPreset in CleanLocalizationPresetsCollection(localizationPresets.SelectPresets(localizationPresetsPath)))
            {
                switch (localizationPreset)
                {
                    case LocalizationPreset preset:
                        listBox.AddItem(preset.Name);
                        break;

                    case LocalizationPresetCollection collection:
                        listBox.AddItem(collection.Name);
                        break;
                }
            }

            // With no rows there is nothing to select, so the empty list is simply drawn.
            if (listBox.NumberOfItems == 0)
            {
                listBox.DrawListBox();
            }
            else
            {
                // Selects the row at ChosenItem in the freshly filled list.
                listBox.SelectedIndex = listBox.ChosenItem;
            }
        }

        /**
         * Locates the system location and attempts to retrieve any matching localizations.
         */
        private void GetLocalizationPresets()
        {
            // Set local culture to get the countries names right
            Thread.CurrentThread.CurrentCulture = selectedCulture;
            // Both the formatting culture and the UI culture are switched, so anything
            // LocalizationManager localizes while loading follows the program language.
            Thread.CurrentThread.CurrentUICulture = selectedCulture;

            // Attempts to locate devices next to the machine
            try
            {
                // Fallback chain: first presets for the GNSS position, then presets for the SIM
                // network's country, and finally all presets. Any exception along the way also
                // leads to all presets.
                var position = mainMenuForm.GnssController.rover.GetGnssPosition();
                    
                // A position counts as usable only if it exists, is not GeographicPoint.NullIsland
                // and has a latitude that is a number.
                if (position != null &&
                    position != GeographicPoint.NullIsland &&
                    !double.IsNaN(position.Latitude))
                {
                    localizationPresets = LocalizationManager.GetPresets(position);
                }
                else
                {
                    var locations = mainMenuForm.GnssController.rover.GetSimNetworkLocation().Network.IsoCountryCodes;
                    if (locations != null && locations.Count > 0)
                    {
                        // Only the first ISO country code reported by the network is used.
                        localizationPresets = LocalizationManager.GetPresets(locations[0]);
                    }
                    else
                    {
                        // Shows all avaliable localizations
                        allPresets = true;
                        localizationPresets = LocalizationManager.GetPresets();
                    }
                }
            }
            catch (Exception)
            {
                // Setting allPresets here keeps the heading free of a country and hides the All
                // button.
                allPresets = true;
                localizationPresets = LocalizationManager.GetPresets();
            }

            // Set back to default culture
            Thread.CurrentThread.CurrentCulture = new CultureInfo("nb-NO");
            // Because the catch handles every exception, these restore lines are always reached.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("nb-NO");
        }

        /**
         * Retrieves all avaliable localization settings that are accessible by this program.
         */
        private void GetAllLocalizationPresets()
        {
            // Once everything is listed, the All button has nothing more to offer.
            allButton.Visible = false;

            // Set local culture to get the countries names right
            Thread.CurrentThread.CurrentCulture = selectedCulture;
            Thread.CurrentThread.CurrentUICulture = selectedCulture;
            localizationPresets = LocalizationManager.GetPresets();
            
            // Set back to default culture
            Thread.CurrentThread.CurrentCulture = new CultureInfo("nb-NO");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("nb-NO");
        }

        #endregion Constructor and Initialization

        #region Button pressed
        /**
         * View all avaliable localization settings.
         */
        private void AllButton_Pressed(object sender, EventArgs e)
        {
            // The path is cleared before the list is rebuilt, because names pushed while browsing
            // the location-based list are resolved against the new full preset tree.
            allPresets = true;
            listBox.SetHeading(mainMenuForm.allTextStrings.Localizations);
            GetAllLocalizationPresets();
            localizationPresetsPath.Clear();
            UpdateLocalizationsList();
        }

        /**
         * Back to main menu.
         * Remove one Localizations path if the user is not at main localization form.
         */
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // At the top level Back leaves for LocalizerForm; inside a collection it goes up one
            // level. The heading and the Delete button are reset only when the top level is
            // reached again.
            if (localizationPresetsPath.Count == 0)
            {
                var gps = new LocalizerForm(mainMenuForm) { Visible = true };
                gps.Activate();
                DisposeAndClose();
            }
            else
            {
                localizationPresetsPath.RemoveAt(localizationPresetsPath.Count - 1);
                if (localizationPresetsPath.Count == 0)
                {
                    listBox.SetHeading(mainMenuForm.allTextStrings.Localizations);
                    deleteButton.Visible = false;
                }
                UpdateLocalizationsList();
            }
        }

        /**
         * Cancel button pressed. Close wait-messagebox and cancel operations.
         */
        private void CancelButton_Pressed(object sender, EventArgs e)
        {
            // The flag is read by CheckAndDownloadDependencies after the wait box closes. The
            // token cancel makes both waits in StartDownloadFiles throw.
            isCancelbuttonPressed = true;
            cancellationToken.Cancel();
        }

        /**
         * Deletes a localization setting if the user chooses a custom localization setting
         * and message box has to be OK.
         */
        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // Asks for confirmation, then deletes only when the selected row is a leaf preset; a
            // selected collection is left alone.
            if (listBox.NumberOfItems == 0)
            {
                return;
            }

            YesOrNoForm yesOrNo = new YesOrNoForm(mainMenuForm, "Do you want to delete '" + listBox.SelectedItemName + "'?");

            DialogResult dialogResult = yesOrNo.ShowDialog();

            if (dialogResult != DialogResult.Yes)
            {
                return;
            }

            // Rebuilt with the same path and filter as UpdateLocalizationsList, so SelectedIndex
            // points at the preset shown in that row.
            ILocalizationPreset selectedPreset = CleanLocalizationPresetsCollection(localizationPresets.SelectPresets(localizationPresetsPath)).ToList()[listBox.SelectedIndex];

            if (selectedPreset is LocalizationPreset localizationPreset)
            {
                LocalizationManager.Delete(localizationPreset);
                // Presets are reloaded through the location fallback chain rather than
                // GetAllLocalizationPresets, and the list is then redrawn at the current path.
                GetLocalizationPresets();
                UpdateLocalizationsList();
            }
        }

        /**
         * Import the specified localization settings(project) and store it.
         */
        private void ImportButton_Pressed(object sender, EventArgs e)
        {
            // Import is handled by AddLocalizationsForm; this form closes and is not reopened
            // here.
            var localizations = new AddLocalizationsForm(mainMenuForm) { Visible = true };
            localizations.Activate();
            DisposeAndClose();
        }

        /**
         * Select a path or a localization setting.
         */
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // A leaf preset is checked, downloaded and activated. A collection is opened by
            // pushing its name onto the path and redrawing.
            if (listBox.NumberOfItems == 0)
            {
                return;
            }

            ILocalizationPreset selectedPreset = CleanLocalizationPresetsCollection(localizationPresets.SelectPresets(localizationPresetsPath)).ToList()[listBox.SelectedIndex];

            string country;

            if (selectedPreset is LocalizationPreset preset)
            {
                CheckAndDownloadDependencies(preset);

                if (!isDependencyCheckPassed)
                {
                    // When the dependency check fails, the user is sent back to LocalizerForm and
                    // no localizer is stored.
                    var gps = new LocalizerForm(mainMenuForm) { Visible = true };
                    gps.Activate();
                    DisposeAndClose();
                }
                else
                {
                    GetDifferentialCorrectionSources(preset);
                }
            }
            else if (selectedPreset is LocalizationPresetCollection collection)
            {
                // The path stores the displayed names, which is what SelectPresets receives on the
                // next redraw.
                localizationPresetsPath.Add(listBox.SelectedItemName);

                // Set culture to get the countries right
                Thread.CurrentThread.CurrentUICulture = selectedCulture;

                // If the collection's country code has no name, the previous heading is kept.
                if (LocalizationManager.CountryNames.TryGetValue(collection.CountryCode, out country))
                {
                    listBox.SetHeading(mainMenuForm.allTextStrings.Localizations + " (" + country + ")");
                }

                // Delete is offered only inside collections of kind Custom.
                deleteButton.Visible = collection.Kind == LocalizationKind.Custom;

                // Set back to default culture
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("nb-NO");

                UpdateLocalizationsList();
            }
        }

        /// <summary>
        /// Opens CorrectionSourcesForm when the preset has a country code and LocalizationManager
        /// returns at least one source for it. A blank code or zero sources leads to LocalizerForm
        /// instead. This form closes in both cases.
        /// </summary>
        private void GetDifferentialCorrectionSources(LocalizationPreset preset)
        {
            if (!string.IsNullOrWhiteSpace(preset.CountryCode))
            {
                var sources = LocalizationManager.GetPresetDifferentialCorrectionSources(preset);

                if (sources.Count > 0)
                {
                    var correctionSources = new CorrectionSourcesForm(mainMenuForm, sources) { Visible = true };
                    correctionSources.Activate();
                    DisposeAndClose();
                    // Returning here stops the code below from opening LocalizerForm as well.
                    return;
                }
            }

            var gps = new LocalizerForm(mainMenuForm) { Visible = true };
            gps.Activate();
            DisposeAndClose();
        }

        /**
         * If a preset has as community local tables: Check, download and create preset whithout creating an ILocalizer
         * If official: Check, download and create the Localization
         */
        private void CheckAndDownloadDependencies(LocalizationPreset preset)
        {
            // Any exception is logged and marks the check as failed.
            try
            {
                // Reset because the flag outlives earlier selections on this form.
                isCancelbuttonPressed = false;
                // A deferred query, so the check for files that do not exist runs again each time
                // it is enumerated: by Count, by the comment loops and by ToList inside
                // StartDownloadFiles.
                IEnumerable<LocalizationDependency> dependencies =
                    DependencyManager.GetPresetDependencies(preset, true).Where(dependency => !dependency.Exists);

                // Present dialog to the operator if any files are missing
                if (dependencies.Count() > 0)
                {
                    // A size of -1 marks a file the remote side cannot supply. Example: {a:
                    // 1200000, b: -1} lists b, fails the check and downloads nothing.
                    IDictionary<string, long> localizationDependencyDict =
                        DependencyManager.GetRemoteDependencySizes(preset.SpatialReferenceId, preset.CountryCode);

                    IEnumerable<string> missingFiles = localizationDependencyDict.Where(fileSize => fileSize.Value == -1).Select(fileSize => fileSize.Key);

                    if (missingFiles.Count() > 0)
                    {
                        // Some files are missing and must be imported into the application. In most cases a
                        // communityframework must be imported since it may contain custom files.
                        string missingFilesMessage = string.Empty;
                        foreach (string missingFile in missingFiles)
                        {
                            missingFilesMessage = missingFilesMessage + missingFile + Environment.NewLine;
                        }
                        isDependencyCheckPassed = false;

                        MessageBoxDP messageBox = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.ImportFilesManually + Environment.NewLine + Environment.NewLine + missingFilesMessage, MessageBoxDP.Buttons.OK); // "All files have to be imported"
                        messageBox.ShowDialog();
                        return;
                    }

                    // Adds up every remote entry that is not -1. Example: {a: 1500000, b: 2500000}
                    // gives 4000000 bytes, which DataSizeFormatInfo formats under selectedCulture.
                    long downloadSize = localizationDependencyDict
                        .Where(fileSize => fileSize.Value != -1)
                        .Select(fileSize => fileSize.Value)
                        .Sum();

                    // Inform the user of the size in megabytes, as we are rounding of the numbers
                    string message = string.Format(mainMenuForm.allTextStrings.DownloadQuestion,
                                    LocalizationManager.GetLocalizationName(preset.SpatialReferenceId, preset.CountryCode),
                                    string.Format(new DataSizeFormatInfo(selectedCulture), "{0}", downloadSize));

                    // Each non-empty dependency comment is appended to the question on its own
                    // line.
                    if (dependencies.Where(dependency => dependency.Comment.Length > 0).Any())
                    {
                        foreach (string comment in dependencies.Where(dependency => dependency.Comment.Length > 0).Select(dependency => Environment.NewLine + dependency.Comment))
                        {
                            message = message + comment;
                        }
                    }

                    MessageBoxDP confirm = new MessageBoxDP(mainMenuForm, message, MessageBoxDP.Buttons.YesAndNo);

                    DialogResult dialogResult = confirm.ShowDialog();
                    switch (dialogResult)
                    {
                        case DialogResult.Yes:

                            // The wait box is shown modally on the UI thread while
                            // StartDownloadFiles runs on a thread-pool task, and its Cancel button
                            // feeds CancelButton_Pressed.
                            SQLWaitMessageBoxZalriVia sqlWaitMessageBox = new SQLWaitMessageBoxZalriVia(mainMenuForm);
                            sqlWaitMessageBox.CancelButton.Pressed += CancelButton_Pressed;

                            Task.Run(() => StartDownloadFiles(dependencies, sqlWaitMessageBox));

                            // Keep the main menu form deactivated
                            dialogResult = sqlWaitMessageBox.ShowDialog();
                            // Any result other than OK enables this form again.
                            if (dialogResult != DialogResult.OK)
                            {
                                this.Enabled = true;
                            }
                            break;

                        // No skips the download but leaves the cancel flag clear, so
                        // CreateLocalization still runs and makes its own existence check.
                        case DialogResult.No:
                            break;

                        // Cancel fails the check without trying to create a localizer.
                        case DialogResult.Cancel:
                            isDependencyCheckPassed = false;
                            isCancelbuttonPressed = true;
                            break;
                    }
                }

                // Files are downloaded, verify checksums, file sizes and create the localization
                if (!isCancelbuttonPressed)
                {
                    // Checks the files again and builds the localizer; its result becomes the
                    // outcome of the whole check.
                    isDependencyCheckPassed = CreateLocalization(preset);
                }
                else
                {
                    isDependencyCheckPassed = false;
                }
            }
            catch (Exception e)
            {
                // Any failure, including a rethrow from the download, is logged and marks the
                // check as failed.
                ExceptionLogger.LogToFile(e);
                isDependencyCheckPassed = false;
            }
        }

        /// <summary>
        /// Runs on a pool thread, so the Progress&lt;T&gt; created here captures no UI
        /// synchronization context and its ProgressChanged handler is also raised on pool threads.
        /// </summary>
        private void StartDownloadFiles(IEnumerable<LocalizationDependency> dependencies, SQLWaitMessageBoxZalriVia sqlWaitMessageBox)
        {
            var progress = new Progress<DownloadFileProgress>();

            try
            {
                // Converts each download report into a FileDownload progress event on the wait
                // box's ProgressWatcher.
                progress.ProgressChanged += (object sender, DownloadFileProgress args) =>
                {
                    var progressEventArgument = new ProgressWatcherEventArgs(
                        args.ProgressPercentage, args.BytesReceived, args.TotalBytesToReceive,
                        args.FileName, ProgressWatcherEventArgs.TypeOfSequenceEnum.FileDownload);

                    sqlWaitMessageBox.ProgressWatcher.OnProgressChanged(progressEventArgument);
                };

                // The async download is blocked on inside a LongRunning task, which keeps that
                // blocking off a regular pool worker.
                var task = new TaskFactory().StartNew(() =>
                {
                    // Starts downloading all missing files
                    DependencyManager.GetRemoteFilesAsync(dependencies.ToList(), progress, cancellationToken.Token)
                                     .Wait(cancellationToken.Token);
                }, TaskCreationOptions.LongRunning);

                // Once the token is cancelled, this Wait throws OperationCanceledException even if
                // the download is still running, and control goes to the catch.
                task.Wait(cancellationToken.Token);

                // The wait box is told the final result so it can close.
                if (task.Status == TaskStatus.RanToCompletion)
                {
                    sqlWaitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.Success));
                }
                else
                {
                    sqlWaitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.Failed));
                }
            }
            catch (Exception e)
            {
                ExceptionLogger.LogToFile(e);
                sqlWaitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.Failed));

                // The wait box has already been told Failed before the exception propagates out of
                // the task.
                throw;
            }
        }

        /**
         * Creates a Localization from the specified parameters and store the data. Creates an ILocalizer.
         * - Stores the specified LocalizationPreset into the tablet
         */
        private bool CreateLocalization(LocalizationPreset preset)
        {
            // Second existence check, this time with the flag set to false; any missing file is
            // listed under the download-failed message and nothing is stored.
            IEnumerable<LocalizationDependency> missingDependencies =
                    DependencyManager.GetPresetDependencies(preset, false)
                                     .Where(dependency => !dependency.Exists);

            if (missingDependencies.Count() > 0)
            {
                string missingFilesString = string.Empty;
                foreach (LocalizationDependency localizationDependency in missingDependencies)
                {
                    missingFilesString = missingFilesString + localizationDependency.FileName + Environment.NewLine;
                }

                MessageBoxDP message = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.DownloadFailedMessage + Environment.NewLine + Environment.NewLine + missingFilesString, MessageBoxDP.Buttons.OK);
                message.ShowDialog();

                return false;
            }

            // Creates an ILocalizer
            var localizer = Localizer.CreateFromPreset(preset);

            // The built localizer's own dependency list is checked too; missing files are reported
            // under the corrupt-files message.
            missingDependencies = localizer.Dependencies.Where(dependency => !dependency.Exists);

            if (missingDependencies.Count() > 0)
            {
                string missingFilesString = string.Empty;
                foreach (LocalizationDependency localizationDependency in missingDependencies)
                {
                    missingFilesString = missingFilesString + localizationDependency.FileName + Environment.NewLine;
                }

                MessageBoxDP message = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.CorruptFilesMessage + Environment.NewLine + Environment.NewLine + missingFilesString, MessageBoxDP.Buttons.OK);
                message.ShowDialog();

                return false;
            }

            // Stores the current localization in the MainMenuForm
            mainMenuForm.transformationMessagesController = null;
            // The new localizer replaces the previous one on the main menu form, and the
            // transformation messages controller is cleared just before this.
            mainMenuForm.localization = localizer;
            // The country code and SRID are persisted so this localization can be identified
            // later.
            mainMenuForm.ex.StoreLocalizerCountryCode(preset.CountryCode);
            mainMenuForm.ex.StoreLocalizerSpatialReferenceId(preset.SpatialReferenceId);
            
            // Example: "SE" stores Sweden; "JP" or an empty code stores Norway.
            if (!string.IsNullOrEmpty(preset.CountryCode) && LegacyCountries.TryGetValue(preset.CountryCode, out AvailableCountrys country))
            {
                mainMenuForm.ex.StoreCountry(country);
            }
            else
            {
                mainMenuForm.ex.StoreCountry(AvailableCountrys.Norway);
            }

            // Updates the translation post alignment (if any has been made).
            string XYZSetting = mainMenuForm.ex.ReadCurrentXYZ();
            // When an XYZ alignment is stored, its offset is reapplied to the new localizer, with
            // Y taken as North, X as East and Z as Up.
            if (!string.IsNullOrEmpty(XYZSetting))
            {
                TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters parameters = mainMenuForm.ex.ReadXYZ(XYZSetting);
                mainMenuForm.localization.PostConversionAdjustment = new TopocentricPoint(
                    (Length)parameters.dCoordinates.Y, // North
                    (Length)parameters.dCoordinates.X, // East
                    (Length)parameters.dCoordinates.Z  // Up
                );
            }

            // Subscribes on the newly created localizer so the main form's grid convergence
            // follows it as a float.
            mainMenuForm.localization.GridConvergenceUpdated += (_, e) => mainMenuForm.gridConvergence = Convert.ToSingle(e.Angle);

            return true;
        }

        #endregion Button pressed

        #region Dispose

        /// <summary>
        /// Disposes the back, import and delete buttons and the list box, then closes and disposes
        /// the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            backButton?.Dispose();
            importButton?.Dispose();
            deleteButton?.Dispose();
            listBox?.Dispose();
            this.CloseAndDispose();
        }

        /// <summary>
        /// Disposes designer components only when called with disposing true, then lets the base
        /// class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Designer/Buttons

        /// <summary>
        /// Designer layout: DPI-based scaling with a 638x455 client area and scrolling enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "LocalizationsForm";
            this.Text = "LocalizationsForm";
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        /// <summary>
        /// Stays null until the constructor calls GetLocalizationPresets, and is replaced whenever
        /// presets are reloaded.
        /// </summary>
        private ICollection<ILocalizationPreset> localizationPresets = null;
        PictureBoxButton backButton, importButton, deleteButton, selectButton, allButton;
        OneColumnListBox listBox;
        /// <summary>
        /// Set by Cancel in the wait box or the confirmation dialog; read after the dialogs close
        /// to skip CreateLocalization.
        /// </summary>
        bool isCancelbuttonPressed = false;
        /// <summary>
        /// True when every preset is listed instead of a location-based subset; it controls the
        /// heading's country and whether the All button is visible.
        /// </summary>
        bool allPresets = false;
        #endregion Designer/Buttons
    }
}
