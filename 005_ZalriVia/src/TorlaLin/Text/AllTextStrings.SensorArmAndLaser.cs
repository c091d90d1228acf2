/*
 * Supplies localized user-facing text for radio channel changes, screen brightness and sensor
 * setup on the arm and its laser receiver, as read-only string properties on the partial
 * AllTextStrings class. Each getter switches on SelectedLanguage at the moment it is read and
 * returns a string literal, so a language change shows up on the next read with no cache to
 * refresh. Any AvailableLanguages value a property does not list falls to a default branch that
 * repeats the English text, so every getter returns a non-null string. The properties share no
 * state except SelectedLanguage, and none needs another to be read first.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        /// <summary>
        /// Message for a failed radio channel change on a sensor. All fifteen languages in this
        /// switch have their own text, so the default branch is reached only for an
        /// AvailableLanguages value not listed here. Some translations have no space after the
        /// first full stop, so text split or measured on ". " will not see two sentences in those
        /// languages.
        /// </summary>
        public string Radio_RFchangeFailedTryAgain
        {
            get
            {
                // SelectedLanguage is read on every get, not once per instance, so the same object
                // returns different text after the language changes. Because every branch returns,
                // control never reaches the end of the getter, and the compiler accepts the
                // property without a final return.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Radiový kanál na senzoru nebyl uspěšně změněn!";
                    case AvailableLanguages.Danish:
                        return "Fik ikke byttet radiokanaler på sensor. Prøv venligst igen.";
                    case AvailableLanguages.Deutsch:
                        return "Funkkanalwechsel war nicht erfolgreich. Bitte erneut versuchen.";
                    case AvailableLanguages.Dutch:
                        return "Fout bij wijzigen radiokanaal. Probeer nogmaals.";
                    case AvailableLanguages.English:
                        return "Failed to change radio channel on sensor.Please try again.";
                    case AvailableLanguages.Espanol:
                        return "Fallo al cambiar el canal de radio. Por favor inténtelo de nuevo.";
                    case AvailableLanguages.French:
                        return "Erreur lors du changement du canal radio.Essaye encore.";
                    case AvailableLanguages.Italian:
                        return "Fallito il cambio del canale radio. Riprova.";
                    case AvailableLanguages.Korean:
                        return "센서의 무선 채널 변경 실패. 다시 시도하세요.";
                    case AvailableLanguages.Norwegian:
                        return "Fikk ikke til å bytte radiokanal på sensor.Vennligst prøv igjen.";
                    case AvailableLanguages.Polish:
                        return "Nieudalo sie zmienic kanalu.Sprobuj ponownie.";
                    case AvailableLanguages.Russian:
                        return "Ошибка изменения радио канала на датчике. Попробуйте снова.";
                    case AvailableLanguages.Suomi:
                        return "Radiokanavan vaihto antureille epäonnistui. Kokeile uudelleen.";
                    case AvailableLanguages.Swedish:
                        return "Byte av radiokanal misslyckades. Prova igen.";
                    case AvailableLanguages.Turkish:
                        return "sensorde radyo kanalı degistirme basarısız.";
                    // This is the fallback for any language value not matched above. It returns
                    // the same literal as the English case, so English and unlisted languages show
                    // identical text. When editing the English wording, change both places or the
                    // two will drift apart.
                    default:
                        return "Failed to change radio channel on sensor.Please try again.";
                }
            }
        }


        /// <summary>
        /// Confirmation message for a successful radio channel change. It pairs with the failure
        /// text above, and a caller shows one or the other. Every listed language has its own case,
        /// and the default again repeats the English literal for any value not handled.
        /// </summary>
        public string Radio_RFchangeSuccessful
        {
            get
            {
                // Same pattern as the other getters: the switch picks a literal by
                // SelectedLanguage at read time and has no other input. The order of the cases has
                // no effect on the result, because each case is matched by value.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Radiový kanál byl uspěšně změněn.";
                    case AvailableLanguages.Danish:
                        return "Bytningen af radiokanalerne var vellykket.";
                    case AvailableLanguages.Deutsch:
                        return "Ändern des Funkkanals war erfolgreich.";
                    case AvailableLanguages.Dutch:
                        return "Radiokanaal succesvol gewijzigd.";
                    case AvailableLanguages.English:
                        return "Radio channel successfully changed.";
                    case AvailableLanguages.Espanol:
                        return "Canal de radio cambiado correctamente.";
                    case AvailableLanguages.French:
                        return "Changement du canal radio réussi.";
                    case AvailableLanguages.Italian:
                        return "Canale radio cambiato con successo.";
                    case AvailableLanguages.Korean:
                        return "무선 채널 변경 성공.";
                    case AvailableLanguages.Norwegian:
                        return "Bytte av radiokanal var vellykket.";
                    case AvailableLanguages.Polish:
                        return "Zmiana kanalu zakonczona sukcesem.";
                    case AvailableLanguages.Russian:
                        return "Радио канал успешно изменен.";
                    case AvailableLanguages.Suomi:
                        return "Radiokanava vaihdettu onnistuneesti";
                    case AvailableLanguages.Swedish:
                        return "Byte av radiokanal slutförd.";
                    case AvailableLanguages.Turkish:
                        return "radyo kanalı basarılı bir sekilde degisti.";
                    default:
                        return "Radio channel successfully changed.";
                }
            }
        }


        /// <summary>
        /// Short status text confirming that a new radio channel is OK. Its length is close to the
        /// same in every language, so it suits a small label better than the two full-sentence
        /// radio messages above. Each language listed here has its own literal, and the default
        /// returns the English form.
        /// </summary>
        public string Radio_RFisOK
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Nový kanál v pořádku";
                    case AvailableLanguages.Danish:
                        return "Ny kanal OK";
                    case AvailableLanguages.Deutsch:
                        return "Neuer Kanal OK";
                    case AvailableLanguages.Dutch:
                        return "Nieuw kanaal OK";
                    case AvailableLanguages.English:
                        return "New channel OK";
                    case AvailableLanguages.Espanol:
                        return "Nuevo canal OK";
                    case AvailableLanguages.French:
                        return "Nouveau canal OK";
                    case AvailableLanguages.Italian:
                        return "Nuovo canale OK";
                    case AvailableLanguages.Korean:
                        return "신규 채널 OK";
                    case AvailableLanguages.Norwegian:
                        return "Ny kanal OK";
                    case AvailableLanguages.Polish:
                        return "Czestotliwosc OK";
                    case AvailableLanguages.Russian:
                        return "Новый канал ОК";
                    case AvailableLanguages.Suomi:
                        return "Uusi kanava OK";
                    case AvailableLanguages.Swedish:
                        return "Ny kanal OK";
                    case AvailableLanguages.Turkish:
                        return "yeni kanal OK";
                    default:
                        return "New channel OK";
                }
            }
        }




        /// <summary>
        /// Label for the screen brightness setting. Only nine languages have their own case here:
        /// English, Norwegian, Danish, French, Italian, Russian, Swedish, Dutch and Turkish. Czech,
        /// Deutsch, Espanol, Korean, Polish and Suomi have no case, so they reach the default and
        /// get the English "Screen Brightness". Several translations start with a lowercase letter,
        /// so a caller that needs title case must change it itself.
        /// </summary>
        public string Screen_Brightness
        {
            get
            {
                // Cases here are not in the alphabetical order used by the other properties, but
                // order does not change which literal is returned. To add a language, put a new
                // case anywhere before default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Screen Brightness";
                    case AvailableLanguages.Norwegian:
                        return "Skjermens lysstyrke";
                    case AvailableLanguages.Danish:
                        return "skærmens lysstyrke";
                    case AvailableLanguages.French:
                        return "luminosité de l'écran";
                    case AvailableLanguages.Italian:
                        return "luminosità dello schermo";
                    case AvailableLanguages.Russian:
                        return "яркость экрана";
                    case AvailableLanguages.Swedish:
                        return "skärmens ljusstyrka";
                    case AvailableLanguages.Dutch:
                        return "Scherm helderheid";
                    case AvailableLanguages.Turkish:
                        return "Ekran parlaklığı";

                    // With SelectedLanguage set to Deutsch, no case above matches, control comes
                    // here, and the English label is returned. The same happens for Czech,
                    // Espanol, Korean, Polish and Suomi.
                    default:
                        return "Screen Brightness";
                }
            }
        }


        /// <summary>
        /// One-word label for the advanced sensor section. Danish has no case, so a Danish user
        /// sees the English "Advanced" from the default branch, while every other listed language
        /// gets its own word.
        /// </summary>
        public string Sensor_Advanced
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Pokrocily";
                    case AvailableLanguages.Deutsch:
                        return "Erweitert";
                    case AvailableLanguages.Dutch:
                        return "Geavanceerd";
                    case AvailableLanguages.English:
                        return "Advanced";
                    case AvailableLanguages.Espanol:
                        return "Avanzado";
                    case AvailableLanguages.French:
                        return "Avancé";
                    case AvailableLanguages.Italian:
                        return "avanzata";
                    case AvailableLanguages.Korean:
                        return "고급";
                    case AvailableLanguages.Norwegian:
                        return "Avansert";
                    case AvailableLanguages.Polish:
                        return "Zawansowany";
                    case AvailableLanguages.Russian:
                        return "Расширенный";
                    case AvailableLanguages.Suomi:
                        return "Lisäasetukset";
                    case AvailableLanguages.Swedish:
                        return "Avancerad";
                    case AvailableLanguages.Turkish:
                        return "ileri";

                    // Fallback for Danish and for any other value without a case above. It returns
                    // the English literal, so adding a Danish case is the only way to give Danish
                    // its own label here.
                    default:
                        return "Advanced";
                }
            }
        }


        /// <summary>
        /// Longer heading for the advanced sensor settings. It has the same language coverage as
        /// Sensor_Advanced: Danish has no case and falls to the English default. Keep the two
        /// properties in step when adding a language, or the short label and the heading will
        /// appear in different languages for the same user.
        /// </summary>
        public string Sensor_AdvancedSettings
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Pokrocilé nastavení senzoru";
                    case AvailableLanguages.Deutsch:
                        return "Erweiterte Sensoreneinstellungen";
                    case AvailableLanguages.Dutch:
                        return "Geavanceerde sensor-instellingen";
                    case AvailableLanguages.English:
                        return "Advanced sensor settings";
                    case AvailableLanguages.Espanol:
                        return "Ajuste avanzado de sensores";
                    case AvailableLanguages.French:
                        return "Paramètres avancés des capteurs";
                    case AvailableLanguages.Italian:
                        return "settaggio avanzato dei sensori";
                    case AvailableLanguages.Korean:
                        return "고급 센서 세팅";
                    case AvailableLanguages.Norwegian:
                        return "Avanserte sensorinnstillinger";
                    case AvailableLanguages.Polish:
                        return "Zawansowane ustawienia czujnika";
                    case AvailableLanguages.Russian:
                        return "Расширенные настройки датчика";
                    case AvailableLanguages.Suomi:
                        return "Anturin lisäasetukset";
                    case AvailableLanguages.Swedish:
                        return "Avancerade sensorinställningar";
                    case AvailableLanguages.Turkish:
                        return "ileri sensor ayarları";

                    default:
                        return "Advanced sensor settings";
                }
            }
        }


        /// <summary>
        /// Label for a sensor angle. French has no case here, so French falls to the default
        /// English "Angle". Every other listed language, including Danish, has its own literal.
        /// </summary>
        public string Sensor_Angle
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Uhel";
                    case AvailableLanguages.Danish:
                        return "Vinkel";
                    case AvailableLanguages.Deutsch:
                        return "Winkel";
                    case AvailableLanguages.Dutch:
                        return "Hoek";
                    case AvailableLanguages.English:
                        return "Angle";
                    case AvailableLanguages.Espanol:
                        return "Ángulo";
                    case AvailableLanguages.Italian:
                        return "Ángolo";
                    case AvailableLanguages.Korean:
                        return "각도";
                    case AvailableLanguages.Norwegian:
                        return "Vinkel";
                    case AvailableLanguages.Polish:
                        return "K¹t";
                    case AvailableLanguages.Russian:
                        return "Угол";
                    case AvailableLanguages.Suomi:
                        return "Kulma";
                    case AvailableLanguages.Swedish:
                        return "Vinkel";
                    case AvailableLanguages.Turkish:
                        return "Aci";

                    default:
                        return "Angle";
                }
            }
        }


        /// <summary>
        /// First fragment of a confirmation question about a sensor serial number, used together
        /// with Sensor_AreYouSureSerialSecondPart. English has no case of its own: with
        /// SelectedLanguage set to English no case matches, and the default returns "Are you sure
        /// that". Most fragments have no trailing space or punctuation, so the code that joins the
        /// parts must add spacing. The Italian and Polish literals already end in a question mark,
        /// so they read as complete questions on their own.
        /// </summary>
        public string Sensor_AreYouSureSerialFirstPart
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Jste si tím jisti";
                    case AvailableLanguages.Danish:
                        return "Er du sikker på at";
                    case AvailableLanguages.Deutsch:
                        return "Sind Sie sicher, dass";
                    case AvailableLanguages.Dutch:
                        return "Bent u er zeker van dat";
                    case AvailableLanguages.Espanol:
                        return "Está seguro de que";
                    case AvailableLanguages.French:
                        return "Etes vous sur que";
                    case AvailableLanguages.Italian:
                        return "Sicuro?";
                    case AvailableLanguages.Korean:
                        return "시리얼 번호가";
                    case AvailableLanguages.Norwegian:
                        return "Er du sikker på at";
                    case AvailableLanguages.Polish:
                        return "Czy wprowadzony numer jest porawny?";
                    case AvailableLanguages.Russian:
                        return "Вы уверены, что";
                    case AvailableLanguages.Suomi:
                        return "Oletko varma että";
                    case AvailableLanguages.Swedish:
                        return "Är du säker på att";
                    case AvailableLanguages.Turkish:
                        return "bundan eminmisin?";

                    // English and any language value not listed above reach this branch. The
                    // English question comes only from here, so removing the default would also
                    // remove the English text.
                    default:
                        return "Are you sure that";
                }
            }
        }


        /// <summary>
        /// Second fragment of the serial-number confirmation, read after the first part. For
        /// English the default gives "is the serial number for the", which ends on an article. The
        /// caller is expected to append text after it. Joined as first part, a space, then second
        /// part, the English result is "Are you sure that is the serial number for the". As in the
        /// first part, English has no case here and relies on the default.
        /// </summary>
        public string Sensor_AreYouSureSerialSecondPart
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "je to seriové čislo sensoru";
                    case AvailableLanguages.Danish:
                        return "Er det rigtige serienummer til";
                    case AvailableLanguages.Deutsch:
                        return "ist Seriennummer korrekt für";
                    case AvailableLanguages.Dutch:
                        return "het serienummer (SN) is voor de";
                    case AvailableLanguages.Espanol:
                        return "es el número de serie de";
                    case AvailableLanguages.French:
                        return "est le numéro de série pour le";
                    case AvailableLanguages.Italian:
                        return "numero seriale per";
                    case AvailableLanguages.Korean:
                        return "맞습니까?";
                    case AvailableLanguages.Norwegian:
                        return "er det riktige serieummeret til";
                    case AvailableLanguages.Polish:
                        return "czy poprawny numer to";
                    case AvailableLanguages.Russian:
                        return "Это серийный номер для";
                    case AvailableLanguages.Suomi:
                        return "onko sarjanumero";
                    case AvailableLanguages.Swedish:
                        return "är det rätta serienumret till";
                    case AvailableLanguages.Turkish:
                        return "bunu icin seri numarası";

                    // The fallback returns the English fragment. Any reordering of the parts that
                    // a language needs has to happen in these literals, because each fragment is
                    // fixed per language and the order of the two properties is set by the caller.
                    default:
                        return "is the serial number for the";
                }
            }
        }


        /// <summary>
        /// Name of the machine's arm as a sensor position. Korean and Polish have no case, so they
        /// get the English "Arm" from the default, while the other listed languages use their own
        /// term for this part.
        /// </summary>
        public string Sensor_Arm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Násada";
                    case AvailableLanguages.Danish:
                        return "Gravearm";
                    case AvailableLanguages.Deutsch:
                        return "Stiel";
                    case AvailableLanguages.Dutch:
                        return "Lepelsteel";
                    case AvailableLanguages.English:
                        return "Arm";
                    case AvailableLanguages.Espanol:
                        return "Brazo";
                    case AvailableLanguages.French:
                        return "Bras";
                    case AvailableLanguages.Italian:
                        return "stick";
                    case AvailableLanguages.Norwegian:
                        return "Stikke";
                    case AvailableLanguages.Russian:
                        return "Рукоять";
                    case AvailableLanguages.Suomi:
                        return "Kaivuupuomi";
                    case AvailableLanguages.Swedish:
                        return "Sticka";
                    case AvailableLanguages.Turkish:
                        return "Kol";

                    default:
                        return "Arm";
                }
            }
        }


        /// <summary>
        /// Label for the chosen direction of the arm sensor. Every language in this switch has its
        /// own case, so the default is reached only by a value not listed here. The strings differ
        /// a lot in length across languages, so a caller that sizes a label from one language
        /// should allow for longer text.
        /// </summary>
        public string Sensor_ArmDirectionChosen
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Směr senzoru násady";
                    case AvailableLanguages.Danish:
                        return "Retning gravearmsensor";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Stielsensor";
                    case AvailableLanguages.Dutch:
                        return "Lepelsteel sensor richting";
                    case AvailableLanguages.English:
                        return "Arm sensor direction";
                    case AvailableLanguages.Espanol:
                        return "Dirección sensor/brazo";
                    case AvailableLanguages.French:
                        return "Direction du capteur de bras";
                    case AvailableLanguages.Italian:
                        return "orientamento sensore stick";
                    case AvailableLanguages.Korean:
                        return "스틱";
                    case AvailableLanguages.Norwegian:
                        return "Retning stikkesensor";
                    case AvailableLanguages.Polish:
                        return "Ramiê";
                    case AvailableLanguages.Russian:
                        return "Направление датчика рукояти";
                    case AvailableLanguages.Suomi:
                        return "Kaivuupuomin anturin suunta";
                    case AvailableLanguages.Swedish:
                        return "Orientering sticksensor";
                    case AvailableLanguages.Turkish:
                        return "kol sensoru yonu";

                    default:
                        return "Arm sensor direction";
                }
            }
        }


        /// <summary>
        /// Label for the arm fitted with a laser sensor, shown next to the plain Sensor_Arm label.
        /// As in Sensor_Arm, Korean and Polish have no case and fall to the English "Arm with
        /// laser".
        /// </summary>
        public string Sensor_ArmLaser
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Násada s laserem";
                    case AvailableLanguages.Danish:
                        return "Gravearm med laser";
                    case AvailableLanguages.Deutsch:
                        return "Stiel mit Laser";
                    case AvailableLanguages.Dutch:
                        return "Lepelsteel+laser";
                    case AvailableLanguages.English:
                        return "Arm with laser";
                    case AvailableLanguages.Espanol:
                        return "Brazo+láser";
                    case AvailableLanguages.French:
                        return "Bras avec laser";
                    case AvailableLanguages.Italian:
                        return "stick con láser";
                    case AvailableLanguages.Norwegian:
                        return "Stikke med laser";
                    case AvailableLanguages.Russian:
                        return "Рукоять с лазером";
                    case AvailableLanguages.Suomi:
                        return "Kaivuupuomi laservastaanottimella";
                    case AvailableLanguages.Swedish:
                        return "Sticka med laser";
                    case AvailableLanguages.Turkish:
                        return "lazerli kol";

                    default:
                        return "Arm with laser";
                }
            }
        }


        /// <summary>
        /// Long description of the first length to measure on an arm with a laser sensor: from the
        /// bucket bolt to the middle of the laser sensor, going by the English text. It has a
        /// shorter partner in Sensor_ArmLaserSensorPostito__FirstLength_Short, and both describe
        /// the same measurement. All listed languages have their own literal here.
        /// </summary>
        public string Sensor_ArmLaserSensorPostito__FirstLength
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Šroub lŽice je ve stŘedu laserovÉho senzoru";
                    case AvailableLanguages.Danish:
                        return "Fra skovlbolt til midt på lasersensor";
                    case AvailableLanguages.Deutsch:
                        return "Löffelbolzen bis Mitte Lasersensor";
                    case AvailableLanguages.Dutch:
                        return "Bakpen > lasermidden";
                    case AvailableLanguages.English:
                        return "Bucket bolt to middle of laser sensor";
                    case AvailableLanguages.Espanol:
                        return "Perno/cazo a centro sensor+láser";
                    case AvailableLanguages.French:
                        return "axe du godet au milieu du capteur laser";
                    case AvailableLanguages.Italian:
                        return "Perno benna a metà del sensore laser";
                    case AvailableLanguages.Korean:
                        return "레이저 스틱";
                    case AvailableLanguages.Norwegian:
                        return "Skuffebolt til midt på lasersensor";
                    case AvailableLanguages.Polish:
                        return "Ramiê z czujnikiem laserowym";
                    case AvailableLanguages.Russian:
                        return "Болт ковша к середине лазерного приемника";
                    case AvailableLanguages.Suomi:
                        return "Kauhan pultista lasersensorin keskelle";
                    case AvailableLanguages.Swedish:
                        return "Skoptapp till centrum på lasermottagaren";
                    case AvailableLanguages.Turkish:
                        return "lazer sensorun ortasına kova pimi";

                    default:
                        return "Bucket bolt to middle of laser sensor";
                }
            }
        }


        /// <summary>
        /// Short form of the first laser length, for places where the long description does not
        /// fit. The English wording reads from laser to bucket bolt, the reverse of the long form,
        /// though both name the same two points. Every listed language has its own case, so only
        /// values not listed here fall to the default.
        /// </summary>
        public string Sensor_ArmLaserSensorPostito__FirstLength_Short
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Laser pro sroub lžice";
                    case AvailableLanguages.Danish:
                        return "Fra laser til skovlbolt";
                    case AvailableLanguages.Deutsch:
                        return "Laser für Löffelbolzen";
                    case AvailableLanguages.Dutch:
                        return "Lasermidden->Bakpen";
                    case AvailableLanguages.English:
                        return "Laser to bucket bolt";
                    case AvailableLanguages.Espanol:
                        return "Láser a perno/cazo";
                    case AvailableLanguages.French:
                        return "Laser à l'axe du godet";
                    case AvailableLanguages.Italian:
                        return "Laser al perno della benna";
                    case AvailableLanguages.Korean:
                        return "레이저에서 버켓 볼트";
                    case AvailableLanguages.Norwegian:
                        return "Laser til skuffebolt";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ od sworznia do œrodka czujnika";
                    case AvailableLanguages.Russian:
                        return "Лазер к болту ковша";
                    case AvailableLanguages.Suomi:
                        return "Laseranturista kauhan pulttiin";
                    case AvailableLanguages.Swedish:
                        return "Laser till skoptapp";
                    case AvailableLanguages.Turkish:
                        return "kova pimine lazer";

                    default:
                        return "Laser to bucket bolt";
                }
            }
        }


        /// <summary>
        /// Long description of the second length on an arm with a laser: from the arm axis to the
        /// middle of the laser sensor, going by the English text. It is used alongside the first
        /// length, and its short partner is the next property. Every listed language has its own
        /// case, so the default is only for values not listed.
        /// </summary>
        public string Sensor_ArmLaserSensorPostito__SecondLength
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Osa násady je ve středu laserového senzoru";
                    case AvailableLanguages.Danish:
                        return "Fra graveakse til midt på lasersensor";
                    case AvailableLanguages.Deutsch:
                        return "Stielachse bis Mitte Lasersensor";
                    case AvailableLanguages.Dutch:
                        return "Lijn pen-pen->Lasermidden";
                    case AvailableLanguages.English:
                        return "Arm axis to middle of laser sensor";
                    case AvailableLanguages.Espanol:
                        return "Eje/brazo a centro sensor+láser";
                    case AvailableLanguages.French:
                        return "L'axe du bras au milieu du capteur laser";
                    case AvailableLanguages.Italian:
                        return "asse dello stick a metà del sensore laser";
                    case AvailableLanguages.Korean:
                        return "스틱 축에서 레이저 센서 중앙";
                    case AvailableLanguages.Norwegian:
                        return "Stikkeakse til midt på lasersensor";
                    case AvailableLanguages.Polish:
                        return "ODleg³oœæ œrodka czujnika laserowego do osi pomiêdzy œrodkami swo¿ni";
                    case AvailableLanguages.Russian:
                        return "Ось рукояти к середине лазерного приемника";
                    case AvailableLanguages.Suomi:
                        return "Pituus kaivuupuimin akseli keskeltä laseranturin keskelle";
                    case AvailableLanguages.Swedish:
                        return "Sticktaxel till centrum på lasermottagaren";
                    case AvailableLanguages.Turkish:
                        return "lazer sensorun ortasına kol ekseni";

                    default:
                        return "Arm axis to middle of laser sensor";
                }
            }
        }


        /// <summary>
        /// Short form of the second laser length. Polish has no case in this switch, unlike the
        /// long form above, so a Polish user gets the long description in Polish but this short
        /// label in English from the default.
        /// </summary>
        public string Sensor_ArmLaserSensorPostito__SecondLength_Short
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Laser pro osu násady";
                    case AvailableLanguages.Danish:
                        return "Fra laser til graveakse";
                    case AvailableLanguages.Deutsch:
                        return "Laser für Stielachse";
                    case AvailableLanguages.Dutch:
                        return "Lasermidden->lijn pen-pen";
                    case AvailableLanguages.English:
                        return "Laser to arm axis";
                    case AvailableLanguages.Espanol:
                        return "Láser a eje/brazo";
                    case AvailableLanguages.French:
                        return "Laser à l'axe du bras";
                    case AvailableLanguages.Italian:
                        return "laser all'asse dello stick";
                    case AvailableLanguages.Korean:
                        return "레이저에서 스틱 축";
                    case AvailableLanguages.Norwegian:
                        return "Laser til stikkeakse";
                    case AvailableLanguages.Russian:
                        return "Лазер к оси рукояти";
                    case AvailableLanguages.Suomi:
                        return "Laseranturista pituus kaivuupuimin akseli";
                    case AvailableLanguages.Swedish:
                        return "Laser till sticktaxel";
                    case AvailableLanguages.Turkish:
                        return "kol eksenine lazer";

                    // Polish and any value without a case above end here and get "Laser to arm
                    // axis". It returns the same literal as the English case, so edits to one
                    // should be copied to the other.
                    default:
                        return "Laser to arm axis";
                }
            }
        }
    }
}
