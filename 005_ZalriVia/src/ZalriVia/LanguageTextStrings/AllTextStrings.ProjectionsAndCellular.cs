/*
 * Supplies the on-screen text for projection settings, Helmert transformation settings and the
 * cellular connection screens, with one read-only string property per label or message. Each
 * getter switches on enumAvailableLanguages at the moment it is read and returns a fixed string
 * literal for that language. A change of language therefore shows up on the next read, but not in
 * text that has already been copied into a control. Any language without its own case falls to the
 * default branch, which holds the English text. No getter stores state, and every branch returns a
 * non-null literal.
 */
using System;
using System.Windows.Forms;


namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        //Language dependent text strings start here

        internal string Helmert_Scale
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Skalfaktor"; 
                                                  // Label for the scale factor of a Helmert
                                                  // transformation. Polish has no case here, so a
                                                  // Polish user gets the default text, and the Danish
                                                  // case returns the same string as default.
                                                  case AvailableLanguages.Norwegian: return "Skaleringsfaktor"; 
                                                  case AvailableLanguages.Danish: return "Scale factor"; 
                                                  case AvailableLanguages.Deutsch: return "Maßstabfaktor"; 
                                                  case AvailableLanguages.Dutch: return "Schaalfactor"; 
                                                  case AvailableLanguages.Espanol: return "Factor escala"; 
                                                  case AvailableLanguages.Suomi: return "Skaala"; 
                                                  // The default branch covers every AvailableLanguages
                                                  // value not named above. It also covers an integer
                                                  // cast to the enum that matches no named value, so
                                                  // the getter always returns text and never throws.
                                                  default: return "Scale factor"; } } }
        
        /// <summary>
        /// Heading for choosing the kind of local transformation. It follows the same lookup as
        /// Helmert_Scale: seven named languages, and English for everything else, including Polish.
        /// </summary>
        internal string Helmert_TypeOfLocalTransformation
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Lokal transformationstyp"; 
                                                  // Each case returns straight away, so there is no
                                                  // fall-through between languages and the order of
                                                  // the cases has no effect on the result.
                                                  case AvailableLanguages.Norwegian: return "Type lokal transformasjon"; 
                                                  case AvailableLanguages.Danish: return "Type of local transformation"; 
                                                  case AvailableLanguages.Deutsch: return "Art der lokalen Transformation"; 
                                                  case AvailableLanguages.Dutch: return "Type lokale transformatie"; 
                                                  case AvailableLanguages.Espanol: return "Tipo de transformación local"; 
                                                  case AvailableLanguages.Suomi: return "Paikallisen muunnoksen luokka"; 
                                                  default: return "Type of local transformation"; } } }
        
        /// <summary>
        /// Label for the local transformation itself. This is a separate property from
        /// Helmert_TypeOfLocalTransformation, so a caller that needs both strings reads two
        /// properties; changing one string leaves the other untouched.
        /// </summary>
        internal string Helmert_LocalTransformation
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Lokal transformation"; 
                                                  case AvailableLanguages.Norwegian: return "Lokal transformasjon"; 
                                                  case AvailableLanguages.Danish: return "Local transformation"; 
                                                  case AvailableLanguages.Deutsch: return "Lokale Transformation"; 
                                                  case AvailableLanguages.Dutch: return "Lokale transformatie"; 
                                                  case AvailableLanguages.Espanol: return "Transformación local "; 
                                                  case AvailableLanguages.Suomi: return "Paikallinen muunnos"; 
                                                  default: return "Local transformation"; } } }

        /// <summary>
        /// Ellipsoid label on the projection settings. It is one of only three properties in this
        /// file with a Polish case. The other two are GPS_Compare_coordinates and
        /// Cellular_Connecting, so Polish users see English for every other label here.
        /// </summary>
        internal string Projection_Ellipsoide
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Ellipsoid"; 
                                                  case AvailableLanguages.Norwegian: return "Ellipsoide"; 
                                                  case AvailableLanguages.Danish: return "Ellipsoid"; 
                                                  case AvailableLanguages.Deutsch: return "Ellipsoid"; 
                                                  case AvailableLanguages.Dutch: return "Ellipsoïde"; 
                                                  case AvailableLanguages.Espanol: return "Elipsoide"; 
                                                  // With this case present, a Polish user gets this
                                                  // literal rather than the default. Remove it and
                                                  // Polish falls back to the default English text.
                                                  case AvailableLanguages.Polish: return "Elipsoida"; 
                                                  case AvailableLanguages.Suomi: return "Ellipsoidi"; 
                                                  default: return "Ellipsoid"; } } }
        
        /// <summary>
        /// Text for comparing coordinates. Like Projection_Ellipsoide, it names eight languages
        /// including Polish, and only a language outside those eight reaches the default.
        /// </summary>
        internal string GPS_Compare_coordinates
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Jämför"; 
                                                  case AvailableLanguages.Norwegian: return "Sammenlign koordinater"; 
                                                  case AvailableLanguages.Danish: return "Compare coordinates"; 
                                                  case AvailableLanguages.Deutsch: return "Koordinaten vergleichen"; 
                                                  case AvailableLanguages.Dutch: return "Vergelijk coordinaten"; 
                                                  case AvailableLanguages.Espanol: return "Comparar coordenadas"; 
                                                  // The literal is returned exactly as stored, because
                                                  // this getter does no encoding or conversion; any
                                                  // change to how it displays has to be made in the
                                                  // literal itself.
                                                  case AvailableLanguages.Polish: return "Porównaj wspó³rzêdne"; 
                                                  case AvailableLanguages.Suomi: return "Vertaile koordinaatteja"; 
                                                  default: return "Compare coordinates"; } } }



        /// <summary>
        /// Label for the central meridian of a projection. Spanish has a case here, while Polish
        /// falls to the default English text.
        /// </summary>
        internal string Projection_CentralMeridian
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Central meridian"; 
                                                  case AvailableLanguages.Norwegian: return "Sentral meridian"; 
                                                  case AvailableLanguages.Danish: return "Central meridian"; 
                                                  case AvailableLanguages.Deutsch: return "Zentralmeridian"; 
                                                  case AvailableLanguages.Dutch: return "Centrale meridian"; 
                                                  case AvailableLanguages.Espanol: return "Meridiano central"; 
                                                  case AvailableLanguages.Suomi: return "Keskeinen pituuspiiri"; 
                                                  // The closing brace of this property sits on the
                                                  // next line, unlike the Helmert properties, but the
                                                  // lookup and its behaviour are the same.
                                                  default: return "Central meridian"; } }
        }
          
        /// <summary>
        /// Label for the false easting of a projection. The German case uses a longer technical
        /// term, and the Dutch and Spanish cases add an axis letter in parentheses, so the width of
        /// a label showing this text must allow for the longest variant.
        /// </summary>
        internal string ProjectionFalseEast
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Falsk öst"; 
                                                  case AvailableLanguages.Norwegian: return "Falsk øst"; 
                                                  case AvailableLanguages.Danish: return "False east"; 
                                                  case AvailableLanguages.Deutsch: return "Additionskonstante Rechtswert"; 
                                                  case AvailableLanguages.Dutch: return "Verschuiving Oost (X)";
                                                  // The Spanish string includes the letters X and E in
                                                  // parentheses, which widens the text compared with
                                                  // the default.
                                                  case AvailableLanguages.Espanol: return "Falsa X(E)"; 
                                                  case AvailableLanguages.Suomi: return "Virheellinen itäinen"; 
                                                  default: return "False east"; } }
        }
        
        /// <summary>
        /// Label for the false northing. It pairs with ProjectionFalseEast and has the same set of
        /// language cases, so a new language added to one should usually be added to the other to
        /// keep the two labels consistent.
        /// </summary>
        internal string ProjectionFalseNorth 
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Falsk norr"; 
                                                  case AvailableLanguages.Norwegian: return "Falsk nord"; 
                                                  case AvailableLanguages.Danish: return "False north"; 
                                                  case AvailableLanguages.Deutsch: return "Additionskonstante Hochwert"; 
                                                  case AvailableLanguages.Dutch: return "Verschuiving Noord (Y)"; 
                                                  case AvailableLanguages.Espanol: return "Falsa Y(N)"; 
                                                  case AvailableLanguages.Suomi: return "Virheellinen pohjoinen"; 
                                                  default: return "False north"; } }
        }
        
        /// <summary>
        /// Label for the latitude of the projection origin. Spanish has no case here, so Spanish
        /// and Polish users both get the default English text.
        /// </summary>
        internal string Projection_NorthOrigin    
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Breddgrad origo"; 
                                                  case AvailableLanguages.Norwegian: return "Breddegrad origo"; 
                                                  case AvailableLanguages.Danish: return "Latitude of origin"; 
                                                  case AvailableLanguages.Deutsch: return "Ursprungsbreite"; 
                                                  case AvailableLanguages.Dutch: return "Breedtegraad van herkomst"; 
                                                  case AvailableLanguages.Suomi: return "Leveyspiirin nollapiste"; 
                                                  default: return "Latitude of origin"; } }
        }
        
        /// <summary>
        /// Label for the longitude of the projection origin. It uses the same six named languages
        /// as Projection_NorthOrigin, so Spanish and Polish again fall back to English.
        /// </summary>
        internal string Projection_EastOrigin     
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Längdgrad origo"; 
                                                  case AvailableLanguages.Norwegian: return "Lengdegrad origo"; 
                                                  case AvailableLanguages.Danish: return "Longitude of origin"; 
                                                  case AvailableLanguages.Deutsch: return "Ursprungslänge"; 
                                                  case AvailableLanguages.Dutch: return "Lengtegraad van herkomst"; 
                                                  case AvailableLanguages.Suomi: return "Pituuspiirin nollapiste"; 
                                                  default: return "Longitude of origin"; } }
        }
        
        /// <summary>
        /// Name of the transverse Mercator projection. Most cases return the same wording,
        /// differing only in capitalisation for German, while the Spanish and Finnish cases give
        /// translated names.
        /// </summary>
        internal string Projection_TransverseMercator
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Transverse mercator"; 
                                                  case AvailableLanguages.Norwegian: return "Transverse mercator"; 
                                                  case AvailableLanguages.Danish: return "Transverse mercator"; 
                                                  case AvailableLanguages.Deutsch: return "Transverse Mercator"; 
                                                  case AvailableLanguages.Dutch: return "Transverse mercator"; 
                                                  // The Spanish case appends the abbreviation TM in
                                                  // parentheses, which makes it longer than the
                                                  // default.
                                                  case AvailableLanguages.Espanol: return "Transversa de Mercator(TM)"; 
                                                  case AvailableLanguages.Suomi: return "Transversaali Mercatorin projektio"; 
                                                  default: return "Transverse mercator"; } }
        }

        /// <summary>
        /// Name of the double stereographic projection. The Norwegian and Danish cases return the
        /// same string as default, and Spanish has no case, so Spanish users also see the default.
        /// </summary>
        internal string Projection_DoubleStereoGraphic
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Dubbel stereografisk"; 
                                                  case AvailableLanguages.Norwegian: return "Double stereographic"; 
                                                  case AvailableLanguages.Danish: return "Double stereographic"; 
                                                  case AvailableLanguages.Deutsch: return "Doppelprojektion"; 
                                                  case AvailableLanguages.Dutch: return "Dubbel stereografisch"; 
                                                  case AvailableLanguages.Suomi: return "Tupla stereografinen"; 
                                                  default: return "Double stereographic"; } }
        }
        
        /// <summary>
        /// Name of the universal transverse Mercator projection. The Dutch and Spanish cases add
        /// the abbreviation UTM, while every other listed case gives only the full name.
        /// </summary>
        internal string Projection_UniversalTransverseMercator
        { get { switch (enumAvailableLanguages) { case AvailableLanguages.Swedish: return "Universal transverse mercator"; 
                                                  case AvailableLanguages.Norwegian: return "Universal transverse mercator"; 
                                                  case AvailableLanguages.Danish: return "Universal transverse mercator"; 
                                                  case AvailableLanguages.Deutsch: return "Universal Transverse Mercator"; 
                                                  case AvailableLanguages.Dutch: return "Universal transverse mercator (UTM)"; 
                                                  case AvailableLanguages.Espanol: return "Universal Transversa de Mercator(UTM)"; 
                                                  case AvailableLanguages.Suomi: return "Universaali transversaali Mercatorin projektio"; 
                                                  default: return "Universal transverse mercator"; } }
        }
        
        //-----Cellular strings
        internal string Cellular_ApnHasToBeEnteredManually
        {
            // The cellular properties from here on use a multi-line layout, but each works exactly
            // like the one-line properties above: one switch, with a return in every branch.
            get
            {
                // The current language is read fresh on every access, so two reads either side of
                // a language change can return different text.
                switch (enumAvailableLanguages)
                {
                    // None of the cellular properties except Cellular_Connecting has an Espanol
                    // case, so Spanish users see the default English text on these screens.
                    case AvailableLanguages.Swedish: return "Skriv in APN manuellt";
                    case AvailableLanguages.Norwegian: return "APN må skrives inn manuelt";
                    case AvailableLanguages.Danish: return "APN has to be entered manually";
                    case AvailableLanguages.Deutsch: return "APN has to be entered manually";
                    case AvailableLanguages.Dutch: return "APN handmatig invoeren";
                    case AvailableLanguages.Suomi: return "APN tulee syöttää manuaalisesti";
                    default: return "APN has to be entered manually";
                }
            }
        }

        /// <summary>
        /// Label for choosing the cellular network. The Danish and German cases return the same
        /// English string as default, so only Swedish, Norwegian, Dutch and Finnish differ from it.
        /// </summary>
        internal string Cellular_NetworkSelection
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Nätverksval";
                    case AvailableLanguages.Norwegian: return "Nettverksvalg";
                    case AvailableLanguages.Danish: return "Network selection";
                    case AvailableLanguages.Deutsch: return "Network selection";
                    case AvailableLanguages.Dutch: return "Netwerk selectie";
                    case AvailableLanguages.Suomi: return "Verkon valinta";
                    default: return "Network selection";
                }
            }
        }

        /// <summary>
        /// Label for the phone number field. The Danish and German cases repeat the default English
        /// text, and the Swedish and Norwegian cases return identical strings to each other.
        /// </summary>
        internal string Cellular_PhoneNumber
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Telefonnummer";
                    case AvailableLanguages.Norwegian: return "Telefonnummer";
                    case AvailableLanguages.Danish: return "Phone number";
                    case AvailableLanguages.Deutsch: return "Phone number";
                    case AvailableLanguages.Dutch: return "Telefoonnummer";
                    case AvailableLanguages.Suomi: return "Puhelinnumero";
                    default: return "Phone number";
                }
            }
        }

        /// <summary>
        /// Label for the SIM card identification number. As in most cellular properties, Danish and
        /// German return the default English wording.
        /// </summary>
        internal string Cellular_SIMNumber
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "SIM Id nummer";
                    case AvailableLanguages.Norwegian: return "SIM id nummer";
                    case AvailableLanguages.Danish: return "SIM id number";
                    case AvailableLanguages.Deutsch: return "SIM id number";
                    case AvailableLanguages.Dutch: return "SIM nummer";
                    case AvailableLanguages.Suomi: return "SIM kortin ID numero";
                    default: return "SIM id number";
                }
            }
        }

        /// <summary>
        /// Message asking the user to connect the GNSS receiver and restart the system. It is a
        /// full sentence rather than a short label, so the control that shows it has to fit the
        /// longest variant, here the Finnish one.
        /// </summary>
        internal string Cellular_ZalriViaGNSSNOtCorrectlyInitialised
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    // The Swedish text writes the product name with different capitalisation from
                    // the other cases; this getter returns it exactly as stored.
                    case AvailableLanguages.Swedish: return "Anslut Zalrivia GNSS och starta om systemet";
                    case AvailableLanguages.Norwegian: return "Koble til ZalriVia GNSS og restart systemet";
                    case AvailableLanguages.Danish: return "Connect ZalriVia GNSS and restart system";
                    case AvailableLanguages.Deutsch: return "ZalriVia GNSS verbinden und das System neu starten";
                    case AvailableLanguages.Dutch: return "Sluit GNSS ontvanger aan en herstart de gehele set";
                    case AvailableLanguages.Suomi: return "YhdistZalriVia GNSS vastaanottimeen ja käynnistä järjestelmä uudelleen";
                    default: return "Connect ZalriVia GNSS and restart system";
                }
            }
        }

        /// <summary>
        /// Label for the cellular service provider. German has its own translation here, unlike
        /// several neighbouring cellular properties where the German case repeats the English text.
        /// </summary>
        internal string Cellular_ServiceProvider
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Operatör";
                    case AvailableLanguages.Norwegian: return "Tjenesteyter";
                    case AvailableLanguages.Danish: return "Service provider";
                    case AvailableLanguages.Deutsch: return "Dienstanbieter";
                    case AvailableLanguages.Dutch: return "Service provider";
                    case AvailableLanguages.Suomi: return "Palvelun tarjoaja";
                    default: return "Service provider";
                }
            }
        }

        /// <summary>
        /// Label for the mobile network technology. Swedish and Norwegian return the same string,
        /// as do German and Dutch.
        /// </summary>
        internal string Cellular_Technology
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Teknologi";
                    case AvailableLanguages.Norwegian: return "Teknologi";
                    case AvailableLanguages.Danish: return "Technology";
                    case AvailableLanguages.Deutsch: return "Technologie";
                    case AvailableLanguages.Dutch: return "Technologie";
                    case AvailableLanguages.Suomi: return "Tekniikka";
                    default: return "Technology";
                }
            }
        }

        /// <summary>
        /// Label for the internet connection. Every case returns the same text as the default
        /// except Norwegian, so removing the other cases would not change the result for any
        /// language.
        /// </summary>
        internal string Cellular_Internet
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Internet";
                    // The only branch here whose text differs from the default.
                    case AvailableLanguages.Norwegian: return "Internett";
                    case AvailableLanguages.Danish: return "Internet";
                    case AvailableLanguages.Deutsch: return "Internet";
                    case AvailableLanguages.Dutch: return "Internet";
                    case AvailableLanguages.Suomi: return "Internet";
                    default: return "Internet";
                }
            }
        }

        /// <summary>
        /// Generic message shown when a cellular operation fails for a reason this text does not
        /// name. Each of the six listed languages has its own translation.
        /// </summary>
        internal string Cellular_UnknownError
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Okänt fel";
                    case AvailableLanguages.Norwegian: return "Ukjent feil";
                    case AvailableLanguages.Danish: return "Unknown error";
                    case AvailableLanguages.Deutsch: return "Unbekannter Fehler";
                    case AvailableLanguages.Dutch: return "Onbekende fout";
                    case AvailableLanguages.Suomi: return "Tuntematon virhe";
                    default: return "Unknown error";
                }
            }
        }

        /// <summary>
        /// Message shown when the user name or password for the mountpoint is rejected. It covers
        /// both fields in one sentence, so the message does not say which of the two is wrong.
        /// </summary>
        internal string Cellular_MountpointUserNameOrPasswordWrong
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Felaktigt användarnamn eller lösenord";
                    case AvailableLanguages.Norwegian: return "Brukernavn eller passord feil";
                    case AvailableLanguages.Danish: return "Username or password wrong";
                    case AvailableLanguages.Deutsch: return "Benutzername oder Passwort falsch";
                    case AvailableLanguages.Dutch: return "Gebruikersnaam of wachtwoord foutief";
                    case AvailableLanguages.Suomi: return "Käyttäjänimi tai salasana väärin";
                    default: return "Username or password wrong";
                }
            }
        }

        /// <summary>
        /// Label for the caster. Only the Finnish case returns different text; every other
        /// language, listed or not, gets the same word as the default.
        /// </summary>
        internal string Cellular_Caster
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Caster";
                    case AvailableLanguages.Norwegian: return "Caster";
                    case AvailableLanguages.Danish: return "Caster";
                    case AvailableLanguages.Deutsch: return "Caster";
                    case AvailableLanguages.Dutch: return "Caster";
                    // The single branch that gives this label a translated word rather than the
                    // shared default.
                    case AvailableLanguages.Suomi: return "Palveluntarjoaja";
                    default: return "Caster";
                }
            }
        }

        /// <summary>
        /// Status text shown when there is no mobile network connection. Each listed language has
        /// its own translation.
        /// </summary>
        internal string Cellular_NoPhoneSignal
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Ingen mobilförbindelse";
                    case AvailableLanguages.Norwegian: return "Ingen telefon nettverksforbindelse";
                    case AvailableLanguages.Danish: return "No phone network connection";
                    case AvailableLanguages.Deutsch: return "Keine Mobilfunk-Verbindung";
                    case AvailableLanguages.Dutch: return "Geen mobiele netwerk verbinding";
                    case AvailableLanguages.Suomi: return "Ei puhelinverkko yhteyttä";
                    default: return "No phone network connection";
                }
            }
        }

        /// <summary>
        /// Status text while a connection is being set up. This is the only cellular property with
        /// Espanol and Polish cases, eight languages in all, so it is the only cellular string that
        /// Spanish and Polish users see translated.
        /// </summary>
        internal string Cellular_Connecting
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Ansluter";
                    case AvailableLanguages.Norwegian: return "Kobler opp";
                    case AvailableLanguages.Danish: return "Connecting";
                    case AvailableLanguages.Deutsch: return "Verbindung wird hergestellt";
                    case AvailableLanguages.Dutch: return "Verbinden";
                    // Without this case, Spanish users would get the default text, as they do on
                    // every other cellular property.
                    case AvailableLanguages.Espanol: return "Conectando";
                    case AvailableLanguages.Suomi: return "Yhdistää";
                    case AvailableLanguages.Polish: return "£¹czenie";
                    default: return "Connecting";
                }
            }
        }

        /// <summary>
        /// Label for the cellular phone section. The Dutch case returns a short three-letter term,
        /// while the Danish and German cases return the default English text.
        /// </summary>
        internal string Cellular_CellPhone
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Mobiltelefon";
                    case AvailableLanguages.Norwegian: return "Mobiltelefon";
                    case AvailableLanguages.Danish: return "Cellular phone";
                    case AvailableLanguages.Deutsch: return "Cellular phone";
                    case AvailableLanguages.Dutch: return "GSM";
                    case AvailableLanguages.Suomi: return "Matkapuhelin";
                    default: return "Cellular phone";
                }
            }
        }

        /// <summary>
        /// Status text while the connection is being set up again. It is a separate property from
        /// Cellular_Connecting and has no Spanish or Polish case, so those users see translated
        /// text for connecting but English for reconnecting.
        /// </summary>
        internal string Cellular_ReConnecting
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Ansluter på nytt";
                    case AvailableLanguages.Norwegian: return "Kobler opp på nytt";
                    case AvailableLanguages.Danish: return "Reconnecting";
                    case AvailableLanguages.Deutsch: return "Neueinwahl";
                    case AvailableLanguages.Dutch: return "Opnieuw verbinden";
                    case AvailableLanguages.Suomi: return "Yhdistää uudelleen";
                    default: return "Reconnecting";
                }
            }
        }

        /// <summary>
        /// Status text for a connection that has stopped. The Finnish case uses a longer phrase
        /// than the other languages.
        /// </summary>
        internal string Cellular_Stopped
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Stoppat";
                    case AvailableLanguages.Norwegian: return "Stoppet";
                    case AvailableLanguages.Danish: return "Stopped";
                    case AvailableLanguages.Deutsch: return "Gestoppt";
                    case AvailableLanguages.Dutch: return "Gestopt";
                    case AvailableLanguages.Suomi: return "Lakannut toimimasta";
                    default: return "Stopped";
                }
            }
        }

        /// <summary>
        /// Status text after a successful login. German and Dutch use wording that refers to
        /// signing in, while Danish and the default return the same English word.
        /// </summary>
        internal string Cellular_Logged
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Loggad";
                    case AvailableLanguages.Norwegian: return "Logget";
                    case AvailableLanguages.Danish: return "Logged";
                    case AvailableLanguages.Deutsch: return "Eingeloggt";
                    case AvailableLanguages.Dutch: return "Aangemeld";
                    case AvailableLanguages.Suomi: return "Sisäänkirjautunut";
                    default: return "Logged";
                }
            }
        }

        /// <summary>
        /// Status text when a requested item cannot be found. It does not say what was missing, so
        /// the code that shows it supplies any context.
        /// </summary>
        internal string Cellular_NotFound
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "Ej funnen";
                    case AvailableLanguages.Norwegian: return "Ikke funnet";
                    case AvailableLanguages.Danish: return "Not found";
                    case AvailableLanguages.Deutsch: return "Nicht gefunden";
                    case AvailableLanguages.Dutch: return "Niet gevonden";
                    case AvailableLanguages.Suomi: return "Ei löytynyt";
                    default: return "Not found";
                }
            }
        }

        /// <summary>
        /// Status text while the SIM card is being switched. It has only two named cases, so
        /// Swedish, German, Dutch, Finnish, Spanish and Polish all get the default English text.
        /// </summary>
        internal string Cellular_SwitchingSim
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    // The Norwegian case is the only one that changes the result, because the
                    // Danish case below returns the same string as default.
                    case AvailableLanguages.Norwegian: return "Bytter SIM-kort";
                    case AvailableLanguages.Danish: return "Switching SIM-cards";
                    default: return "Switching SIM-cards";
                }
            }
        }

        /// <summary>
        /// Label for the SIM card PIN. The Swedish, Norwegian, Danish and Finnish cases all return
        /// the same string as default; only German and Dutch differ.
        /// </summary>
        internal string Cellular_SIMPin
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "SIM pin";
                    case AvailableLanguages.Norwegian: return "SIM pin";
                    case AvailableLanguages.Danish: return "SIM pin";
                    // The German text is noticeably longer than the other variants, which matters
                    // if a label is sized to fit it.
                    case AvailableLanguages.Deutsch: return "PIN der SIM-Karte";
                    case AvailableLanguages.Dutch: return "SIM PIN-code";
                    case AvailableLanguages.Suomi: return "SIM pin";
                    default: return "SIM pin";
                }
            }
        }

        /// <summary>
        /// Label for the SIM card PUK. It has the same set of cases as Cellular_SIMPin, and again
        /// only the German and Dutch strings differ from the default.
        /// </summary>
        internal string Cellular_SIMPuk
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Swedish: return "SIM puk";
                    case AvailableLanguages.Norwegian: return "SIM puk";
                    case AvailableLanguages.Danish: return "SIM puk";
                    case AvailableLanguages.Deutsch: return "PUK der SIM-Karte";
                    // The Dutch text mirrors its PIN counterpart. Keeping the two properties in
                    // step avoids a PIN label and a PUK label showing in different styles.
                    case AvailableLanguages.Dutch: return "SIM PUK-code";
                    case AvailableLanguages.Suomi: return "SIM puk";
                    default: return "SIM puk";
                }
            }
        }


    }
}
