using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TorlaLin;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using Xunit;
using ZalriVia.ReadWriteClasses;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The start of the main program (005) and its main window: the settings Program.Main reads on a
    /// fresh machine, the language and first-time flags as ExcavatorSettingsIO writes and reads them,
    /// the change of language and the screens the main menu opens. Each test has its own settings
    /// folder (Mono takes LocalApplicationData from XDG_DATA_HOME).
    /// </summary>
    public class MainProgramTests : IDisposable
    {
        private readonly string dataHome = Path.Combine(Path.GetTempPath(), "ZalriViaStart_" + Guid.NewGuid().ToString("N"));
        private readonly string previousDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public MainProgramTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previousDataHome);
            try { Directory.Delete(dataHome, true); } catch (IOException) { }
        }

        private static MainMenuForm StartMainMenu(ExcavatorSettingsIO settings)
        {
            MainMenuForm menu = MainProgramWindow.Make(settings, settings.ReadFirstTimeEver());
            // Shown as Application.Run shows it: the sensors start (no port here) and a first start
            // asks for the language.
            menu.Visible = true;
            Application.DoEvents();
            return menu;
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        /// <summary>A touch on a control: its own click or release handler runs.</summary>
        private static void Touch(Control control)
        {
            if (control is Button)
            {
                typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            }
            else
            {
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
            }
            Application.DoEvents();
        }

        private static Form Shown(string typeName) =>
            Application.OpenForms.Cast<Form>().LastOrDefault(form => form.GetType().Name == typeName && form.Visible && !form.IsDisposed);

        /// <summary>Chooses a language in the language list on screen and confirms it.</summary>
        private static void ChooseLanguage(AvailableLanguages language)
        {
            Form languages = Shown("LanguageForm");
            Assert.NotNull(languages);
            Field<OneColumnListBox>(languages, "AvailableLanguagesListBox").SelectedIndex = Array.IndexOf(Field<AvailableLanguages[]>(languages, "AvailabeLanguageEnumArray"), language);
            Touch(Field<Control>(languages, "SelectButton"));
            Form confirm = Shown("LanguageYesNoForm");
            Assert.NotNull(confirm);
            Touch(Field<Control>(confirm, "YesButton"));
            Assert.Null(Shown("LanguageYesNoForm"));
        }

        [Fact]
        public void AFreshMachineAsksForTheLanguageThenShowsTheMainMenuInItInTheDemo()
        {
            var settings = new ExcavatorSettingsIO();
            Assert.Equal(AvailableLanguages.English, settings.ReadLanguage());
            Assert.True(settings.ReadFirstTimeEver());

            using (var menu = StartMainMenu(settings))
            {
                // No access code is stored: the licence check leaves the stored 2D mode and runs the demo.
                Assert.Equal(GNSSMode.Excavator2D, settings.Read_Mode(settings.GetCurrentExcavatorName));
                Assert.Equal(GNSSMode.DemoExcavator3D, menu.SelectedMode);

                ChooseLanguage(AvailableLanguages.Deutsch);

                Assert.Null(Shown("LanguageForm"));
                Assert.True(menu.Visible && menu.Enabled);
                Assert.Equal("Einstellungen", Field<Button>(menu, "SettingsButton").Text);
            }
        }

        [Fact]
        public void AChosenLanguageIsKeptAndEndsTheFirstTime()
        {
            new ExcavatorSettingsIO().StoreLanguage(AvailableLanguages.Norwegian);

            var atNextStart = new ExcavatorSettingsIO();
            Assert.Equal(AvailableLanguages.Norwegian, atNextStart.ReadLanguage());
            Assert.False(atNextStart.ReadFirstTimeEver());
        }

        [Fact]
        public void ALanguageChosenFromTheMenuChangesItsTexts()
        {
            var settings = new ExcavatorSettingsIO();
            settings.StoreLanguage(AvailableLanguages.English);
            using (var menu = StartMainMenu(settings))
            {
                Touch(Field<Button>(menu, "LanguageButton"));
                ChooseLanguage(AvailableLanguages.Norwegian);

                Assert.Equal(AvailableLanguages.Norwegian, menu.LanguageOfAvailable);
                Assert.Equal("Innstillinger", Field<Button>(menu, "SettingsButton").Text);
                Assert.NotNull(Shown("LanguageForm"));
            }
        }

        // Start digging with a demo machine and no position system yet, after a first start in Deutsch
        // (country Germany, where a receiver that can dial NTRIP is asked about it): the to-do list
        // opens (the check read the main window's position system, made only with one stored).
        [Fact]
        public void StartDiggingInGermanyWithoutAPositionSystemOpensTheToDoList()
        {
            var settings = new ExcavatorSettingsIO();
            settings.CreateNewExcavator("Test 320", "5", false, "", "3", false, "", "0.55", "0.45", "0.35", "0.65", "0", "0", "0");
            settings.StoreCurrentExcavator("Test 320", GNSSMode.DemoExcavator3D);
            settings.WriteMode("Test 320", GNSSMode.DemoExcavator3D);
            using (var menu = StartMainMenu(settings))
            {
                ChooseLanguage(AvailableLanguages.Deutsch);
                Touch(Field<Button>(menu, "DiggingButton"));
                Assert.NotNull(Shown("DiggingWarningsForm"));
            }
        }

        [Theory]
        [InlineData("SettingsButton", "SettingsForm")]
        [InlineData("ModeButton", "ChangeModeForm")]
        [InlineData("DiggingButton", "DiggingWarningsForm")]
        public void EachScreenOfTheMainMenuOpensAndReturnsToIt(string menuButton, string screen)
        {
            var settings = new ExcavatorSettingsIO();
            settings.StoreLanguage(AvailableLanguages.English);
            using (var menu = StartMainMenu(settings))
            {
                Touch(Field<Button>(menu, menuButton));
                Form opened = Shown(screen);
                Assert.NotNull(opened);
                Assert.False(menu.Visible);

                Touch(Field<Control>(opened, "BackButton"));
                Assert.True(opened.IsDisposed);
                Assert.True(menu.Visible && menu.Enabled);
            }
        }
    }
}
