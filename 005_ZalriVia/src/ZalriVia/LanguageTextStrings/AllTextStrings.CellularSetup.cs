/*
 * Localized labels for the cellular setup screens, as one part of the partial AllTextStrings
 * class. Each property reads enumAvailableLanguages every time its getter runs and switches on it.
 * A language change therefore shows up at the next read, with no cached copy. Any language without
 * its own case falls through to the default, which returns the English text.
 */
using System.Windows.Forms;
using ZalriVia.LanguageTextStrings;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.Controls;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Has cases for Norwegian, Dutch, Finnish (Suomi) and Swedish only. Polish, German and
        /// every other language get "Denied".
        /// </summary>
        internal string Cellular_Denied
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Nektet";
                    case AvailableLanguages.Dutch: return "Afgewezen";
                    case AvailableLanguages.Suomi: return "Evätty";
                    case AvailableLanguages.Swedish: return "Nekad";
                    default: return "Denied";
                }
            }
        }
        /// <summary>
        /// Only Norwegian has its own text. Every other language, German and Dutch included, gets
        /// "Network" from the default.
        /// </summary>
        internal string Cellular_Network
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Nettverk";
                    default: return "Network";
                }
            }
        }
        /// <summary>
        /// Five languages have cases, but Norwegian, Finnish and Swedish return the same text as
        /// the English default. Only Dutch and German differ.
        /// </summary>
        internal string Cellular_SIMPinWrong
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "SIM pin";
                    case AvailableLanguages.Dutch: return "SIM PIN-code";
                    case AvailableLanguages.Suomi: return "SIM pin";
                    case AvailableLanguages.Swedish: return "SIM pin";
                    case AvailableLanguages.Deutsch: return "PIN der SIM-Karte";
                    default: return "SIM pin";
                }
            }
        }
        /// <summary>
        /// Built the same way as Cellular_SIMPinWrong. Dutch and German have their own wording, and
        /// the other listed cases match the default "SIM puk".
        /// </summary>
        internal string Cellular_SIMPukWrong
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "SIM puk";
                    case AvailableLanguages.Dutch: return "SIM PUK-code";
                    case AvailableLanguages.Suomi: return "SIM puk";
                    case AvailableLanguages.Swedish: return "SIM puk";
                    case AvailableLanguages.Deutsch: return "PUK der SIM-Karte";
                    default: return "SIM puk";
                }
            }
        }
        /// <summary>
        /// Has cases for Norwegian, Dutch, Finnish, Swedish and German. A Polish or Spanish user
        /// sees "Not valid".
        /// </summary>
        internal string Cellular_NotValid
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Ikke gyldig";
                    case AvailableLanguages.Dutch: return "Niet geldig";
                    case AvailableLanguages.Suomi: return "Ei validi";
                    case AvailableLanguages.Swedish: return "Ej giltig";
                    case AvailableLanguages.Deutsch: return "Ungültig";
                    default: return "Not valid";
                }
            }
        }
        /// <summary>
        /// Polish is the only language whose text differs from the default. Every other listed case
        /// returns "APN", exactly what the default gives unlisted languages.
        /// </summary>
        internal string Cellular_APN
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Polish: return "NAzwa serwera APN";
                    case AvailableLanguages.Norwegian: return "APN";
                    case AvailableLanguages.Dutch: return "APN";
                    case AvailableLanguages.Espanol: return "APN";
                    case AvailableLanguages.Suomi: return "APN";
                    case AvailableLanguages.Swedish: return "APN";
                    case AvailableLanguages.Deutsch: return "APN";
                    default: return "APN";
                }
            }
        }
        /// <summary>
        /// Covers Polish, Norwegian, Dutch, Spanish, Finnish, Swedish and German. Finnish combines
        /// its own word with the English term, split by a slash.
        /// </summary>
        internal string Cellular_MountPoint
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Polish: return "Punkt montażu";
                    case AvailableLanguages.Norwegian: return "Mountpoint";
                    case AvailableLanguages.Dutch: return "Mountingpoint";
                    case AvailableLanguages.Espanol: return "Nodo";
                    case AvailableLanguages.Suomi: return "Käyttöasema/Mountpoint";
                    case AvailableLanguages.Swedish: return "Anslutningspunkt";
                    case AvailableLanguages.Deutsch: return "Mountpoint";
                    default: return "Mountpoint";
                }
            }
        }
        /// <summary>
        /// Has the same seven language cases as Cellular_MountPoint. Any other language gets
        /// "Username".
        /// </summary>
        internal string Cellular_UserName
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Polish: return "Nazwa użytkownika";
                    case AvailableLanguages.Norwegian: return "Brukernavn";
                    case AvailableLanguages.Dutch: return "Gebruikersnaam";
                    case AvailableLanguages.Espanol: return "Nombre usuario";
                    case AvailableLanguages.Suomi: return "Käyttäjänimi";
                    case AvailableLanguages.Swedish: return "Användarnamn";
                    case AvailableLanguages.Deutsch: return "Benutzername";
                    default: return "Username";
                }
            }
        }
        /// <summary>
        /// Has the same seven-language coverage, and each case returns a fixed string. A Czech
        /// user, for example, has no case here and gets "Authorization".
        /// </summary>
        internal string Cellular_Authorization
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Polish: return "Autoryzacja";
                    case AvailableLanguages.Norwegian: return "Autorisasjon";
                    case AvailableLanguages.Dutch: return "Autorisatie";
                    case AvailableLanguages.Espanol: return "Autorización";
                    case AvailableLanguages.Suomi: return "Valtuutus";
                    case AvailableLanguages.Swedish: return "Autentisering";
                    case AvailableLanguages.Deutsch: return "Passwort";
                    default: return "Authorization";
                }
            }
        }
        /// <summary>
        /// Covers the same seven languages. The Spanish text is the only one in this group that
        /// ends with a full stop.
        /// </summary>
        internal string Cellular_SetupOK
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Polish: return "Ustawienia OK";
                    case AvailableLanguages.Norwegian: return "Oppsett av OK";
                    case AvailableLanguages.Dutch: return "Setup succesvol";
                    case AvailableLanguages.Espanol: return "Configuración correcta.";
                    case AvailableLanguages.Suomi: return "Asennus onnistui";
                    case AvailableLanguages.Swedish: return "Inställning OK";
                    case AvailableLanguages.Deutsch: return "Setup erfolgreich";
                    default: return "Setup succesful";
                }
            }
        }
        /// <summary>
        /// Covers the same seven languages. Callers get a fixed phrase with no placeholder, so any
        /// detail about what failed has to be joined on by the caller.
        /// </summary>
        internal string Cellular_ThisFailed
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Polish: return "Operacja nieudana";
                    case AvailableLanguages.Norwegian: return "Dette feilet";
                    case AvailableLanguages.Dutch: return "Dit mislukte";
                    case AvailableLanguages.Espanol: return "Ha fallado";
                    case AvailableLanguages.Suomi: return "Epäonnisunut";
                    case AvailableLanguages.Swedish: return "Följande är fel";
                    case AvailableLanguages.Deutsch: return "Nicht erfolgreich";
                    default: return "This failed";
                }
            }
        }

        /// <summary>
        /// Covers Norwegian, Dutch, Finnish and Swedish only. Spanish, Polish and German users get
        /// "Domain name".
        /// </summary>
        internal string Cellular_DomainName
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "Domene navn";
                    case AvailableLanguages.Dutch: return "Domeinnaam";
                    case AvailableLanguages.Suomi: return "Domainin nimi";
                    case AvailableLanguages.Swedish: return "Domän namn";
                    default: return "Domain name";
                }
            }
        }
        /// <summary>
        /// Has the widest coverage in this file, with eleven language cases. The Italian string
        /// keeps its leading and trailing spaces exactly as written, so it comes out padded.
        /// </summary>
        internal string Cellular_IP
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian: return "IP adresse";
                    case AvailableLanguages.Dutch: return "Ip adres";
                    case AvailableLanguages.Espanol: return "Dirección IP";
                    case AvailableLanguages.French: return "adresse IP";
                    case AvailableLanguages.Italian: return  "  indirizzo ip ";
                    case AvailableLanguages.Russian: return "IP адрес";
                    case AvailableLanguages.Suomi: return "IP osoite";
                    case AvailableLanguages.Swedish: return "IP adress";
                    case AvailableLanguages.Czech: return "IP adresa";
                    case AvailableLanguages.Danish: return "IP adresse";
                    case AvailableLanguages.Deutsch: return "IP Adresse";
                    default: return "IP adress";
                }
            }
        }
    }
}
