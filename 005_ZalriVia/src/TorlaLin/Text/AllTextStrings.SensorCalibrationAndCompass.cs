/*
 * Supplies the translated display texts for the sensor calibration, compass and sensor-management
 * screens as read-only properties. Each getter switches on SelectedLanguage at the moment it is
 * read and returns a fixed literal for that language. Nothing is cached, so a language change
 * shows up on the next read. A language with no case in a given getter falls out of the switch and
 * gets the English literal written after it. The getters only read SelectedLanguage and have no
 * side effects, so they can be called in any order and any number of times.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        /// <summary>
        /// Label for adjusting damping while the machine stands still. Norwegian, English, Deutsch,
        /// Danish, Dutch, Espanol, French, Italian, Czech, Swedish, Suomi, Russian, Turkish, Korean
        /// and Polish each have a case here. The fallback after the switch is reached only when
        /// SelectedLanguage holds a value that none of these fifteen cases names.
        /// </summary>
        public string Sensor_CalibrateFilterConstantVariation
        {
            // There is no setter, so the only way this text changes is through SelectedLanguage;
            // two reads under the same language always return the same literal.
            get
            {
                // Every case section ends in a return, which is what allows the sections to follow
                // one another, since C# rejects fall-through out of a non-empty section. A second
                // label for the same language would not compile, so each language can appear at
                // most once per property.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Juster demping når maskinen står i ro";

                    case AvailableLanguages.English:
                        return "Adjust damping when machine is standing still";

                    case AvailableLanguages.Deutsch:
                        return "Dämpfung einstellen, während Maschine stillsteht";

                    case AvailableLanguages.Danish:
                        return "Juster dæmpningen når maskinen står helt stille.";

                    case AvailableLanguages.Dutch:
                        return "Pas demping aan bij machine in stilstand";

                    case AvailableLanguages.Espanol:
                        return "Ajustar amortiguación cuando la máquina esté quieta";

                    case AvailableLanguages.French:
                        return "Ajuster l'amortissement lorsque la machine reste immobile";

                    case AvailableLanguages.Italian:
                        return "Calibrare l'attenuazione a macchina ferma";

                    case AvailableLanguages.Czech:
                        return "Seřizení tlumení pokud bagr stojí";

                    case AvailableLanguages.Swedish:
                        return "Justerar dämpningen för sensorerna när maskinen står still";

                    case AvailableLanguages.Suomi:
                        return "Säädä vaimennusta, kun kone seisoo paikallaan";

                    case AvailableLanguages.Russian:
                        return "Настроить демпфирование, когда машина продолжает стоять";

                    case AvailableLanguages.Turkish:
                        return "makina hazırken dampingi ayarlayın.";

                    case AvailableLanguages.Korean:
                        return "중기 정지 시 완충 조정";

                    case AvailableLanguages.Polish:
                        return "Regulacja t³umienia gdy maszyna stoii";

                }

                // This repeats the English case literal word for word. If the English wording is
                // edited in one place only, English users and languages with no case will see
                // different texts.
                return "Adjust damping when machine is standing still";
            }
        }
        /// <summary>
        /// Shorter compass variant of the damping label, for list entries. It covers the same
        /// fifteen languages as the property above, so only a value with no case reaches the
        /// English fallback.
        /// </summary>
        public string Sensor_CalibrateFilterConstantVariationCompassForList
        {
            get
            {
                // Danish is listed before Deutsch here but after it in the previous property. A
                // switch on enum constants matches by value, not by position, so the order of
                // sections changes nothing.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Demping kompass";

                    case AvailableLanguages.English:
                        return "Damping compass";

                    case AvailableLanguages.Danish:
                        return "Dæmpning kompas";

                    case AvailableLanguages.Deutsch:
                        return "Dämpfung Kompass";

                    case AvailableLanguages.Dutch:
                        return "Kompas demping";

                    case AvailableLanguages.Espanol:
                        return "Amortiguar brújula";

                    case AvailableLanguages.French:
                        return "Compas amorti";

                    case AvailableLanguages.Italian:
                        return "Attenuazione bussola";

                    case AvailableLanguages.Czech:
                        return "Tlumení kompasu";

                    case AvailableLanguages.Swedish:
                        return "Kompassdämpning";

                    case AvailableLanguages.Suomi:
                        return "Säädä kompassin vaimennusta";

                    case AvailableLanguages.Russian:
                        return "Демпфирование компаса";

                    case AvailableLanguages.Turkish:
                        return "damping pusulası";

                    case AvailableLanguages.Korean:
                        return "컴파스 완충";

                    case AvailableLanguages.Polish:
                        return "T³umienie drgañ kompasu";

                }

                // This equals the English case text, so English and any unmatched value get the
                // same list label.
                return "Damping compass";
            }
        }
        /// <summary>
        /// Label for the motion-detection sensitivity setting. All fifteen languages have their own
        /// section. Whatever a section returns is exactly what the screen shows for that language,
        /// because nothing after the switch is consulted once a case matches.
        /// </summary>
        public string Sensor_CalibrateMaxVariation
        {
            get
            {
                // Czech sits before Espanol here, unlike in the other getters. As with every
                // switch in this file, the order is irrelevant to the result.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Juster sensitivitet på gjenkjenning bevegelse.";

                    case AvailableLanguages.English:
                        return "Adjust sensitivity motion detection.";

                    case AvailableLanguages.Danish:
                        return "Juster sensitiviteten på godkend bevægelsen";

                    case AvailableLanguages.Deutsch:
                        return "Sensitivität der Bewegungsdetektion einstellen";

                    case AvailableLanguages.Dutch:
                        return "Aanpassen gevoeligheid bewegingsdetectie.";

                    case AvailableLanguages.Czech:
                        return "Seřizení citlivosti detekce pohybu";

                    case AvailableLanguages.Espanol:
                        return "Ajustar sensibilidad del sensor de movimiento.";

                    case AvailableLanguages.French:
                        return "Ajuster la sensibilité de la dectection de mouvement.";

                    case AvailableLanguages.Italian:
                        return "Tarare la sensibilità del sensore di movimento.";

                    case AvailableLanguages.Swedish:
                        return "Justerar känsligheten för sensorerna";

                    case AvailableLanguages.Suomi:
                        return "Säädä liikkeen tunnistuksen herkkyyttä";

                    case AvailableLanguages.Turkish:
                        return "hassasiyet hareket tespiti ayarı";

                    case AvailableLanguages.Russian:
                        return "Отрегулируйте чувствительность обнаружения движения.";

                    case AvailableLanguages.Korean:
                        return "켈리브레이션";

                    case AvailableLanguages.Polish:
                        return "Kalibruj";

                }
                // Fallback identical to the English case literal; keep both in step when
                // rewording.
                return "Adjust sensitivity motion detection.";
            }
        }
        /// <summary>
        /// Compass sensitivity label for lists. Polish has no case here. With SelectedLanguage set
        /// to Polish, the switch matches nothing, control drops to the line after it, and the
        /// getter returns "Sensitivity compass", the English text. Fourteen languages have their
        /// own section.
        /// </summary>
        public string Sensor_CalibrateMaxVariationCompassForList
        {
            get
            {
                // Danish and Norwegian return the same wording through separate sections rather
                // than stacked labels, so editing one leaves the other unchanged.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sensitivitet kompass";

                    case AvailableLanguages.English:
                        return "Sensitivity compass";

                    case AvailableLanguages.Danish:
                        return "Sensitivitet kompass";

                    case AvailableLanguages.Dutch:
                        return "Kompas gevoeligheid";

                    case AvailableLanguages.Deutsch:
                        return "Sensitivität Kompass";

                    case AvailableLanguages.Czech:
                        return "Citlivost kompasu";

                    case AvailableLanguages.Espanol:
                        return "Sensibilidad brújula";

                    case AvailableLanguages.French:
                        return "Sensibilité du compas";

                    case AvailableLanguages.Italian:
                        return "Sensibiltà bussola";

                    case AvailableLanguages.Swedish:
                        return "Kompasskänslighet";

                    case AvailableLanguages.Suomi:
                        return "Säädä kompassin herkkyyttä";

                    case AvailableLanguages.Turkish:
                        return "hasasiyet pusulası";

                    case AvailableLanguages.Russian:
                        return "Чувствительность компаса";

                    case AvailableLanguages.Korean:
                        return "컴파스 감도";

                }
                // Reached for Polish and for any value without a case, as traced in the property
                // comment.
                return "Sensitivity compass";
            }
        }
        /// <summary>
        /// Status text shown while a sensor is being calibrated and the machine must not move.
        /// Norwegian, Deutsch, Dutch, Espanol, French, Italian, Czech, Russian, Swedish, Suomi,
        /// Turkish, Korean and Polish each have a section. English and Danish share one.
        /// </summary>
        public string Sensor_Calibrating_StandStill
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kalibrerer sensor, ikke beveg maskinen!";

                    case AvailableLanguages.English:
                    // The empty English label stacks onto the Danish one, so both reach the same
                    // return and Danish receives the English sentence. Giving Danish different
                    // text means giving it its own section with its own return.
                    case AvailableLanguages.Danish:
                        return "Calibrating sensor, keep excavator still!";

                    case AvailableLanguages.Deutsch:
                        return "Kalibriere Sensor, Bagger nicht bewegen!";

                    case AvailableLanguages.Dutch:
                        return "Kalibratie vd sensor, iets gas svp, toerental boven stationair, machine niet bewegen!";

                    case AvailableLanguages.Espanol:
                        return "¡Calibrando sensor, mantener excavadora quieta!";

                    case AvailableLanguages.French:
                        return "Calibration capteur...,garder la pelle immobile,";

                    case AvailableLanguages.Italian:
                        return "Sto calibrando il sensore, Tenere fermo l'escavatore!";

                    case AvailableLanguages.Czech:
                        return "Probihá kalibrace, nehýbejte s bagrem!";

                    case AvailableLanguages.Russian:
                        return "Калибровка датчика, сохраняйте экскаватор неподвижным!";

                    case AvailableLanguages.Swedish:
                        return "Kalibrerar sensor, rör inte maskinen!";

                    case AvailableLanguages.Suomi:
                        return "Kalibroi antureita, pidä kaivinkone paikoillaan!";

                    case AvailableLanguages.Turkish:
                        return "sensor kalibre ediliyor,ekskavatore devam edin";

                    case AvailableLanguages.Korean:
                        return "센서 켈리브레이션 중입니다. 현재 상태를 유지하세요!";

                    case AvailableLanguages.Polish:
                        return "kalibracja czujnika, nie ruszaj koparkil!";
                }
                // Same text as the shared English/Danish section, so an unmatched value also gets
                // the English sentence.
                return "Calibrating sensor, keep excavator still!";
            }
        }
        /// <summary>
        /// Prompt telling the user that a calibration value already exists and may be kept or
        /// replaced by recalibrating. All fifteen languages have a section, so the long fallback
        /// only serves a value that none of them names.
        /// </summary>
        public string Sensor_CalibrationValueExistsText
        {
            get
            {
                // Several of these texts are full sentences of very different lengths for the same
                // meaning, so whatever displays this string receives lengths that vary widely by
                // language.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "En kalibreringsverdi for denne sensoren eksisterer allerede. Du kan derfor velge å bruke den gamle verdien eller å kalibrere sensoren på nytt.";

                    case AvailableLanguages.English:
                        return "A calibration value for this sensor already exists. You may therefore choose to keep the old value or recalibrate the sensor.";

                    case AvailableLanguages.Danish:
                        return "En kalibreringsværdi for denne sensor eksistere allerede. Du kan derfor vælge at bruge den gamle værdi eller at kalibrere sensoren igen.";

                    case AvailableLanguages.Deutsch:
                        return "Für diesen Sensor gibt es bereits einen Kalibrierwert. Sie können den alten Wert benutzen oder den Sensor neu kalibrieren.";

                    case AvailableLanguages.Dutch:
                        return "Een kalibratiewaarde voor deze sensor bestaat al. U kunt de oude waarde handhaven of de sensor her-kalibreren.";

                    case AvailableLanguages.Czech:
                        return "Kalibrace tohoto senzoru již existuje. Mužete vybrat staré hodnoty nebo znovu kalibrovat senzor.";

                    case AvailableLanguages.Espanol:
                        return "Ya existe una calibración. ¿Desea recuperar su valor o calibrar de nuevo?.";

                    case AvailableLanguages.French:
                        return "Une valeur de calibration existe déjà pour ce capteur.Vous pouvez donc choisir de conserver l'ancienne valeur ou de recalibrer le capteur?";

                    case AvailableLanguages.Italian:
                        return "I valori di calibrazione esistono. Devi scegliere i vecchi valori o ricalibrare il sensore";

                    case AvailableLanguages.Swedish:
                        return "Denna sensorn har redan ett kalibreringsvärde. Du kan använda befintligt värde eller kalibrera sensorn på nytt.";

                    case AvailableLanguages.Suomi:
                        return "Kalibrointiarvo on jo olemassa tälle anturille. Voit käyttää vanhaa arvoa, tai kalibroida anturin uudelleen.";

                    case AvailableLanguages.Turkish:
                        return "Bu sensörün kalibrasyon degeri mevcut. Eski degeri secebilir veya yeniden kalibre edebilirsiniz?";

                    case AvailableLanguages.Russian:
                        return "Значение калибровки для этого датчика уже существует. Вы можете выбрать: сохранить старое значение или откалибровать датчик.";

                    case AvailableLanguages.Korean:
                        return "센서의 켈리브레이션 값이 존재합니다. 이전 값을 유지 또는 재 켈리브레이션 할 수 있습니다.";

                    case AvailableLanguages.Polish:
                        return "Ten czujnik ju¿ jest skalibrowany.Mo¿esz zachowaæ wczeœniejsze parametry lub skalibrowaæ go ponownie";
                }
                // The English sentence appears both here and in the English case. A change to one
                // that is not copied to the other makes the English case and the fallback diverge.
                return "A calibration value for this sensor already exists. You may therefore choose to keep the old value or recalibrate the sensor.";
            }
        }
        /// <summary>
        /// Label naming the center of a pin as a reference point. All fifteen languages have a
        /// section.
        /// </summary>
        public string Sensor_CenterPin
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Midten av bolten";

                    case AvailableLanguages.English:
                        return "Center of pin";

                    case AvailableLanguages.Danish:
                        return "Midten af bolten";

                    case AvailableLanguages.Deutsch:
                        return "Bolzenmitte";

                    case AvailableLanguages.Dutch:
                        return "Centerpunt pen";

                    case AvailableLanguages.Czech:
                        return "Střed čepu";

                    case AvailableLanguages.Espanol:
                        return "Centro/punta";

                    case AvailableLanguages.French:
                        return "Centre de la broche";

                    case AvailableLanguages.Italian:
                        return "centro della punta";

                    case AvailableLanguages.Swedish:
                        return "Centrum av tappen";

                    case AvailableLanguages.Suomi:
                        return "Tapin keskeltä";

                    case AvailableLanguages.Russian:
                        return "Центр пальца";

                    case AvailableLanguages.Turkish:
                        return "pin merkezi";

                    case AvailableLanguages.Korean:
                        return "핀 중심";

                    case AvailableLanguages.Polish:
                        return "Œrodek swo¿nia";

                }
                // English fallback, identical to the English case.
                return "Center of pin";
            }
        }
        /// <summary>
        /// Plain compass label. Korean and Polish have no section here. For either of them the
        /// switch matches nothing and the getter returns "Compass", so thirteen languages get their
        /// own text and the other two get English.
        /// </summary>
        public string Sensor_Compass
        {
            get
            {
                // Norwegian, Deutsch and Swedish return the same word through separate sections,
                // as do Dutch and Czech. Each section is still independent, so editing one does
                // not affect the others.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kompass";

                    case AvailableLanguages.English:
                        return "Compass";

                    case AvailableLanguages.Danish:
                        return "Kompas";

                    case AvailableLanguages.Deutsch:
                        return "Kompass";

                    case AvailableLanguages.Dutch:
                        return "Kompas";

                    case AvailableLanguages.Czech:
                        return "Kompas";

                    case AvailableLanguages.Espanol:
                        return "Brújula";

                    case AvailableLanguages.French:
                        return "Compas";

                    case AvailableLanguages.Italian:
                        return "Bussola";

                    case AvailableLanguages.Swedish:
                        return "Kompass";

                    case AvailableLanguages.Suomi:
                        return "Kompassi";

                    case AvailableLanguages.Russian:
                        return "Компас";

                    case AvailableLanguages.Turkish:
                        return "Pusula";
                }
                // Returned for Korean, Polish and any other value without a case.
                return "Compass";
            }
        }
        /// <summary>
        /// Label for the angle value read from the compass. All fifteen languages have a section,
        /// including Korean and Polish, which the plain compass label above lacks.
        /// </summary>
        public string Sensor_CompassAngle
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kompassvinkel";

                    case AvailableLanguages.English:
                        return "Compass angle";

                    case AvailableLanguages.Danish:
                        return "Kompasvinkel";

                    case AvailableLanguages.Deutsch:
                        return "Kompasswinkel";

                    case AvailableLanguages.Dutch:
                        return "Kompashoek";

                    case AvailableLanguages.Czech:
                        return "Uhel z kompasu";

                    case AvailableLanguages.Espanol:
                        return "Ángulo brújula";

                    case AvailableLanguages.French:
                        return "Angle du capteur";

                    case AvailableLanguages.Italian:
                        return "Ángolo bussola";

                    case AvailableLanguages.Swedish:
                        return "Kompassvinkel";

                    case AvailableLanguages.Suomi:
                        return "Kompassin kulma";

                    case AvailableLanguages.Russian:
                        return "Угол компаса";

                    case AvailableLanguages.Turkish:
                        return "pusula acısı";

                    case AvailableLanguages.Korean:
                        return "컴파스";

                    case AvailableLanguages.Polish:
                        return "Kompas";
                }
                // Fallback equal to the English case text.
                return "Compass angle";
            }
        }
        /// <summary>
        /// Confirmation text shown once the compass has been calibrated. All fifteen languages have
        /// a section.
        /// </summary>
        public string Sensor_CompassCalibrated
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kompass kalibrert";

                    case AvailableLanguages.English:
                        return "Compass calibrated";

                    case AvailableLanguages.Danish:
                        return "Kompas kalibreret";

                    case AvailableLanguages.Deutsch:
                        return "Kompass kalibriert";

                    case AvailableLanguages.Dutch:
                        return "Kompas gekalibreerd";

                    case AvailableLanguages.Czech:
                        return "Kompas zkalibrován";

                    case AvailableLanguages.Espanol:
                        return "Brújula calibrado";

                    case AvailableLanguages.French:
                        return "Compas calibré";

                    case AvailableLanguages.Italian:
                        return "Bussola calibrata";

                    case AvailableLanguages.Swedish:
                        return "Kompass kalibrerad";

                    case AvailableLanguages.Suomi:
                        return "Kompassi kalibroitu";

                    case AvailableLanguages.Russian:
                        return "Компас откалиброван";

                    case AvailableLanguages.Turkish:
                        return "Pusula kalibre edildi";

                    case AvailableLanguages.Korean:
                        return "컴파스 켈리브레이션";

                    case AvailableLanguages.Polish:
                        return "Komapas skalibrowany";
                }
                // Fallback identical to the English case literal.
                return "Compass calibrated";
            }
        }
        /// <summary>
        /// Short "control" label. Twelve sections cover thirteen languages because English and
        /// Espanol share one. Korean and Polish have no case and fall through to the fallback.
        /// </summary>
        public string Sensor_Control
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kontroller";

                    case AvailableLanguages.English:
                    // Stacked labels: Espanol has no return of its own and uses the English
                    // section.
                    case AvailableLanguages.Espanol:
                        return "Control";

                    case AvailableLanguages.Danish:
                        return "kontroller";

                    case AvailableLanguages.Deutsch:
                        return "Kontrollieren";

                    case AvailableLanguages.Dutch:
                        return "Tuimelstuk";

                    case AvailableLanguages.Czech:
                        return "Kontrola";

                    case AvailableLanguages.French:
                        return "Controle";

                    case AvailableLanguages.Italian:
                        return "Controllo";

                    case AvailableLanguages.Russian:
                        return "Контроль";

                    case AvailableLanguages.Swedish:
                        return "Kontroll";

                    case AvailableLanguages.Suomi:
                        return "Ohjaus";

                    case AvailableLanguages.Turkish:
                        return "Kontrol";
                }
                // Korean, Polish and any unnamed value land here and get the same "Control" as
                // English and Espanol. Four named languages therefore see identical text by two
                // different paths, so changing only this literal or only the English section would
                // separate them.
                return "Control";
            }
        }
        /// <summary>
        /// Label for the control arm in a horizontal position. All fifteen languages have a
        /// section.
        /// </summary>
        public string Sensor_ControlArmHorizontal
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kontrollarm i vater";

                    case AvailableLanguages.English:
                        return "Control arm horizontal";

                    case AvailableLanguages.Danish:
                        return "Gravearmsled i vater";

                    case AvailableLanguages.Deutsch:
                        return "Kontrollarm waagerecht";

                    case AvailableLanguages.Dutch:
                        return "Tuimelstuk horizontaal";

                    case AvailableLanguages.Czech:
                        return "Kontrolni násada vodorovně";

                    case AvailableLanguages.Espanol:
                        return "Horizontal control/brazo";

                    case AvailableLanguages.French:
                        return "Controle du bras horizontal";

                    case AvailableLanguages.Italian:
                        return "leveraggio orizzontale";

                    case AvailableLanguages.Swedish:
                        return "Kontrollänken i våg";

                    case AvailableLanguages.Suomi:
                        return "Välilevy vaakatasossa";

                    case AvailableLanguages.Russian:
                        return "Горизонт телескоп. рукояти";

                    case AvailableLanguages.Turkish:
                        return "yatay kontrol kolu.";

                    case AvailableLanguages.Korean:
                        return "콘트롤";

                    case AvailableLanguages.Polish:
                        return "Control";
                }
                // Fallback equal to the English case.
                return "Control arm horizontal";
            }
        }
        /// <summary>
        /// Error text shown when a newly added sensor cannot be reached. All fifteen languages have
        /// a section.
        /// </summary>
        public string Sensor_CouldNotConnectNewSensor
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Fikk ikke forbindelse med ny sensor";

                    case AvailableLanguages.English:
                        return "Could not connect to new sensor";

                    case AvailableLanguages.Danish:
                        return "Fik ikke forbindelse med ny sensor";

                    case AvailableLanguages.Deutsch:
                        return "Keine Verbindung zu neuem Sensor";

                    case AvailableLanguages.Dutch:
                        return "Krijg geen verbinding met nieuwe sensor";

                    case AvailableLanguages.Czech:
                        return "Nedaří se spojení s novým senzorem";

                    case AvailableLanguages.Espanol:
                        return "No se ha podido conectar con el nuevo sensor.";

                    case AvailableLanguages.French:
                        return "Impossible de se connecter à de nouveau capteur";

                    case AvailableLanguages.Italian:
                        return "Imposs. riconoscere il nuovo sensore";

                    case AvailableLanguages.Swedish:
                        return "Ingen förbindelse med den nya sensorn";

                    case AvailableLanguages.Suomi:
                        return "Ei voitu muodostaa yhteyttä uuteen anturiin";

                    case AvailableLanguages.Russian:
                        return "Невозможно подключиться к новому датчику";

                    case AvailableLanguages.Turkish:
                        return "Yeni sensör'e baglanilamiy";

                    case AvailableLanguages.Korean:
                        return "신규 센서와 연결 불가능";

                    case AvailableLanguages.Polish:
                        return "Nie rozpoznano czujnika";
                }
                // Fallback equal to the English case.
                return "Could not connect to new sensor";
            }
        }
        /// <summary>
        /// Rotation label for the cutter head. Only Norwegian, Dutch and Swedish have sections, and
        /// unlike every other getter here English has none. English and the eleven other languages
        /// without a section all leave the switch and get "Rotation cutter head". For example, with
        /// Deutsch selected nothing matches and that English text is returned.
        /// </summary>
        public string Sensor_CutterHeadRotation
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Rotasjon mudrehode";

                    case AvailableLanguages.Dutch:
                        return "Rotatie snijkop";

                    case AvailableLanguages.Swedish:
                        return "Rotation mudderhuvud";
                }
                // This literal is the only English text for this property, so editing it changes
                // what every language other than Norwegian, Dutch and Swedish displays.
                return "Rotation cutter head";
            }
        }
        /// <summary>
        /// Status text while a sensor is being deleted. All fifteen languages have a section.
        /// Deutsch appears late in the list, which has no effect on matching.
        /// </summary>
        public string Sensor_DeletingSensor
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sletter sensor";

                    case AvailableLanguages.English:
                        return "Deleting sensor";

                    case AvailableLanguages.Danish:
                        return "Sletter sensor";

                    case AvailableLanguages.Dutch:
                        return "Verwijderen van de sensor";

                    case AvailableLanguages.Czech:
                        return "Mazání senzoru";

                    case AvailableLanguages.Espanol:
                        return "Eliminando sensor";

                    case AvailableLanguages.French:
                        return "Capteur efffacé";

                    case AvailableLanguages.Italian:
                        return "Eliminazione del sensore";

                    case AvailableLanguages.Russian:
                        return "Удаление сенсора";

                    case AvailableLanguages.Swedish:
                        return "Raderar sensor";

                    case AvailableLanguages.Suomi:
                        return "Poistaa anturia";

                    case AvailableLanguages.Deutsch:
                        return "Löscht Sensoren";

                    case AvailableLanguages.Korean:
                        return "센서 삭제";

                    case AvailableLanguages.Polish:
                        return "Kasowanie czujnika";

                    case AvailableLanguages.Turkish:
                        return "Sensör siliniyor";
                }
                // Fallback equal to the English case.
                return "Deleting sensor";
            }
        }
        /// <summary>
        /// Status text while a sensor test runs. Thirteen languages have a section. Korean and
        /// Polish do not, so for either of them the getter returns "Testing" from the fallback, the
        /// same text English gets from its own case.
        /// </summary>
        public string Sensor_Diagnosing
        {
            get
            {
                // Norwegian, Danish and Deutsch return the same word from three separate sections,
                // so editing one leaves the other two unchanged.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Tester";

                    case AvailableLanguages.English:
                        return "Testing";

                    case AvailableLanguages.Danish:
                        return "Tester";

                    case AvailableLanguages.Dutch:
                        return "Testen";

                    case AvailableLanguages.Czech:
                        return "Testovaní";

                    case AvailableLanguages.Espanol:
                        return "Comprobando";

                    case AvailableLanguages.French:
                        return "En test";

                    case AvailableLanguages.Italian:
                        return "Test...";

                    case AvailableLanguages.Russian:
                        return "Тест";

                    case AvailableLanguages.Swedish:
                        return "Testar";

                    case AvailableLanguages.Suomi:
                        return "Testaa";

                    case AvailableLanguages.Deutsch:
                        return "Tester";

                    case AvailableLanguages.Turkish:
                        return "test ediliyor";
                }
                // Reached for Korean, Polish and any unnamed value. It equals the English case
                // text, so those languages and English stay aligned only while both literals
                // match.
                return "Testing";
            }
        }
    }
}
