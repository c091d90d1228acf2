using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.ReadWriteClasses;

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks a method the runtime calls when the test assembly is loaded (C# 9; net48 lacks the type).</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace ZalriVia.Tests
{
    internal static class MainProgramWindow
    {
        /// <summary>
        /// The folders the program fixes once per process (StartupPaths' migration, backup and
        /// isolation folders, the images' folder, the exception reports' folder) are those of the process's own settings folder,
        /// whichever test first uses them (some tests give the settings a folder of their own).
        /// </summary>
        [ModuleInitializer]
        internal static void FixTheProcessFoldersBeforeAnyTest()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ZalriVia.Common.Utilities.FileUtilities.StartupPaths).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZalriVia.Presentation.Components.ImageFileRetriever).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZalriVia.Common.Logging.ExceptionLogger).TypeHandle);
        }

        /// <summary>
        /// The main window as Program.Main makes it. The program is a Windows program and its project
        /// settings refuse another platform, so, as the host stand-in (stubs/WindowsHost) does for a
        /// run, Windows NT is reported while the window is made (after Windows Forms and GDI+ have
        /// chosen their X11 drivers), and the platform is given back once it is made (serial ports
        /// then open on their Unix path).
        /// </summary>
        internal static MainMenuForm Make(ExcavatorSettingsIO settings, bool promptUserToSelectLanguage)
        {
            RuntimeHelpers.RunClassConstructor(typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Bitmap).Assembly.GetType("System.Drawing.GDIPlus").TypeHandle);
            // Mono's Windows Forms ticks a timer in the message queue of the thread that started it; a
            // thread gets its queue when it first pumps. A timer started before (xunit may run a test on
            // a new pool thread) waits for a window to be activated, which a test may never do: the demo's
            // GPS simulator would not tick. Pumping once gives this thread its queue before the window's
            // timers start.
            Application.DoEvents();
            FieldInfo os = typeof(Environment).GetField("os", BindingFlags.NonPublic | BindingFlags.Static);
            object reported = os.GetValue(null);
            os.SetValue(null, new OperatingSystem(PlatformID.Win32NT, new Version(6, 1)));
            try
            {
                return new MainMenuForm(settings.ReadLanguage(), new GraphicParameters(), promptUserToSelectLanguage, settings);
            }
            finally
            {
                os.SetValue(null, reported);
            }
        }

        /// <summary>A position system and a plane project, as the settings screens store them.</summary>
        internal static void SetUpSite(MainMenuForm menu)
        {
            var rover = new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(true) { Name = "Rover" };
            menu.ex.CreateNewPositionSystemOrStoreExisting(rover, menu, true);
            menu.ex.StoreCurrentPositionSystem("Rover", menu);
            menu.InitialiseGPSInformation();
            var io = menu.zalriViaProjectSettingsIO;
            io.CreateNewProject("Site", DiggingModes_ZalriViaGPS.Plane, new Business.Kinematics.dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
            io.WritePlaneStruct("Site", new PlaneStruct { FirstCoordinate = new Business.Kinematics.dVector3(6643400, 607500, 45) }, menu);
            io.StoreCurrentProject("Site", menu, true);
        }

        /// <summary>A field of the form or of one of the classes it derives from.</summary>
        internal static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                    return field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>A finger lifted on a screen button (PictureBoxButton raises Pressed on the mouse-up).</summary>
        internal static void Press(object screen, string button)
        {
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Field(screen, button), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }
    }
}
