/*
 * Supplies localized display text for bucket and blade setup, bucket calibration prompts and one
 * digging prompt, as read-only properties of the partial AllTextStrings class. Each getter
 * switches on the class's enumAvailableLanguages value at the moment it is read and returns a
 * fixed string literal for that language. Nothing is cached or stored here, so a language change
 * shows on the next read. Any language a property does not list, and any enum value with no case,
 * falls to the default branch, which returns English text. No getter changes state, so the
 * properties can be read in any order and any number of times.
 */
namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Lists only four languages: Norwegian, Swedish, Dutch and Suomi. Any other selection
        /// finds no matching case and ends in the default branch, including Danish, Deutsch, Czech
        /// and Korean. Worked example: with enumAvailableLanguages set to Czech, the switch checks
        /// the four cases, none match, and the getter returns "Cutterhead".
        /// </summary>
        internal string Bucket_CutterHead
        {
            get
            {
                // The language is read here on every get and nothing is kept between calls.
                // Reading the property before and after a language change can therefore give two
                // different strings for the same label.
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Mudrehode";
                    case AvailableLanguages.Swedish:
                        return "Muddringsverktyg";
                    case AvailableLanguages.Dutch:
                        return "Cutterkop";
                    case AvailableLanguages.Suomi:
                        return "Hammas";
                    // The default branch also catches any enum value with no case above, including
                    // an integer cast to the enum that names no declared member. Because of this,
                    // every path through the getter returns one of the shown literals and never
                    // null.
                    default:
                        return "Cutterhead";
                }
            }
        }

        /// <summary>
        /// Singular blade label. It lists Norwegian, Swedish, Suomi and Dutch, while the plural
        /// Bucket_Blades also lists Deutsch and Polish. Worked example: with Deutsch selected, this
        /// getter falls through to the English "Blade", while Bucket_Blades returns its Deutsch
        /// literal.
        /// </summary>
        internal string Bucket_Blade
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        // The Norwegian singular text is the same literal as the Norwegian text in
                        // Bucket_Blades, so for Norwegian the singular and plural labels read
                        // alike.
                        return "Skjær";
                    // Swedish and Dutch return the same literal. Each is still its own case, so
                    // editing one translation leaves the other unchanged.
                    case AvailableLanguages.Swedish:
                        return "Blad";
                    case AvailableLanguages.Suomi:
                        return "Lapa";
                    case AvailableLanguages.Dutch:
                        return "Blad";
                    default:
                        return "Blade";
                }
            }
        }

        /// <summary>
        /// Its case list matches Bucket_BucketBottomCalibrated language for language: thirteen
        /// languages, with no Danish case in either getter. A Danish selection therefore gets both
        /// texts in English. A language added to only one of the two getters would leave the other
        /// one in English.
        /// </summary>
        internal string Bucket_SetBucketBottomLevel
        {
            get
            {
                // Case order in this switch has no effect on the result, because each language
                // value matches exactly one case. The order differs between properties only as
                // written.
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastav dno lžice do vodorovna";
                    case AvailableLanguages.Espanol:
                        return "Establecer fondo/cazo";
                    case AvailableLanguages.Norwegian:
                        return "Sett skuffebunn i vater";
                    case AvailableLanguages.Dutch:
                        return "Zet bakbodem vlak op de grond";
                    case AvailableLanguages.French:
                        return "Régler au niveau le fond du godet";
                    case AvailableLanguages.Italian:
                        return "Imposta fondo benna";
                    case AvailableLanguages.Russian:
                        return "Задать уровень низа ковша";
                    case AvailableLanguages.Swedish:
                        return "Placera skopbotten plant";
                    case AvailableLanguages.Turkish:
                        return "kova taban seviye ayarı";
                    case AvailableLanguages.Deutsch:
                        return "Löffelunterseite eben stellen";
                    case AvailableLanguages.Polish:
                        return "Ustaw ³y zk ê dnem poziomo na pod³o¿u";
                    case AvailableLanguages.Korean:
                        return "버켓 바닥면을 수평으로 하세요.";
                    case AvailableLanguages.Suomi:
                        return "Aseta kauha tasaisesti alas";
                    default:
                        return "Set bucket bottom level";
                }
            }
        }

        /// <summary>
        /// Has the same thirteen cases as Bucket_SetBucketBottomLevel, in the same order. For any
        /// selection, the two getters are therefore either both translated or both English.
        /// </summary>
        internal string Bucket_BucketBottomCalibrated
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kalibrovano dno lžice";
                    case AvailableLanguages.Espanol:
                        return "Fondo/cazo calibrado";
                    case AvailableLanguages.Norwegian:
                        return "Skuffebunn kalibrert";
                    case AvailableLanguages.Dutch:
                        return "Bakbodem gekalibreed";
                    case AvailableLanguages.French:
                        return "Fond du godet calibré";
                    case AvailableLanguages.Italian:
                        return "piatto benna calibrato";
                    case AvailableLanguages.Russian:
                        return "Откалиброван низ ковша";
                    case AvailableLanguages.Swedish:
                        return "Justera skopbotten";
                    case AvailableLanguages.Turkish:
                        return "kova tabanı kalibre edildi";
                    case AvailableLanguages.Deutsch:
                        return "Löffelunterseite kalibriert";
                    case AvailableLanguages.Polish:
                        return "Skalibrowane dno ³y¿ki";
                    case AvailableLanguages.Korean:
                        return "버켓 바닥면 켈리브레이션";
                    case AvailableLanguages.Suomi:
                        return "Kauhan alataso kalibroitu";
                    default:
                        return "Bucket bottom calibrated";
                }
            }
        }

        /// <summary>
        /// Unlike the bucket-bottom pair, this tilt-axis text includes a Danish case. Its fourteen
        /// languages are the same set as Bucket_TiltRotationAxisDirectionCalibrated. With any of
        /// those fourteen selected both texts come out translated, and with any other language both
        /// come out in English.
        /// </summary>
        internal string Bucket_TellToCalibrateTiltRotationAxisDirection
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Horizontální nakloněná osa";
                    case AvailableLanguages.Espanol:
                        return "Horizontal eje/oscilante";
                    case AvailableLanguages.Norwegian:
                        return "Tilt aksen i vater";
                    case AvailableLanguages.Swedish:
                        return "Tiltaxeln i våg";
                    case AvailableLanguages.Deutsch:
                        return "Schwenkachse horizontal stellen";
                    case AvailableLanguages.Suomi:
                        return "Tilt akseli vaakasuoraan";
                    // The Danish case returns the same literal as the Norwegian case above. They
                    // remain separate cases, so a change to one translation does not carry over to
                    // the other.
                    case AvailableLanguages.Danish:
                        return "Tilt aksen i vater";
                    case AvailableLanguages.Dutch:
                        return "Kantel-as horiz. waterpas";
                    case AvailableLanguages.French:
                        return "Axe du tilt horizontal";
                    case AvailableLanguages.Italian:
                        return "Tilt assi orizzontale";
                    case AvailableLanguages.Russian:
                        return "Горизонт оси наклона";
                    case AvailableLanguages.Turkish:
                        return "tilt eksen yatay";
                    case AvailableLanguages.Polish:
                        return "Swo¿eñ skosowania poziomo";
                    case AvailableLanguages.Korean:
                        return "틸트 축을 수평으로 하세요.";
                    default:
                        return "Tilt axis horizontal";

                }
            }
        }

        /// <summary>
        /// Same case set and order as Bucket_TellToCalibrateTiltRotationAxisDirection; only the
        /// wording differs. Keeping both lists equal keeps the prompt and this confirmation in the
        /// same language.
        /// </summary>
        internal string Bucket_TiltRotationAxisDirectionCalibrated
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Naklon osy kalibrovan";
                    case AvailableLanguages.Espanol:
                        return "Calibrado eje/oscilante";
                    case AvailableLanguages.Norwegian:
                        return "Tilt aksen kalibrert";
                    case AvailableLanguages.Swedish:
                        return "Tiltaxeln kalibrerad";
                    case AvailableLanguages.Deutsch:
                        return "Schwenkachse kalibriert";
                    case AvailableLanguages.Suomi:
                        return "Tilt akseli kalibroitu";
                    case AvailableLanguages.Danish:
                        return "Tilt aksen kalibreret";
                    case AvailableLanguages.Dutch:
                        return "Kantel-as gekalibreerd";
                    case AvailableLanguages.French:
                        return "Axe du tilt calibré";
                    case AvailableLanguages.Italian:
                        return "Tilt assi calibrato";
                    case AvailableLanguages.Russian:
                        return "Ось наклона откалибрована";
                    case AvailableLanguages.Turkish:
                        // Only the Turkish literal ends with a full stop, so the punctuation of
                        // this label depends on the selected language.
                        return "tilt ekseni kalibre edildi.";
                    case AvailableLanguages.Polish:
                        return "Oœ nachylenia skalibrowana";
                    case AvailableLanguages.Korean:
                        return "틸트 축 켈리브레이션";
                    default:
                        return "Tilt axis calibrated";
                }
            }
        }

        /// <summary>
        /// Whatever the property name suggests, the English default reports drill pitch as
        /// calibrated. This getter lists fourteen languages, Danish among them. Here Deutsch comes
        /// before Swedish in the case order, which changes nothing, since each value matches only
        /// one case.
        /// </summary>
        internal string Bucket_DrillStraightDownCalibrated
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Sensor otáčení kalibrovano";
                    case AvailableLanguages.Espanol:
                        return "Calibrado cabeceo/taladro";
                    case AvailableLanguages.Norwegian:
                        return "Drill pitch kalibrert";
                    case AvailableLanguages.Deutsch:
                        return "Bor pitch kalibriert";
                    case AvailableLanguages.Swedish:
                        return "Borr pitch kalibrerad";
                    case AvailableLanguages.Danish:
                        return "Bor pitch kalibreret";
                    case AvailableLanguages.Suomi:
                        // The Suomi literal begins with a space, and it is returned as written
                        // without trimming. Text built from it, or compared against it, includes
                        // that leading space.
                        return " Poran kaltevuus kalibroitu";
                    case AvailableLanguages.Dutch:
                        return "Boor pitch (voorwaarts) gekalibreerd";
                    case AvailableLanguages.French:
                        return "Tangage de travail étaloné";
                    case AvailableLanguages.Italian:
                        return "Pitch trivella calibrato";
                    case AvailableLanguages.Russian:
                        return "";
                    case AvailableLanguages.Turkish:
                        return "drill pitch kalibre edildi.";
                    case AvailableLanguages.Polish:
                        return "Drill pitch calibrated";
                    case AvailableLanguages.Korean:
                        return "해머 피치 켈리브레이션";
                    default:
                        return "Drill pitch calibrated";
                }
            }
        }

        /// <summary>
        /// The English default names the distance from the bucket bolt to the tilt axis.
        /// Bucket_LengthBucketTiltToBucketTipWLength is the matching label for the distance to the
        /// bucket tip. Both list the same fourteen languages, so a selection translates both labels
        /// or neither.
        /// </summary>
        internal string Bucket_LengthBucketTiltToBucketBoltWLength
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vzdálenost čepu lžice a osy sensoru";
                    case AvailableLanguages.Espanol:
                        return "Perno/cazo a eje/oscilante";
                    case AvailableLanguages.Norwegian:
                        return "Skuffebolt til tilt-akse";
                    case AvailableLanguages.Swedish:
                        return "Skoptapp till Tiltaxel";
                    case AvailableLanguages.Deutsch:
                        // The Deutsch literal ends with a space that is returned unchanged. It
                        // counts toward string length, width and equality wherever this label is
                        // used.
                        return "Löffelbolzen zur Schwenkachse ";
                    case AvailableLanguages.Suomi:
                        return "Kauhan pultista tiltin akseliin";
                    case AvailableLanguages.Danish:
                        return "Skovlbolt til tilt-aksen";
                    case AvailableLanguages.Dutch:
                        return "Bakbout->kantel-as";
                    case AvailableLanguages.French:
                        return "Boulon du godet à l'axe du tilt";
                    case AvailableLanguages.Italian:
                        return "Perno benna a tilt assi";
                    case AvailableLanguages.Russian:
                        return "Болт ковша к оси наклона";
                    case AvailableLanguages.Turkish:
                        return "Kova dan tilt eksenine";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ od swo¿nia obrotu ³y¿ki do swo¿nia skosowania";
                    case AvailableLanguages.Korean:
                        return "버켓 볼트에서 틸트 축";
                    default:
                        return "Bucketbolt to tilt-axis";
                }
            }
        }

        /// <summary>
        /// Measures to the bucket tip rather than the bolt. Its case list matches the bolt label
        /// above, Danish and Korean included, so the two distance labels always appear in the same
        /// language.
        /// </summary>
        internal string Bucket_LengthBucketTiltToBucketTipWLength
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vzdalenost lžice od osy sensoru";
                    case AvailableLanguages.Espanol:
                        return "Punta/cazo a eje/oscilante";
                    case AvailableLanguages.Norwegian:
                        return "Skuffetipp til tiltakse";
                    case AvailableLanguages.Swedish:
                        return "Skopskär till Tiltaxel";
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze zur Schwenkachse";
                    case AvailableLanguages.Suomi:
                        return "Kauhan karjesta tiltin akseliin";
                    case AvailableLanguages.Danish:
                        return "Skovlspids til tiltaksen";
                    case AvailableLanguages.Dutch:
                        return "Bakpunt->kantel-as";
                    case AvailableLanguages.French:
                        return "Extrémité du godet à l'axe du tilt";
                    case AvailableLanguages.Italian:
                        return "Punta benna a tilt assi";
                    case AvailableLanguages.Russian:
                        return "Край ковша к оси наклона";
                    case AvailableLanguages.Turkish:
                        return "Kovadan tilt eksenine";
                    case AvailableLanguages.Polish:
                        return "Od swo¿nia skosowania do krawêdzi zêbów";
                    case AvailableLanguages.Korean:
                        return "버켓 팁에서 틸트 축";
                    default:
                        return "Buckettip to tilt-axis";
                }
            }
        }

        /// <summary>
        /// Covers only Norwegian, Dutch and Swedish. Every other language gets the English default,
        /// including Danish, Deutsch and Suomi. Only the Swedish literal ends with a full stop, so
        /// the three translations and the default do not share the same trailing punctuation.
        /// </summary>
        internal string Digging_DoYouWantALineFromFirstToLastPoint
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Legg til linje fra første til siste koordinat";
                    case AvailableLanguages.Dutch:
                        return "Voeg een lijn toe van laatste punt naar eerste punt";
                    case AvailableLanguages.Swedish:
                        return "Lägg till linje från första till sista koordinat.";
                    default:
                        return "Add a line from first to last coordinate";
                }
            }
        }

        /// <summary>
        /// Keeps its Digging_ prefix even though its text is about the bucket sensor. It lists
        /// fourteen languages, Danish included. Of all the literals, only the Korean one ends with
        /// a full stop.
        /// </summary>
        internal string Digging_BucketSensorPlacement
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Umistění sensoru lžice";
                    case AvailableLanguages.Espanol:
                        return "Posic.sensor/cazo";
                    case AvailableLanguages.Norwegian:
                        return "Plassering skuffesensor";
                    case AvailableLanguages.Swedish:
                        return "Placering skopsensor";
                    case AvailableLanguages.Danish:
                        return "Placering skovlsensor";
                    case AvailableLanguages.Deutsch:
                        return "Anordnung Löffelsensor";
                    case AvailableLanguages.Dutch:
                        return "Positie vd baksensor";
                    case AvailableLanguages.Suomi:
                        return "Kauhan anturin asento";
                    case AvailableLanguages.French:
                        return "Localisation du capteur de godet";
                    case AvailableLanguages.Italian:
                        return "posiz. sensore benna";
                    case AvailableLanguages.Russian:
                        return "Местоположение датчика ковша";
                    case AvailableLanguages.Turkish:
                        return "kova sensoru yerlesimi";
                    case AvailableLanguages.Polish:
                        return "Umiejscowienie czujnika ³y¿ki";
                    case AvailableLanguages.Korean:
                        return "버켓 센서 위치를 선택하세요.";
                    default:
                        return "Placement bucket sensor";
                }
            }
        }

        /// <summary>
        /// A full-sentence message whose English default states that the bucket must be the chosen
        /// one before it can be calibrated. It lists fourteen languages. Most literals end with a
        /// full stop, but the Suomi, Deutsch and Swedish ones do not.
        /// </summary>
        internal string Bucket_TellBucketMustBeSelectedBeforeCalibrating
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Jedna lžice musí být vybraná před kalibrací.";
                    case AvailableLanguages.Espanol:
                        return "Debe haber seleccionado el cazo a utilizar antes de poder calibrarlo.";
                    case AvailableLanguages.Norwegian:
                        return "Skuffen må være valgt til å være i bruk før den kan kaibreres.";
                    case AvailableLanguages.Dutch:
                        return "Selecteer de juiste bak alvorens u deze gaat kalibreren.";
                    case AvailableLanguages.Suomi:
                        return "Kauha pitää valita, ennen kuin se voidaan kalibroida";
                    case AvailableLanguages.Deutsch:
                        return "Löffel auswählen bevor Kalibrierung durchgeführt werden kann";
                    case AvailableLanguages.Danish:
                        return "Skovlen skal være valgt til at være i brug før den kan kalibreres.";
                    case AvailableLanguages.Swedish:
                        return "Skopan måste vara vald innan den kan kalibreras";
                    case AvailableLanguages.French:
                        return "Le godet doit être choisi avant de pouvoir le calibré.";
                    case AvailableLanguages.Italian:
                        return "Selez. il tipo di benna prima di calibrarla.";
                    case AvailableLanguages.Russian:
                        return "Должен быть выбран один ковш для использования до тех пор, как он может быть откалиброван.";
                    case AvailableLanguages.Turkish:
                        return "Kalibre edilmeden once kova kullanım icin secilmis olmalıdır.";
                    case AvailableLanguages.Polish:
                        return "Musi byæ wybrana jedna ³y¿ka, by móc przeprowadziæ kalibracje.";
                    case AvailableLanguages.Korean:
                        return "버켓은 켈리브레이션 되기 전에 반드시 선택되어야 합니다.";

                    // Reached by every language with no case above and by any enum value without a
                    // case. The blank line before it has no effect on the switch.
                    default:
                        return "The bucket must be the one chosen to use before it can be calibrated.";
                }
            }
        }

        /// <summary>
        /// Label for the bucket calibration offset. It lists fourteen languages, and only the
        /// French literal ends with a full stop.
        /// </summary>
        internal string Bucket_BucketCalibrationOffset
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kalibrace lžice dorovnaná";
                    case AvailableLanguages.Espanol:
                        return "Desplaz. calibración cazo";
                    case AvailableLanguages.Norwegian:
                        return "Offset skuffekalibrering";
                    case AvailableLanguages.Deutsch:
                        return "Löffelkalibrierungsoffset";
                    case AvailableLanguages.Danish:
                        return "Offset skovlkalibrering";
                    case AvailableLanguages.Suomi:
                        return "Kauhan kalibroinnin tarkkuus";
                    case AvailableLanguages.Swedish:
                        return "Offset skopkalibrering";
                    case AvailableLanguages.Dutch:
                        return "Bak kalibratie offset";
                    case AvailableLanguages.French:
                        return "Décalage de la calibration du godet.";
                    case AvailableLanguages.Italian:
                        return "calibrazione offset benna";
                    case AvailableLanguages.Russian:
                        return "Смещение калибровки ковша";
                    case AvailableLanguages.Turkish:
                        return "Kova kalibrasyon Ofseti";
                    case AvailableLanguages.Polish:
                        return "Bucket calibration offset";
                    case AvailableLanguages.Korean:
                        return "버켓 켈리브레이션 옵셋";

                    default:
                        return "Bucket calibration offset";
                }
            }
        }

        /// <summary>
        /// The English default ends with a colon, as do most translations. The Swedish, Danish,
        /// Dutch, Suomi and French literals do not, so any text placed directly after this one
        /// cannot rely on that separator in every language.
        /// </summary>
        internal string Bucket_TellFollowingSensorNeedToBeInstalled
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nasledujici sensory museji být instalovany před kalibrací lžíce:";
                    case AvailableLanguages.Espanol:
                        return "Debe instalar el siguiente sensor antes de calibrar el cazo:";
                    case AvailableLanguages.Norwegian:
                        return "Følgende sensorer må installeres før skuffa kan kalibreres:";
                    case AvailableLanguages.Swedish:
                        return "Följande sensorer måste installeras innan skopan kan kalibreras";
                    case AvailableLanguages.Danish:
                        return "Følgende sensor må installeres før skovlen kan kalibreres";
                    case AvailableLanguages.Deutsch:
                        return "Folgende Sensoren müssen vor dem Kalibrieren der Löffel eingebaut werden:";
                    case AvailableLanguages.Dutch:
                        // The Dutch literal ends with a full stop followed by a space. Both are
                        // returned unchanged.
                        return "Installeer volgende sensoren voordat de bak gekalibreerd kan worden. ";
                    case AvailableLanguages.Suomi:
                        return "Seuraavat anturit pitää asentaa, ennen kuin kauha voidaan kalibroida";
                    case AvailableLanguages.French:
                        return "Les capteurs suivant doivent être installés avant de pouvoir calibré le godet.";
                    case AvailableLanguages.Italian:
                        return "Installare il sensore prima di calibrare la benna:";
                    case AvailableLanguages.Russian:
                        return "Следующие датчики должны быть установлены до того, как ковш может быть откалиброван:";
                    case AvailableLanguages.Turkish:
                        return "Kova kalibrasyonda önce asagidaki sensorler yerlestirilmeli:";
                    case AvailableLanguages.Polish:
                        return "Czujniki musz¹ byæ zainstalowane przed kalibracj¹ ³y¿ki:";
                    case AvailableLanguages.Korean:
                        return "다음의 센서는 버켓 켈리브레이션 전에 장착 되어야 합니다:";

                    default:
                        return "The following sensors must be installed before the bucket can be calibrated:";
                }
            }
        }

        /// <summary>
        /// Longer web label with fourteen cases. Bucket_LengthWeb is its shorter twin with twelve
        /// cases and no Polish or Korean case. In Norwegian, Swedish and Deutsch this getter adds a
        /// word for length, while the shorter twin returns just "Web". The English default is
        /// "Length web" in both.
        /// </summary>
        internal string Bucket_LengthWebWLength
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Délka čepu lžice";
                    case AvailableLanguages.Espanol:
                        return "Dist. web";
                    case AvailableLanguages.Norwegian:
                        return "Lengde web";
                    case AvailableLanguages.Swedish:
                        return "Längd web";
                    case AvailableLanguages.Danish:
                        return "Længde skovlbolt-H-link";
                    case AvailableLanguages.Deutsch:
                        return "Länge Web";
                    case AvailableLanguages.Dutch:
                        return "Web";
                    case AvailableLanguages.Suomi:
                        return "Istukan pituus";
                    case AvailableLanguages.French:
                        return "Longueur WEB";
                    case AvailableLanguages.Italian:
                        return "interasse benna";
                    case AvailableLanguages.Russian:
                        return "";
                    case AvailableLanguages.Turkish:
                        return "WEB uzunlugu";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ pomiêdzy swo¿niami ³y¿ki";
                    case AvailableLanguages.Korean:
                        return "웹 길이";

                    default:
                        return "Length web";
                }
            }
        }

        /// <summary>
        /// Plural blade label. This getter, Bucket_BladeHeight, Bucket_BladeWidth and
        /// Bucket_BladesOf all list the same six languages: Norwegian, Deutsch, Swedish, Suomi,
        /// Dutch and Polish. Any other selection, French, Danish or Czech included, therefore shows
        /// every blade label in English.
        /// </summary>
        internal string Bucket_Blades
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Skjær";
                    case AvailableLanguages.Deutsch:
                        return "Schilde";
                    case AvailableLanguages.Swedish:
                        return "Skär";
                    case AvailableLanguages.Suomi:
                        return "Lavat";
                    case AvailableLanguages.Dutch:
                        return "Bladen/laadschoppen";
                    case AvailableLanguages.Polish:
                        return "Ostrze";
                    default:
                        return "Blades";
                }
            }
        }

        /// <summary>
        /// One of the six-language blade labels described at Bucket_Blades. Worked example: with
        /// Czech selected, no case matches, so the getter returns "Blade height" even though
        /// several bucket labels in this file have Czech text.
        /// </summary>
        internal string Bucket_BladeHeight
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Høyde skjær";
                    case AvailableLanguages.Dutch:
                        return "Blad hoogte";
                    case AvailableLanguages.Deutsch:
                        return "Schildhöhe";
                    case AvailableLanguages.Swedish:
                        return "Höjd skär";
                    case AvailableLanguages.Suomi:
                        return "Lavan korkeus";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ od swo¿nia do ostrza ³y¿ki";
                    default:
                        return "Blade height";
                }
            }
        }

        /// <summary>
        /// Uses the same six cases as Bucket_BladeHeight, so height and width labels are always in
        /// the same language. Any language with no case here falls back to the English "Blade
        /// width".
        /// </summary>
        internal string Bucket_BladeWidth
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Bredde skjær";
                    case AvailableLanguages.Dutch:
                        return "Blad breedte";
                    case AvailableLanguages.Deutsch:
                        return "Schildbreite";
                    case AvailableLanguages.Swedish:
                        return "Bredd skär";
                    case AvailableLanguages.Suomi:
                        return "Lavan leveys";
                    case AvailableLanguages.Polish:
                        return "Szerokoœæ ³yzki";
                    default:
                        return "Blade width";
                }
            }
        }

        /// <summary>
        /// Fourteen-case front-length label. Bucket_LengthFront is its twelve-case twin with no
        /// Polish or Korean case. The Norwegian and Danish texts here are longer than in that twin,
        /// and the Dutch text lacks the "(L)" suffix the twin adds.
        /// </summary>
        internal string Bucket_LengthFrontWLength
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vzdálenost čepu lžice k zubům";
                    case AvailableLanguages.Espanol:
                        return "Longitud frente";
                    case AvailableLanguages.Norwegian:
                        return "Lengde skufferadie";
                    case AvailableLanguages.Swedish:
                        return "Skopradie";
                    case AvailableLanguages.Danish:
                        return "Længden skovlbagkant";
                    case AvailableLanguages.Deutsch:
                        return "Länge Löffelradius";
                    case AvailableLanguages.Dutch:
                        return "Bak voorzijde";
                    case AvailableLanguages.Suomi:
                        return "Pituus edestä";
                    case AvailableLanguages.French:
                        return "Longueur avant";
                    case AvailableLanguages.Italian:
                        return "Lungh. fronte";
                    case AvailableLanguages.Russian:
                        return "Длина перед";
                    case AvailableLanguages.Turkish:
                        return "On uzunluk";
                    case AvailableLanguages.Polish:
                        return "Length front";
                    case AvailableLanguages.Korean:
                        return "팁까지 길이";
                    default:
                        return "Length front";
                }
            }
        }

        /// <summary>
        /// Fourteen-case width label. Bucket_LengthWidth is its twelve-case twin, which has no
        /// Polish or Korean case. The Turkish wording differs between the two, and the twin's Dutch
        /// text adds a "(B)" suffix.
        /// </summary>
        internal string Bucket_LengthWidthWLength
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "šířka lžice";
                    case AvailableLanguages.Espanol:
                        return "Anchura cazo";
                    case AvailableLanguages.Norwegian:
                        return "Bredde";
                    case AvailableLanguages.Swedish:
                        return "Bredd";
                    case AvailableLanguages.Danish:
                        return "Bredde";
                    case AvailableLanguages.Deutsch:
                        return "Breite";
                    case AvailableLanguages.Dutch:
                        return "Bak breedte";
                    case AvailableLanguages.Suomi:
                        return "Kauhan leveys";
                    case AvailableLanguages.French:
                        return "Largeur du godet";
                    case AvailableLanguages.Italian:
                        return "Largh. benna";
                    case AvailableLanguages.Russian:
                        return "Ширина ковша";
                    case AvailableLanguages.Turkish:
                        return "kova genisligi";
                    case AvailableLanguages.Polish:
                        return "Szerokoœæ ³y¿ki";
                    case AvailableLanguages.Korean:
                        return "버켓 폭";
                    default:
                        return "Bucket width";
                }
            }
        }

        /// <summary>
        /// Shorter web label with twelve cases. Polish and Korean have no case here and receive the
        /// English default, while Bucket_LengthWebWLength covers both. Worked example: with Korean
        /// selected, Bucket_LengthWebWLength returns its Korean literal but this getter returns
        /// "Length web".
        /// </summary>
        internal string Bucket_LengthWeb
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Délka čepu lžíce";
                    case AvailableLanguages.Espanol:
                        return "Dist. web";
                    case AvailableLanguages.Norwegian:
                        return "Web";
                    case AvailableLanguages.Swedish:
                        return "Web";
                    case AvailableLanguages.Danish:
                        return "Skovlbolt-H-link";
                    case AvailableLanguages.Deutsch:
                        return "Web";
                    case AvailableLanguages.Dutch:
                        // The Dutch literal carries a "(L)" suffix that Bucket_LengthWebWLength's
                        // Dutch text lacks, so the two web labels read differently in Dutch.
                        return "Web(L)";
                    case AvailableLanguages.Suomi:
                        return "Istukan pituus";
                    case AvailableLanguages.French:
                        return "Longueur WEB";
                    case AvailableLanguages.Italian:
                        return "interasse benna";
                    case AvailableLanguages.Russian:
                        return "";
                    case AvailableLanguages.Turkish:
                        return "Web uzunluk";
                    default:
                        return "Length web";
                }
            }
        }

        /// <summary>
        /// Twelve cases with no Polish or Korean case, so those two languages fall to "Length
        /// front". For Polish this gives the same text Bucket_LengthFrontWLength returns, but for
        /// Korean it does not, because that twin has its own Korean case.
        /// </summary>
        internal string Bucket_LengthFront
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vzdálenost čepu lžice k zubům";
                    case AvailableLanguages.Espanol:
                        return "Longitud frente";
                    case AvailableLanguages.Norwegian:
                        return "Skufferadie";
                    case AvailableLanguages.Swedish:
                        return "Skopradie";
                    case AvailableLanguages.Danish:
                        return "Skovlbagkant";
                    case AvailableLanguages.Deutsch:
                        return "Löffelradius";
                    case AvailableLanguages.Dutch:
                        return "Bak voorzijde(L)";
                    case AvailableLanguages.Suomi:
                        return "Huulilevyn etäisyys";
                    case AvailableLanguages.French:
                        return "Longueur avant";
                    case AvailableLanguages.Italian:
                        // The Italian literal here differs from the Italian text in
                        // Bucket_LengthFrontWLength, so the twin labels read differently in
                        // Italian.
                        return "altezza benna";
                    case AvailableLanguages.Russian:
                        return "Длина перед";
                    case AvailableLanguages.Turkish:
                        return "on uzunluk";
                    default:
                        return "Length front";
                }
            }
        }

        /// <summary>
        /// Twelve-case width label with no Polish or Korean case, so those languages get "Bucket
        /// width". The Dutch literal ends with a "(B)" suffix absent from
        /// Bucket_LengthWidthWLength.
        /// </summary>
        internal string Bucket_LengthWidth
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "širka lžice";
                    case AvailableLanguages.Espanol:
                        return "Anchura cazo";
                    case AvailableLanguages.Norwegian:
                        return "Bredde";
                    case AvailableLanguages.Swedish:
                        return "Bredd";
                    case AvailableLanguages.Danish:
                        return "Bredde";
                    case AvailableLanguages.Deutsch:
                        return "Breite";
                    case AvailableLanguages.Dutch:
                        return "Bak breedte(B)";
                    case AvailableLanguages.Suomi:
                        return "Kauhan leveys";
                    case AvailableLanguages.French:
                        return "Largeur du godet";
                    case AvailableLanguages.Italian:
                        return "Largh. benna";
                    case AvailableLanguages.Russian:
                        return "Ширина ковша";
                    case AvailableLanguages.Turkish:
                        return "kova eni";
                    default:
                        return "Bucket width";
                }
            }
        }

        /// <summary>
        /// Lists fourteen languages, Polish and Korean included, which Bucket_Buckets lacks. For
        /// Czech and Russian, this getter and Bucket_Buckets return the very same literal, so in
        /// those languages the two labels read alike.
        /// </summary>
        internal string Bucket_BucketsOf
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Espanol:
                        return "Cazos de";
                    case AvailableLanguages.Norwegian:
                        return "Skuffene til";
                    case AvailableLanguages.Swedish:
                        return "Skoporna till";
                    case AvailableLanguages.Danish:
                        return "Skovl til";
                    case AvailableLanguages.Deutsch:
                        return "Löffeln ein";
                    case AvailableLanguages.Dutch:
                        return "Bakken";
                    case AvailableLanguages.Suomi:
                        return "Kauhoja";
                    case AvailableLanguages.French:
                        // Only the French literal ends with a space. Code that joins another word
                        // after this text therefore gets different spacing for French than for the
                        // other languages.
                        return "Godets de ";
                    case AvailableLanguages.Italian:
                        return "Benne di";
                    case AvailableLanguages.Russian:
                        return "Ковши";
                    case AvailableLanguages.Turkish:
                        return "nın kovası";
                    case AvailableLanguages.Polish:
                        return "£y¿ki";
                    case AvailableLanguages.Korean:
                        return "버켓";
                    default:
                        return "Buckets of";
                }
            }
        }

        /// <summary>
        /// Shares the six-language case set of the other blade labels. Worked example: with Danish
        /// selected, no case matches and the getter returns "Blades of", while Bucket_BucketsOf has
        /// a Danish case and returns Danish text.
        /// </summary>
        internal string Bucket_BladesOf
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Skjærene til";
                    case AvailableLanguages.Dutch:
                        return "Bladen van";
                    case AvailableLanguages.Deutsch:
                        return "Schilde aus";
                    case AvailableLanguages.Swedish:
                        return "Skär till";
                    case AvailableLanguages.Suomi:
                        return "Lapojen";
                    case AvailableLanguages.Polish:
                        return "Ostrza";
                    default:
                        return "Blades of";
                }
            }
        }

        /// <summary>
        /// Every literal quotes a button word in single quotes, written in the selected language.
        /// It lists fourteen languages, and any other selection gets the English default.
        /// </summary>
        internal string Bucket_NoBucketsText
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Stalc 'Novy' pro přidání lžice";
                    case AvailableLanguages.Espanol:
                        // The Espanol literal begins with a space, and the Turkish literal further
                        // down does too. Both are returned untrimmed, so any layout or comparison
                        // using them sees the leading space.
                        return " Pulse 'Nuevo' para añadir un cazo.";
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'Ny' for å legge til en ny skuffe.";
                    case AvailableLanguages.Swedish:
                        return "Tryck 'Ny' för att lägga till ny skopa.";
                    case AvailableLanguages.Danish:
                        return "Tryk 'ny' for at tilføje en ny skovl";
                    case AvailableLanguages.Deutsch:
                        return "'Neu' drücken, um eine neue Löffel hinzuzufügen.";
                    case AvailableLanguages.Dutch:
                        return "Druk 'Nieuw' om een bak toe te voegen";
                    case AvailableLanguages.Suomi:
                        return "Paina 'Uusi' lisätäksesi uuden kauhan.";
                    case AvailableLanguages.French:
                        // The French literal has two spaces before the quoted word. They are
                        // returned as written.
                        return "Presse  'Nouveau' pour ajouter un godet.";
                    case AvailableLanguages.Italian:
                        return "Premi 'Nuovo' per aggiungere una benna.";
                    case AvailableLanguages.Russian:
                        return "Нажмите 'Новый' для добавления ковша.";
                    case AvailableLanguages.Turkish:
                        return " kova eklemek icin 'yeni'ye basın.";
                    case AvailableLanguages.Polish:
                        return "Naciœnij 'Nowy' by dodaæ now¹ ³y¿kê.";
                    case AvailableLanguages.Korean:
                        return "버켓을 추가하려면 '신규'를 누르세요.";
                    default:
                        return "Press 'New' to add a bucket.";
                }
            }
        }

        /// <summary>
        /// Twelve cases with no Polish or Korean case, so those selections return "Buckets".
        /// Bucket_BucketsOf does list both languages, so with Polish or Korean selected the two
        /// bucket labels come out in different languages.
        /// </summary>
        internal string Bucket_Buckets
        {
            get
            {
                switch(enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Espanol:
                        return "Cazos";
                    case AvailableLanguages.Norwegian:
                        return "Skuffer";
                    case AvailableLanguages.Swedish:
                        return "Skopor";
                    case AvailableLanguages.Danish:
                        return "Skovl";
                    case AvailableLanguages.Deutsch:
                        return "Löffeln";
                    case AvailableLanguages.Dutch:
                        return "Bakken";
                    case AvailableLanguages.Suomi:
                        return "Kauhat";
                    case AvailableLanguages.French:
                        return "Godets";
                    case AvailableLanguages.Italian:
                        return "Benne";
                    case AvailableLanguages.Russian:
                        return "Ковши";
                    case AvailableLanguages.Turkish:
                        return "kovalar";
                    default:
                        return "Buckets";
                }
            }
        }
    }
}
