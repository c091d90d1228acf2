// Stand-in for the Windows host of the main program (Windows itself cannot be had here).
// ZalriVia.exe is a Windows program and refuses another platform (StartupPaths.InitializeBackupFolders
// throws "Used only on Windows"), while Mono on this machine reports Unix. This launcher first lets
// Mono's Windows Forms and GDI+ pick their X11 drivers, then reports Windows NT as the platform and
// runs the program in an application domain of its own, with the program's folder and config file.
// Mono's SerialPort and Windows Forms ask the same platform to choose their paths: patches through
// Harmony keep them on those of this machine (the serial ports, X11). The machine's USB stick: a folder named
// in WINDOWSHOST_USB_DRIVE is listed as a ready removable drive, as Windows lists a stick ("E:\").
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using HarmonyLib;

namespace WindowsHost
{
    public static class Program
    {
        // Usage: WindowsHost.exe path\to\ZalriVia.exe [arguments of the program]
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: WindowsHost.exe <program.exe> [arguments]");
                return 2;
            }
            string program = Path.GetFullPath(args[0]);
            var setup = new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(program),
                ConfigurationFile = program + ".config",
            };
            AppDomain domain = AppDomain.CreateDomain(Path.GetFileNameWithoutExtension(program), null, setup);
            var host = (Host)domain.CreateInstanceFromAndUnwrap(typeof(Host).Assembly.Location, typeof(Host).FullName);
            string[] programArgs = new string[args.Length - 1];
            Array.Copy(args, 1, programArgs, 0, programArgs.Length);
            return host.Run(program, programArgs);
        }
    }

    public class Host : MarshalByRefObject
    {
        public int Run(string program, string[] args)
        {
            // The drivers are chosen once, from the platform Mono reports.
            RuntimeHelpers.RunClassConstructor(typeof(System.Windows.Forms.Form).Assembly.GetType("System.Windows.Forms.XplatUI").TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(System.Drawing.Bitmap).Assembly.GetType("System.Drawing.GDIPlus").TypeHandle);
            // The tool strips ask once for visual styles (uxtheme on Windows).
            RuntimeHelpers.RunClassConstructor(typeof(System.Windows.Forms.ToolStripManager).TypeHandle);

            // Environment.OSVersion keeps the value it reports in a static field of this domain. Windows 7
            // (6.1): from Windows 8 on, Mono's XmlSerializer asks kernel32 whether the process is packaged.
            FieldInfo os = typeof(Environment).GetField("os", BindingFlags.NonPublic | BindingFlags.Static);
            os.SetValue(null, new OperatingSystem(PlatformID.Win32NT, new Version(6, 1)));

            var harmony = new HarmonyLib.Harmony("WindowsHost");
            harmony.Patch(
                AccessTools.PropertyGetter(typeof(System.IO.Ports.SerialPort), "IsWindows"),
                prefix: new HarmonyMethod(typeof(Host), nameof(SerialPortOnThisMachine)));

            // Windows Forms asks on each call (text rendering, themes): it keeps its X11 paths.
            harmony.Patch(
                AccessTools.PropertyGetter(typeof(System.Windows.Forms.Form).Assembly.GetType("System.Windows.Forms.XplatUI"), "RunningOnUnix"),
                prefix: new HarmonyMethod(typeof(Host), nameof(FormsOnThisMachine)));

            string usb = Environment.GetEnvironmentVariable("WINDOWSHOST_USB_DRIVE");
            if (!string.IsNullOrEmpty(usb) && Directory.Exists(usb))
            {
                usbDrive = Path.GetFullPath(usb).TrimEnd('/') + "/";
                harmony.Patch(AccessTools.Method(typeof(DriveInfo), nameof(DriveInfo.GetDrives)),
                    postfix: new HarmonyMethod(typeof(Host), nameof(UsbStickListed)));
                harmony.Patch(AccessTools.Method(typeof(DriveInfo), "GetDriveTypeInternal", new[] { typeof(string) }),
                    prefix: new HarmonyMethod(typeof(Host), nameof(UsbStickRemovable)));
            }

            return AppDomain.CurrentDomain.ExecuteAssembly(program, args);
        }

        private static string usbDrive;

        private static void UsbStickListed(ref DriveInfo[] __result)
        {
            var stick = (DriveInfo)Activator.CreateInstance(typeof(DriveInfo), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { usbDrive, "vfat" }, null);
            __result = __result.Concat(new[] { stick }).ToArray();
        }

        private static bool UsbStickRemovable(string __0, ref uint __result)
        {
            if (__0 != usbDrive) return true;
            __result = (uint)DriveType.Removable;
            return false;
        }

        private static bool FormsOnThisMachine(ref bool __result)
        {
            __result = true;
            return false;
        }

        private static bool SerialPortOnThisMachine(ref bool __result)
        {
            __result = false;
            return false;
        }
    }
}
