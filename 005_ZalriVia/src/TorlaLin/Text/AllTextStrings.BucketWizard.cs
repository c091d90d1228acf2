/*
 * Supplies the on-screen wording for the bucket setup wizard and the sensor calibration steps,
 * with one read-only string property per message. Each getter switches on SelectedLanguage at the
 * moment it is read and returns the literal for that language. A change of language therefore
 * shows on the next read, with no cache to refresh. When a language has no case in a property,
 * control leaves the switch and the English text is returned. The properties share no state
 * besides SelectedLanguage, have no side effects, and can be read in any order.
 */
using System;
using ZalriVia;
using TorlaLin;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        // Bucket_TellFollowingSensorNeedToBeInstalled
        public string Bucket_TellFollowingSensorNeedToBeInstalled { 
            // Computed on every read rather than stored, so callers always get the text for the
            // language selected at that moment.
            get {
                // The switch has no default label. Any value not listed, including a value added
                // to AvailableLanguages later, leaves the switch and reaches the English return
                // below it.
                switch (SelectedLanguage) {
                    // The English text ends with a colon, so it reads as a lead-in to whatever the
                    // caller shows after it. The literal holds no format placeholder for sensor
                    // names, so this getter never inserts them.
                    case AvailableLanguages.English: return "The following sensors must be installed before the bucket can be calibrated:";
                    case AvailableLanguages.Danish: return "Følgende sensor må installeres før skovlen kan kalibreres";
                    case AvailableLanguages.Norwegian: return "Følgende sensorer må installeres før skuffa kan kalibreres:";
                    case AvailableLanguages.Polish: return "Czujniki musz¹ byæ zainstalowane przed kalibracj¹ ³y¿ki:";
                    case AvailableLanguages.Espanol: return "Debe instalar el siguiente sensor antes de calibrar el cazo:";
                    case AvailableLanguages.French: return "Les capteurs suivant doivent être installés avant de pouvoir calibré le godet.";
                    case AvailableLanguages.Suomi: return "Seuraavat anturit pitää asentaa, ennen kuin kauha voidaan kalibroida";
                    case AvailableLanguages.Swedish: return "Följande sensorer måste installeras innan skopan kan kalibreras";
                    case AvailableLanguages.Dutch: return "Installeer de volgende sensoren voordat de bak gekalibreerd kan worden:";
                    case AvailableLanguages.Deutsch: return "Folgende Sensoren müssen vor dem Kalibrieren der Löffel eingebaut werden:";
                    case AvailableLanguages.Russian: return "Следующие датчики должны быть установлены до того, как ковш может быть откалиброван:";
                    case AvailableLanguages.Italian: return "Installare il sensore prima di calibrare la benna:";
                    case AvailableLanguages.Czech: return "Nasledujici sensory museji být instalovany před kalibrací lžíce:";
                    case AvailableLanguages.Korean: return "다음의 센서는 버켓 켈리브레이션 전에 장착 되어야 합니다:";
                    case AvailableLanguages.Turkish: return "Kova kalibrasyonda önce asagidaki sensorler yerlestirilmeli:";
                }
                // Fallback for unmatched languages, identical to the English case so an
                // untranslated language still gets a full sentence. Changing the English wording
                // means editing both this line and the English case.
                return "The following sensors must be installed before the bucket can be calibrated:";
            }
        }

        // Bucket_TellToCalibrateTiltRotationAxisDirection
        public string Bucket_TellToCalibrateTiltRotationAxisDirection {
            // Same pattern as the other getters: the result depends only on SelectedLanguage, and
            // reading it changes nothing.
            get {
                switch (SelectedLanguage) {
                    case AvailableLanguages.English: return "Tilt axis horizontal";
                    // Danish and Norwegian return the same literal here. Each still needs its own
                    // case, because a language missing from the switch gets the English fallback
                    // rather than a neighbouring language's text.
                    case AvailableLanguages.Danish: return "Tilt aksen i vater";
                    case AvailableLanguages.Norwegian: return "Tilt aksen i vater";
                    case AvailableLanguages.Polish: return "Swo¿eñ skosowania poziomo";
                    case AvailableLanguages.Espanol: return "Horizontal eje/oscilante";
                    case AvailableLanguages.French: return "Axe du tilt horizontal";
                    case AvailableLanguages.Suomi: return "Tilt akseli vaakasuoraan";
                    case AvailableLanguages.Swedish: return "Tiltaxeln i våg";
                    case AvailableLanguages.Dutch: return "Kantel-as horiz. waterpas";
                    case AvailableLanguages.Deutsch: return "Schwenkachse horizontal stellen";
                    case AvailableLanguages.Russian: return "Горизонт оси наклона";
                    case AvailableLanguages.Italian: return "Tilt assi orizzontale";
                    case AvailableLanguages.Czech: return "Horizontální nakloněná osa";
                    case AvailableLanguages.Korean: return "틸트 축을 수평으로 하세요.";
                    case AvailableLanguages.Turkish: return "tilt eksen yatay";
                }
                // Reached only when SelectedLanguage matches none of the fifteen cases above; the
                // result equals the English case.
                return "Tilt axis horizontal";
            }
        }

        // Bucket_TiltRotationAxisDirectionCalibrated
        public string Bucket_TiltRotationAxisDirectionCalibrated {
            // Mirrors the instruction property above it.
            get {
                switch (SelectedLanguage) {
                    // This switch covers the same fifteen languages as
                    // Bucket_TellToCalibrateTiltRotationAxisDirection. For any selected language,
                    // the instruction and this confirmation both come back in that language, or
                    // both fall back to English.
                    case AvailableLanguages.English: return "Tilt axis calibrated";
                    case AvailableLanguages.Danish: return "Tilt aksen kalibreret";
                    case AvailableLanguages.Norwegian: return "Tilt aksen kalibrert";
                    case AvailableLanguages.Polish: return "Oœ nachylenia skalibrowana";
                    case AvailableLanguages.Espanol: return "Calibrado eje/oscilante";
                    case AvailableLanguages.French: return "Axe du tilt calibré";
                    case AvailableLanguages.Suomi: return "Tilt akseli kalibroitu";
                    case AvailableLanguages.Swedish: return "Tiltaxeln kalibrerad";
                    case AvailableLanguages.Dutch: return "Kantel-as gekalibreerd";
                    case AvailableLanguages.Deutsch: return "Schwenkachse kalibriert";
                    case AvailableLanguages.Russian: return "Ось наклона откалибрована";
                    case AvailableLanguages.Italian: return "Tilt assi calibrato";
                    case AvailableLanguages.Czech: return "Naklon osy kalibrovan";
                    case AvailableLanguages.Korean: return "틸트 축 켈리브레이션";
                    case AvailableLanguages.Turkish: return "tilt ekseni kalibre edildi.";
                }
                // English fallback, matching the English case; keep the two in step when the
                // wording changes.
                return "Tilt axis calibrated";
            }
        }

        // Bucket_Turned180
        public string Bucket_Turned180 {
            // Unlike most getters in this class, this one translates only a handful of languages.
            get {
                // Only English, Dutch, Norwegian, Suomi and Swedish have cases. Tracing
                // SelectedLanguage = Deutsch: no label matches, the switch ends, and the getter
                // returns "Turned 180 degrees".
                switch (SelectedLanguage) {
                    case AvailableLanguages.English: return "Turned 180 degrees";
                    case AvailableLanguages.Dutch: return "180 graden gedraaid";
                    case AvailableLanguages.Norwegian: return "Snudd 180 grader";
                    case AvailableLanguages.Suomi: return "Käännetty 180 astetta";
                    case AvailableLanguages.Swedish: return "Vänd 180 grader";
                }
                // Every language without a case above, such as Danish, French or Korean, ends here
                // and gets the English text.
                return "Turned 180 degrees";
            }
        }

        // Bucket_TypeOfBucket
        public string Bucket_TypeOfBucket {
            // Short label; compare Bucket_TypeOfBucketList below, which carries the longer
            // wording.
            get {
                // Norwegian and Danish have no case here, so they get "Type". The cases are listed
                // in a different order from the other switches; order does not matter, because
                // each label is a distinct enum constant and the compiler rejects duplicates.
                switch (SelectedLanguage) {
                    case AvailableLanguages.English: return "Type";
                    case AvailableLanguages.Dutch: return "Voer in/type in/soort";
                    case AvailableLanguages.Deutsch: return "Typ";
                    case AvailableLanguages.French: return "Modéle";
                    case AvailableLanguages.Russian: return "Тип";
                    case AvailableLanguages.Italian: return "Tipo";
                    case AvailableLanguages.Czech: return "Typ";
                    case AvailableLanguages.Korean: return "타입";
                    case AvailableLanguages.Espanol: return "Tipo";
                    case AvailableLanguages.Swedish: return "Typ";
                    case AvailableLanguages.Suomi: return "Tyyppi";
                    case AvailableLanguages.Polish: return "Typ";
                    case AvailableLanguages.Turkish: return "Tip";
                }
                // Also the result for Norwegian and Danish, since neither has a case in this
                // switch.
                return "Type";
            }
        }

        // Bucket_TypeOfBucketList
        public string Bucket_TypeOfBucketList {
            // Covers all fifteen languages, including Norwegian and Danish.
            get {
                // With Norwegian or Danish selected, the short Bucket_TypeOfBucket label falls
                // back to English while this longer label is translated.
                switch (SelectedLanguage) {
                    case AvailableLanguages.English: return "Type of bucket";
                    case AvailableLanguages.Norwegian: return "Type skuffe";
                    case AvailableLanguages.Polish: return "Rodzaj ³y¿ki";
                    case AvailableLanguages.Espanol: return "Tipo de cazo";
                    case AvailableLanguages.French: return "Modéle du godet";
                    case AvailableLanguages.Suomi: return "Kauhan tyyppi";
                    case AvailableLanguages.Swedish: return "Skoptyp";
                    case AvailableLanguages.Dutch: return "Soort bak";
                    case AvailableLanguages.Deutsch: return "Typ des Löffels";
                    case AvailableLanguages.Russian: return "Тип ковша";
                    case AvailableLanguages.Italian: return "Tipo di benna";
                    case AvailableLanguages.Czech: return "Typ lžice";
                    case AvailableLanguages.Korean: return "버켓 타입";
                    case AvailableLanguages.Danish: return "Type skovl";
                    case AvailableLanguages.Turkish: return "Kova tipi";
                }
                // Reached only for a language outside the fifteen listed; returns the English
                // wording.
                return "Type of bucket";
            }
        }

        // BucketWizard_ABucketNamed
        public string BucketWizard_ABucketNamed {
            // Returns the opening words of a message, not a complete sentence.
            get {
                switch (SelectedLanguage) {
                    // A fragment with no placeholder. A bucket name, and any following text such
                    // as BucketWizard_alreadyExistsFor, must be joined on by the caller, including
                    // the spaces between the parts.
                    case AvailableLanguages.English: return "A bucket named";
                    case AvailableLanguages.Norwegian: return "Ei skuffe med navnet";
                    case AvailableLanguages.Polish: return "Nazwa ³y¿ki";
                    case AvailableLanguages.Espanol: return "Un cazo llamado";
                    case AvailableLanguages.French: return "Le nom du goget";
                    case AvailableLanguages.Suomi: return "Kauhan nimi";
                    case AvailableLanguages.Swedish: return "En skopa med det namnet";
                    case AvailableLanguages.Dutch: return "Een bak genaamd";
                    case AvailableLanguages.Deutsch: return "Ein Löffel mit dem Namen";
                    case AvailableLanguages.Russian: return "Названный ковш";
                    case AvailableLanguages.Italian: return "Nome benna";
                    case AvailableLanguages.Czech: return "Název lžice";
                    case AvailableLanguages.Korean: return "입력된 버켓 이름이";
                    case AvailableLanguages.Danish: return "En skovl med navnet";
                    case AvailableLanguages.Turkish: return "kova adı";
                }
                // English fallback fragment, identical to the English case.
                return "A bucket named";
            }
        }

        // BucketWizard_alreadyExistsFor
        public string BucketWizard_alreadyExistsFor {
            // Second fragment of the same kind, meant to follow a name rather than stand alone.
            get {
                switch (SelectedLanguage) {
                    // No placeholder here either, so whatever the bucket is said to already exist
                    // for has to be appended by the caller, along with spacing and any closing
                    // punctuation.
                    case AvailableLanguages.English: return "already exists for";
                    case AvailableLanguages.Norwegian: return "eksisterer allerede for";
                    case AvailableLanguages.Polish: return "Ju¿ istnieje";
                    case AvailableLanguages.Espanol: return "ya existe para";
                    case AvailableLanguages.French: return "Existe déjà pour";
                    case AvailableLanguages.Suomi: return "jo olemassa";
                    case AvailableLanguages.Swedish: return "finns redan";
                    case AvailableLanguages.Dutch: return "bestaat al voor";
                    case AvailableLanguages.Deutsch: return "ist bereits vorhanden für";
                    case AvailableLanguages.Russian: return "уже есть для";
                    case AvailableLanguages.Italian: return "Esiste già per";
                    case AvailableLanguages.Czech: return "již existujicí";
                    case AvailableLanguages.Korean: return "이미 존재합니다.";
                    case AvailableLanguages.Danish: return "Eksistere allerede";
                    case AvailableLanguages.Turkish: return "bu mevcut";
                }
                // English fallback, same as the English case.
                return "already exists for";
            }
        }

        // BucketWizard_BladeStraightDown
        public string BucketWizard_BladeStraightDown {
            // Translated for fewer languages than most properties in this class.
            get {
                // Only English, Norwegian, Polish, Suomi, Swedish, Deutsch and Dutch have cases.
                // Espanol, French, Russian, Italian, Czech, Korean, Danish and Turkish all reach
                // the return below the switch.
                switch (SelectedLanguage) {
                    case AvailableLanguages.English: return "Position the blade on ground";
                    case AvailableLanguages.Norwegian: return "Sett skjæret i bakken";
                    case AvailableLanguages.Polish: return "Umieœc krawêdŸ ³y¿ki na ziemi";
                    case AvailableLanguages.Suomi: return "Aseta lapa maahan";
                    case AvailableLanguages.Swedish: return "Ställ skäret på marken";
                    case AvailableLanguages.Deutsch: return "Das Schild auf dem Boden positionieren";
                    case AvailableLanguages.Dutch: return "Zet blad op de grond";
                }
                // For the eight languages without a case, this English instruction is what the
                // user sees.
                return "Position the blade on ground";
            }
        }

        // BucketWizard_CalibrateNowText
        public string BucketWizard_CalibrateNowText {
            // Question text; the getter only supplies wording and does not start any calibration.
            get {
                switch (SelectedLanguage) {
                    // The English text ends with a question mark. The getter supplies no choice or
                    // answer, so acting on a reply is up to the caller.
                    case AvailableLanguages.English: return "Calibrate bucket now?";
                    case AvailableLanguages.Norwegian: return "Kalibrere skuffe nå?";
                    case AvailableLanguages.Polish: return "CZy teraz skalibrowaæ ³y¿kê?";
                    case AvailableLanguages.Espanol: return "¿Calibrar ahora el cazo?";
                    case AvailableLanguages.French: return "Calibrer le godet maintenant?";
                    case AvailableLanguages.Suomi: return "Kalibroidaanko kauha nyt?";
                    case AvailableLanguages.Swedish: return "Kalibrera skopan nu?";
                    case AvailableLanguages.Dutch: return "Bak nu kalibreren?";
                    case AvailableLanguages.Deutsch: return "Löffel jetzt kalibrieren?";
                    case AvailableLanguages.Russian: return "Калибровать новый";
                    case AvailableLanguages.Italian: return "Calibrare la benna ora?";
                    case AvailableLanguages.Czech: return "Kalibrovat lžici nyní?";
                    case AvailableLanguages.Korean: return "버켓 켈리브레이션을 할 까요?";
                    case AvailableLanguages.Danish: return "Kalibrer skovl nu";
                    case AvailableLanguages.Turkish: return "Kova simdi kalibre edilsinmi?";
                }
                // English fallback for languages with no case above.
                return "Calibrate bucket now?";
            }
        }

        // BucketWizard_TellToCalibrateText
        public string BucketWizard_TellToCalibrateText {
            // Instruction text; it names an on-screen label but carries no logic tied to it.
            get {
                switch (SelectedLanguage) {
                    // The single quotes around Calibrate are ordinary characters in the literal
                    // and appear on screen as written. Renaming that label elsewhere means editing
                    // every translated quote here to match.
                    case AvailableLanguages.English: return "Position the bucket bucket as shown below. Press 'Calibrate'.";
                    case AvailableLanguages.Norwegian: return "Sett skuffa i lodd.";
                    case AvailableLanguages.Polish: return "Ustaw ³y¿kê jak pokazano poni¿ej. Naciœnij 'Kalibruj'.";
                    case AvailableLanguages.Espanol: return "Coloque el cazo según se indica. Pulse 'Calibrar'.";
                    case AvailableLanguages.French: return "Placer le godet comme illustré ci dessous.Presser 'calibrer'";
                    case AvailableLanguages.Suomi: return "Aseta kauha kuten kuvassa alhaalla. Paina 'Kalibroi'.";
                    case AvailableLanguages.Swedish: return "Placera skopan i lod.";
                    case AvailableLanguages.Dutch: return "Plaats bakmes tegen schietloodlijn. Druk 'Kalibreren'.";
                    case AvailableLanguages.Deutsch: return "Stellt Löffel senkrecht.";
                    case AvailableLanguages.Russian: return "Расположите ковш как показано ниже. Нажмите 'Калибровать'.";
                    case AvailableLanguages.Italian: return "Posiz. la benna come indicato. Premi 'Calibrare'.";
                    case AvailableLanguages.Czech: return "Nastav lžici na pozici dle obrázku a stlač 'kalibrace'";
                    case AvailableLanguages.Korean: return "아래 그림과 같이 버켓을 위치시키고 '켈리브레이션'을 누르세요.";
                    case AvailableLanguages.Danish: return "Sæt skovl i lod.";
                    case AvailableLanguages.Turkish: return "Kova'yi asagidaki sekle getirin'Kalibre et'tusuna basin.";
                }
                // Fallback equal to the English case, returned for any language not matched above.
                return "Position the bucket bucket as shown below. Press 'Calibrate'.";
            }
        }

        // BucketWizard_TooManyBuckets
        public string BucketWizard_TooManyBuckets {
            // Message only; the getter does not check or know how many buckets exist.
            get {
                switch (SelectedLanguage) {
                    // The message states no number, so it stays accurate whatever maximum the
                    // caller enforces. Changing that limit needs no edit to these strings.
                    case AvailableLanguages.English: return "The maximum number of buckets has been reached. An existing bucket must be deleted before adding a new one.";
                    case AvailableLanguages.Norwegian: return "Maksimalt antall skuffer er nådd. En eksisterende skuffe må slettes før en ny kan lagres.";
                    case AvailableLanguages.Polish: return "Maksymalna liczba ³y¿ek zosta³¹ wyczerpana. Przed dodaniem nowej ³y¿ki, trzeba usun¹æ ju¿ istniej¹ce.";
                    case AvailableLanguages.Espanol: return "Se ha alcanzado el máximo permitido de cazos. Debe eliminar un cazo existente antes de añadir uno nuevo.";
                    case AvailableLanguages.French: return "Le nombre maximum de godet a étè atteint. Un godet existant doit être éffacé avant d'en ajouter un nouveau.";
                    case AvailableLanguages.Suomi: return "Kauhojen määrä täysi. Poista jokin vanha lisätäksesi uuden kauhan.";
                    case AvailableLanguages.Swedish: return "Max antal skopor uppnått. Radera en skopa för att lagra ny.";
                    case AvailableLanguages.Dutch: return "Het maximum aantal in te voeren bakken is bereikt. Verwijder een bestaande bak alvorens u een nieuwe bak toe gaat voegen. (sla evt op op USB)";
                    case AvailableLanguages.Deutsch: return "Höchstzahl Löffeln erreicht. Eine vorhandene Löffel löschen, um neue Speicherung vornehmen zu können.";
                    case AvailableLanguages.Russian: return "Максимальное количество ковшей ограничено. Существующий ковш должен быть удален перед добавлением нового.";
                    case AvailableLanguages.Italian: return "Raggiunto il numero massimo di benne. Cancellare una benna esistente prima di aggiungerne una nuova.";
                    case AvailableLanguages.Czech: return "Maximalni pocet definovaných lžic byl překročen, pred vlozenim nove smazte nejakou starsi.";
                    case AvailableLanguages.Korean: return "버켓 등록 수 초과입니다. 신규 추가를 위해 기존 버켓을 삭제하세요.";
                    case AvailableLanguages.Danish: return "Maksimalt antal skovle er nået. En eksisterende skovl skal slettes før der kan gemmes en ny.";
                    case AvailableLanguages.Turkish: return "Max.kova sayisina ulasildi. Yeni bir tane eklemek icin eski bir taneyi silin.";
                }
                // English fallback, identical to the English case. Any edit to the English message
                // has to be made in both places.
                return "The maximum number of buckets has been reached. An existing bucket must be deleted before adding a new one.";
            }
        }

        // BucketWizard_TypeBucketName
        public string BucketWizard_TypeBucketName {
            // Prompt text for naming a bucket; it does no validation of what is typed.
            get {
                switch (SelectedLanguage) {
                    // The Norwegian, Swedish, Deutsch and Danish entries are labels rather than
                    // requests. The getter returns whichever literal matches, with no added
                    // punctuation.
                    case AvailableLanguages.English: return "Please type bucket name";
                    case AvailableLanguages.Norwegian: return "Navn på skuffa";
                    case AvailableLanguages.Polish: return "Proszê wpisz nazwê ³y¿ki";
                    case AvailableLanguages.Espanol: return "Por favor, introduzca nombre de cazo";
                    case AvailableLanguages.French: return "Nom du modéle de godet SVP";
                    case AvailableLanguages.Suomi: return "Kirjoita kauhan nimi";
                    case AvailableLanguages.Swedish: return "Skopnamn";
                    case AvailableLanguages.Dutch: return "Voer een baknaam in";
                    case AvailableLanguages.Deutsch: return "Name der Löffel";
                    case AvailableLanguages.Russian: return "Назовите тип ковша";
                    case AvailableLanguages.Italian: return "Inserire il nome della benna";
                    case AvailableLanguages.Czech: return "Prosím napiš název lžice";
                    case AvailableLanguages.Korean: return "버켓 이름 입력";
                    case AvailableLanguages.Danish: return "Navn på skovl";
                    case AvailableLanguages.Turkish: return "Ltf. kova ismini yazin";
                }
                // Returned for any SelectedLanguage not listed above.
                return "Please type bucket name";
            }
        }

        // CalibrateSensor_CalibrationSuccessful
        public string CalibrateSensor_CalibrationSuccessful {
            // Generic success text, not tied to any particular sensor.
            get {
                switch (SelectedLanguage) {
                    // Most entries end with a full stop, but some, such as Suomi, Czech and
                    // Italian, do not. Callers joining this with other text should not rely on
                    // trailing punctuation.
                    case AvailableLanguages.English: return "Calibration successful.";
                    case AvailableLanguages.Norwegian: return "Kalibrering vellykket.";
                    case AvailableLanguages.Polish: return "Kalibracja siê powiod³a.";
                    case AvailableLanguages.Espanol: return "Calibración realizada.";
                    case AvailableLanguages.French: return "Calibration réussie.";
                    case AvailableLanguages.Suomi: return "Kalibrointi onnistui";
                    case AvailableLanguages.Swedish: return "Kalibrering ok.";
                    case AvailableLanguages.Dutch: return "Kalibratie voltooid.";
                    case AvailableLanguages.Deutsch: return "Kalibrierung erfolgreich abgeschlossen.";
                    case AvailableLanguages.Russian: return "Откалибровано успешно.";
                    case AvailableLanguages.Italian: return "calibrazione completata";
                    case AvailableLanguages.Czech: return "Zkalibrovano";
                    case AvailableLanguages.Korean: return "켈리브레이션 성공.";
                    case AvailableLanguages.Danish: return "Kalibreringen er vellykket.";
                    case AvailableLanguages.Turkish: return "basarılı kalibrasy";
                }
                // English fallback, equal to the English case.
                return "Calibration successful.";
            }
        }

        // CalibrateSensor_Compass_Step1Text
        public string CalibrateSensor_Compass_Step1Text {
            // Step text for a compass calibration; the getter itself starts nothing.
            get {
                switch (SelectedLanguage) {
                    // Ends with a colon, so it reads as a lead-in to whatever is shown next. The
                    // single quotes around Start are literal characters displayed as written, so
                    // renaming that label means editing each translation.
                    case AvailableLanguages.English: return "Press 'Start' and then slowly rotate the machine 360 degrees:";
                    case AvailableLanguages.Norwegian: return "Trykk 'Start' og roter så overvogna sakte 360 grader rundt:";
                    case AvailableLanguages.Polish: return "NAciœnij 'Start' i wtedy powoli obracaj maszynê o 360 stopnibucket :";
                    case AvailableLanguages.Espanol: return "Pulse 'Iniciar' y gire lentamente la máquina 360º.";
                    case AvailableLanguages.French: return "Pressez 'démarrer' et faite une rotation lente de 360 degrèes:";
                    case AvailableLanguages.Suomi: return "Paina 'Aloita' ja käännä konetta hitaasti 360 astetta";
                    case AvailableLanguages.Swedish: return "Tryck 'start' och sväng därefter maskinen långsamt 360°:";
                    case AvailableLanguages.Dutch: return "Druk op 'Start' en zwenk dan de bovenbouw 360 graden rond: Rechtsom en langzaam!";
                    case AvailableLanguages.Deutsch: return "'Start' drücken und Oberwagen langsam 360 Grad drehen:";
                    case AvailableLanguages.Russian: return "Нажмите 'Старт' и затем медленно поверните машину на 360 градусов:";
                    case AvailableLanguages.Italian: return "premi start e ruota lentamente la macchina di 360°:";
                    case AvailableLanguages.Czech: return "Stlac 'Start' a pomalu otáčej bagrem o 360 stupnů";
                    case AvailableLanguages.Korean: return "'시작'을 누르고 천천히 중기를 360도 회전하세요:";
                    case AvailableLanguages.Danish: return "Tryk 'Start' og roter overdelen af maskinen langsomt 360 grader rundt";
                    case AvailableLanguages.Turkish: return "başlat a bas ve makinayı yavasca 360 derece cevir.";
                }
                // Last fallback in this part of the class. Like every getter here, any language
                // without a case returns the English sentence.
                return "Press 'Start' and then slowly rotate the machine 360 degrees:";
            }
        }
    }
}
