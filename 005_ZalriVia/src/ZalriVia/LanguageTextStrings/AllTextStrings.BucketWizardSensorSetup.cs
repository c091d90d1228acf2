/*
 * Supplies the display text for the bucket wizard and sensor setup screens as read-only string
 * properties of the partial AllTextStrings class, one property per message. Every getter reads
 * enumAvailableLanguages when it is called. It picks a translation with a switch, an if-chain or a
 * nested switch, and otherwise returns an English sentence written either as the final return or
 * as a default case. No value is cached, so changing the language field changes the very next read
 * of any property without any other call. Coverage differs per property: most bucket strings list
 * fourteen languages, while each sensor string translates between one and six of them.
 */
using System;

namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {        
    #region Language strings
        /// <summary>
        /// Heading for creating a bucket. Seven languages are matched in the outer switch. Every
        /// other value lands in its default section, where a second switch matches seven more, so
        /// fourteen languages get their own text and the rest get "New bucket:".
        /// </summary>
        internal string Bucket_NewBucket
        {
            get
            {
                // The outer switch has no English case, so English always goes through the default
                // section and the inner switch before it reaches the fallback return.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ny skuffe:";
                    case AvailableLanguages.Swedish:
                        return "Ny skopa";
                    case AvailableLanguages.Danish:
                        return "Ny skovl";
                    case AvailableLanguages.Deutsch:
                        return "Neue Löffel:";
                    case AvailableLanguages.Dutch:
                        return "Nieuwe bak";
                    case AvailableLanguages.Suomi:
                        return "Uusi kauha";
                    case AvailableLanguages.Russian:
                        return "Новый ковш:";

                    // The default section holds an inner switch that has no default of its own. A
                    // language that switch does not list, such as English, drops out of it to the
                    // break below and leaves the outer switch.
                    default:
                        {
                            switch (enumAvailableLanguages)
                            {
                                case AvailableLanguages.Czech:
                                    return "Nová lžice:";
                                case AvailableLanguages.Espanol:
                                    return "Nuevo cazo:";
                                case AvailableLanguages.French:
                                    return "Nouveau godet";
                                case AvailableLanguages.Italian:
                                    return "Nuova benna:";
                                case AvailableLanguages.Turkish:
                                    return "Yeni kova:";
                                case AvailableLanguages.Polish:
                                    return "Nowa ³y¿ka:";
                                case AvailableLanguages.Korean:
                                    return "신규 버켓:";
                            }
                        }
                        // This break is required because C# does not allow control to fall off the
                        // end of a switch section. It only runs when the inner switch matched
                        // nothing, and it sends control on to the English fallback.
                        break;
                }             
                // Reached for English and for any enum value named in neither switch. Trailing
                // colons differ by language here: the Swedish, Danish, Dutch, Suomi and French
                // entries have none. Callers that append text therefore cannot rely on a colon
                // being present.
                return "New bucket:";
            }

        }

        /// <summary>
        /// Heading for the bucket details view, resolved in two stages. A chain of if statements
        /// checks seven languages one by one and returns on the first match, then a switch covers
        /// seven more.
        /// </summary>
        internal string Bucket_BucketDetails
        {
            get
            {
                // Each test reads the language field again. The order of the seven tests does not
                // change the result, because at most one comparison can be true for a given value.
                if (enumAvailableLanguages == AvailableLanguages.Norwegian)
                    return "Detaljer skuffe:";

                if (enumAvailableLanguages == AvailableLanguages.Swedish)
                    return "Skopdetaljer";
                if (enumAvailableLanguages == AvailableLanguages.Danish)
                    return "Detaljer skovl";
                if (enumAvailableLanguages == AvailableLanguages.Deutsch)
                    return "Einzelheiten Löffel";
                if (enumAvailableLanguages == AvailableLanguages.Dutch)
                    return "Bak details";
                if (enumAvailableLanguages == AvailableLanguages.Suomi)
                    return "Kauhan tiedot";
                if (enumAvailableLanguages == AvailableLanguages.Russian)
                    return "Детали ковша:";

                
                // Only reached when none of the seven if tests above matched. A case here for one
                // of those languages would therefore never be hit.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Detaily lžice:";
                    case AvailableLanguages.Espanol:
                        return "Detalles cazo:";
                    case AvailableLanguages.French:
                        return "Détails du godet";
                    case AvailableLanguages.Italian:
                        return "Dettagli benna:";
                    case AvailableLanguages.Turkish:
                        return "kova detayları";
                    case AvailableLanguages.Polish:
                        return "Szczegó³y ³y¿ki:";
                    case AvailableLanguages.Korean:
                        return "버켓 상세히:";
                }
                // English and every unlisted value end up here, after both the if-chain and the
                // switch have failed to match.
                return "Bucket details:";
            }
           
        }

        /// <summary>
        /// Short label for the bucket type field. One flat switch lists fourteen languages. Several
        /// return identical words (Czech, Swedish, Deutsch and Polish all give "Typ"), which needs
        /// no special handling because each case has its own return.
        /// </summary>
        internal string Bucket_TypeOfBucket
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Typ";
                    case AvailableLanguages.Espanol:
                        return "Tipo";
                    case AvailableLanguages.Norwegian:
                        return "Type";
                    case AvailableLanguages.Swedish:
                        return "Typ";
                    case AvailableLanguages.Deutsch:
                        return "Typ";
                    case AvailableLanguages.Suomi:
                        return "Tyyppi";
                    case AvailableLanguages.Danish:
                        return "Type";
                    case AvailableLanguages.Dutch:
                        return "Voer in/type in/soort";
                    case AvailableLanguages.French:
                        return "Modéle";
                    case AvailableLanguages.Italian:
                        return "Tipo";
                    case AvailableLanguages.Russian:
                        return "Тип";
                    case AvailableLanguages.Turkish:
                        return "Tip";
                    case AvailableLanguages.Polish:
                        return "Typ";
                    case AvailableLanguages.Korean:
                        return "타입";
                }
                // The switch has no default section, so English and any enum value not listed
                // reach this return.
                return "Type";
            }
           
        }

        /// <summary>
        /// Longer label that names the bucket type, as opposed to the bare word from
        /// Bucket_TypeOfBucket. It covers the same fourteen languages with the same lookup shape:
        /// one switch, no default, and English after it.
        /// </summary>
        internal string Bucket_TypeOfBucketList
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Typ lžice";
                    case AvailableLanguages.Espanol:
                        return "Tipo de cazo";
                    case AvailableLanguages.Norwegian:
                        return "Type skuffe";
                    case AvailableLanguages.Swedish:
                        return "Skoptyp";
                    case AvailableLanguages.Deutsch:
                        return "Typ des Löffels";
                    case AvailableLanguages.Suomi:
                        return "Kauhan tyyppi";
                    case AvailableLanguages.Danish:
                        return "Type skovl";
                    case AvailableLanguages.Dutch:
                        return "Soort bak";
                    case AvailableLanguages.French:
                        return "Modéle du godet";
                    case AvailableLanguages.Italian:
                        return "Tipo di benna";
                    case AvailableLanguages.Russian:
                        return "Тип ковша";
                    case AvailableLanguages.Turkish:
                        return "Kova tipi";
                    case AvailableLanguages.Polish:
                        return "Rodzaj ³y¿ki";
                    case AvailableLanguages.Korean:
                        return "버켓 타입";
                }
                return "Type of bucket";
            }
           
        }

        /// <summary>
        /// Display name for the regular bucket type, one of three type names in this file alongside
        /// Bucket_BucketTypeDrill and Bucket_BucketTypeTilt. Each read does a fresh lookup. A list
        /// filled from these values keeps the language that was active when it was filled, because
        /// the returned strings do not change afterwards.
        /// </summary>
        internal string Bucket_BucketTypeRegular
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Bežná";
                    case AvailableLanguages.Espanol:
                        return "Normal";
                    case AvailableLanguages.Norwegian:
                        return "Vanlig";
                    case AvailableLanguages.Swedish:
                        return "Standard";
                    case AvailableLanguages.Deutsch:
                        return "Standard";
                    case AvailableLanguages.Suomi:
                        return "Tavallinen";
                    case AvailableLanguages.Danish:
                        return "Normal";
                    case AvailableLanguages.Dutch:
                        return "Normale bak";
                    case AvailableLanguages.French:
                        return "Classique";
                    case AvailableLanguages.Italian:
                        return "Normale";
                    case AvailableLanguages.Russian:
                        return "Регуляр";
                    case AvailableLanguages.Turkish:
                        return "Normal";
                    case AvailableLanguages.Polish:
                        return "Standardowa";
                    case AvailableLanguages.Korean:
                        return "일반형";
                }
                return "Regular";
                
            }
            
        }

        /// <summary>
        /// Display name for the drill bucket type. Its case order differs from the neighbouring
        /// properties (Deutsch comes before Swedish). This has no effect, because switch cases are
        /// matched by value, not by position.
        /// </summary>
        internal string Bucket_BucketTypeDrill
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vrtací";
                    case AvailableLanguages.Espanol:
                        return "Taladro";
                    case AvailableLanguages.Norwegian:
                        return "Bor";
                    case AvailableLanguages.Deutsch:
                        return "Bor";
                    case AvailableLanguages.Swedish:
                        return "Borr";
                    case AvailableLanguages.Danish:
                        return "Bor";
                    case AvailableLanguages.Suomi:
                        return "Pora";
                    case AvailableLanguages.Dutch:
                        return "Boor";
                    case AvailableLanguages.French:
                        return "Curage";
                    case AvailableLanguages.Italian:
                        return "Trivella";
                    case AvailableLanguages.Russian:
                        return "Drill";
                    case AvailableLanguages.Turkish:
                        return "drill";
                    case AvailableLanguages.Polish:
                        return "M³ot";
                    case AvailableLanguages.Korean:
                        return "해머";
                }
                return "Drill";
            }
           
        }

        /// <summary>
        /// Display name for the tilt bucket type. Norwegian, Swedish, Danish, Italian and Turkish
        /// return the same word as the English fallback. Removing those cases would therefore leave
        /// their output unchanged.
        /// </summary>
        internal string Bucket_BucketTypeTilt
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Sklopná";
                    case AvailableLanguages.Espanol:
                        return "Oscilante";
                    case AvailableLanguages.Norwegian:
                        return "Tilt";
                    case AvailableLanguages.Swedish:
                        return "Tilt";
                    case AvailableLanguages.Deutsch:
                        return "Schwenk";
                    case AvailableLanguages.Suomi:
                        return "Kallistuva";
                    case AvailableLanguages.Danish:
                        return "Tilt";
                    case AvailableLanguages.Dutch:
                        return "Kantelbak";
                    case AvailableLanguages.French:
                        return "Inclinable";
                    case AvailableLanguages.Italian:
                        return "Tilt";
                    case AvailableLanguages.Russian:
                        return "Наклон";
                    case AvailableLanguages.Turkish:
                        return "Tilt";
                    case AvailableLanguages.Polish:
                        return "Skosowanie";
                    case AvailableLanguages.Korean:
                        return "틸트";
                    
                }
                return "Tilt";
            }
           
        }

        /// <summary>
        /// Question asking whether to calibrate the bucket now. It has fourteen translated cases
        /// plus the English fallback after the switch.
        /// </summary>
        internal string BucketWizard_CalibrateNowText
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kalibrovat lžici nyní?";
                    case AvailableLanguages.Espanol:
                        return "¿Calibrar ahora el cazo?";                 
                    case AvailableLanguages.Norwegian:
                        return "Kalibrere skuffe nå?";
                    case AvailableLanguages.Swedish:
                        return "Kalibrera skopan nu?";
                    case AvailableLanguages.Danish:
                        return "Kalibrer skovl nu";
                    case AvailableLanguages.Deutsch:
                        return "Löffel jetzt kalibrieren?";
                    case AvailableLanguages.Dutch:
                        return "Bak nu kalibreren?";
                    case AvailableLanguages.Suomi:
                        return "Kalibroidaanko kauha nyt?";
                    case AvailableLanguages.French:
                        return "Calibrer le godet maintenant?";
                    case AvailableLanguages.Italian:
                        return "Calibrare la benna ora?";
                    case AvailableLanguages.Russian:
                        return "Калибровать новый";
                    case AvailableLanguages.Turkish:
                        return "Kova simdi kalibre edilsinmi?";
                    case AvailableLanguages.Polish:
                        return "CZy teraz skalibrowaæ ³y¿kê?";
                    case AvailableLanguages.Korean:
                        return "버켓 켈리브레이션을 할 까요?";

                }
                return "Calibrate bucket now?";
            }
        }

        /// <summary>
        /// Message for when the bucket limit is reached. The getter returns fixed text only and
        /// holds no count or limit. The Suomi entry has a leading space and two trailing spaces,
        /// which are passed on to whatever shows the string.
        /// </summary>
        internal string BucketWizard_TooManyBuckets
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Maximalni pocet definovaných lžic byl překročen, pred vlozenim nove smazte nejakou starsi.";
                    case AvailableLanguages.Espanol:
                        return "Se ha alcanzado el máximo permitido de cazos. Debe eliminar un cazo existente antes de añadir uno nuevo.";
                    case AvailableLanguages.Norwegian:
                        return "Maksimalt antall skuffer er nådd. En eksisterende skuffe må slettes før en ny kan lagres.";
                    case AvailableLanguages.Swedish:
                        return "Max antal skopor uppnått. Radera en skopa för att lagra ny.";
                    case AvailableLanguages.Danish:
                        return "Maksimalt antal skovle er nået. En eksisterende skovl skal slettes før der kan gemmes en ny.";
                    case AvailableLanguages.Deutsch:
                        return "Höchstzahl Löffeln erreicht. Eine vorhandene Löffel löschen, um neue Speicherung vornehmen zu können.";
                    case AvailableLanguages.Dutch:
                        return "Het maximum aantal in te voeren bakken is bereikt. Verwijder een bestaande bak alvorens u een nieuwe bak toe gaat voegen. (sla evt op op USB)";
                    case AvailableLanguages.Suomi:
                        return " Kauhojen määrä täysi. Poista jokin vanha lisätäksesi uuden kauhan.  ";
                    case AvailableLanguages.French:
                        return "Le nombre maximum de godet a étè atteint. Un godet existant doit être éffacé avant d'en ajouter un nouveau.";
                    case AvailableLanguages.Italian:
                        return "Raggiunto il numero massimo di benne. Cancellare una benna esistente prima di aggiungerne una nuova.";
                    case AvailableLanguages.Russian:
                        return "Максимальное количество ковшей ограничено. Существующий ковш должен быть удален перед добавлением нового.";
                    case AvailableLanguages.Turkish:
                        return "Max.kova sayisina ulasildi. Yeni bir tane eklemek icin eski bir taneyi silin.";
                    case AvailableLanguages.Polish:
                        return "Maksymalna liczba ³y¿ek zosta³¹ wyczerpana. Przed dodaniem nowej ³y¿ki, trzeba usun¹æ ju¿ istniej¹ce.";
                    case AvailableLanguages.Korean:
                        return "버켓 등록 수 초과입니다. 신규 추가를 위해 기존 버켓을 삭제하세요.";
                }
                // English and any enum value without a case in the switch above get this sentence.
                return "The maximum number of buckets has been reached. An existing bucket must be deleted before adding a new one.";
            }
            
        }

        /// <summary>
        /// Prompt for the bucket name, built the same way as Bucket_NewBucket. Six languages sit in
        /// the outer switch and eight more in the inner switch under default, with English after
        /// both.
        /// </summary>
        internal string BucketWizard_TypeBucketName
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Navn på skuffa";
                    case AvailableLanguages.Swedish:
                        return "Skopnamn";
                    case AvailableLanguages.Danish:
                        return "Navn på skovl";
                    case AvailableLanguages.Deutsch:
                        return "Name der Löffel";
                    case AvailableLanguages.Dutch:
                        return "Voer een baknaam in";
                    case AvailableLanguages.Suomi:
                        return "Kirjoita kauhan nimi";

                    default:
                        {
                            switch (enumAvailableLanguages)
                            {
                                case AvailableLanguages.Czech:
                                    return "Prosím napiš název lžice";
                                case AvailableLanguages.Espanol:
                                    return "Por favor, introduzca nombre de cazo";
                                case AvailableLanguages.French:
                                    return "Nom du modéle de godet SVP";
                                case AvailableLanguages.Italian:
                                    return "Inserire il nome della benna";
                                case AvailableLanguages.Russian:
                                    return "Назовите тип ковша";
                                case AvailableLanguages.Turkish:
                                    return "Ltf. kova ismini yazin";
                                case AvailableLanguages.Polish:
                                    return "Proszê wpisz nazwê ³y¿ki";
                                case AvailableLanguages.Korean:
                                    return "버켓 이름 입력";

                            }
                            // Here the break sits inside the default block rather than after it.
                            // The effect is the same: the outer switch ends when the inner one
                            // matched nothing.
                            break;
                        }
                }             
                // Fallback for English and for every language missing from both switches.
                return "Please type bucket name";
            }
           
        }

        /// <summary>
        /// Opening words of a sentence that goes on with a bucket name. The English text and most
        /// translations end without a space, so code that joins a name to it must add its own
        /// separator. It uses the same split as BucketWizard_TypeBucketName: six languages outside,
        /// eight in the inner switch.
        /// </summary>
        internal string BucketWizard_ABucketNamed
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ei skuffe med navnet";
                    case AvailableLanguages.Swedish:
                        return "En skopa med det namnet";
                    case AvailableLanguages.Danish:
                        return "En skovl med navnet";
                    case AvailableLanguages.Deutsch:
                        return "Ein Löffel mit dem Namen";
                    case AvailableLanguages.Dutch:
                        return "Een bak genaamd";
                    case AvailableLanguages.Suomi:
                        return "Kauhan nimi";

                    default:
                        {
                            switch (enumAvailableLanguages)
                            {
                                case AvailableLanguages.Czech:
                                    return "Název lžice";
                                case AvailableLanguages.Espanol:
                                    return "Un cazo llamado";
                                case AvailableLanguages.French:
                                    return "Le nom du goget";
                                case AvailableLanguages.Italian:
                                    return "Nome benna";
                                case AvailableLanguages.Russian:
                                    return "Названный ковш";
                                case AvailableLanguages.Turkish:
                                    return "kova adı";
                                case AvailableLanguages.Polish:
                                    return " Nazwa ³y¿ki";
                                case AvailableLanguages.Korean:
                                    return "입력된 버켓 이름이";
                            }
                            // Ends the outer switch for languages the inner switch did not list,
                            // which leads on to the English return.
                            break;
                        }
                }                  
                // English fallback. Like most translations, it ends with no space or punctuation.
                return "A bucket named";
            }
            
        }

        /// <summary>
        /// Fragment that continues a sentence, paired with BucketWizard_ABucketNamed, with fourteen
        /// translations. It has no leading space. The Korean text ends with its own full stop while
        /// the English one does not, so punctuation around the joined sentence cannot be assumed to
        /// be the same in every language.
        /// </summary>
        internal string BucketWizard_alreadyExistsFor
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "již existujicí";
                    case AvailableLanguages.Norwegian:
                        return "eksisterer allerede for";
                    case AvailableLanguages.Swedish:
                        return "finns redan";
                    case AvailableLanguages.Danish:
                        return "Eksistere allerede";
                    case AvailableLanguages.Deutsch:
                        return "ist bereits vorhanden für";
                    case AvailableLanguages.Dutch:
                        return "bestaat al voor";
                    case AvailableLanguages.Suomi:
                        return "jo olemassa";
                    case AvailableLanguages.French:
                        return "Existe déjà pour";
                    case AvailableLanguages.Espanol:
                        return "ya existe para";
                    case AvailableLanguages.Italian:
                        return "Esiste già per";
                    case AvailableLanguages.Russian:
                        return "уже есть для";
                    case AvailableLanguages.Turkish:
                        return "bu mevcut";
                    case AvailableLanguages.Polish:
                        return "Ju¿ istnieje";
                    case AvailableLanguages.Korean:
                        return "이미 존재합니다.";
                }
                // English fallback, which ends without punctuation.
                return "already exists for";
            }
           
        }

        /// <summary>
        /// Instruction for levelling the cutterhead before calibrating. This is the only getter
        /// here that lists English as an explicit case and ends the switch with a default section,
        /// so every path returns inside the switch. Only Norwegian, Swedish, Dutch and Suomi get
        /// their own wording; English, Deutsch, Danish and every other value all give the same
        /// English sentence.
        /// </summary>
        internal string Bucket_CutterHeadLevel
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sett mudringshodet vannrett som vist nedenfor. Trykk kalibrer";
                    // This explicit English case returns exactly what the default section returns,
                    // so the output for English is the same with or without it.
                    case AvailableLanguages.English:
                        return "Position the cutterhead level as shown below. Press 'Calibrate'.";
                    case AvailableLanguages.Deutsch:
                        return "Position the cutterhead level as shown below. Press 'Calibrate'.";
                    case AvailableLanguages.Swedish:
                        return "Placera muddringsverktyget i våg som bilden visar. Tryck kalibrera";
                    case AvailableLanguages.Danish:
                        return "Position the cutterhead level as shown below. Press 'Calibrate'.";
                    case AvailableLanguages.Dutch:
                        return "Positineer de cutterkop als weergegeven. Druk dan op 'Kalibreer'";
                    case AvailableLanguages.Suomi:
                        return "Aseta leikkuupää kuten kuvassa alhaalla. Paina 'Kalibroi'";
                    // Because this default returns inside the switch, no return statement follows
                    // the switch. Removing this section would stop the getter compiling, since not
                    // every code path would then return a value.
                    default:
                        return "Position the cutterhead level as shown below. Press 'Calibrate'.";
                }
            }
        }

        /// <summary>
        /// Step text telling the user to position the bucket and press calibrate, with fourteen
        /// translations. The Espanol, Italian and Turkish entries end with a trailing space.
        /// </summary>
        internal string BucketWizard_TellToCalibrateText
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastav lžici na pozici dle obrázku a stlač 'kalibrace'";
                    case AvailableLanguages.Espanol:
                        return "Coloque el cazo según se indica. Pulse 'Calibrar'. ";                     
                    case AvailableLanguages.Norwegian:
                        return "Sett skuffa i lodd.";
                    case AvailableLanguages.Swedish:
                        return "Placera skopan i lod.";
                    case AvailableLanguages.Danish:
                        return "Sæt skovl i lod.";
                    case AvailableLanguages.Deutsch:
                        return "Stellt Löffel senkrecht.";
                    case AvailableLanguages.Dutch:
                        return "Plaats bakmes tegen schietloodlijn. Druk 'Kalibreren'.";
                    case AvailableLanguages.Suomi:
                        return "Aseta kauha kuten kuvassa alhaalla. Paina 'Kalibroi'.";
                    case AvailableLanguages.French:
                        return "Placer le godet comme illustré ci dessous.Presser 'calibrer'";
                    case AvailableLanguages.Italian:
                        return "Posiz. la benna come indicato. Premi 'Calibrare'. ";
                    case AvailableLanguages.Russian:
                        return "Расположите ковш как показано ниже. Нажмите 'Калибровать'.";
                    case AvailableLanguages.Turkish:
                        return "Kova'yi asagidaki sekle getirin'Kalibre et'tusuna basin. ";
                    case AvailableLanguages.Polish:
                        return "Ustaw ³y¿kê jak pokazano poni¿ej. Naciœnij 'Kalibruj'.";
                    case AvailableLanguages.Korean:
                        return "아래 그림과 같이 버켓을 위치시키고 '켈리브레이션'을 누르세요.";
                }
                return "Position the bucket bucket as shown below. Press 'Calibrate'.";
            }
            
        }

        /// <summary>
        /// Heading for the bucket front length input, with fourteen translations and English after
        /// the switch. The getter returns only the heading text, with no unit or value.
        /// </summary>
        internal string BucketWizardDetails_FrontLengthHeadingText
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Rozměr lžice";
                    case AvailableLanguages.Espanol:
                        return "Longitud frente/cazo";
                    case AvailableLanguages.Norwegian:
                        return "Skufferadie";
                    case AvailableLanguages.Swedish:
                        return "Skopradie";
                    case AvailableLanguages.Danish:
                        return "Skovlbagkant";
                    case AvailableLanguages.Deutsch:
                        return "Löffelradius";
                    case AvailableLanguages.Dutch:
                        return "Bak voorzijde";
                    case AvailableLanguages.Suomi:
                        return "Kauhan pituus";
                    case AvailableLanguages.French:
                        return "Longueur du godet avant";
                    case AvailableLanguages.Italian:
                        return "misura altezza benna";
                    case AvailableLanguages.Russian:
                        return "Длина переда ковша";
                    case AvailableLanguages.Turkish:
                        return "on kova uzunlugu";
                    case AvailableLanguages.Polish:
                        return "D³ugoœæ przodu ³y¿ki";
                    case AvailableLanguages.Korean:
                        return "버켓 팁까지 길이";
                }
                return "Bucket front length";
            }
            
        }

        /// <summary>
        /// Instruction to set the blade on the ground, translated for six languages only. Czech,
        /// Espanol, Danish, French, Italian, Russian, Turkish, Korean and English all receive the
        /// English text.
        /// </summary>
        internal string BucketWizard_BladeStraightDown
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sett skjæret i bakken.";
                    case AvailableLanguages.Dutch:
                        return "Zet blad op de grond";
                    case AvailableLanguages.Deutsch:
                        return "Das Schild auf dem Boden positionieren";
                    case AvailableLanguages.Polish:
                        return "Umieœc krawêdŸ ³y¿ki na ziemi";
                    case AvailableLanguages.Swedish:
                        return "Ställ skäret på marken";
                    case AvailableLanguages.Suomi:
                        return "Aseta lapa maahan";
                }
                return "Position the blade on ground";
            }
            
        }

        /// <summary>
        /// Question about recalibrating P&amp;R after the GNSS box has been moved. Only Norwegian
        /// and Dutch are translated; every other language gets the English question. The Dutch
        /// entry is several times longer than the English one, so a layout sized for the English
        /// text has to allow for it.
        /// </summary>
        internal string Sensor_HasGNSSBeenMovedCalibrate
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Hvis GNSS boksen er blitt flyttet burde du rekalibrere P&R. Kalibrere?";
                    case AvailableLanguages.Dutch:
                        return "Let op. Als de groene box zojuist geplaatst of verschoven is dan dient de waterpas-sensor in de groene box kort opnieuw gekalibreerd te worden. Wilt u dit nu doen? (advies: ja altijd)";
                }
                return "If the GNSS box has been moved you should calibrate P&R. Calibrate?";
            }

        }

        /// <summary>
        /// Axis label with a single Norwegian translation. The one-case switch lets another
        /// language be added as a new case, while the English return stays the fallback.
        /// </summary>
        internal string Sensor_PitchAxis
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Pitch akse";
                }
                return "Pitch axis";
            }
        }
        /// <summary>
        /// Companion to Sensor_PitchAxis with the same one-language layout, Norwegian only.
        /// </summary>
        internal string Sensor_RollAxis
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Rull akse";
                }
                return "Roll axis";
            }
        }

        /// <summary>
        /// Short label for the fixed-mount option. The Dutch entry uses typographic single quotes
        /// and ends with a question mark, unlike the English label.
        /// </summary>
        internal string Sensor_Fixed
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Fastmontert";
                    case AvailableLanguages.Dutch:
                        return "‘Vast’ gemonteerd?";

                }
                return "Fixed mount";
            }

        }

        /// <summary>
        /// Question form of Sensor_Fixed, with the same two translations: Norwegian and Dutch.
        /// </summary>
        internal string Sensor_FixedQuestion
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Er GNSS fastmontert?";
                    case AvailableLanguages.Dutch:
                        return "Is de groene box ‘vast’ gemonteerd? (Niet uitneembaar)";
                }
                return "Is the GNSS fixed?";
            }

        }
        /// <summary>
        /// Label for calibrating the P&amp;R direction; only Norwegian is translated.
        /// </summary>
        internal string Sensor_CalibrateDirectionPR
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kalibrer retning P&R";
                }
                return "Calibrate direction P&R";
            }
        }

        /// <summary>
        /// Option label for using the built-in sensor; Norwegian is the only translated case.
        /// </summary>
        internal string Sensor_UseBuiltInSensor
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Bruk innebygd sensor";
                }
                return "Use built-in sensor";
            }
        }

        /// <summary>
        /// Instruction for a calibration where the user presses calibrate, rotates the cutterhead
        /// and then presses stop. Norwegian and Swedish are translated. Every other language,
        /// including Deutsch and Dutch, shows the English text.
        /// </summary>
        internal string Sensors_PushCalibrateThenRotateCutterHeadKnownNumber
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Trykk kalibrer, roter mudrehodet et kjent antall grader sideveis og trykk stopp";
                    case AvailableLanguages.Swedish:
                        return "Tryck Kalibrera, rotera huvudet en känd vinkel och tryck Stopp.";
                }
                return "Push 'calibrate', then rotate cutterhead known number of degrees sideways and push 'stop'";
            }
        }
        /// <summary>
        /// Instruction for the drive-forward step, which ends with pressing 'Stop'. Only Norwegian
        /// is translated. The getter itself measures nothing; it only returns text.
        /// </summary>
        internal string Sensor_DriveStraightForward
        {
            get
            {

                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kjør en meter rett fram. Trykk 'Stopp'.";
                }
                return "Drive straight forward one meter and stop. Push 'Stop'.";
            }
        }
        /// <summary>
        /// Label for the degrees-rotated value. Norwegian and Swedish are translated, and every
        /// other language sees the English label.
        /// </summary>
        internal string Sensors_DeegresRotated
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Grader rotert";
                    case AvailableLanguages.Swedish:
                        return "Grader roterat";
                }
                return "Degrees rotated";
            }

        }
        /// <summary>
        /// Label for stability with four translations (Norwegian, Dutch, Swedish, Suomi). Norwegian
        /// and Swedish return the same word.
        /// </summary>
        internal string Sensor_Stability       
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Stabilitet";
                    case AvailableLanguages.Dutch:
                        return "Stabiliteit";
                    case AvailableLanguages.Swedish:
                        return "Stabilitet";
                    case AvailableLanguages.Suomi:
                        return "Tasapaino";
                }
                return "Stability";
            }
        }
        

        /// <summary>
        /// Status text for a sensor that is not calibrated, translated for Norwegian, Swedish,
        /// Dutch and Suomi.
        /// </summary>
        internal string Sensor_NotCalibrated
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ikke kalibrert";
                    case AvailableLanguages.Swedish:
                        return "Ej kalibrerad";
                    case AvailableLanguages.Dutch:
                        return "Niet gekalibreerd";
                    case AvailableLanguages.Suomi:
                        return "Ei kalibroitu";
                }
                return "Not calibrated";
            }
        }

        /// <summary>
        /// Label for logging sensor data, with six translations: Norwegian, Dutch, Deutsch, Polish,
        /// Swedish and Suomi.
        /// </summary>
        internal string Sensor_LogSensorData
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Logg sensordata";
                    case AvailableLanguages.Dutch:
                        return "Log sensor da";
                    case AvailableLanguages.Deutsch:
                        return "Sensordaten aufnehmen";
                    case AvailableLanguages.Polish:
                        return "Sczytywanie danych z czujników";
                    case AvailableLanguages.Swedish:
                        return "Logga sensordata";
                    case AvailableLanguages.Suomi:
                        return "Anturien data";
                }
                return "Log sensor data";
            }
        }

        /// <summary>
        /// Returns fixed label text only; nothing in this getter computes a percentage or tracks a
        /// time window. The Norwegian case returns the same string as the English fallback, so
        /// Norwegian output would not change without that case.
        /// </summary>
        internal string Sensor_PercentagePacketLoss10Sec
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "% Sensordata";
                    case AvailableLanguages.Dutch:
                        return "% Sensorda";
                    case AvailableLanguages.Deutsch:
                        return "Sensordaten";
                    case AvailableLanguages.Polish:
                        return "Sensordata";
                    case AvailableLanguages.Swedish:
                        return "% sensordata";
                    case AvailableLanguages.Suomi:
                        return "Anturidata";
                }
                return "% Sensordata";
            }
        }

        /// <summary>
        /// Long notice asking for the compass to be recalibrated with a new procedure. Each
        /// language is one string literal with no newline characters, so any line breaking comes
        /// from the control that shows it. Six languages are translated and the rest get the
        /// English notice.
        /// </summary>
        internal string Sensor_ReasonNewCompass
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kjære kundeVi jobber hardt med å forbedre produktet vårt og har nå forbedret kompasset. For å kunne utnytte forbedringene må du kalibrere kompasset på nytt.PS! Etter kalibering må du sette retningen på prosjektene dine på nytt!";
                    case AvailableLanguages.Dutch:
                        return "Geachte klant Het kompas is sterk verbeterd. Kalibreer het de helling+kantel+kompas-sensor daarom nu volgens de nieuwe procedure. Let op! Stel bij 2D-modus de richting van uw projecten opnieuw in na kalibratie";
                    case AvailableLanguages.Deutsch:
                        return "Sehr geehrter Kunde, wir arbeiten stets an der Weiterentwicklung unserer Steuerung und konnten jetzt den Kompass deutlich verbessern. Um davon zu profitieren, muss der Kompass mit einem neuen Verfahren kalibriert werden. BITTE BEACHTEN: Nach der Kalibrierung muss die Richtungsangabe/Peilung Ihrer Projekte zurückgesetzt werden!";
                    case AvailableLanguages.Polish:
                        return "Szanowny kliencie Zawsze ciê¿ko pracujemy, aby poprawiæ nasz produkt i teraz znacznie poprawiliœmy kompas. W celu skorzystania z tego trzeba skalibrowaæ kompas z now¹ procedur¹.Uwaga! Po kalibracji upewniæ siê, by zresetowaæ kierunek projektów, nad którymi pracujesz!";
                    case AvailableLanguages.Swedish:
                        return "Bäste kund! Vi arbetar ständigt med att förbättra Zalrivia och vi har nu gjort omfattande förbättringar för kompassen. För att utnyttja förbättringarna måste kompassen kalibreras på nytt.";
                    case AvailableLanguages.Suomi:
                        return "Hyvä asiakas, kompassin tarkkuus on parantunut. Ole hyvä ja palauta suunnan oletusarvo kalibroinnin jälkeen.";
                    
                }
                return "Dear customerWe always work hard to improve our product and have now greatly improved the compass. In order to benefit from this you need to calibrate the compass with the new procedure.NOTE! After calibrating make sure to reset direction of projects you are working on!";
            }
        }

        /// <summary>
        /// Instruction to place the P&amp;R sensor on top of the mast and then press OK, with six
        /// translations. The Dutch entry begins with a space.
        /// </summary>
        internal string Sensor_LayOnTopOfBracket
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sett P&R sensoren på toppen av masta som vist på bildet. Trykk OK.";
                    case AvailableLanguages.Dutch:
                        return " Zet de kompas-sensor dwars op de beugel, met de 2 laadcontacten naar binnen gericht. Druk dan OK";
                    case AvailableLanguages.Deutsch:
                        return "Platzieren Sie den Pitch-and-Roll Sensor oben auf den Mast, wie im Bild dargestellt. Drücken Sie OK.";
                    case AvailableLanguages.Polish:
                        return "Umieœæ Compas na szczycie masztu jak pokazano na rysunku. Naciœnik OK.";
                    case AvailableLanguages.Swedish:
                        return "Placera sensorn på toppen av mastfästet som bilden visar. Tryck OK.";
                    case AvailableLanguages.Suomi:
                        return "Koneen anturi kuvan esittämällä tavalla maston päälle ja paina OK.";
                }
                return "Put P&R sensor on top of mast as shown in picture. Push OK.";
            }
        }
    }

    #endregion Language strings         
}
