/*
 * Supplies the display text for project, map projection and radio channel labels and messages, one
 * read-only string property per text, as one part of the partial AllTextStrings class. Every
 * getter switches on the class's SelectedLanguage value at the moment it is read and returns a
 * fixed literal for that language, so nothing is cached and a change of SelectedLanguage shows on
 * the next read. Which languages have their own case differs from property to property. A language
 * without a case reaches the default section, whose text is English. No getter has side effects,
 * and no call order is needed beyond setting SelectedLanguage before reading if a non-default text
 * is wanted.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        #region Properties

        /// <summary>
        /// Returns the storing-file label. Fourteen languages are listed here, but Danish is not,
        /// so Danish receives the English text through the default section.
        /// </summary>
        public string Project_StoringFile
        {
            get
            {
                // SelectedLanguage is read on each access, and the result is not stored anywhere,
                // so two reads made either side of a language change return different strings.
                switch (SelectedLanguage)
                {
                    // Each section ends in return because C# forbids falling through from one
                    // non-empty case section into the next. A new language case therefore needs
                    // its own return, or it will not compile.
                    case AvailableLanguages.English:

                        return "Storing file";

                    case AvailableLanguages.Norwegian:

                        return "Lagrer fil";

                    case AvailableLanguages.Swedish:

                        return "Sparar fil";

                    case AvailableLanguages.Czech:

                        return "Ukládání souboru";

                    case AvailableLanguages.Deutsch:

                        return "Speichere Datei";

                    case AvailableLanguages.Dutch:

                        return "Bestand opslaan";

                    case AvailableLanguages.Espanol:

                        return "Guardando fichero.";

                    case AvailableLanguages.French:

                        return "Fichier sauvegardé";

                    case AvailableLanguages.Italian:

                        return "Salva il file";

                    case AvailableLanguages.Russian:

                        return "Хранение файла";

                    case AvailableLanguages.Polish:

                        return "Zapisz plik";

                    case AvailableLanguages.Korean:

                        return "파일 저장";

                    case AvailableLanguages.Suomi:
                        return "Tallentaa tiedostoa";


                    case AvailableLanguages.Turkish:

                        return "dosya saklama";

                    // The default section catches any AvailableLanguages value not listed above,
                    // including an integer cast to the enum that matches no member. Since every
                    // path returns a literal, this getter never returns null.
                    default:

                        // This is the same text as the English case. Editing one without the other
                        // makes English users and unlisted languages see different wording.
                        return "Storing file";
                }
            }
        }

        /// <summary>
        /// Only English, Norwegian, Swedish, Deutsch, Dutch and Polish have their own text. Czech,
        /// Korean or any other unlisted language reaches the default and gets "Surface".
        /// </summary>
        public string Project_Surface
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Surface";

                    case AvailableLanguages.Norwegian:

                        return "Overflate";

                    case AvailableLanguages.Swedish:

                        return "Lager";

                    case AvailableLanguages.Deutsch:

                        return "Oberfläche";

                    // The Dutch text joins two terms with a slash. At 20 characters it is the
                    // longest value this property can return, which matters when sizing the
                    // control that shows it.
                    case AvailableLanguages.Dutch:

                        return "Oppervlakte/afwerkla";

                    case AvailableLanguages.Polish:

                        return "Powierzchnia";

                    default:

                        return "Surface";
                }
            }
        }

        /// <summary>
        /// There is no English case here. English, like every language other than the three listed,
        /// reaches the default and gets the English wording with "triangles" in brackets.
        /// </summary>
        public string Project_TerrainModel
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:

                        return "Terrengmodell(triangler)";

                    case AvailableLanguages.Swedish:

                        return "Terrängmodell (trianglar)";

                    case AvailableLanguages.Dutch:

                        return "Terreinmodel(driehoeken)";

                    // The default doubles as the English text, so changing it changes what English
                    // users see as well as every unlisted language.
                    default:

                        return "Terrain model(triangles)";
                }
            }
        }

        /// <summary>
        /// The switch holds only a default section, so every language, English included, receives
        /// "3D". Localizing it only needs a case added above the default.
        /// </summary>
        public string Project_ThreeD
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // The switch has no other sections, so this line is reached on every read
                    // regardless of SelectedLanguage.
                    default:

                        return "3D";
                }
            }
        }

        /// <summary>
        /// Returns the changed-today label. Thirteen languages are listed, and Danish and Korean
        /// are not, so those two get the English default.
        /// </summary>
        public string Project_Today
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Changed today";

                    case AvailableLanguages.Norwegian:

                        return "Endret i dag";

                    case AvailableLanguages.Swedish:

                        return "Ändrad idag";

                    case AvailableLanguages.Czech:

                        return "Změněno dnes";

                    case AvailableLanguages.Deutsch:

                        return "Heute geändert";

                    case AvailableLanguages.Dutch:

                        return "Vandaag gewijzigd";

                    case AvailableLanguages.Espanol:

                        return "Cambiado hoy";

                    case AvailableLanguages.French:

                        return "Changé aujourd'hui";

                    case AvailableLanguages.Italian:

                        return "Cambiato oggi";

                    case AvailableLanguages.Russian:

                        return "Изменен сегодня";

                    case AvailableLanguages.Suomi:
                        return "Vaihdettu tänään";


                    case AvailableLanguages.Turkish:

                        return "bugun degisti.";

                    case AvailableLanguages.Polish:

                        return "Dzisiejsze zmiany";

                    // This matches the English case word for word. Both must be kept in step when
                    // the English wording changes.
                    default:

                        return "Changed today";
                }
            }
        }

        /// <summary>
        /// Twelve languages are listed. Polish, Korean and Danish have no case and get "Two
        /// coordinates" from the default.
        /// </summary>
        public string Project_TwoCoordinates
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Two coordinates";

                    case AvailableLanguages.Norwegian:

                        return "To koordinater";

                    case AvailableLanguages.Swedish:

                        return "Två koordinater";

                    case AvailableLanguages.Czech:

                        return "Dvě souřadnice";

                    case AvailableLanguages.Deutsch:

                        return "Zwei Koordinaten";

                    case AvailableLanguages.Dutch:

                        return "Twee coördinaten";

                    case AvailableLanguages.Espanol:

                        return "Dos coordenadas";

                    case AvailableLanguages.French:

                        return "Deux coordonnées";

                    case AvailableLanguages.Italian:

                        return "Due coordinate";

                    case AvailableLanguages.Russian:

                        return "Две координаты";

                    case AvailableLanguages.Suomi:
                        return "Kaksi kordinaattia";


                    case AvailableLanguages.Turkish:

                        return "iki koordinat";

                    // This is the same text as the English case, reached by every language without
                    // its own section.
                    default:

                        return "Two coordinates";
                }
            }
        }

        /// <summary>
        /// Returns the message shown when a file's text encoding is rejected. The three encoding
        /// names are written into each literal rather than inserted at runtime, so changing the
        /// named encodings means editing every case and the default by hand.
        /// </summary>
        public string Project_UnsupportedXMLFileEncoding
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        // The return and its literal sit on two source lines only for length. The
                        // value is a single string with no line break inside it.
                        return
                            "Encoding is not supported. The file can therefore not be read. Please change the encoding to UTF-8, ISO-8859-1 or Windows-1252 and try again.";

                    case AvailableLanguages.Norwegian:

                        // The escaped quotes make the word Encoding appear inside double quotes in
                        // the displayed Norwegian text. The Swedish text below does the same.
                        return
                            "\"Encoding\" ikke støttet. Filen kan derfor ikke leses. Vennligst endre \"encoding\" til UTF-8, ISO-8859-1 eller Windows-1252 og prøv igjen.";

                    case AvailableLanguages.Swedish:

                        return
                            "\"Encoding\"Stöds ej, filen kan inte läsas. Ändra \"encoding\" till UTF-8, ISO-8859-1 eller Windows-1252 och försök igen.";

                    case AvailableLanguages.Czech:

                        return
                            "Kodovani neni podporováno. Proto nemuže být soubor načten. Prosím změňte UTF-8, ISO-8859-1 nebo Windows-1252 a zkuste načíst soubor znovu.";

                    case AvailableLanguages.Deutsch:

                        return
                            "Enkodierung nicht unterstützt. Die Datei kann deshalb nicht gelesen werden. Bitte Kodierung auf UTF-8, ISO-8859-1 oder Windows -1252 ändern.";

                    case AvailableLanguages.Dutch:

                        return
                            "Encoding wordt niet ondersteund. Het bestand kan daarom niet worden gelezen. Pas de codering aan naar UTF-8, ISO-8859-1 of Windows-1252 en probeer het opnieuw.";

                    case AvailableLanguages.Espanol:

                        return
                            "Codificación no válida. El fichero no puede leerse. Por favor cambie la codificación a UTF-8, ISO-8859-1 o Windows-1252 e inténtelo de nuevo.";

                    case AvailableLanguages.French:

                        return
                            "Le codage n'est impossible.le Fichier ne peut être lu. Change le codage par UTF-8, ISO-8859-1 ou Windows-1252 et essaye encore.";

                    case AvailableLanguages.Italian:

                        return
                            "Codifica non supportata. Il file non può quindi essere letto. Si prega di modificare la codifica UTF-8, ISO-8859-1 o Windows-1252 e riprovare";

                    case AvailableLanguages.Russian:

                        return
                            "Кодирование не поддерживается, поэтому файл не может быть прочитан. Измените кодирование на UTF-8, ISO-8859-1 или Windows-1252 и попробуйте снова.";

                    case AvailableLanguages.Suomi:
                        return
                            "Koodausta ei tueta. Tiedostoa ei voida lukea. Vaihda koodaus UTF-8, ISO-8859-1 tai Windows-1252 ja kokeile uudelleen.";


                    case AvailableLanguages.Turkish:

                        return
                            "kodlama desteklenmiyor.Dosya da okunamıyor.Lütfen kodu UTF-8, ISO-8859-1 yada Windows-1252 olarak degistirin ve tekrar deneyin.";

                    case AvailableLanguages.Polish:

                        return
                            "Plik nie mo¿e byæ wczytany. Proszê zmieniæ kodowanie na UTF-8, ISO-8859-1 lub Windows-1252 i spróbuj ponownie.";

                    // Korean has its own text here, while Danish does not and gets the English
                    // message from the default.
                    case AvailableLanguages.Korean:

                        return
                            "인코딩이 지원되지 않아 파일을 읽을 수 없습니다. 인코딩을 UTF-8, ISO-8859-1 또는 Windows-1252 으로 변경하고 다시 시도하세요.";

                    default:

                        // This repeats the English case exactly. A change to the English message
                        // must be made in both places, or unlisted languages show the old text.
                        return
                            "Encoding is not supported. The file can therefore not be read. Please change the encoding to UTF-8, ISO-8859-1 or Windows-1252 and try again.";
                }
            }
        }

        /// <summary>
        /// Has no English case, so English users get "Land XML version" from the default. Eleven
        /// languages are listed, and Deutsch, Polish and Danish also fall to the default.
        /// </summary>
        public string Project_XMLVersion
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:

                        return "Versjon Land XML";

                    case AvailableLanguages.Swedish:

                        return "Version land XMl";

                    case AvailableLanguages.Czech:

                        return "LandXML verze";

                    case AvailableLanguages.Dutch:

                        return "Land XML versie";

                    case AvailableLanguages.Espanol:

                        return "Versión LandXML";

                    case AvailableLanguages.French:

                        return "Version Land XML";

                    case AvailableLanguages.Italian:

                        return "Land XML versione";

                    case AvailableLanguages.Russian:

                        return "Версия Land XML";

                    case AvailableLanguages.Suomi:
                        // The Suomi text is the name alone, with no word for version, so it is
                        // shorter than the other texts of this property.
                        return "Land XML";


                    case AvailableLanguages.Turkish:

                        return "XML alan versiyonu";

                    case AvailableLanguages.Korean:

                        return "Land XML 버전";

                    default:

                        // Reached by English and by every language not listed above.
                        return "Land XML version";
                }
            }
        }

        /// <summary>
        /// Six languages are listed. Swedish, French and the others without a case get "Central
        /// meridian" from the default, which is also the English text.
        /// </summary>
        public string Projection_CentralMeridian
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Central meridian";

                    case AvailableLanguages.Norwegian:

                        return "Sentral meridian";

                    case AvailableLanguages.Dutch:

                        return "Centrale meridian";

                    case AvailableLanguages.Espanol:

                        return "Meridiano central";

                    case AvailableLanguages.Deutsch:

                        return "Zentralmeridian";

                    case AvailableLanguages.Suomi:
                        return "Keskeinen pituuspiiri";

                    default:

                        return "Central meridian";
                }
            }
        }

        /// <summary>
        /// Only Deutsch, Swedish, Dutch and Suomi have their own text. English has no case and is
        /// served by the default.
        /// </summary>
        public string Projection_DoubleStereoGraphic
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:

                        return "Doppelprojektion";

                    case AvailableLanguages.Swedish:

                        return "Dubbel stereografisk";

                    case AvailableLanguages.Dutch:

                        return "Dubbel stereografisch";

                    case AvailableLanguages.Suomi:
                        return "Tupla stereografinen";

                    default:

                        return "Double stereographic";
                }
            }
        }

        /// <summary>
        /// The property is named for east, but every text it returns speaks of the longitude of
        /// origin. Go by the returned strings when choosing where to show it.
        /// </summary>
        public string Projection_EastOrigin
        {
            get
            {
                // The same six languages are listed here as in Projection_NorthOrigin. Adding a
                // language to one of the pair usually calls for adding it to the other so the two
                // labels match.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Longitude of origin";

                    case AvailableLanguages.Norwegian:

                        return "Lengdegrad origo";

                    case AvailableLanguages.Dutch:

                        return "Lengtegraad van herkomst";

                    case AvailableLanguages.Deutsch:

                        return "Ursprungslänge";

                    case AvailableLanguages.Suomi:
                        return "Pituuspiirin nollapiste";

                    case AvailableLanguages.Swedish:

                        return "Längdgrad origo";

                    // English and any unlisted language, for example Czech, get this text.
                    default:

                        return "Longitude of origin";
                }
            }
        }

        /// <summary>
        /// Norwegian, Espanol, Dutch, Polish and Suomi have their own spelling. English, Swedish,
        /// Deutsch and the rest get "Ellipsoid" from the default.
        /// </summary>
        public string Projection_Ellipsoide
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:

                        return "Ellipsoide";

                    case AvailableLanguages.Espanol:

                        return "Elipsoide";

                    case AvailableLanguages.Dutch:

                        return "Ellipsoïde";

                    case AvailableLanguages.Polish:

                        return "Elipsoida";

                    case AvailableLanguages.Suomi:
                        return "Ellipsoidi";

                    default:

                        return "Ellipsoid";
                }
            }
        }

        /// <summary>
        /// Named for north, but every text speaks of the latitude of origin. It pairs with
        /// Projection_EastOrigin and lists the same six languages.
        /// </summary>
        public string Projection_NorthOrigin
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Latitude of origin";

                    case AvailableLanguages.Norwegian:

                        return "Breddegrad origo";

                    case AvailableLanguages.Dutch:

                        return "Breedtegraad van herkomst";

                    case AvailableLanguages.Deutsch:

                        return "Ursprungsbreite";

                    case AvailableLanguages.Suomi:
                        return "Leveyspiirin nollapiste";

                    case AvailableLanguages.Swedish:

                        return "Breddgrad origo";

                    // Same text as the English case, for every language without its own section.
                    default:

                        return "Latitude of origin";
                }
            }
        }

        /// <summary>
        /// Only Espanol and Suomi are translated. The Espanol text also appends the abbreviation
        /// TM, which the default text lacks.
        /// </summary>
        public string Projection_TransverseMercator
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Espanol:

                        return "Transversa de Mercator(TM)";

                    case AvailableLanguages.Suomi:
                        return "Transversaali Mercatorin projektio";


                    default:

                        return "Transverse mercator";
                }
            }
        }

        /// <summary>
        /// The Dutch text is the default English wording with " (UTM)" appended, and Espanol also
        /// appends (UTM). English users get the default without the abbreviation.
        /// </summary>
        public string Projection_UniversalTransverseMercator
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:

                        return "Universal transverse mercator (UTM)";

                    case AvailableLanguages.Espanol:

                        return "Universal Transversa de Mercator(UTM)";

                    case AvailableLanguages.Suomi:
                        return "Universaali transversaali Mercatorin projektio";


                    default:

                        return "Universal transverse mercator";
                }
            }
        }

        /// <summary>
        /// Returns the false east label. It lists the same seven languages, in the same order, as
        /// ProjectionFalseNorth, so the two labels stay translated together.
        /// </summary>
        public string ProjectionFalseEast
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "False east";

                    case AvailableLanguages.Norwegian:

                        return "Falsk øst";

                    case AvailableLanguages.Deutsch:

                        return "Additionskonstante Rechtswert";

                    case AvailableLanguages.Dutch:

                        // The Dutch text adds the axis letter X, and the Espanol text adds both X
                        // and E, so these labels are longer than the English default.
                        return "Verschuiving Oost (X)";

                    case AvailableLanguages.Espanol:

                        return "Falsa X(E)";

                    case AvailableLanguages.Suomi:
                        return "Virheellinen itäinen";

                    case AvailableLanguages.Swedish:

                        return "Falsk öst";

                    default:

                        return "False east";
                }
            }
        }

        /// <summary>
        /// Pairs with ProjectionFalseEast. The Dutch and Espanol texts add the axis letter Y, and
        /// the Espanol text also adds N.
        /// </summary>
        public string ProjectionFalseNorth
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "False north";

                    case AvailableLanguages.Norwegian:

                        return "Falsk nord";

                    case AvailableLanguages.Deutsch:

                        return "Additionskonstante Hochwert";

                    case AvailableLanguages.Dutch:

                        return "Verschuiving Noord (Y)";

                    case AvailableLanguages.Espanol:

                        return "Falsa Y(N)";

                    case AvailableLanguages.Suomi:
                        return "Virheellinen pohjoinen";

                    case AvailableLanguages.Swedish:

                        return "Falsk norr";

                    default:

                        // English and unlisted languages, such as Czech, get this text.
                        return "False north";
                }
            }
        }

        /// <summary>
        /// Returns the confirmation question shown before a radio channel change. Fifteen languages
        /// are listed, Danish among them, but the default still serves any value outside them.
        /// </summary>
        public string Radio_AreYouSureYouWantToChangeRadioChannel
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Are you sure you want to change radio channel?";

                    case AvailableLanguages.Norwegian:

                        return "Er du sikker på at du vil bytte radiokanal?";

                    case AvailableLanguages.Deutsch:

                        return "Sind Sie sicher, das Sie den Funkkanal ändern wollen?";

                    case AvailableLanguages.Dutch:

                        return "Weet u zeker dat u het sensor-radiokanaal wilt wijzigen?";

                    case AvailableLanguages.Espanol:

                        return "¿Desea cambiar el canal de radio?.";

                    case AvailableLanguages.French:

                        return "Etes vous sur de vouloir changer le canal radio?";

                    case AvailableLanguages.Italian:

                        return "Sei sicuro di voler cambiare il canale radio?";

                    case AvailableLanguages.Russian:

                        return "Уверены, что хотите изменить радио канал?";

                    case AvailableLanguages.Suomi:

                        return "Oletko varma, että haluat vaihtaa radiokanavan?";

                    case AvailableLanguages.Swedish:

                        return "Är det säkert att du vill byta radiokanal?";

                    case AvailableLanguages.Turkish:

                        return "radyo kanalı degistirmek istediginden eminmisin?";

                    case AvailableLanguages.Polish:

                        return "Jesteœ pewny ze chcesz zmienic kanal?";

                    // Danish returns the same sentence as the Norwegian case. The two are kept as
                    // separate sections, so either can be changed without affecting the other.
                    case AvailableLanguages.Danish:

                        return "Er du sikker på at du vil bytte radiokanal?";

                    case AvailableLanguages.Czech:

                        return "Určite chcete změnit radiový kanál?";

                    case AvailableLanguages.Korean:

                        return "무선 채널을 변경 할 까요?";

                    // This text is identical to the English case. Keep the two in step.
                    default:

                        return "Are you sure you want to change radio channel?";
                }
            }
        }

        /// <summary>
        /// Norwegian, Deutsch, Swedish, Polish and Danish all return "Kanal" from separate sections
        /// rather than stacked case labels, so each can be changed alone.
        /// </summary>
        public string Radio_Channel
        {
            get
            {
                // The same fifteen languages are listed here as in the confirmation question
                // above.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Channel";

                    case AvailableLanguages.Norwegian:

                        return "Kanal";

                    case AvailableLanguages.Deutsch:

                        return "Kanal";

                    case AvailableLanguages.Dutch:

                        return "Kanaal";

                    case AvailableLanguages.Espanol:

                        return "Canal";

                    case AvailableLanguages.French:

                        return "Canal";

                    case AvailableLanguages.Italian:

                        return "Canale";

                    case AvailableLanguages.Russian:

                        return "Канал";

                    case AvailableLanguages.Suomi:

                        return "Kanava";

                    case AvailableLanguages.Swedish:

                        return "Kanal";

                    case AvailableLanguages.Turkish:

                        return "kanal";

                    case AvailableLanguages.Polish:

                        return "Kanal";

                    case AvailableLanguages.Danish:

                        return "Kanal";

                    case AvailableLanguages.Czech:

                        return "Kanál";

                    case AvailableLanguages.Korean:

                        return "채널";

                    // Reached only by values outside the fifteen listed languages, and it gives
                    // the English text.
                    default:

                        return "Channel";
                }
            }
        }

        /// <summary>
        /// Named for frequency, but every text speaks of sensors on different radio channels.
        /// Fifteen languages are listed, Danish and Korean included.
        /// </summary>
        public string Radio_ErrorDifferentFreq
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Error. Sensors with different radio channels.";

                    case AvailableLanguages.Norwegian:

                        return "Feil. Sensorer med forskjellig radiokanal.";

                    case AvailableLanguages.Deutsch:

                        return "Fehler. Sensoren mit verschiedenen Funkkanälen.";

                    case AvailableLanguages.Dutch:

                        return "Fout. Sensoren met afwijkende radiokanalen.";

                    case AvailableLanguages.Espanol:

                        return "Error. Sensores con diferentes canales de radio.";

                    case AvailableLanguages.French:

                        return "Erreur. Capteurs avec differents canal radio.";

                    case AvailableLanguages.Italian:

                        return "Errore. Sensore con canale radio differente";

                    case AvailableLanguages.Russian:

                        return "Ошибка. Датчики с разными радио каналами.";

                    case AvailableLanguages.Suomi:

                        return "Virhe. Anturit toisella radiokanavalla";

                    case AvailableLanguages.Swedish:

                        return "Fel! Sensorer med olika radiokanal.";

                    case AvailableLanguages.Turkish:

                        return "hata.farklı radyo kanallı sensor.";

                    case AvailableLanguages.Polish:

                        return "Error. Czujnik dziala na innym kanale";

                    // The Danish text is worded differently from the Norwegian case, unlike in the
                    // confirmation question, so the two are not copies of each other.
                    case AvailableLanguages.Danish:

                        return "Fejl. Sensor med forskellige radiokanaler.";

                    case AvailableLanguages.Czech:

                        return "Chyba: Senzory s rozdílným radiovým kanálem.";

                    case AvailableLanguages.Korean:

                        return "오류. 센서가 다른 무선 채널입니다.";

                    // This matches the English case. Changing the English message means changing
                    // this line too.
                    default:

                        return "Error. Sensors with different radio channels.";
                }
            }
        }

        /// <summary>
        /// Returns the last-used label. Fourteen languages are listed, and unlike the other radio
        /// properties Danish has no case here, so Danish users get "Last used" from the default.
        /// </summary>
        public string Radio_LastUsed
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Last used";

                    case AvailableLanguages.Norwegian:

                        return "Sist brukt";

                    case AvailableLanguages.Deutsch:

                        return "Zuletzt verwendet";

                    case AvailableLanguages.Dutch:

                        return "Laatst gebruikt";

                    case AvailableLanguages.Espanol:

                        return "Último usado";

                    case AvailableLanguages.French:

                        return "Utilisé en dernier";

                    case AvailableLanguages.Italian:

                        return "Ultimo usato";

                    case AvailableLanguages.Russian:

                        return "Последний использованный";

                    case AvailableLanguages.Suomi:

                        return "Viimeksi käytetty";

                    case AvailableLanguages.Swedish:

                        return "Senast använd";

                    case AvailableLanguages.Turkish:

                        return "son kullanım";

                    case AvailableLanguages.Polish:

                        return "Ostatnio uzywany";

                    case AvailableLanguages.Czech:

                        return "Poslední použité";

                    case AvailableLanguages.Korean:

                        return "마지막 사용";

                    // Serves Danish and any other unlisted language with the English text.
                    default:

                        return "Last used";
                }
            }
        }

        /// <summary>
        /// Returns the plural heading, as opposed to the singular label in Radio_Channel. The same
        /// fifteen languages are listed as in that property.
        /// </summary>
        public string Radio_RadioChannels
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:

                        return "Radio channels";

                    case AvailableLanguages.Norwegian:

                        return "Radiokanaler";

                    case AvailableLanguages.Deutsch:

                        return "Funkkanäle";

                    case AvailableLanguages.Dutch:

                        return "Radio kanalen";

                    case AvailableLanguages.Espanol:

                        return "Canales radio";

                    case AvailableLanguages.French:

                        return "Canals radio";

                    case AvailableLanguages.Italian:

                        return "Canali radio";

                    case AvailableLanguages.Russian:

                        return "Радио каналы";

                    case AvailableLanguages.Suomi:

                        return "Radiokanavat";

                    case AvailableLanguages.Swedish:

                        return "Radiokanaler";

                    case AvailableLanguages.Turkish:

                        return "radyo kanalı";

                    case AvailableLanguages.Polish:

                        return "Radio kanal";

                    // Danish returns "Radiokanaler", the same text as the Norwegian and Swedish
                    // cases.
                    case AvailableLanguages.Danish:

                        return "Radiokanaler";

                    case AvailableLanguages.Czech:

                        return "Radiové kanály";

                    case AvailableLanguages.Korean:

                        return "무선 채널";

                    // Reached only by values outside the fifteen listed languages, and it returns
                    // the English heading.
                    default:

                        return "Radio channels";
                }
            }
        }
        #endregion

#pragma warning restore 1591
#pragma warning restore SA1600
    }
}
