/*
 * Supplies localized user-facing text for the troubleshooting and bucket-measurement steps, each
 * as a read-only string property on the partial AllTextStrings class. Every getter switches on
 * SelectedLanguage at the moment it is read and returns a fixed literal for that language. Any
 * value without its own case falls to the default branch, which returns English. No state is
 * stored or changed here, so the properties can be read in any order and reflect the language
 * selected at the time of each read. The texts report inconsistent measurements or calibration
 * values, ask for a bucket test to be repeated, or tell the user to retract the bucket, measure a
 * pin distance and press Next.
 */
namespace TorlaLin.Text
{
    using System.Resources;

    using ZalriVia;

    public partial class AllTextStrings
    {

        #region Troubleshooting

        /// <summary>
        /// Generic text for measurements that do not fit together. Unlike the bucket-tilt and
        /// laser-position texts below, it names no particular value to recheck.
        /// </summary>
        public string TroubleShoot_TellValueIsWrong
        {
            // There is no setter, so the text for each language is fixed in the code and cannot be
            // replaced at run time through this property.
            get
            {
                // SelectedLanguage is read again on every access, so a language change shows up on
                // the next read without refreshing anything here. Example: with Swedish selected,
                // the Swedish case matches. After the selection is set to Deutsch, the next read
                // returns the German line.
                switch (SelectedLanguage)
                {
                    // Each case returns directly. No break statements are needed, and no case can
                    // run on into the next one.
                    case AvailableLanguages.Czech:
                        return "To nemůže být v pořádku. Poslední měření je chybné.";

                    case AvailableLanguages.Danish:
                        return "Dette er ikke rigtigt, minst et af målene er forkert.";

                    case AvailableLanguages.Deutsch:
                        return "Dies kann nicht stimmen, mindestens ein Maß ist fehlerhaft.";

                    case AvailableLanguages.Dutch:
                        return "Dit kan niet goed zijn. Tenminste 1 vd maten is niet correct.";
                    
                    case AvailableLanguages.Espanol:
                        return "No es correcto. Al menos uno de los valores es erróneo.";

                    case AvailableLanguages.French:
                        return "Ce n'est pas correct. Une des dernières mesure est fausse.";

                    case AvailableLanguages.Italian:
                        return "Questo non è corretto. Le misure sono sbagliate";

                    case AvailableLanguages.Korean:
                        return "측정값이 올바르지 않습니다.";

                    case AvailableLanguages.Norwegian:
                        return "Dette kan ikke være riktig, minst et av målene er feil.";

                    case AvailableLanguages.Polish:
                        return "Ostatnie wymiary s¹ nieprawid³owe.";
                    
                    case AvailableLanguages.Russian:
                        return "Это не может быть правильно. По крайней мере одно из измерений не верно.";
                 
                    case AvailableLanguages.Suomi:
                        return "Ei voi olla oikein. Ainakin yksi arvoista on väärin.";

                    case AvailableLanguages.Swedish:
                        return "Det kan inte vara rätt. Minst ett mått är felaktigt.";

                    case AvailableLanguages.Turkish:
                        return "bu dogru olamaz. En az bir olcum yanlıs.";

                    // Any language value without a case above ends up here, which makes English
                    // the fallback. A new value added to the language choices but not to this
                    // switch still yields this line rather than an error.
                    default:
                        return "This cannot be right. At least one of the measurements is wrong.";
                }
            }
        }

        /// <summary>
        /// Bucket-tilt rejection text. Most translations first state how the bucket front length
        /// relates to the two lengths measured to the tilt axis, then say a measurement is wrong.
        /// That tells the user which three values to recheck.
        /// </summary>
        public string TroubleShoot_TellValueIsWrongBucketTilt
        {
            get
            {
                // Uses the same selection logic as the generic message, and only the literals
                // differ. A change to how the language is chosen has to be repeated in every
                // property of this class section, because each one has its own switch.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Přední hrana lžice > délka mezi čepem lžice a osou náklonu + délka mezi špičkou lžice a osou náklonu. To nemuže být v pořádku. Poslední měření musí být špatné.";

                    case AvailableLanguages.Danish:
                        return "Længde skovlradius > Længde skovlbolt til tiltaksen + Længden skovlspids til tiltaksen. Dette kan ikke være rigtigt, mindst et af målene er forkert.";

                    case AvailableLanguages.Deutsch:
                        return "Länge Löffelbolzen - Schwenkachse + Länge Löffelspitze - Schwenkachse. Das kann nicht stimmen. Mindestens eine Messung ist falsch.";

                    case AvailableLanguages.Dutch:
                        // The Dutch text states the rule as a requirement. The two tilt-axis
                        // lengths added together must be at least 1 mm larger than the bucket
                        // front length, and the user is told to adjust the smallest value and try
                        // again. Example: with 300 and 400 to the tilt axis, the sum is 700, so a
                        // front length of 699 or less meets that wording.
                        return "FOUT:  Maat: 'bakBout->kantel-as' PLUS maat: 'bakPunt->kantel-as' moeten samen opgeteld TENMINSTE 1 mm groter zijn dan de maat 'L bak voorzijde'. Pas de kleinste maat iets aan en probeer opnieuw.";

                    case AvailableLanguages.Espanol:
                        return "Frente de cazo > Longitud perno/cazo a eje/oscilante + Longitud punta/cazo a eje/oscilante. No es correcto. Al menos uno de los valores es erróneo.";

                    case AvailableLanguages.French:
                        return "Avant du godet> Longueur Boulon du godetà l'axe du tilt+Longueur de l'extrémité du godet à l'axe du tilt.Une des dernières mesure doit être fausse.";

                    case AvailableLanguages.Italian:
                        return "Fronte benna> lunghezza perno benna a perno snodo benna + lungh. punta benna a perno snodo benna. Questo non è corretto. Le misure sono sbagliate.";

                    case AvailableLanguages.Korean:
                        return "버켓 팁 > 버켓 볼트-틸트 축 거리 + 버켓 팁-틸트 축 거리. 측정값이 올바르지 않습니다.";

                    case AvailableLanguages.Norwegian:
                        return "Lengde skufferadie > Lengde skuffebolt til tiltakse + Lengde skuffetipp til tiltakse. Dette kan ikke være riktig, minst et av målene er feil.";

                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ od swo¿nia ³y¿ki do zêbów > Od swo¿nia skosowania do zêbów + Od swo¿nia skosowania do swo¿nia ramienia. To nie jest prawid³owe. Przynajmniej jedna wartoœæ jest b³edna.";

                    case AvailableLanguages.Russian:
                        return "Перед ковша > Длина от края ковша до оси поворота + длина от края ковша до оси поворота. Это не может быть правильно. По крайней мере одно из измерений не верно.";

                    case AvailableLanguages.Suomi:
                        return "Kauha edestä > Pituus kauhan pultista tiltin akseliin + Pituus kauhan kärjestä tiltin akseliin ei voi olla oikein. Ainakin yksi mittauksista on väärin.";

                    case AvailableLanguages.Swedish:
                        return "Längd skopradie > Längderna skoptapp/tiltaxel + tiltaxel/skopspets. Det kan inte vara rätt, minst ett av måtten är fel.";

                    case AvailableLanguages.Turkish:
                        return "on kova>Kova nın tilt eksenine uzunlugu+kova ucunun tilt eksenine uzunlugu bu dogru olamaz. En az bir olcum yanlıs.";

                    // The English fallback lists two conditions, separated by embedded newline
                    // characters, so it spans three lines wherever line breaks are honoured. The
                    // conditions are front < bolt-to-tilt + tip-to-tilt, and front + bolt-to-tilt
                    // > tip-to-tilt. Example: front 500, bolt-to-tilt 300 and tip-to-tilt 400 give
                    // 500 < 700 and 800 > 400, so both hold. Front 750 with the same lengths fails
                    // the first, since 750 is not below 700.
                    default:
                        return "Bucket front < Length bucket bolt to tiltaxis + Length buckettip to tiltaxis.\nAnd Bucket front + Length bucket bolt to tiltaxis > Length buckettip to tiltaxis.\nThe above Conditions should be satisfied.Please check the values.";
                }
            }
        }

        /// <summary>
        /// Text saying the system cannot calculate where the laser sensor sits from the entered
        /// values, so at least one of them must be wrong. Like the other rejection texts, it only
        /// supplies wording and evaluates no values itself.
        /// </summary>
        public string TroubleShoot_TellValueIsWrongLaserPos
        {
            get
            {
                // This switch has a case for each of the fourteen named languages, the same set as
                // the generic and bucket-tilt messages. Only a value outside that set reaches the
                // English default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Systemu nemůže vypočítat pozici laserového senzoru. Asi je jedna z předchozích hodnot špatná.";

                    case AvailableLanguages.Danish:
                        return "Systemet kan ikke regne ud positionen til lasersensoren. Det betyder at minst et af disse mål er forkerte";

                    case AvailableLanguages.Deutsch:
                        return "Das System kann die Position des Lasersensors nicht ermitteln. Das bedeutet, dass mindestens ein Maß fehlerhaft ist.";

                    case AvailableLanguages.Dutch:
                        return "Het systeem kan de positie vd lepelsteelsensor met laserontvanger niet bepalen. Dit houdt in dat tenminste 1 van deze waardes niet correct is.";
                     
                    case AvailableLanguages.Espanol:
                        return "El sistema no puede calcular la posición del sensor láser. Implica que al menos uno de los valores es erróneo.";

                    case AvailableLanguages.French:
                        return "Le systéme ne peut calculé la position du capteur laser. Cela veut dire qu'une de ces valeurs est fausse.";

                    case AvailableLanguages.Italian:
                        return "Imposs. calcolare la posizione del sensore laser. ciò significa che un valore è sbagliato";

                    case AvailableLanguages.Korean:
                        return "시스템에서 레이저 센서 위치를 계산 할 수 없습니다. 입력 값이 틀립니다.";

                    case AvailableLanguages.Norwegian:
                        return "Systemet klarer ikke regne ut posisjonen til lasersensoren. Det betyr at minst et av disse målene er feil.";

                    case AvailableLanguages.Polish:
                        return "System nie moze przeliczyc polozenia czujnka laserowego.Wykonanye pomiary sa bledne.";

                    case AvailableLanguages.Russian:
                        return "Система не может рассчитать положение лазерного сенсора. Значит, по крайней мере одно из этих значений не верно.";

                    case AvailableLanguages.Suomi:
                        return "Järjestelmä ei voi laskea laseranturin asentoa. Tämä tarkoittaa, että ainakin yksi näistä arvoista on väärin";

                    case AvailableLanguages.Swedish:
                        return "Systemet kan inte beräkna lasermottagarens placering. Minst ett av måtten är felaktigt.";

                    case AvailableLanguages.Turkish:
                        return "Sistem lazer sensorun yerini hesaplayamıyor. Buda enaz bir deger yanlıs demek.";

                    default:
                        // The return keyword and its literal sit on separate lines only for width.
                        // The result is one string with no line breaks, unlike the bucket-tilt
                        // fallback, which contains embedded newlines.
                        return
                           "The system cannot calculate the position of the laser sensor. This means that at least one of these values is wrong.";
                }

            }
        }

        /// <summary>
        /// Asks the user to repeat the first bucket test. The property below differs only in the
        /// test number, so a language added to one should be added to the other to keep the pair
        /// matching.
        /// </summary>
        public string TroubleShoot_TellWhatToDoWhenWrongBucketTestOne
        {
            get
            {
                // Like the second-test text, this switch covers all fourteen named languages. Only
                // a value outside that set returns the English line.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Proveďte první test lžice znovu.";

                    case AvailableLanguages.Danish:
                        return "Tag første skovltest igen";

                    case AvailableLanguages.Deutsch:
                        return "1. Löffeltest wiederholen.";

                    case AvailableLanguages.Dutch:
                        return "Doe de 1e bak-test opnieuw";

                    case AvailableLanguages.Espanol:
                        return "Realizar el primer test del cazo de nuevo.";

                    case AvailableLanguages.French:
                        return "Refaire le premier test du godet";

                    case AvailableLanguages.Italian:
                        return "fare il test della prima benna nuovamente";

                    case AvailableLanguages.Korean:
                        return "첫 번째 버켓 테스트 다시 실행";

                    case AvailableLanguages.Norwegian:
                        return "Ta 1. Skuffe test på nytt";

                    case AvailableLanguages.Polish:
                        return "Wykonaj test ³y¿ki ponownie";

                    case AvailableLanguages.Russian:
                        return "Сделайте тест первого ковша снова";

                    case AvailableLanguages.Suomi:
                        return "Tee ensimmäinen kauhatesti uudelleen";

                    case AvailableLanguages.Swedish:
                        return "Gör skoptest 1 ytterliggare en gång.";

                    case AvailableLanguages.Turkish:
                        return "ilk kova testini tekrarla";

                    default:
                        // English fallback for this property, reached only by language values
                        // outside the fourteen cases above.
                        return "Do the first bucket test again";
                }
            }
        }

        /// <summary>
        /// Second-test counterpart of the property above, with the same fourteen language cases and
        /// the same English fallback. Only the ordinal in each literal changes.
        /// </summary>
        public string TroubleShoot_TellWhatToDoWhenWrongBucketTestTwo
        {
            get
            {
                // Reading the property repeats the lookup each time. A caller that caches the
                // returned string keeps the old language after a language change until it reads
                // the property again.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Proveďte druhý test lžice znovu.";

                    case AvailableLanguages.Danish:
                        return "Tag 2. skovltest igen";

                    case AvailableLanguages.Deutsch:
                        return "2. Löffeltest wiederholen.";

                    case AvailableLanguages.Dutch:
                        return "Doe de 2e bak-test opnieuw";

                    case AvailableLanguages.Espanol:
                        return "Realizar el segundo test del cazo de nuevo.";

                    case AvailableLanguages.French:
                        return "Refaire le deuxième test du godet";

                    case AvailableLanguages.Italian:
                        return "Fare il test della seconda benna nuovamente";

                    case AvailableLanguages.Korean:
                        return "두 번째 버켓 테스트 다시 실행";

                    case AvailableLanguages.Norwegian:
                        return "Ta 2. Skuffe test på nytt";

                    case AvailableLanguages.Polish:
                        return "Wykonaj kolejny test ³y¿ki";

                    case AvailableLanguages.Russian:
                        return "Сделайте тест второго ковша снова";

                    case AvailableLanguages.Suomi:
                        return "Tee toinen kauhatesti uudelleen";

                    case AvailableLanguages.Swedish:
                        return "Gör skoptest 2 ytterliggare en gång.";

                    case AvailableLanguages.Turkish:
                        return "ikinci kova testini tekrarla.";

                    default:
                        return "Do the second bucket test again";
                }
            }
        }

        /// <summary>
        /// Text telling the user that a measurement or calibration value is wrong. It points to the
        /// troubleshooting window, opened from the verification button on the digging form, as the
        /// place to find which one.
        /// </summary>
        public string TroubleShoot_TellToDoTroubleShoot
        {
            get
            {
                // Thirteen languages have cases here. Polish has none, so a Polish selection
                // returns the English default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        // Longer messages put the literal on the line after return. This is layout
                        // only, and the returned text has no line breaks.
                        return
                            "Nejméně jedno nebo více měření nebo kalibraci je chybných. Jděte do okna řešení potiží a ověřovací tlačitko. Zkuste podle instrikcí hrabat a lokalizujete chybu.";

                    case AvailableLanguages.Danish:
                        return
                            "Minst et mål eller kalibreringsværdi er forkert. Gå til fejlsøgningsmenuen som findes under godkendelsknappen i gravevinduet for at lokalisere problemet.";
                        
                    case AvailableLanguages.Deutsch:
                        return
                            "Mindestens eines der Maße oder Kalibrierwerte ist fehlerhaft. Schalten Sie in das sich unter der Steuertaste im Menü Graben befindliche Menü Fehlersuche, um die Störung zu lokalisieren.";

                    case AvailableLanguages.Dutch:
                        return
                            "Tenminste één maat of kalibratiewaarde is onjuist. Ga naar het probleemoplossing-scherm door de controle knop in te drukken in het Graafscherm.";

                    case AvailableLanguages.Espanol:
                        return
                            "Al menos una de las medidas o valores de calibración es erróneo. Vaya a la ventana 'Solución de problemas' pulsando el botón de verificacion en la ventana de Excavación para localizar el problema.";

                    case AvailableLanguages.French:
                        return
                            "Au moins une mesure ou la valeur d'étalonnage est erroné. Allez dans la fenêtre de dépannage en appuyant sur le bouton de vérification sur le formulaire de travail afin de localiser le problème.";

                    case AvailableLanguages.Italian:
                        return
                            "Una delle ultime misure è errata. vai alla finestra di analisi guasti premendo il bottone di verifica e cerca il problema.";

                    case AvailableLanguages.Korean:
                        return "측정 또는 켈리브레이션 값이 틀립니다. 문제 위치 확인을 위해 문제해결 화면으로 가서 '확인' 버튼을 누르세요.";

                    case AvailableLanguages.Norwegian:
                        return
                            "Minst et mål eller kalibreringsverdi er feil. Gå til feilsøkingsmenyen som finnes under kontrolleringsknappen i gravevinduet for å lokalisere problemet.";

                    case AvailableLanguages.Russian:
                        return
                            "По крайней мере одно измерение или калибровочное значение не верно. Перейдите в окно Поиск неисправностей, нажав кнопку проверки на форме копания в соответствии с местоположением проблемы.";

                    case AvailableLanguages.Suomi:
                        return
                            "Ainakin yksi mittauksista tai kalibroinneista on väärin. Mene ongelmatilanteiden ratkaisuikkunaan painamalla vahvistus painiketta kaivuumuodossa löytääksesi ongelman.";

                    case AvailableLanguages.Swedish:
                        return
                            "Minst ett mått eller kalibreringsvärde är felaktigt. Gå till felsökningsavsnittet som finns under knappen Kontrollera i grävmenyn för att lokalisera felet.";

                    case AvailableLanguages.Turkish:
                        return
                            "en az bir olcum yada kalibrasyon degeri yanlıs.Problemi bulmak icin kazı form uzerindeki dogrulama butonuna basarak sorun giderme ekranına git.";

                    // Reached for Polish as well as for any value outside the named languages,
                    // since this switch has no Polish case.
                    default:
                        return
                            "At least one measurement or calibration value is wrong. Go to the troubleshooting window by pressing the verification button on the digging form in order to locate the problem.";
                }
            }
        }

        /// <summary>
        /// Text rejecting an entry of 0. The getter only returns wording and compares nothing, so
        /// any check for a zero value has to be made by the code that reads this property.
        /// </summary>
        public string TroubleShoot_TellValueCanNotBeZero
        {
            get
            {
                // All fourteen named languages have a case here, so only a value outside that set
                // gets the English line.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Hodnota nemůže být 0";

                    case AvailableLanguages.Danish:
                        return "Værdien kan ikke være 0";

                    case AvailableLanguages.Deutsch:
                        return "Der Wert kann nicht gleich Null sein";

                    case AvailableLanguages.Dutch:
                        return "Getal kan niet 0 zijn";
                    
                    case AvailableLanguages.Espanol:
                        return "El valor no puede ser 0.";

                    case AvailableLanguages.French:
                        return "La valeur ne peut être 0";

                    case AvailableLanguages.Italian:
                        return "Non può essere 0";

                    case AvailableLanguages.Korean:
                        return "0 은 입력 할 수 없습니다";

                    case AvailableLanguages.Norwegian:
                        return "Verdien kan ikke være lik 0";
 
                    case AvailableLanguages.Polish:
                        return "Wartosc zero niedopuszczalna";

                    case AvailableLanguages.Russian:
                        return "Значение не может быть 0";

                    case AvailableLanguages.Suomi:
                        return "Arvo ei voi olla 0";
                      
                    case AvailableLanguages.Swedish:
                        return "Värdet kan inte vara lika med 0";

                    case AvailableLanguages.Turkish:
                        return "deger 0 olamaz.";

                    default:
                        // English fallback, reached only by language values without one of the
                        // fourteen cases above.
                        return "Value cannot be 0";
                }
            }
        }

        /// <summary>
        /// First of three retract-and-measure instructions. With the bucket fully retracted, the
        /// user measures from the bucket bolt to the link bolt and presses Next. The three
        /// properties differ only in which pair of bolts is measured.
        /// </summary>
        public string TroubleShoot_TakeFullyIn
        {
            get
            {
                // Twelve languages have cases here. Polish and Russian have none, so both return
                // the English default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return
                            "Stáhněte lžici co nejvíce a změřte vzdálenost mezi čepem lžíce a čepem spojky zdvihu. Poté stlačte 'Další'";

                    case AvailableLanguages.Danish:
                        return
                            "Træk skovlen helt ind. Mål afstanden mellem skovlbolten og bolten til gravearmsled. Tryk næste.";

                    case AvailableLanguages.Deutsch:
                        return "Löffel ganz einziehen. Abstand zwischen Löffelbolzen und Bolzen zu Kraftübertragungsarm messen. Auf Weiter drücken.";

                    case AvailableLanguages.Dutch:
                        return "Doe de bak helemaal dicht. Meet bakpen->tuimelstukpen. Druk 'Volgende'.";
                   
                    case AvailableLanguages.Espanol:
                        return "Retraiga el cazo completamente y mida dist. entre el perno de cazo y perno de enlace. Pulse 'Siguiente'.";

                    case AvailableLanguages.French:
                        return "Fermer le godet complétement et mesurez la distance entre le boulon du godet et le boulon assoccié. Pressez suivant.";

                    case AvailableLanguages.Italian:
                        return "Chiudi la benna e misura la dist. tra il perno della benna e il perno del leveraggio benna. premi avanti";

                    case AvailableLanguages.Korean:
                        return "버켓을 완전히 접고 버켓 볼트와 링크 볼트의 거리를 측정하세요. '다음'을 누르세요.";

                    case AvailableLanguages.Norwegian:
                        return
                            "Trekk skuffa helt inn. Mål avstanden mellom skuffebolt og bolten til kraftoverføringsarmen. Trykk neste.";
                        
                    case AvailableLanguages.Suomi:
                        return
                            "Vedä kauha sisäänpäin kokonaan ja mittaa kauhan pultin ja linkin välinen etäisyys. Paina 'Seuraava'";
                        
                    case AvailableLanguages.Swedish:
                        return
                            "Vik in skopan helt. Mät avståndet mellan skoptappen och tappen till kraftöverföringslänken. Tryck nästa.";

                    case AvailableLanguages.Turkish:
                        return "kovayı tamamen geri al.kova pimi ve baglantı pimi arasındaki mesafeyi olc.";

                    default:
                        // Polish and Russian selections land here along with any other value
                        // without a case, and get this English instruction.
                        return
                            "Retract the bucket fully and measure the distance between the bucket bolt and the link bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// Second retract-and-measure instruction: from the control arm bolt to the bucket tip,
        /// with the bucket fully retracted, then Next.
        /// </summary>
        public string TroubleShoot_TakeFullyInBucketTestTwo
        {
            get
            {
                // Thirteen languages have cases here, including Russian. Polish has none and
                // returns the English default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return
                            "Zavřete lžici co nejvíce a změřte vzdálenost mezi čepem kosti a čepem lžice. Poté stlačte 'Další'";

                    case AvailableLanguages.Danish:
                        return
                            "Træk skovlen helt ind. Mål afstanden mellem gravearmsledbolt og skovlens forkant. Tryk næste.";

                    case AvailableLanguages.Deutsch:
                        return "Löffel ganz einfahren. Abstand zwischen Kontrollarmbolzen und Löffelspitze messen. Auf Weiter drücken.";

                    case AvailableLanguages.Dutch:
                        return "Doe de bak helemaal dicht. Meet tuimelstukpen->bakpunt. Druk 'Volgende'.";

                    case AvailableLanguages.Espanol:
                        return "Retraiga el cazo completamente y mida la dist. entre perno/brazo y punta de cazo. Pulse 'Siguiente'.";

                    case AvailableLanguages.French:
                        return
                            "Refermez à fond le godet et mesurez la distance entre le boulon du bras et l'extrémité du godet.Pressez suivant.";

                    case AvailableLanguages.Italian:
                        return
                            "Chiudi tutta la benna e misura la dist tra il perno del leveraggio e la punta della benna. premi avanti";

                    case AvailableLanguages.Korean:
                        return "버켓을 완전히 접고 가이드링크 볼트와 버켓 팁의 거리를 측정하세요. '다음'을 누르세요.";

                    case AvailableLanguages.Norwegian:
                        return
                            "Trekk skuffa helt inn. Mål avstanden mellom kontrollarmbolten og skuffetippen. Trykk neste.";

                    case AvailableLanguages.Russian:
                        return "Втяните полностью цилиндр ковша и измерьте расстояние между болтом телескоп. рукояти и краем ковша. Нажмите Далее.";

                    case AvailableLanguages.Suomi:
                        return
                            "Vedä kauha kokonaan sisään ja mittaa välilevyn pultin ja kauha kärjen välinen etäisyys. Paina 'Seuraava'";

                    case AvailableLanguages.Swedish:
                        return
                            "Vik in skopan helt. Mät avståndet mellan kontrollänkstappen och skopspetsen. Tryck nästa.";

                    case AvailableLanguages.Turkish:
                        return "kovayı tamamen geri cek  ve kontrol kol ve kova ucu arasındaki mesafeyi olc. ileri ye bas.";

                    default:
                        // Reached by Polish and by any value without a case above.
                        return
                            "Retract the bucket fully and measure the distance between the control arm bolt and the bucket tip. Press Next.";
                }
            }
        }

        /// <summary>
        /// Third retract-and-measure instruction: from the control arm bolt to the web bolt, with
        /// the bucket fully retracted, then Next.
        /// </summary>
        public string TroubleShoot_TakeFullyInTestThree
        {
            get
            {
                // Twelve languages have cases here. Polish and Russian are absent and fall through
                // to English, as in the first retract-and-measure instruction.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return
                            "Zavřete lžici co nejvíce a změřte vzdálenost mezi čepem kosti a čepem zdvihu lžice. Poté stlačte 'Další'";

                    case AvailableLanguages.Danish:
                        return
                            "Træk skovlen helt ind. Mål afstanden mellem Gravearmsled bolt og bolten til skovlbolt-H-link. Tryk næste.";

                    case AvailableLanguages.Deutsch:
                        return "Abstand zwischen Kontrollarmbolzen und Webbolzen messen.";

                    case AvailableLanguages.Dutch:
                        return "Doe de bak helemaal dicht. Meet tuimelstukpen->webconnectorpen. Druk 'Volgende'.";

                    case AvailableLanguages.Espanol:
                        return
                            "Retraiga el cazo completamente y mida la dist. entre perno/brazo y perno/web. Pulse 'Siguiente'.";

                    case AvailableLanguages.French:
                        return
                            "Refermer à fond le godet et mesurez la distance entre Le boulon du bras de controle et le boulon WEB.";

                    case AvailableLanguages.Italian:
                        return "Chiudi tutta la benna e misura la dist. tra il perno del leveraggio e il perno del leveraggio benna. premi avanti";

                    case AvailableLanguages.Korean:
                        return "버켓을 완전히 접고 가이드링크 볼트와 웹 볼트의 거리를 측정하세요. '다음'을 누르세요.";

                    case AvailableLanguages.Norwegian:
                        return "Trekk skuffa helt inn. Mål avstanden mellom kontrollarmbolten og bolten til weben. Trykk neste.";

                    case AvailableLanguages.Suomi:
                        return
                            "Vedä kauha kokonaan sisään ja mittaa välilevyn ja istukan välisen pultin etäisyys. Paina 'Seuraava'";

                    case AvailableLanguages.Swedish:
                        return
                            "Vik in skopan helt. Mät längden mellan tappen för kontrollänken och tappen för weben. Tryck nästa.";

                    case AvailableLanguages.Turkish:
                        return "kovayı tamamen geri cek ve kontrol kol ve web arasındaki mesafeyi olc.ileri ye bas.";

                    default:
                        // Polish and Russian selections, and any other value without a case,
                        // return this English instruction.
                        return
                            "Retract the bucket fully and measure the distance between the control arm bolt and the web bolt. Press Next.";
                }
            }
        }
        #endregion

    }
}
