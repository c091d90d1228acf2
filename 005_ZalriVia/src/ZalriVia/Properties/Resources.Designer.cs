namespace ZalriVia.Properties {
    /// <summary>
    ///   En strongly-typed resourceklass, för att slå upp lokaliserade strängar osv.
    /// </summary>
    // Den här klassen har genererats automatiskt av klassen StronglyTypedResourceBuilder
    // med hjälp av ett verktyg som heter ResGen eller Visual Studio.
    // För att lägga till eller ta bort en medlem redigerar du .ResX-filen och kör sedan ResGen
    // med indatan /str eller bygger om ditt VS-projekt.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Resources() {
        }
        
        /// <summary>
        ///   Returnerar den cachade ResourceManager-instans som används av den här klassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZalriVia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Skriver över den aktuella trådens CurrentUICulture-egenskap för alla
        ///   resurshämtningar som använder denna starkt typade resursklass.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   The hardware-monitor library AW83627HWM.dll, written beside the program before the fan
        ///   and temperature settings use it (an empty placeholder here: no such chip on this machine).
        /// </summary>
        internal static byte[] AW83627HWM {
            get {
                object obj = ResourceManager.GetObject("AW83627HWM", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
