/*
 * Supplies the user-interface texts for GNSS positioning, reference point measurement and
 * slew-centre setup, one get-only string property per message. Each getter switches on the
 * enumAvailableLanguages value of the partial class and returns the literal for that language. The
 * value is read again at every access, so a language change shows up on the next read with no
 * refresh step. Languages without a case of their own get the English wording, either from a
 * default section or from a return placed after the switch. No property has side effects or reads
 * another, so they can be read in any order.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
       /// <summary>
       /// Label text for a horizontal error value. With enumAvailableLanguages set to Swedish the
       /// getter returns "Horisontellt fel". English and Danish have no case here, so both land in
       /// the default section and get "Horizontal error".
       /// </summary>
       internal string GPS_HorizontalPositionRMSerror         
       {
             get
              {
              // The default section sits between the cases, but C# checks every case label first
              // and takes default only when none matches, so its position changes no result. A
              // language given its own case anywhere in this switch takes precedence over the
              // default.
              switch (enumAvailableLanguages)
	         {
                     case AvailableLanguages.Czech:
                         return "Horizontální";
             
             // Reached for English, Danish and any other value without a case below. An enum
             // variable can also hold an integer that has no named member, and such a value ends
             // here as well.
             default:
                 return "Horizontal error";

                     // Every section ends in a return and a default exists, so the end of the
                     // switch cannot be reached and the getter needs no return after it. Giving
                     // the same language a second case label is a compile error, because switch
                     // labels must be distinct.
                     case AvailableLanguages.Norwegian:
                         return "Horisontal feil";
                     case AvailableLanguages.Dutch:
                         return "Horizontale fout";
                     case AvailableLanguages.Espanol:
                         return "EMC horizontal";
                     case AvailableLanguages.French:
                         return "Erreur horizontale";
                     case AvailableLanguages.Italian:
                         return "Errore scarto orizz.";
                     case AvailableLanguages.Russian:
                         return "Горизонт. ошибка RMS";
                     case AvailableLanguages.Swedish:
                         return "Horisontellt fel";
                     case AvailableLanguages.Turkish:
                         return "yatay hatası";
                     case AvailableLanguages.Deutsch:
                         return "Horizontaler Fehler";
                     case AvailableLanguages.Polish:
                         return "Horizontal error";
                     case AvailableLanguages.Korean:
                         return "수평 RMS 오차";
                     case AvailableLanguages.Suomi:
                         return "Horisontaalinen virhe";
	        }
              }
         }
              
              

	/// <summary>
	/// Yields "COM2" for every language, because each case and the default return the same literal.
	/// The value of enumAvailableLanguages therefore never changes the result, but each language
	/// still has its own section, so editing one case's text changes only that language.
	/// </summary>
	internal string GPS_Com2
    {
             get
              {
              // String literals are interned in .NET, so each read returns the same string
              // instance and allocates nothing, whichever section matches.
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
                    return "COM2";
			
             // Used for English, Danish and any unlisted value; it gives the same text as the
             // listed cases.
             default:
                    return "COM2";
               
             case AvailableLanguages.Norwegian:
                 return "COM2";
             case AvailableLanguages.Swedish:
                 return "COM2";
             case AvailableLanguages.Deutsch:
                 return "COM2";
             case AvailableLanguages.Suomi:
                 return "COM2";

             case AvailableLanguages.Dutch:
                 return "COM2";     
             case AvailableLanguages.Espanol:
                 return "COM2";     
             case AvailableLanguages.French:
                 return "COM2";     
             case AvailableLanguages.Italian:
                 return "COM2";   
             case AvailableLanguages.Russian:
                 return "COM2";    
             case AvailableLanguages.Turkish:
                 return "COM2";    
             case AvailableLanguages.Polish:
                 return "COM2";    
             case AvailableLanguages.Korean:
                 return "COM2";   
	        }
              }
         }


	/// <summary>
	/// Prompt to install a position system. For example, Dutch yields "Installeer positiesysteem",
	/// and English, which has no case, falls to the default "Install position system".
	/// </summary>
	internal string GPS_NoPositionSystemInstalled
    {
             get
              {
              // The cases are unordered, so a translation can be added or moved without changing
              // the result for any other language.
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Instalace souřadnicového systemu";
			
        // The English wording used by every language not listed in this switch, including Danish.
        default:
            return "Install position system";
               
        case AvailableLanguages.Norwegian:
            return "Installer posisjonssystem";
        case AvailableLanguages.Swedish:
            return "Installera positionssystem";
        case AvailableLanguages.Deutsch:
            return "Installiere Positionssystem";
        case AvailableLanguages.Suomi:
            return "Asenna paikannusjärjestelmä";

        case AvailableLanguages.Dutch:
            return "Installeer positiesysteem";     
        case AvailableLanguages.Espanol:
            return "Instalar receptor GNSS";     
        case AvailableLanguages.French:
            return "Systéme de position installé";     
        case AvailableLanguages.Italian:
            return "Installa sistema di posizionamento";   
        case AvailableLanguages.Russian:
            return "Задать положение системы";    
        case AvailableLanguages.Turkish:
            return "pozisyon sistemini yukle.";    
        case AvailableLanguages.Polish:
            return "Miejsce montazu";    
        case AvailableLanguages.Korean:
            return "위치 시스템 인스톨";   
	        }
              }
         }


	/// <summary>
	/// Prompt to set a correction setup. Unlike most properties in this class, this switch has no
	/// default section and lists English and Danish explicitly. Languages without a case here, such
	/// as Czech, Espanol, French or Korean, leave the switch and reach the return after it.
	/// </summary>
	internal string GPS_NoCorrectionSetupSet
    {
             get
              {
              // A language that matches a case returns inside the switch. For example, Suomi
              // returns "Asenna korjaus signaali" and never reaches the fallback below.
              switch (enumAvailableLanguages)
	         {
                 case AvailableLanguages.Norwegian:
                     return "Sett korreksjonsoppsett";
                 case AvailableLanguages.English:
                     return "Set correction setup";
                 case AvailableLanguages.Deutsch:
                     return "Korrektur-Setup einstellen";
                 case AvailableLanguages.Swedish:
                     return "Ange Korrektion";
                 case AvailableLanguages.Danish:
                     // Danish and English return the same text as the fallback, so for these two
                     // languages the explicit case and the fallback give identical results.
                     return "Set correction setup";
                 case AvailableLanguages.Dutch:
                     return "Stel correctie setup in";
                 case AvailableLanguages.Suomi:
                     return "Asenna korjaus signaali";
	        }

              // Fallback for every language not listed above. Without this statement the getter
              // would not compile, because a switch without default can complete normally and the
              // property must return a value on every path.
              return "Set correction setup";
              }
	}


	/// <summary>
	/// Label for correction data, built the same way as GPS_NoCorrectionSetupSet: seven explicit
	/// cases and a return after the switch instead of a default section. Swedish yields
	/// "Korrektionsdata", while Czech, which has no case, gets "Correction data" from the final
	/// return.
	/// </summary>
	internal string GPS_CorrectionData
    {
             get
              {
              // If one of the listed cases is removed, that language falls through to the final
              // return rather than failing, so a removal changes the text but never breaks the
              // getter.
              switch (enumAvailableLanguages)
	         {
                 case AvailableLanguages.Norwegian:
                     return "Korreksjonsdata";
                 case AvailableLanguages.English:
                     return "Correction data";
                 case AvailableLanguages.Deutsch:
                     return "Correction data";
                 case AvailableLanguages.Swedish:
                     return "Korrektionsdata";
                 case AvailableLanguages.Danish:
                     return "Correction data";
                 case AvailableLanguages.Dutch:
                     return "Correctie data";
                 case AvailableLanguages.Suomi:
                     return "Korjauksen data";
	        }

              // The shared English fallback for every unlisted language, including Espanol,
              // Italian, Russian, Turkish, Polish and Korean.
              return "Correction data";
              }
	}



    /// <summary>
    /// Prompt to set the date and time. For example, Suomi gives "Aseta päivä ja aika" and Espanol
    /// gives "Fijar fecha y hora".
    /// </summary>
    internal string GPS_DateTimeNotSet
    {
        get
        {
            // The blank lines between sections carry no meaning: each section is closed by its own
            // return, not by the next label.
            switch (enumAvailableLanguages)
            {
                case AvailableLanguages.Czech:
                    return "Nastavení datumu a času";

                // Used for English, Danish and any value without a case.
                default:
                    return "Set date and time";

                case AvailableLanguages.Norwegian:
                    return "Sett tid og dato";

                case AvailableLanguages.Swedish:
                    return "Ange tid och datum";

                case AvailableLanguages.Deutsch:
                    return "Datum und Uhrzeit setzen";

                case AvailableLanguages.Suomi:
                    return "Aseta päivä ja aika";

                case AvailableLanguages.Dutch:
                    return "Stel datum en tijd in";

                case AvailableLanguages.Espanol:
                    return "Fijar fecha y hora";

                case AvailableLanguages.French:
                    return "Définir heure et date";

                case AvailableLanguages.Italian:
                    return "Setta data e ora";

                case AvailableLanguages.Russian:
                    return "Задать дату и время";

                case AvailableLanguages.Turkish:
                    return "gun ve saat ayarla.";

                case AvailableLanguages.Polish:
                    return "Ustaw date i czas";

                case AvailableLanguages.Korean:
                    return "날자/시간 설정";

            }
        }
    }



    /// <summary>
    /// Heading or question about how a waypoint is to be set. Trailing punctuation differs by
    /// language: French and Korean end in a colon, Swedish in a question mark, and the default in
    /// neither. Code that appends its own punctuation would therefore double it for those
    /// languages.
    /// </summary>
    internal string GPS_WayToSetWayPoint
    {
        get
        {
            // Czech yields "Jaký nastavit cilový bod", and the default yields "How to set
            // waypoint" for every unlisted language.
            switch (enumAvailableLanguages)
            {
                case AvailableLanguages.Czech:
                    return "Jaký nastavit cilový bod";

                default:
                    return "How to set waypoint";

                case AvailableLanguages.Norwegian:
                    return "Hvordan sette veimerke";

                case AvailableLanguages.Swedish:
                    return "Hur ange vägmärke?";

                case AvailableLanguages.Deutsch:
                    return "Wie soll der Wegpunkt gesetzt werden";

                case AvailableLanguages.Suomi:
                    return "Kuinka asetetaan etäisyyspiste";

                case AvailableLanguages.Dutch:
                    return "Hoe een waypoint in te stellen";

                case AvailableLanguages.Espanol:
                    return "Modo de creación de waypoints";

                case AvailableLanguages.French:
                    return "Comment définir un point de passage:";

                case AvailableLanguages.Italian:
                    return "Come vuoi settare il punto d'uscita";

                case AvailableLanguages.Russian:
                    return "Как задать точку курса";

                case AvailableLanguages.Turkish:
                    return "yol noktaları nasıl ayarlanır.";


                case AvailableLanguages.Polish:
                    return "How to set waypoint";

                case AvailableLanguages.Korean:
                    return "경로 포인트 설정:";
            }
        }
    }


    /// <summary>
    /// Label for an error radius. Norwegian returns "Feil radius", Deutsch returns "Fehler Radius",
    /// and English falls to the default "Error radius".
    /// </summary>
    internal string GPS_Antenna_ErrorRadius
    {
        get
        {
            // The same pattern as the properties above: one returning section per language and a
            // default in the middle that applies only when no case matches.
            switch (enumAvailableLanguages)
            {
                case AvailableLanguages.Czech:
                    return "Chyba poloměru";

                default:
                    return "Error radius";

                case AvailableLanguages.Norwegian:
                    return "Feil radius";

                case AvailableLanguages.Swedish:
                    return "Fel radie";

                case AvailableLanguages.Deutsch:
                    return "Fehler Radius";

                case AvailableLanguages.Suomi:
                    return "Virhe halkaisijassa";

                case AvailableLanguages.Dutch:
                    return "Fout radius";

                case AvailableLanguages.Espanol:
                    return "Radio erróneo";

                case AvailableLanguages.French:
                    return "Erreur de rayon";

                case AvailableLanguages.Italian:
                    return "Errore raggio";

                case AvailableLanguages.Russian:
                    return "Ошибка радиуса";

                case AvailableLanguages.Turkish:
                    return "yarıcap hatası";

                case AvailableLanguages.Polish:
                    return "B³edny promien";

                case AvailableLanguages.Korean:
                    return "오류 반경";
            }
        }
    }


    /// <summary>
    /// Message that a circle centre was not found. Every language listed returns its own sentence.
    /// For example, Italian gives "Centro del cerchio non trovato" and the default gives
    /// "Circlecentre not found".
    /// </summary>
    internal string GPS_CircleCentreNotFound
    {
        get
        {
            // Because each section returns, the order of the Polish and Korean cases after the
            // blank lines does not affect which text is chosen.
            switch (enumAvailableLanguages)
            {
                case AvailableLanguages.Czech:
                    return " Střed kruhu nebyl nalezen";

                default:
                    return "Circlecentre not found";

                case AvailableLanguages.Norwegian:
                    return "Sirkelsenter ikke funnet";

                case AvailableLanguages.Swedish:
                    return "Cirkelcentrum ej funnet";

                case AvailableLanguages.Deutsch:
                    return "Drehpunkt nicht gefunden";

                case AvailableLanguages.Suomi:
                    return "Ympyrän keskusta ei löydetty";

                case AvailableLanguages.Dutch:
                    return "Middelpunt cirkel niet gevonden";

                case AvailableLanguages.Espanol:
                    return "Centro del círculo no encontrado.";

                case AvailableLanguages.French:
                    return "Centre du cercle non trouvé";

                case AvailableLanguages.Italian:
                    return "Centro del cerchio non trovato";

                case AvailableLanguages.Russian:
                    return "Не найден центр круга";

                case AvailableLanguages.Turkish:
                    return "dairemerkezi bulunamadı.";

                case AvailableLanguages.Polish:
                    return "Nie znaleziono srodka";


                case AvailableLanguages.Korean:
                    return "원 중심 없음";
            }
        }
    }


    /// <summary>
    /// Short request to check coordinates. Italian returns the abbreviated "Controlla coord.", and
    /// English falls to the default "Check coordinates".
    /// </summary>
    internal string GPS_CheckCoordinatesWithAntenna
    {
        get
        {
            // Case order differs from some neighbouring properties, but that has no effect, since
            // switch labels are matched by value, not by position.
            switch (enumAvailableLanguages)
            {
                case AvailableLanguages.Czech:
                    return "Zkontroluj souřadnice";

                default:
                    return "Check coordinates";

                case AvailableLanguages.Norwegian:
                    return "Kontroller koordinater";

                case AvailableLanguages.Dutch:
                    return "Controleer coördinaten";

                case AvailableLanguages.Espanol:
                    return "Comprobar coordenadas";

                case AvailableLanguages.French:
                    return "Verifiez coordonnées";

                case AvailableLanguages.Italian:
                    return "Controlla coord.";

                case AvailableLanguages.Russian:
                    return "Проверить координаты";

                case AvailableLanguages.Swedish:
                    return "Kontrollera koordinater";

                case AvailableLanguages.Turkish:
                    return "koordinat kontrolu";

                case AvailableLanguages.Deutsch:
                    return "Koordinaten überprüfen";

                case AvailableLanguages.Polish:
                    return "Sprawdz wspolrzedne";

                case AvailableLanguages.Korean:
                    return "좌표 확인";

                case AvailableLanguages.Suomi:
                    return "Tarkista koordinaatit";
            }
        }
    }


    /// <summary>
    /// Request to check the antenna radius. French gives "Vérifiez le rayon de l'antenne", and
    /// English and Danish, which have no case, get "Check antenna radius" from the default.
    /// </summary>
    internal string GPS_CheckRadiusToSlewCenter
    {
        get
        {
            // The single quote inside the French literal needs no escaping, because the literal is
            // delimited by double quotes.
            switch (enumAvailableLanguages)
            {
                case AvailableLanguages.Czech:
                    return "Zkontroluj poloměr antény";

                default:
                    return "Check antenna radius";

                case AvailableLanguages.Norwegian:
                    return "Kontroller radius antenne";

                case AvailableLanguages.Dutch:
                    return "Controleer antenne radius";

                case AvailableLanguages.Espanol:
                    return "Comprob.radio --> antena GNSS";

                case AvailableLanguages.French:
                    return "Vérifiez le rayon de l'antenne";

                case AvailableLanguages.Italian:
                    return "Controllo antenna radio";

                case AvailableLanguages.Russian:
                    return "Проверить радиус антенны";

                case AvailableLanguages.Swedish:
                    return "Kontrollera antennradie";

                case AvailableLanguages.Turkish:
                    return "anten yarıcap kontrolu";

                case AvailableLanguages.Deutsch:
                    return "Antennenradius überprüfen";

                case AvailableLanguages.Polish:
                    return "Sprawdz promien anteny";


                case AvailableLanguages.Korean:
                    return "안테나 반경 확인";

                case AvailableLanguages.Suomi:
                    return "Tarkista antennin säde";
            }
        }
    }



	/// <summary>
	/// Question whether previously measured reference points should be used. All texts except the
	/// Swedish and Turkish ones contain a question mark, so in most languages the returned string
	/// reads as a complete yes/no prompt.
	/// </summary>
	internal string GPS_UsePreviouslyMeasuredRefPoints
    {
             get
              {
              // Norwegian yields "Bruk tidligere innmålte referansepunkter?", and unlisted
              // languages get the default English question.
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Použit předchozí měření refenčních bodů?";
			
             default:
            return "Use previously measured reference points?";
               
             case AvailableLanguages.Norwegian:
                 return "Bruk tidligere innmålte referansepunkter?";
             case AvailableLanguages.Dutch:
                 return "Gebruik eerder gemeten refpunten?";
             case AvailableLanguages.Espanol:
                 return "¿Usar ptos.de referencia ya observados?.";
             case AvailableLanguages.French:
                 return "Utilisez les points de références précédement mesurés?";
             case AvailableLanguages.Italian:
                 return "Uso i caposaldi misurati in precedenza?";
             case AvailableLanguages.Russian:
                 return "Использовать ранее измеренные опорные точки?";
             case AvailableLanguages.Swedish:
                 return "Använd tidigare inmätta referenspunkter";
             case AvailableLanguages.Turkish:
                 return "onceden olculen referans noktalarını kullan.";
             case AvailableLanguages.Deutsch:
                 return "Zuvor gemessene Referenzpunkte verwenden?";
             case AvailableLanguages.Polish:
                 return "Uzyc poprzedni punkt referencyjny?";

             case AvailableLanguages.Korean:
                 return "이전에 측정한 기준 포인트 사용?";
             case AvailableLanguages.Suomi:
                 return "Käytä aiemmin mitattua referenssi pistettä?";
	        }
              }
	}



    /// <summary>
    /// Label for the GNSS rod length. The colon is part of the text only for the default, Czech,
    /// Norwegian, Espanol, French, Deutsch, Polish and Korean texts. A value shown after this label
    /// therefore has a separating colon in those languages and none in the others.
    /// </summary>
    internal string GPS_LengthOfRod
    {
        get
        {
            // Swedish yields "Längd på GNSS-stång", with no colon, and English yields "Length of
            // GNSS rod:" from the default.
            switch (enumAvailableLanguages)
            {
                case AvailableLanguages.Czech:
                    return "Délka GNSS základny:";

                default:
                    return "Length of GNSS rod:";

                case AvailableLanguages.Norwegian:
                    return "Lengde på GNSS målestav:";

                case AvailableLanguages.Dutch:
                    return "Lengte GNSS-stok";

                case AvailableLanguages.Espanol:
                    return "Longitud bastón GNSS:";

                case AvailableLanguages.French:
                    return "Longueur du GNSS rod:";

                case AvailableLanguages.Italian:
                    return "Lungh. asta GNSS";

                case AvailableLanguages.Russian:
                    return "Длина штанги GNSS";

                case AvailableLanguages.Swedish:
                    return "Längd på GNSS-stång";

                case AvailableLanguages.Turkish:
                    return "GNSS rod uzunlugu";

                case AvailableLanguages.Deutsch:
                    return "Länge des GNSS-Stabs:";

                case AvailableLanguages.Polish:
                    return "Wysokoc anteny:";


                case AvailableLanguages.Korean:
                    return "GPS 폴 높이:";

                case AvailableLanguages.Suomi:
                    return "Maston pituus";
            }
        }
    }




    /// <summary>
    /// Single-word label for the rod. This switch has no cases for Russian, Turkish or Korean, so
    /// those languages, along with English and Danish, get "Rod" from the default. French and
    /// Polish also get "Rod", but through their own explicit cases.
    /// </summary>
    internal string GPS_Rod
    {
        get
        {
             // Adding a Russian, Turkish or Korean case here would take priority over the default
             // for that language only.
             switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Základny";
			
             default:
                    return "Rod";
               
             case AvailableLanguages.Norwegian:
                 return "Målestav";

             case AvailableLanguages.Dutch:
                 return "Stok";

             case AvailableLanguages.Espanol:
                 return "Bastón";

             case AvailableLanguages.French:
                 return "Rod";

             case AvailableLanguages.Italian:
                 return "Asta";

             case AvailableLanguages.Swedish:
                 return "Stång";

             case AvailableLanguages.Deutsch:
                 return "Stab";

             case AvailableLanguages.Polish:
                 return "Rod";

            case AvailableLanguages.Suomi:
            return "Masto";
	        }
        }
    }




	/// <summary>
	/// Warning not to move the machine while measuring. Deutsch returns the longest form, "Bitte
	/// bewegen Sie während der Messung die Maschine nicht!", while the Norwegian and Swedish texts
	/// are short, so the displayed length varies widely by language.
	/// </summary>
	internal string GPS_DoNotMoveMachineWhileMeasuring
    {
             get
              {
              // Unlisted languages get the default "Do not move machine while measuring!".
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Nepohybujte s bagrem dokud se meří!";
			
             default:
            return "Do not move machine while measuring!";
               
             case AvailableLanguages.Norwegian:
                 return "Ikke beveg maskinen!";

             case AvailableLanguages.Dutch:
                 return "Machine niet bewegen tijdens meting!";

             case AvailableLanguages.Espanol:
                 return "¡No mueva la máquina mientras se mide!";

             case AvailableLanguages.French:
                 return "Ne pas bougez la machine durant la mesure!";

             case AvailableLanguages.Italian:
                 return "Non muovere la macchina mentre sto misurando!";

             case AvailableLanguages.Russian:
                 return "Не перемещайте машину во время измерений!";

             case AvailableLanguages.Swedish:
                 return "Rör inte maskinen";

             case AvailableLanguages.Turkish:
                 return "olcum yaparken makinayı hareket ettirme!";

             case AvailableLanguages.Deutsch:
                 return "Bitte bewegen Sie während der Messung die Maschine nicht!";

             case AvailableLanguages.Polish:
                 return "Nie poruszaj maszyny podczas pomiarow!";


             case AvailableLanguages.Korean:
                 return "측정 중 중기를 움직이지 마세요!";

             case AvailableLanguages.Suomi:
                 return "Älä liikuta konetta sillä välin kun mittauksia suoritetaan!";

	        }
              }
	}



	/// <summary>
	/// Warning not to move the GNSS antenna while measuring. It follows the same per-language
	/// layout as the machine warning above, with separate literals, so editing one of the two
	/// properties does not change the other.
	/// </summary>
	internal string GPS_DoNotMoveGPSantennaWhileMeasuring
    {
             get
              {
              // Swedish gives "Rör inte GNSS-antennen", and English gives the default "Do not move
              // GNSS antenna while measuring!".
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Nepohybujte s GNSS anténou dokud se měři!";
			
             default:
            return "Do not move GNSS antenna while measuring!";
               
             case AvailableLanguages.Norwegian:
                 return "Ikke beveg GNSS antennen!";

             case AvailableLanguages.Dutch:
                 return "GNSS-antenne niet bewegen tijdens meting!";

             case AvailableLanguages.Espanol:
                 return "¡No mueva la antena GNSS mientras se mide!";

             case AvailableLanguages.French:
                 return "Ne pas bouger les antennes GNSS durant la mesure!";

             case AvailableLanguages.Italian:
                 return "Non muovere l'antenna mentre sto misurando!";

             case AvailableLanguages.Russian:
                 return "Не двигайте GNSS антенну во время измерений!";

             case AvailableLanguages.Swedish:
                 return "Rör inte GNSS-antennen";

             case AvailableLanguages.Turkish:
                 return "olcum yaparken GNSS i hareket ettirme!";

             case AvailableLanguages.Deutsch:
                 return "Bitte wegen Sie während der Messung die GNSS-Antenne nicht!";

             case AvailableLanguages.Polish:
                 return "Nie poruszaj anteny GPS podczas pomiarow!";


             case AvailableLanguages.Korean:
                 return "측정 중 GPS 안테나를 움직이지 마세요!";

             case AvailableLanguages.Suomi:
                 return "Älä liikuta GNSS antennia sillä välin kun mittauksia suoritetaan!";
	        }
              }
	}



	/// <summary>
	/// Instruction to place the bucket tip on a reference point. Most texts end with a number
	/// marker such as "nr", "Nr." or "№" but contain no number themselves, so any point number
	/// shown to the user must come from outside this getter.
	/// </summary>
	internal string GPS_PlaceBucketTipOnRefPointNr
    {
             get
              {
              // Espanol yields "Apoyar punta de cazo sobre pto.de ref. núm.", and English yields
              // "Place bucket tip on reference point nr".
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Přesuňte spičku lžice na referenční bod číslo:";
			
             default:
            return "Place bucket tip on reference point nr";
               
             case AvailableLanguages.Norwegian:
                 return "Plasser skuffetippen på referansepunkt nr";

             case AvailableLanguages.Dutch:
                 return "Plaats bakpunt op ref.puntnummer";

             case AvailableLanguages.Espanol:
                 return "Apoyar punta de cazo sobre pto.de ref. núm.";

             case AvailableLanguages.French:
                 return "Placez l'extrémité du godet sur le pointe de référence nr";

             case AvailableLanguages.Italian:
                 return "Appoggia la punta della benna sul caposaldo nr";

             case AvailableLanguages.Russian:
                 return "Поставьте край ковша на опорную точку №";

             case AvailableLanguages.Swedish:
                 return "Placera skopskäret på referenspunkt nr";

             case AvailableLanguages.Turkish:
                 return "referans noktasına kova ucunu yerlestir ";

             case AvailableLanguages.Deutsch:
                 return "Bitte platzieren Sie die Löffelspitze auf den Referenzpunkt Nr.";

             case AvailableLanguages.Polish:
                 return "Polóz ³yzke na punkcie o nr";


             case AvailableLanguages.Korean:
                 return "버켓 팁을 기준 포인트에 위치하세요";

             case AvailableLanguages.Suomi:
                 return "Asenna kauhan kärki referenssipisteeseen nro.";
	        }
              }
	}



	/// <summary>
	/// Instruction to press 'Measure' to store a new reference point's coordinates. These are the
	/// longest texts in this file. The quoted button name is written with single quotes inside the
	/// double-quoted literal, so no escaping is needed.
	/// </summary>
	internal string GPS_PressMeasureRefPointButton
    {
             get
              {
              // Norwegian returns the sentence naming 'Mål', and unlisted languages get the
              // English sentence from the default.
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Stlacte 'Měření' pro ulození souřadnice nového referenčního bodu s použitím GNSS Antény 1.:";
			
             default:
            return "Press 'Measure' to store coordinates of new reference point using GNSS/GNSS Antenna1:";
               
             case AvailableLanguages.Norwegian:
                 return "Trykk 'Mål' for å lagre koordinatene til et nytt referansepunkt med GNSS-Antenne1:";

             case AvailableLanguages.Dutch:
                 return "Druk 'Meten' om de XYZ van een nieuw punt, gemeten met de antenne op het driepootje, op te slaan";

             case AvailableLanguages.Espanol:
                 return "Pulse 'Medir' para guardar coordenadas de nuevos puntos ref. usando Antena1 GNSS/GNSS:";

             case AvailableLanguages.French:
                 return "Pressez 'Mesure' pour stocker les coordonnées du nouveau point de référence Utilisé GNSS/GNSS Antenna1:";

             case AvailableLanguages.Italian:
                 return "Premi 'misura' per memorizzare le coordinate del nuovo punto di rif usando il GNSS";

             case AvailableLanguages.Russian:
                 return "Нажмите 'Измерить' для сохранения координат новой опорной точки, используя GNSS/GNSS Антенну1:";

             case AvailableLanguages.Swedish:
                 return "Tryck 'mät' för att lagra koordinaterna till en ny referenspunkt med GNSS-antennen:";

             case AvailableLanguages.Turkish:
                 return "GNSS/GNSS Anten1 kullanan yeni referans noktasının koordinatlarını saklamak icin 'olcum'e bas.";

             case AvailableLanguages.Deutsch:
                 return "Drücken Sie 'Messen', um die Koordinaten des neuen Referenzpunkts unter Verwendung von GNSS/GNSS-Antenne 1 zu speichern:";

             case AvailableLanguages.Polish:
                 return "Wcisnij pomierz aby zapisac jako punkt referencyjny:";


             case AvailableLanguages.Korean:
                 return "GPS/GNSS 안테나1을 사용하여 신규 기준 포인트 좌표를 저장 하려면 '측정'을 누르세요:";

             case AvailableLanguages.Suomi:
                 return "Ole hyvä ja paina 'Mittaa' talleentaaksesi uuden referenssipisteen käyttäen GNSS antennia nro. 1";
	        }
              }
	}



	/// <summary>
	/// Label for the number of stored reference points. The count itself is not part of the
	/// returned text.
	/// </summary>
	internal string GPS_NrOfRefPointsStored
    {
             get
              {
              // Russian gives "Число хранимых опорных точек:", and English and Danish get the
              // default "Number of reference points stored:".
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Počet ulozených referencních bodů:";
			
             default:
            return "Number of reference points stored:";
               
             case AvailableLanguages.Norwegian:
                 return "Antall lagrede referansepunkter:";
             case AvailableLanguages.Dutch:
                 return "Aantal refpunten opgeslagen";
             case AvailableLanguages.Espanol:
                 return "Número de puntos de referencia guardados:";
             case AvailableLanguages.French:
                 return "Nombre de points de référence stockés";
             case AvailableLanguages.Italian:
                 return "Punto di riferimento salvato";
             case AvailableLanguages.Russian:
                 return "Число хранимых опорных точек:";
             case AvailableLanguages.Swedish:
                 return "Antal lagrade referenspunkter:";
             case AvailableLanguages.Turkish:
                 return "saklanan referans noktalarının sayısı";
             case AvailableLanguages.Deutsch:
                 return "Anzahl der gespeicherten Referenzpunkte:";
             case AvailableLanguages.Polish:
                 return "Numer punktu referencyjnego:";


             case AvailableLanguages.Korean:
                 return "저장된 기준 포인트 수:";
             case AvailableLanguages.Suomi:
                 return "Tallennettujen referenssipisteiden määrä";
	        }
              }
	}



	/// <summary>
	/// Question whether the current measurement should be saved as a reference point. The default
	/// and several other texts end in "nr" or "Nr." with no number, so the point number is not
	/// supplied by this getter.
	/// </summary>
	internal string GPS_SaveThisRefPointMeasurementAs
    {
             get
              {
              // Italian yields "Vuoi salvare questa misura come punto di rif. num", and any
              // unlisted language gets the English question.
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Chcete tento bod uložit jako referenční bod číslo?";
			
             default:
            return "Do you want to save this measurement as reference point nr";
               
             case AvailableLanguages.Norwegian:
                 return "Vil du lagre denne målingen som referansepunkt nr";

             case AvailableLanguages.Dutch:
                 return "wilt u deze meting opslaan als ref.puntnr";

             case AvailableLanguages.Espanol:
                 return "¿Desea guardar esta observación como punto de referencia?.";

             case AvailableLanguages.French:
                 return "Voulez vous sauvegarder cette mesure comme point de réference nr";

             case AvailableLanguages.Italian:
                 return "Vuoi salvare questa misura come punto di rif. num";

             case AvailableLanguages.Russian:
                 return "Хотите сохранить это измерение как опорную точку №? ";

             case AvailableLanguages.Swedish:
                 return "Vill du lagra denna mätning som referenspunkt nr";

             case AvailableLanguages.Turkish:
                 return "bu olcumu referans noktası nr olarak kaydetmek istermisin?";

             case AvailableLanguages.Deutsch:
                 return "Wollen Sie diese Messung speichern als Referenzpunkt Nr.";

             case AvailableLanguages.Polish:
                 return "Czy chcesz zapisac jako punkt referencyjny?";


             case AvailableLanguages.Korean:
                 return "이 측정을 기준 포인트로 저장 할 까요?";
             case AvailableLanguages.Suomi:
                 return "Tallenetaanko tämä mitattu pistereferenssi pisteenä nro.";
	        }
              }
	}



	/// <summary>
	/// Yes/no question whether to use the current measurement. Deutsch returns "Diese Messung
	/// verwenden?", and English gets the default "Use this measurement?".
	/// </summary>
	internal string GPS_UseThisBucketMeasurementOfRefPoint
    {
             get
              {
              // Each of the thirteen listed languages returns directly from its own section, and
              // only values without a case reach the default.
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Použit toto měřeni?";
			
             default:
            return "Use this measurement?";
               
             case AvailableLanguages.Norwegian:
                 return "Vil du bruke denne målingen?";
             case AvailableLanguages.Dutch:
                 return "Deze meting gebruiken?";
             case AvailableLanguages.Espanol:
                 return "¿Usar esta medida?.";
             case AvailableLanguages.French:
                 return "Utilisez cette mesure?";
             case AvailableLanguages.Italian:
                 return "Usa questa misura?";
             case AvailableLanguages.Russian:
                 return "Использовать это измерение?";
             case AvailableLanguages.Swedish:
                 return "Vill du använda denna mätning?";
             case AvailableLanguages.Turkish:
                 return "bu olcumu kullan";
             case AvailableLanguages.Deutsch:
                 return "Diese Messung verwenden?";
             case AvailableLanguages.Polish:
                 return "Czy u¿yæ tych pomiarów?";


             case AvailableLanguages.Korean:
                 return "이 측정을 사용 할 까요?";
             case AvailableLanguages.Suomi:
                 return "Käytä tätä mittaustulosta";
	        }
              }
	}



	/// <summary>
	/// Question whether to reuse GNSS data from the last time the superstructure was turned round.
	/// The default section is followed directly by the Norwegian case with no blank line, which
	/// makes no difference, because the default's return ends that section.
	/// </summary>
	internal string GPS_UsePreviousNMEAlog
    {
             get
              {
              // Swedish returns "Använd GNSS-data från senaste tillfälle du svängde maskinen?",
              // and English and Danish get the default question.
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Pouzit GNSS data ve stejné struktuře jako minule?";
			
             default:
            return "Use GNSS data from the last time you turned the superstructure round?";
             case AvailableLanguages.Norwegian:
                 return "Bruk GNSS-data fra sist gang du roterte overvognen rundt?";
             case AvailableLanguages.Dutch:
                 return "GNSS-metingen gebruiken van laatste keer dat de bovenbouw werd gedraaid?";
             case AvailableLanguages.Espanol:
                 return "¿Usar los datos GNSS de la última vez que giro la máquina?.";
             case AvailableLanguages.French:
                 return "Utilisez les données GNSS de la dernière fois que vous avez tourné en rond la superstructure?";
             case AvailableLanguages.Italian:
                 return "Utilizzare i dati GNSS dell' ultima superficie utilizzata/lavorata?";
             case AvailableLanguages.Russian:
                 return "Use GNSS data from the last time you turned the superstructure round?";
             case AvailableLanguages.Swedish:
                 return "Använd GNSS-data från senaste tillfälle du svängde maskinen?";
             case AvailableLanguages.Turkish:
                 return "en son Ustyapıyı cevirdiginde ki GNSS datayı kullan.";
             case AvailableLanguages.Deutsch:
                 return "GNSS-Daten des letzten Mals verwenden, als Sie den Oberwagen gedreht haben?";
             case AvailableLanguages.Polish:
                 return "Czy u¿yæ ustawieñ GPS z ostatnio uzyawanego pliku?";


             case AvailableLanguages.Korean:
                 return "Use GPS data from the last time you turned the superstructure round?";
             case AvailableLanguages.Suomi:
                 return "Käytä dataa viime kerrasta, kun superstructure oli päällä?";
	        }
              }
	}



	/// <summary>
	/// Statement that the undercarriage appears not to have moved. Deutsch yields "Das Fahrwerk hat
	/// sich scheinbar nicht bewegt.", and unlisted languages get the default sentence.
	/// </summary>
	internal string GPS_UndercarrigeAppearsNotToHaveMoved
    {
             get
              {
              // As elsewhere, the default between the Czech and Norwegian cases applies only when
              // enumAvailableLanguages matches none of the case labels.
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "Zda se, ze se podvozek nepohnul.";
			
             default:
            return "The undercarrige appears not to have moved.";
               
             case AvailableLanguages.Norwegian:
                 return "Det ser ikke ut som undervogna har flyttet på seg.";

             case AvailableLanguages.Dutch:
                 return "Het onderstel lijkt niet te hebben bewogen";

             case AvailableLanguages.Espanol:
                 return "El tren inferior parece que no ha sido movido.";

             case AvailableLanguages.French:
                 return "Le undercarrige ne semble pas avoir bougé.";

             case AvailableLanguages.Italian:
                 return "Il carro non sembra essersi mosso";

             case AvailableLanguages.Russian:
                 return "The undercarrige appears not to have moved.";

             case AvailableLanguages.Swedish:
                 return "Det verkar inte som undervagnen flyttat sig.";

             case AvailableLanguages.Turkish:
                 return "alt takım hareket etmemis gorunuyor.";

             case AvailableLanguages.Deutsch:
                 return "Das Fahrwerk hat sich scheinbar nicht bewegt.";

             case AvailableLanguages.Polish:
                 return "The undercarrige appears not to have moved.";


             case AvailableLanguages.Korean:
                 return "The undercarrige appears not to have moved.";

             case AvailableLanguages.Suomi:
                 return "Vaikuttaa ettei teloja ole siirretty";

	        }
              }
	}



	/// <summary>
	/// Note that the undercarriage cannot have been moved. Every text except the Suomi one is
	/// wrapped in parentheses, so in most languages it reads as an aside placed after another
	/// message.
	/// </summary>
	internal string GPS_UndercarrigeCannotHaveBeenMoved
    {
             get
              {
              // Dutch returns "(De onderwagen mag niet verplaatst zijn)", and English and Danish
              // get the default "(The undercarrige cannot have been moved)".
              switch (enumAvailableLanguages)
	         {
             case AvailableLanguages.Czech:
            return "(Podvozek se nemohl pohnout)";
			
             default:
            return "(The undercarrige cannot have been moved)";

             case AvailableLanguages.Norwegian:
                 return "(Forutsetter at undervogna står på samme sted)";

             case AvailableLanguages.Dutch:
                 return "(De onderwagen mag niet verplaatst zijn)";

             case AvailableLanguages.Espanol:
                 return "(El tren inferior no puede haber sido movido).";

             case AvailableLanguages.French:
                 return "(Le undercarrige ne peut pas être déplacé)";

             case AvailableLanguages.Italian:
                 return "(Il carro non sembra essersi mosso)";

             case AvailableLanguages.Russian:
                 return "(Ходовая не может быть перемещена)";

             case AvailableLanguages.Swedish:
                 return "(Förutsätter att undervagnen står på samma ställe)";

             case AvailableLanguages.Turkish:
                 return "(alt takım hareket ettirilemiyor.)";

             case AvailableLanguages.Deutsch:
                 return "(Das Fahrwerk kann sich nicht bewegt haben)";

             case AvailableLanguages.Polish:
                 return "(The undercarrige cannot have been moved)";


             case AvailableLanguages.Korean:
                 return "(The undercarrige cannot have been moved)";

             // The Suomi case is the last section, but it is still matched by value. Moving it or
             // adding cases after it does not change which text Suomi receives.
             case AvailableLanguages.Suomi:
                 return "Teloja ei ole voitu siirtää";


	        }
              }
	}

             
             
             
             
             
              
    }
 }
