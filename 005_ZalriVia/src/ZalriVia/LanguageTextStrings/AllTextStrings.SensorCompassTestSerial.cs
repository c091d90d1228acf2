/*
 * Supplies the sensor, compass-test and serial-number texts of the user interface in the currently
 * selected language, as one slice of the partial AllTextStrings class. Each read-only property
 * switches on the enumAvailableLanguages field, which is declared elsewhere in the class, and
 * returns a fixed string literal for that language. Nothing is cached, so a property's value
 * follows whatever the field holds at the moment it is read. Any language value without its own
 * case falls to a default branch that returns the same text as the English case. Several messages
 * come as first and second parts whose English text reads as two pieces of one sentence, so a
 * caller has to put them together in order.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        /// <summary>
        /// A one-word status text. Casing differs between languages: English "reached" is lower
        /// case while Italian "Raggiunto" is capitalized. Any layout that places this word after
        /// other text gets whatever case the entry has, because nothing here adjusts it.
        /// </summary>
        internal string Sensor_Reached
        {
            // The getter runs again on every read and re-evaluates the switch each time. Changing
            // enumAvailableLanguages therefore changes the next value returned without any refresh
            // step. Two reads under the same language return the same interned literal, but
            // comparisons should still be by value.
            get
            {
                // The order of the case labels has no effect on which one matches, because a C#
                // switch over an enum picks the label equal to the value. The compiler rejects a
                // language listed twice in one switch, so each language has at most one text per
                // property.
                switch (this.enumAvailableLanguages)
                {
                    // Each case returns its literal directly. There is no fall-through from one
                    // language to the next, and no break statements are needed.
                    case AvailableLanguages.Czech: return "Dosazeno";
                    case AvailableLanguages.Danish: return "Nået";
                    case AvailableLanguages.Deutsch: return "erreicht";
                    case AvailableLanguages.Dutch: return "bereikt";
                    case AvailableLanguages.English: return "reached";
                    case AvailableLanguages.Espanol: return "alcanzado ";
                    case AvailableLanguages.French: return "atteint";
                    case AvailableLanguages.Italian: return "Raggiunto";
                    case AvailableLanguages.Norwegian: return "nådd";
                    case AvailableLanguages.Polish: return "osi¹gniêty";
                    case AvailableLanguages.Russian: return "ограничено";
                    case AvailableLanguages.Suomi: return "saavutettu";
                    case AvailableLanguages.Swedish: return "Uppnådd";
                    case AvailableLanguages.Turkish: return "ulasıldı";
                    case AvailableLanguages.Korean: return "초과";
                    // Reached for any value with no case above, including a number cast to
                    // AvailableLanguages that names no member. For example, with
                    // (AvailableLanguages)99 the property returns "reached", the same as English,
                    // so an unhandled language shows English text instead of throwing.
                    default: return "reached";
                }
            }
        }

        /// <summary>
        /// The English text asks whether to calibrate the sensors for sensitivity now, which makes
        /// it fit a prompt with yes and no answers. This property only returns the text; it neither
        /// shows it nor reads any answer.
        /// </summary>
        internal string Sensor_VariationCalibrateNow
        {
            // Like the other getters here, nothing is stored. The switch picks the literal for the
            // current enumAvailableLanguages and returns it unchanged, with no trimming,
            // formatting or placeholder substitution.
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Maximalní citlivost ze senzoru by mohla být kalibrovaná. Chcete to provést?";
                    case AvailableLanguages.Danish: return "For at få bedst muligt respons fra sensorene bør de kalibreres for sensitivitet. Vil du gøre dette nu?";
                    case AvailableLanguages.Deutsch: return "Um das beste Verhalten der Sensoren zu erzielen, sollte die Sensitivität kalibriert werden. Möchten Sie dies jetzt tun?";
                    case AvailableLanguages.Dutch: return "Om maximale respons vd sensoren te verkrijgen moet de gevoeligheid worden gekalibreerd. Wilt u nu kalibreren?";
                    case AvailableLanguages.English: return "To get maximum responsitivity from the sensors they should be calibrated for sensitivity. Do you want to do this now?";
                    case AvailableLanguages.Espanol: return "Para obtener la máxima respuesta de los sensores debe calibrar su sensibilidad.¿Desea hacerlo ahora?.";
                    case AvailableLanguages.French: return "Pour obtenir le maximum de réactivité des capteurs,Ils doivent être calibrés pour la sensibilité.Voulez vous le faire maintenant?";
                    case AvailableLanguages.Italian: return "Per ottenere la massima funzionalità del sensore deve essere calibrato.calibrarlo ora?. ";
                    case AvailableLanguages.Norwegian: return "For å få best mulig respons fra sensorene bør de kalibreres for sensitivitet. Vil du gjøre dette nå?";
                    case AvailableLanguages.Polish: return "Aby uzyskaæ maksymaln¹ dok³adnoœæ z czujników powinny byæ kalibrowane. Czy chcesz zrobiæ to teraz? ";
                    case AvailableLanguages.Russian: return "Для получения максимальной чувствительности от датчиков они должны быть откалиброваны. Хотите сделать это?";
                    case AvailableLanguages.Suomi: return "Saavuttaaksesi antureille parhaan mahdollisen suosituskyvyn, niiden herkkyys pitäisi kalibroida. Haluatko tehdä tämän nyt?";
                    case AvailableLanguages.Swedish: return "För att få bästa möjliga respons från sensorerna bör känsligheten kalibreras. Vill du göra det nu?";
                    case AvailableLanguages.Turkish: return "sensorlerden maksimum reaksiyonu almak icin,hassasiyet icin kalibre edilmelidir.Bunu simdi yapmak istermisiniz?";
                    case AvailableLanguages.Korean: return "센서의 최대 반응을 설정하려면 감도 켈리브레이션을 해야 합니다. 지금 실행 할 까요?";
                    // The fallback repeats the English literal character for character. Editing
                    // the English wording therefore means editing both lines, or any language
                    // without a case keeps showing the old text.
                    default: return "To get maximum responsitivity from the sensors they should be calibrated for sensitivity. Do you want to do this now?";
                }
            }
        }

        /// <summary>
        /// A short instruction to keep still and wait. The property carries no timing or state, so
        /// whatever shows it decides when the message appears and when it is removed.
        /// </summary>
        internal string Sensor_TellToWaitVariationCalibrate
        {
            get
            {
                // Only the field's value decides the text. No thread or operating-system culture
                // setting is consulted, so the selected language can differ from the system
                // language without affecting the result.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Nehýbejte s bagrem a čekejte ...";
                    case AvailableLanguages.Danish: return "Stå roligt og vent...";
                    case AvailableLanguages.Deutsch: return "Nicht bewegen und warten...";
                    case AvailableLanguages.Dutch: return "Niet bewegen en wachten svp...";
                    case AvailableLanguages.English: return "Stand still and wait...";
                    case AvailableLanguages.Espanol: return "Mantenga la máquina quieta y espere...";
                    case AvailableLanguages.French: return "Rester immobile et patienter...";
                    case AvailableLanguages.Italian: return "Ferma la macchina e aspetta...";
                    case AvailableLanguages.Norwegian: return "Stå rolig og vent...";
                    case AvailableLanguages.Polish: return "Zatrzymaj i czekaj...";
                    case AvailableLanguages.Russian: return "Продолжайте стоять и ждите...";
                    case AvailableLanguages.Suomi: return "Pysy paikoillasi ja odota...";
                    case AvailableLanguages.Swedish: return "Stå still och avvakta...";
                    case AvailableLanguages.Turkish: return "aynı sekilde ve bekle..";
                    case AvailableLanguages.Korean: return "현재 상태를 유지하고 대기하세요...";
                    // Every path through these getters ends in a case or this default, and each
                    // returns a string literal, so the result is never null and no exception path
                    // exists.
                    default: return "Stand still and wait...";
                }
            }
        }

        /// <summary>
        /// Asks whether to use the factory settings, phrased in English as a yes/no question.
        /// Reading it changes no settings, since the getter only selects a literal.
        /// </summary>
        internal string Sensor_OverwriteWithFactorySettings
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Chcete použít nastavení výrobcem?";
                    case AvailableLanguages.Danish: return "Vil du bruge fabriksindstillingerne?";
                    case AvailableLanguages.Deutsch: return "Auf Fabrikeinstellungen zurücksetzen?";
                    case AvailableLanguages.Dutch: return "Fabrieksinstellingen gebruiken?";
                    case AvailableLanguages.English: return "Do you want to use the factory settings?";
                    case AvailableLanguages.Espanol: return "¿Desea utilizar los ajustes de fábrica?";
                    case AvailableLanguages.French: return "Voulez vous utilisez les paramètres usine?";
                    case AvailableLanguages.Italian: return "Vuoi utilizzare i valori di fabbrica?";
                    case AvailableLanguages.Norwegian: return "Vil du bruke fabrikkinstillingene?";
                    case AvailableLanguages.Polish: return "Czy chcesz u¿yæ ustawieñ fabrycznych?";
                    case AvailableLanguages.Russian: return "Хотите использовать заводские настройки?";
                    case AvailableLanguages.Suomi: return "Halutko käyttää tehdasasetuksia?";
                    case AvailableLanguages.Swedish: return "Vill du använda fabriksinställningarna?";
                    case AvailableLanguages.Turkish: return "Fabrika ayarlarina mi döneceksiniz?";
                    case AvailableLanguages.Korean: return "공장 초기 세팅으로 설정 할 까요?";
                    default: return "Do you want to use the factory settings?";
                }
            }
        }

        /// <summary>
        /// The longest English text in this file: a multi-sentence operator instruction about
        /// bucket position, engine RPM and keeping the machine still while calibrating. The
        /// literals contain no line breaks, so wrapping onto several lines is left to the control
        /// that displays it.
        /// </summary>
        internal string Sensor_TellToVariationCalibrate
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Položte lžici na zem a pokračujte v práci jako když kopete. Stlač kalibraci a pokračuj ještě dokud nebude kalibrace hotová.";
                    case AvailableLanguages.Danish: return "Hæv skovlen og hold samme omdrejninger på maskinen som bruges når der arbejdes. Tryk kalibrer og hold maskinen i ro mens kalibreringen foregår.";
                    case AvailableLanguages.Deutsch: return "Den Löffel auf den Boden stellen und Motordrehzahl im Arbeitsbereich halten. Kalibrieren drücken und nicht bewegen bis Kalibrierung beendet ist.";
                    case AvailableLanguages.Dutch: return "Plaats de bak vd grond af en houd het toerental als bij een normaal werk. Druk 'kalibreren' en houd de machine helemaal stil tot de kalibratie gereed is.";
                    case AvailableLanguages.English: return "Place bucket above ground and keep RPM as you would have it when working. Press calibrate and keep the machine absolutely still until the calibration sequence is done.";
                    case AvailableLanguages.Espanol: return "Apoye el cazo sobre el suelo y mantenga el motor revolucionado como si estuviese trabajando. Presione 'Calibrar'y mantenga la máquina totalmente quieta hasta que finalice la secuencia de calibracion.";
                    case AvailableLanguages.French: return "Placez le godet au dessus  du sol et le régime moteur en charge normal.Appuyez sur calibrer et gardez la machine immoblie durant la sequence.";
                    case AvailableLanguages.Italian: return "Appoggia il piatto benna a terra e tieni l'escavatore su di giri come se stessi lavorando. Premi 'Calibrare'e tieni la macchina ferma finchè non finisce la calibrazione";
                    case AvailableLanguages.Norwegian: return "Ta skuffa opp fra bakken og hold maskinen på et turtall som du vanligvis bruker når du jobber. Trykk kalibrer og stå helt i ro mens kalibreringsrutinen pågår.";
                    case AvailableLanguages.Polish: return " Postaw ³y¿ke nad ziemi¹ i trzymaæ obroty silnika tak jak bêdziesz pracowa³. Naciœnij przycisk kalibracji i zachowaæ urz¹dzenie zupe³nie nieruchomo, a¿ sekwencja kalibracji zostanie wykonywana. ";
                    case AvailableLanguages.Russian: return "";
                    case AvailableLanguages.Suomi: return "Aseta kauha maan päälle ilmaan ja pidä koneen kierrokset kuten työskenneltäessä. Paina 'Kalibroi' ja pidä kone täysin paikallaan ja odota kunnes kalibrointi on valmis.";
                    case AvailableLanguages.Swedish: return "Lyft upp skopan från marken och låt motorn gå på normalt arbetsvarvtal. Tryck kalibrera och stå helt still medan kalibreringen utförs.";
                    case AvailableLanguages.Turkish: return "yerin ustune kovayı yerlestir ve calısırken ki haliyle RPM de devam et.Kalibre tusuna bas,kalibrasyon tamamlanana kadar makinayı aynı sekilde tut.";
                    case AvailableLanguages.Korean: return "버켓을 지면에 위치시키고 평상시 작업 RPM을 유지하세요. '켈리브레이션'을 누르고 켈리브레이션이 끝날 때 까지 현재 상태를 유지하세요.";
                    // The fallback matches the English case, so a language with no case here gets
                    // the full English instruction.
                    default: return "Place bucket above ground and keep RPM as you would have it when working. Press calibrate and keep the machine absolutely still until the calibration sequence is done.";
                }
            }
        }

        /// <summary>
        /// Heading for the compass-test result. Trailing punctuation differs by language: the
        /// Danish, Deutsch, Norwegian and Swedish entries end with a colon while English does not.
        /// A layout that adds its own colon after this heading therefore shows two colons in those
        /// languages.
        /// </summary>
        internal string Sensor_ResultCompassTest
        {
            get
            {
                // From this property on, the Korean case sits after Italian instead of at the end.
                // That only changes the reading order of the source, not which text is returned
                // for any language.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Výsledek testu kompasu";
                    case AvailableLanguages.Danish: return "Resultat af kompass-test:";
                    case AvailableLanguages.Deutsch: return "Ergebnis von kompass-test:";
                    case AvailableLanguages.Dutch: return "Resultaat kompas test";
                    case AvailableLanguages.English: return "Result of compass test";
                    case AvailableLanguages.Espanol: return "Resultados comprobación de brújula";
                    case AvailableLanguages.French: return "Resultat du test du compas";
                    case AvailableLanguages.Italian: return "Risultato test bussola";
                    case AvailableLanguages.Korean: return "컴파스 테스트 결과";
                    case AvailableLanguages.Norwegian: return "Resultat av kompass-test:";
                    case AvailableLanguages.Polish: return "Wyniki testu kompasa";
                    case AvailableLanguages.Russian: return "Результат теста компаса";
                    case AvailableLanguages.Suomi: return "Kompassitestin tulos";
                    case AvailableLanguages.Swedish: return "Resultat av kompass-test:";
                    case AvailableLanguages.Turkish: return "pusula testinin sonucları";
                    default: return "Result of compass test";
                }
            }
        }

        /// <summary>
        /// Status text about setting up the sensor chain again. The English is a present
        /// participle, "Resetting sensor chain", so it describes something under way rather than a
        /// finished result.
        /// </summary>
        internal string Sensor_Restoring_SensorChain
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Resetace spojeného senzoru";
                    case AvailableLanguages.Danish: return "Sæt op sensor kæden igen";
                    case AvailableLanguages.Deutsch: return "Führt neues Setup der Sensorenkette durch";
                    case AvailableLanguages.Dutch: return "Re-setten sensorketting";
                    case AvailableLanguages.English: return "Resetting sensor chain";
                    case AvailableLanguages.Espanol: return "Reiniciando cadena de sensores";
                    case AvailableLanguages.French: return "Initialisation des capteurs";
                    case AvailableLanguages.Italian: return "ripristino di tutti i sensori";
                    case AvailableLanguages.Korean: return "센서 연결 초기화";
                    case AvailableLanguages.Norwegian: return "Setter opp sensorkjeden igjen";
                    case AvailableLanguages.Polish: return "Restart po³¹czenia czujników";
                    case AvailableLanguages.Russian: return "Сброс цепи датчиков";
                    case AvailableLanguages.Suomi: return "Resetoi anturiyhteyttä";
                    case AvailableLanguages.Swedish: return "Upprättar kontakten med sensorerna";
                    case AvailableLanguages.Turkish: return "sensor ölçünün yeniden ayarlanması";
                    default: return "Resetting sensor chain";
                }
            }
        }

        /// <summary>
        /// A heading question about compass accuracy. It relates in meaning to
        /// Sensor_WithTestCheckHowGoodCompass and Sensor_StartCompassTest, but the three properties
        /// share nothing except the language field, so each one is read separately.
        /// </summary>
        internal string Sensor_HowGoodDoesTheCompassMeasure
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Jak dobře meří kompas?";
                    case AvailableLanguages.Danish: return "Hvor godt måler kompasset?";
                    case AvailableLanguages.Deutsch: return "Wie genau misst der Kompass?";
                    case AvailableLanguages.Dutch: return "Hoe correct meet het kompas?";
                    case AvailableLanguages.English: return "How well is the compass measuring?";
                    case AvailableLanguages.Espanol: return "Fiabilidad lecturas de brújula.";
                    case AvailableLanguages.French: return "Comment est la qualité de la mesure du compas?";
                    case AvailableLanguages.Italian: return "il valore della bussola è corretto?                    ";
                    case AvailableLanguages.Korean: return "컴파스 측정 결과가 만족합니까?";
                    case AvailableLanguages.Norwegian: return "Hvor bra måler kompasset?";
                    case AvailableLanguages.Polish: return "Czy wymiarowanie kompasu jest poprawne?";
                    case AvailableLanguages.Russian: return "Как хорошо измеряет компас?";
                    case AvailableLanguages.Suomi: return "Kuinka hyvin kompassi mittaa?";
                    case AvailableLanguages.Swedish: return "Hur bra mäter kompassen?";
                    case AvailableLanguages.Turkish: return "pusula olcumu ne kadar iyi?";
                    default: return "How well is the compass measuring?";
                }
            }
        }


        /// <summary>
        /// Explanatory text for the compass test. In English it says the test shows whether the
        /// compass is well calibrated or needs to be calibrated again. It is a plain sentence with
        /// no inserted values.
        /// </summary>
        internal string Sensor_WithTestCheckHowGoodCompass
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return " Tento test zkontroluje, jak je dobře kalibrován kompas a zda nebude lepší jej znovu překalibrovat.";
                    case AvailableLanguages.Danish: return "Med denne test kan du kontrollere om kompasset er godt kalibreret, eller om det trænger til at blive kalibreret igen.";
                    case AvailableLanguages.Deutsch: return "Mit diesem Test können Sie kontrollieren, ob der Kompass gut kalibriert ist oder ob eine Neukalibrierung erforderlich ist.";
                    case AvailableLanguages.Dutch: return "Deze test laat zien of het kompas goed gekalibreerd is, of dat dit opnieuw moet gebeuren.";
                    case AvailableLanguages.English: return "This test enables you to check whether the compass has been well calibrated, or whether you need to recalibrate it.";
                    case AvailableLanguages.Espanol: return "Este test le permite comprobar si la brújula está bien calibrada o necesita ser re-calibrada.";
                    case AvailableLanguages.French: return "Ce test permet de vérifier si il faut recalibrer le compas ou non?";
                    case AvailableLanguages.Italian: return "Questo test permette di controllare se la bussola è ben calibrata, o se necessita una nuova calibrazione.";
                    case AvailableLanguages.Korean: return "이 테스트로 컴파스 켈리브레이션이 잘 되었는지 또는 다시 켈리브레이션을 해야하는지 알 수 있습니다.";
                    case AvailableLanguages.Norwegian: return "Med denne testen kan du kontrollere om kompasset er godt kalibrert, eller om det trenger å kalibreres på nytt.";
                    case AvailableLanguages.Polish: return "Ten test pozwala na sprawdzenie, czy kompas jest dobrze skalibrowany, czy te¿ trzeba skalibrowaæ go.";
                    case AvailableLanguages.Russian: return "Этот тест дает возможность Вам проверить, хорошо ли откалиброван компас, или требуется его калибровать снова.";
                    case AvailableLanguages.Suomi: return "Tämä testi mahdollistaa testata kuinka hyvin kompassi on kalibroitu, vai pitääkö kompassi kalibroida uudelleen.";
                    case AvailableLanguages.Swedish: return "Med denna test kan du kontrollera om kompassen är rätt kalibrerad eller om den behöver kalibreras om.";
                    case AvailableLanguages.Turkish: return "Bu test size pusulamı dogrumu kalibre edildi yoksa yeniden kalibrasyon gerekiyor,onu gosterir.";
                    default: return "This test enables you to check whether the compass has been well calibrated, or whether you need to recalibrate it.";
                }
            }
        }
        
        /// <summary>
        /// Caption for the action that starts the compass test. Reading it only returns the caption
        /// and starts nothing.
        /// </summary>
        internal string Sensor_StartCompassTest
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Začátek testu kompasu";
                    case AvailableLanguages.Danish: return "Start kompas-test";
                    case AvailableLanguages.Deutsch: return "Start kompasstest";
                    case AvailableLanguages.Dutch: return "Start de kompas-test";
                    case AvailableLanguages.English: return "Start compass-test";
                    case AvailableLanguages.Espanol: return "Iniciar test de brújula";
                    case AvailableLanguages.French: return "Début du test du compas";
                    case AvailableLanguages.Italian: return "Inizio test della bussola";
                    case AvailableLanguages.Korean: return "컴파스-테스트 시작";
                    case AvailableLanguages.Norwegian: return "Start kompass-test";
                    case AvailableLanguages.Polish: return "Start testu kompasu";
                    case AvailableLanguages.Russian: return "Начать тест компаса";
                    case AvailableLanguages.Suomi: return "Aloita kompassin testaus";
                    case AvailableLanguages.Swedish: return "Starta kompasstest";
                    case AvailableLanguages.Turkish: return "pusula testini baslat.";
                    default: return "Start compass-test";
                }
            }
        }

        /// <summary>
        /// Opening half of a serial-number confirmation. The English "Are you sure that" stops
        /// mid-sentence, so it only reads correctly when followed by other text and then
        /// Sensor_AreYouSureSerialSecondPart. Each half reads enumAvailableLanguages on its own, so
        /// a language change between the two reads would mix two languages in one message.
        /// </summary>
        internal string Sensor_AreYouSureSerialFirstPart
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Jste si tím jisti";
                    case AvailableLanguages.Danish: return "Er du sikker på at";
                    case AvailableLanguages.Deutsch: return "Sind Sie sicher, dass";
                    case AvailableLanguages.Dutch: return "Bent u er zeker van dat";
                    case AvailableLanguages.English: return "Are you sure that";
                    case AvailableLanguages.Espanol: return "Está seguro de que ";
                    case AvailableLanguages.French: return "Etes vous sur que";
                    case AvailableLanguages.Italian: return "Sicuro? ";
                    case AvailableLanguages.Korean: return "시리얼 번호가";
                    case AvailableLanguages.Norwegian: return "Er du sikker på at";
                    case AvailableLanguages.Polish: return "Czy wprowadzony numer jest porawny?";
                    case AvailableLanguages.Russian: return "Вы уверены, что";
                    case AvailableLanguages.Suomi: return "Oletko varma että";
                    case AvailableLanguages.Swedish: return "Är du säker på att";
                    case AvailableLanguages.Turkish: return "bundan eminmisin?";
                    default: return "Are you sure that";
                }
            }
        }


        /// <summary>
        /// Closing phrase of the same question; in English it ends with "for the", so more text
        /// follows it. Spacing at the joins is not uniform: Spanish " es el número de serie de"
        /// starts with a space while English "is the serial number for the" does not. A caller
        /// joining the parts has to supply separators itself and may get a doubled space in some
        /// languages.
        /// </summary>
        internal string Sensor_AreYouSureSerialSecondPart
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "je to seriové čislo sensoru";
                    case AvailableLanguages.Danish: return "Er det rigtige serienummer til";
                    case AvailableLanguages.Deutsch: return "ist Seriennummer korrekt für";
                    case AvailableLanguages.Dutch: return "het serienummer (SN) is voor de";
                    case AvailableLanguages.English: return "is the serial number for the";
                    case AvailableLanguages.Espanol: return " es el número de serie de";
                    case AvailableLanguages.French: return "est le numéro de série pour le";
                    case AvailableLanguages.Italian: return "numero seriale per";
                    case AvailableLanguages.Korean: return "맞습니까?";
                    case AvailableLanguages.Norwegian: return "er det riktige serieummeret til";
                    case AvailableLanguages.Polish: return "czy poprawny numer to";
                    case AvailableLanguages.Russian: return "Это серийный номер для";
                    case AvailableLanguages.Suomi: return "onko sarjanumero ";
                    case AvailableLanguages.Swedish: return "är det rätta serienumret till";
                    case AvailableLanguages.Turkish: return " bunu icin seri numarası";
                    default: return "is the serial number for the";
                }
            }
        }


        /// <summary>
        /// Caption for the pitch angle only. It holds no number, unit or degree sign, so any value
        /// must be formatted and placed next to it by whatever shows it.
        /// </summary>
        internal string Sensor_PitchAngle
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Uhel podelného náklonu";
                    case AvailableLanguages.Danish: return "Pitch vinkel";
                    case AvailableLanguages.Deutsch: return "Pitchwinkel";
                    case AvailableLanguages.Dutch: return "Pitch-hoek (voorwaarts)";
                    case AvailableLanguages.English: return "Pitch angle";
                    case AvailableLanguages.Espanol: return "Ángulo cabeceo";
                    case AvailableLanguages.French: return "Angle de tangage";
                    case AvailableLanguages.Italian: return "Ángolo Pitch";
                    case AvailableLanguages.Korean: return "피치 각도";
                    case AvailableLanguages.Norwegian: return "Pitchvinkel";
                    case AvailableLanguages.Polish: return "K¹t pochylenia";
                    case AvailableLanguages.Russian: return "Угол тангажа";
                    case AvailableLanguages.Suomi: return "Kaltevuuskulma";
                    case AvailableLanguages.Swedish: return "Pitchvinkel";
                    case AvailableLanguages.Turkish: return "acıyı pitch";
                    default: return "Pitch angle";
                }
            }
        }

        /// <summary>
        /// Companion caption to Sensor_PitchAngle. With enumAvailableLanguages set to Swedish this
        /// returns "Rollvinkel" while Sensor_PitchAngle returns "Pitchvinkel"; with French the pair
        /// is "Angle de Roulis" and "Angle de tangage".
        /// </summary>
        internal string Sensor_RollAngle
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Uhel příčného náklonu";
                    case AvailableLanguages.Danish: return "Rull vinkel";
                    case AvailableLanguages.Deutsch: return "Rollenwinkel";
                    case AvailableLanguages.Dutch: return "Roll-hoek (zijwaarts)";
                    case AvailableLanguages.English: return "Roll angle";
                    case AvailableLanguages.Espanol: return "Ángulo alabeo";
                    case AvailableLanguages.French: return "Angle de Roulis";
                    case AvailableLanguages.Italian: return "Ángolo roll";
                    case AvailableLanguages.Korean: return "롤 각도";
                    case AvailableLanguages.Norwegian: return "Rullvinkel";
                    case AvailableLanguages.Polish: return "K¹t obrotu";
                    case AvailableLanguages.Russian: return "Угол крена";
                    case AvailableLanguages.Suomi: return "Pyörimiskulma";
                    case AvailableLanguages.Swedish: return "Rollvinkel";
                    case AvailableLanguages.Turkish: return "acıyı roll";
                    default: return "Roll angle";
                }
            }
        }
        
        /// <summary>
        /// Caption for the compass value. Its length varies widely between languages, from Dutch
        /// "Kompas" to English "Compass angle", so a fixed-width label has to allow for the longest
        /// entry.
        /// </summary>
        internal string Sensor_CompassAngle
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Uhel z kompasu";
                    case AvailableLanguages.Danish: return "Kompasvinkel";
                    case AvailableLanguages.Deutsch: return "Kompasswinkel";
                    case AvailableLanguages.Dutch: return "Kompas";
                    case AvailableLanguages.English: return "Compass angle";
                    case AvailableLanguages.Espanol: return "Ángulo brújula";
                    case AvailableLanguages.French: return "Angle du capteur";
                    case AvailableLanguages.Italian: return "Ángolo bussola";
                    case AvailableLanguages.Korean: return "컴파스";
                    case AvailableLanguages.Norwegian: return "Kompassvinkel";
                    case AvailableLanguages.Polish: return "Kompas";
                    case AvailableLanguages.Russian: return "Угол компаса";
                    case AvailableLanguages.Suomi: return "Kompassin kulma";
                    case AvailableLanguages.Swedish: return "Kompassvinkel";
                    case AvailableLanguages.Turkish: return "pusula acısı";
                    default: return "Compass angle";
                }
            }
        }

        /// <summary>
        /// Generic one-word caption for an angle that names no axis. Sensor_PitchAngle,
        /// Sensor_RollAngle and Sensor_CompassAngle are the axis-specific captions.
        /// </summary>
        internal string Sensor_Angle
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Uhel";
                    case AvailableLanguages.Danish: return "Vinkel";
                    case AvailableLanguages.Deutsch: return "Winkel";
                    case AvailableLanguages.Dutch: return "Hoek";
                    case AvailableLanguages.English: return "Angle";
                    case AvailableLanguages.Espanol: return "Ángulo";
                    case AvailableLanguages.French: return "angle";
                    case AvailableLanguages.Italian: return "Ángolo";
                    case AvailableLanguages.Korean: return "각도";
                    case AvailableLanguages.Norwegian: return "Vinkel";
                    case AvailableLanguages.Polish: return "K¹t";
                    case AvailableLanguages.Russian: return "Угол";
                    case AvailableLanguages.Suomi: return "Kulma";
                    case AvailableLanguages.Swedish: return "Vinkel";
                    case AvailableLanguages.Turkish: return "Aci";
                    default: return "Angle";
                }
            }
        }

        /// <summary>
        /// Caption for a serial-number field. Like the other captions in this file it carries no
        /// trailing colon, so a layout that wants "Serial number:" adds the colon itself.
        /// </summary>
        internal string Sensor_SerialNumber
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Seriové číslo";
                    case AvailableLanguages.Danish: return "Serienummer";
                    case AvailableLanguages.Deutsch: return "Seriennummer";
                    case AvailableLanguages.Dutch: return "Serienummer";
                    case AvailableLanguages.English: return "Serial number";
                    case AvailableLanguages.Espanol: return "Número de serie";
                    case AvailableLanguages.French: return "Numéro de série";
                    case AvailableLanguages.Italian: return "Número di serie";
                    case AvailableLanguages.Korean: return "시리얼 번호";
                    case AvailableLanguages.Norwegian: return "Serienummer";
                    case AvailableLanguages.Polish: return "Serial number";
                    case AvailableLanguages.Russian: return "Серийный номер";
                    case AvailableLanguages.Suomi: return "Sarjanumero";
                    case AvailableLanguages.Swedish: return "Serienummer";
                    case AvailableLanguages.Turkish: return "Seri no";
                    default: return "Serial number";
                }
            }
        }

        /// <summary>
        /// First half of a warning that a serial number is already taken. In English, "Serial
        /// number already" is completed by Sensor_SerialAlreadyInUseSecondPart, "in use on another
        /// sensor". The split point differs between languages, so the two parts only read correctly
        /// when shown together and in this order.
        /// </summary>
        internal string Sensor_SerialAlreadyInUseFirstPart
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Seriové čislo již existuje";
                    case AvailableLanguages.Danish: return "Serienummer er allerede brugt";
                    case AvailableLanguages.Deutsch: return "Seriennummer schon in";
                    case AvailableLanguages.Dutch: return "Serienummer is al";
                    case AvailableLanguages.English: return "Serial number already";
                    case AvailableLanguages.Espanol: return "Número de serie ya ";
                    case AvailableLanguages.French: return "Numéro de série déjà";
                    case AvailableLanguages.Italian: return "Número di serie già";
                    case AvailableLanguages.Korean: return "시리얼 번호가 이미";
                    case AvailableLanguages.Norwegian: return "Serienummer allerede i";
                    case AvailableLanguages.Polish: return "Serial number poprawny";
                    case AvailableLanguages.Russian: return "Серийный номер уже";
                    case AvailableLanguages.Suomi: return "Sarjanumero jo";
                    case AvailableLanguages.Swedish: return "Serienumret används redan";
                    case AvailableLanguages.Turkish: return "seri numarası";
                    default: return "Serial number already";
                }
            }
        }

        /// <summary>
        /// Second half of the warning. For example, in Deutsch the two parts are "Seriennummer
        /// schon in" and "Verwendung anderer Sensor". Each half reads the language field
        /// separately, so both must be read under the same language to form one message.
        /// </summary>
        internal string Sensor_SerialAlreadyInUseSecondPart
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "použijte jiný senzor";
                    case AvailableLanguages.Danish: return "brugt til anden sensor";
                    case AvailableLanguages.Deutsch: return "Verwendung anderer Sensor";
                    case AvailableLanguages.Dutch: return "in gebruik bij een andere sensor";
                    case AvailableLanguages.English: return "in use on another sensor";
                    case AvailableLanguages.Espanol: return "usado en otro sensor";
                    case AvailableLanguages.French: return "utilisé par un autre capteur";
                    case AvailableLanguages.Italian: return " è in uso un altro sensore";
                    case AvailableLanguages.Korean: return "다른 센서에 사용 중입니다";
                    case AvailableLanguages.Norwegian: return "bruk på annen sensor";
                    case AvailableLanguages.Polish: return "numer u¿ywany przez inny czujnik";
                    case AvailableLanguages.Russian: return "используется на другом датчике";
                    case AvailableLanguages.Suomi: return "käytössä toisessa anturissa";
                    case AvailableLanguages.Swedish: return "för annan sensor";
                    case AvailableLanguages.Turkish: return " baska bir sensorde kullanımda";
                    default: return "in use on another sensor";
                }
            }
        }


        /// <summary>
        /// Confirmation text for a sensor being added. Reading it reports nothing about whether an
        /// addition took place, because the getter only selects text.
        /// </summary>
        internal string Sensor_TheNewSensorWasSuccessfullyAdded
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Nový sensor je plně funkční";
                    case AvailableLanguages.Danish: return "Ny sensor lagt til";
                    case AvailableLanguages.Deutsch: return "Neuer Sensor hinzugefügt";
                    case AvailableLanguages.Dutch: return "Nieuwe sensor succesvol toegevoegd";
                    case AvailableLanguages.English: return "New sensor succesfully added";
                    case AvailableLanguages.Espanol: return "Sensor añadido correctamente.";
                    case AvailableLanguages.French: return "Nouveau capteur ajouté";
                    case AvailableLanguages.Italian: return "Nuovo sensore aggiunto correttamente";
                    case AvailableLanguages.Korean: return "신규 센서 추가 성공";
                    case AvailableLanguages.Norwegian: return "Ny sensor lagt til";
                    case AvailableLanguages.Polish: return "Dodano nowy czujnik";
                    case AvailableLanguages.Russian: return "Новый датчик успешно добавлен";
                    case AvailableLanguages.Suomi: return "Uusi anturi lisätty onnistuneesti";
                    case AvailableLanguages.Swedish: return "Ny sensor inlagd";
                    case AvailableLanguages.Turkish: return "Yeni sensör eklendi";
                    default: return "New sensor succesfully added";
                }
            }
        }

        /// <summary>
        /// Warning that one or more sensors cannot be reached. The text names no particular sensor,
        /// so identifying which one is left to any other text shown alongside it.
        /// </summary>
        internal string Sensor_SensorWithoutConnection
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech: return "Nepovedlo se spojit s jednim nebo vice senzory";
                    case AvailableLanguages.Danish: return "Ingen kontakt med en eller flere sensore";
                    case AvailableLanguages.Deutsch: return "Kein Kontakt zu einem oder mehreren Sensoren";
                    case AvailableLanguages.Dutch: return "Geen contact met één of meerdere sensoren";
                    case AvailableLanguages.English: return "No contact one or more sensors";
                    case AvailableLanguages.Espanol: return "No hay contacto con uno o más sensores.";
                    case AvailableLanguages.French: return "Pas de liaisons avec un ou plusieurs capteurs";
                    case AvailableLanguages.Italian: return "Non installato uno o più sensori";
                    case AvailableLanguages.Korean: return "센서 연결 실패";
                    case AvailableLanguages.Norwegian: return "Ingen kontakt en eller flere sensorer";
                    case AvailableLanguages.Polish: return "Nie pod³¹czony czujnik";
                    case AvailableLanguages.Russian: return "Нет связи с одним или более датчиками";
                    case AvailableLanguages.Suomi: return "Ei yhteyttä yhteen tai useampaan anturiin";
                    case AvailableLanguages.Swedish: return "Ingen förbindelse med en eller flera sensorer";
                    case AvailableLanguages.Turkish: return "Bir veya fazla sensör ile baglanti yok";
                    // As in every property in this file, the fallback is the English literal. A
                    // language value missing from this switch therefore shows the English warning.
                    default: return "No contact one or more sensors";
                }
            }
        }



    }
}
