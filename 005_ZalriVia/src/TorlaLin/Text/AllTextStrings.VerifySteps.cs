/*
 * Supplies the operator texts for a bucket measuring check and its troubleshooting section, one
 * read-only string property per text. Each getter switches on SelectedLanguage and returns a fixed
 * literal for that language, or an English literal from the default branch, so no property returns
 * null and nothing is cached or stored. Because every read looks at the language again, a change
 * to SelectedLanguage shows on the next access. Some texts are sentence fragments that only read
 * as an instruction when two properties are joined, so the caller does the joining.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Describes the troubleshooting section: tests that find which measurements or calibration
        /// values make the system measure wrongly, plus the chance to change those values. The
        /// getter builds nothing and only picks one of the literals below, so reading it repeatedly
        /// is cheap and always gives the same text for the same language.
        /// </summary>
        public string Verify_ExplainTroubleShoot
        {
            get
            {
                // The language is read on every access rather than captured once, so switching
                // SelectedLanguage changes the next result with no refresh step here. Czech has no
                // case in this switch, so a Czech selection falls through to the English default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Inneholder tester som vil finne ut hvilke mål eller kalibreringsverdier det er som gjør at systemet ikke måler riktig. Gir også muligheten til å endre på disse verdiene.";
                    case AvailableLanguages.Danish:
                        return "Indholder test som vil finde ud af hvilket mål eller kalibreringsværdier der gør at systemet ikke måler rigtigt. Giver også muligheder for at ændre på de værdier.";
                    case AvailableLanguages.Deutsch:
                        return "Enthält Tester, der herausfindet, welche Maße oder Kalibrierwerte dafür verantwortlich sind, dass das System falsche Messwerte ermittelt. Bietet ebenfalls die Möglichkeit, diese Werte zu ändern.";
                    case AvailableLanguages.Dutch:
                        return "Bevat testen om te zien welke maatvoeringen of kalibratiewaardes incorrecte metingen veroorzaken. U kunt waardes wijzigen.";
                    case AvailableLanguages.Espanol:
                        return "Contiene tests diseñados para encontrar las medidas/valores de calibración que causen que el sistema mida incorrectamente. También permite modificar esos valores erróneos.";
                    case AvailableLanguages.French:
                        return "Contient des tests visant à déterminer laquelle des mesures ou des valeurs d'étalonnage sont à l'origine des mesures inexactes. Vous donne également la possibilité de modifier ces valeurs .";
                    case AvailableLanguages.Italian:
                        return "Contiene i test per scoprire se le misure o i valori di calibratura rendono il sistema inaffidabile. Inoltre è possibilie cambiare questi valori.";
                    case AvailableLanguages.Suomi:
                        return "Seuraavat testit on suunniteltu löytämään syyt mitkä kalibrointimittaukset aiheuttavat järjestelmän epätarkat mittaukset.";
                    case AvailableLanguages.Swedish:
                        return "Innehåller tester som kommer att ge svar på vilka mått eller kalibreringsvärden som gör att systemet inte mäter rätt. Möjlighet ges även att ändra dessa värden.";
                    case AvailableLanguages.Polish:
                        return "Zawiera testy maj¹ce na celu sprawdzenie jakie pomiary lub wartoœci kalibracji s¹ przyczyn¹ niedok³adnoœci systemu. Równie¿ oferuje mo¿liwoœæ zmiany tych wartoœci.";
                    case AvailableLanguages.Russian:
                        return "Содержит тесты, предназначенные для того, чтобы узнать, какие измерения или значения калибровки нужны системе, чтобы обеспечить точность измерений. Также предоставляют вам возможность изменить эти значения.";
                    case AvailableLanguages.Turkish:
                        return "sistemin hatalı olcumune neden olan olcum yada kalibrasyon degerlerini bulmak icin dizayn edilmis testleri icerir.Bu degerleri degistirmenize de imkan tanır.";
                    case AvailableLanguages.Korean:
                        return "시스템의 부정확한 측정을 유발하는 측정 또는 켈리브레이션 값을 확인하는 테스트를 포함합니다. 이 값들을 변경 할 수 있습니다.";
                    // Reached for any language value without its own case above, Czech among them.
                    // A language value added later without a case here also lands here and shows
                    // English rather than failing.
                    default:
                        return "Contains tests designed to find out which measurements or calibration values are causing the system to make inaccurate measurements. Also provides you with the opportunity to change these values.";

                }
            }
        }

        /// <summary>
        /// Describes the verification section: a sequence that checks whether the system measures
        /// correctly. It covers the same languages as Verify_ExplainTroubleShoot, so both
        /// properties show English for the same selections.
        /// </summary>
        public string Verify_ExplainVerify
        {
            get
            {
                // Like every getter in this class, this switch has no side effects and keeps no
                // state. Each branch returns a literal directly, so no branch can fall through
                // into the next case.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Inneholder en sekvens som vil vise om systemet måler rett eller ei.";
                    case AvailableLanguages.Danish:
                        return "Indholder en sekvens som vil vise om systemet måler rigtigt eller forkert.";
                    case AvailableLanguages.Deutsch:
                        return "Enthält eine Sequenz, die zeigt, ob das System richtig oder verkehrt misst.";
                    case AvailableLanguages.Dutch:
                        return "Bevat een string die controleert of het systeem wel of niet correct meet.";
                    case AvailableLanguages.Espanol:
                        return "Contine una secuencia para verificar que el sistema mide correctamente.";
                    case AvailableLanguages.French:
                        return "Contient une séquence qui permettra de vérifier si oui ou non le système mesure correctement.";
                    case AvailableLanguages.Italian:
                        return "Contiene una sequenza che verificherà indipendentemente dal fatto che il sistema stia misurando correttamente";
                    case AvailableLanguages.Suomi:
                        return "Seuraavat jaksot vahvistavat mittaako järjestelmä oikein.";
                    case AvailableLanguages.Swedish:
                        return "Innehåller en test som visar om systemet mäter rätt.";
                    case AvailableLanguages.Polish:
                        return "Zawiera sekwencjê, która sprawdzi, czy system dokonuje pomiaru poprawnie.";
                    case AvailableLanguages.Russian:
                        return "Включает последовательность, проверяющая, точно ли измеряет система.";
                    case AvailableLanguages.Turkish:
                        return "sistemin dogru olcup olcmedigini dogrulayan duzeni icerir.";
                    case AvailableLanguages.Korean:
                        return "시스템의 측정이 정확한 것인지 아닌지 확인하는 절차를 포함합니다.";
                    // English fallback for any language with no case above, Czech included.
                    default:
                        return "Contains a sequence that will verify whether or not the system is measuring correctly.";
                }
            }
        }

        /// <summary>
        /// Step text telling the operator to extend the bucket fully and then press Next.
        /// Verify_ExtendBucketFullyDetailWindow carries the same action without the Next prompt.
        /// The two are separate literals, so rewording one leaves the other unchanged.
        /// </summary>
        public string Verify_ExtendBucketFully
        {
            get
            {
                // Unlike the two section descriptions above, this switch has a Czech case but no
                // Russian case. A Russian selection therefore gets the English text from the
                // default branch.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Legg skuffa helt ut. Trykk neste.";
                    case AvailableLanguages.Czech:
                        return "Vytáhnout lžici co nejdále, pak stlač 'Další'";
                    case AvailableLanguages.Danish:
                        return "Sæt skovlen helt ud. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Löffel ganz ausfahren. Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Open de bak een stuk. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Extender el cazo completamente. Pulsar 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Ouvrir le godet. Appuyer sur suivant";
                    case AvailableLanguages.Italian:
                        return "Apri la benna completamente e premi avanti";
                    case AvailableLanguages.Swedish:
                        return "Öppna skopan fullt. Tryck nästa.";
                    case AvailableLanguages.Suomi:
                        return "Ojenna kauha kokonaan.";
                    case AvailableLanguages.Polish:
                        return "Otwórz maksymalnie ³y¿kê. Wciœnij Nastêpny.";
                    case AvailableLanguages.Turkish:
                        return "kovayı tamamen uzat,ileri ye bas.";
                    case AvailableLanguages.Korean:
                        return "버켓을 완전히 펴고 '다음'을 누르세요.";
                    // English fallback, reached for Russian and for any value outside the cases
                    // above.
                    default:
                        return "Extend bucket fully. Press Next.";

                }
            }
        }

        /// <summary>
        /// Short form of the extend-bucket step. Every branch here gives only the action, with no
        /// prompt to press Next. This suits a place that shows the step without asking for the
        /// button.
        /// </summary>
        public string Verify_ExtendBucketFullyDetailWindow
        {
            get
            {
                // This switch has a Russian case and no Polish case, the reverse of
                // Verify_ExtendBucketFully. A Polish selection falls to the English default here.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Legg skuffa helt ut";
                    case AvailableLanguages.Czech:
                        return "Vytáhni lžici co nejdále";
                    case AvailableLanguages.Danish:
                        return "Læg skovlen helt ud";
                    case AvailableLanguages.Deutsch:
                        return "Löffel ganz ausfahren";
                    case AvailableLanguages.Dutch:
                        return "Open de bak helemaal";
                    case AvailableLanguages.Espanol:
                        return "Extender el cazo completamente.";
                    case AvailableLanguages.French:
                        return "Ouvrir le godet";
                    case AvailableLanguages.Italian:
                        return "Apri la benna completamente";
                    case AvailableLanguages.Swedish:
                        return "Öppna skopan fullt";
                    case AvailableLanguages.Suomi:
                        return "Ojenna kauha täysin";
                    case AvailableLanguages.Russian:
                        return "Выдвиньте цилиндр ковша полностью";
                    case AvailableLanguages.Turkish:
                        return "kovayı tamamen uzat";
                    case AvailableLanguages.Korean:
                        return "버켓을 완전히 펴세요";
                    // English fallback for Polish and any language value without a case above.
                    default:
                        return "Extend bucket fully";

                }
            }
        }

        /// <summary>
        /// Label text for what the system measured. The English default is an open phrase, 'The
        /// system measures', not a full sentence. Among the branches, only the Spanish one ends in
        /// a colon and the rest end with no punctuation. So any figure shown after this label needs
        /// its own spacing or separator from the caller.
        /// </summary>
        public string Verify_MeasurementCorrect
        {
            get
            {
                // This switch has a case for each of the fourteen languages that appear anywhere
                // in this file. The default is therefore reached only by a language value outside
                // that set.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Systemet måler";
                    case AvailableLanguages.Czech:
                        return "Měření systemu";
                    case AvailableLanguages.Danish:
                        return "Systemet måler";
                    case AvailableLanguages.Deutsch:
                        return "Das System misst";
                    case AvailableLanguages.Dutch:
                        return "ZalriVia meet";
                    case AvailableLanguages.Espanol:
                        return "El sistema lee:";
                    case AvailableLanguages.French:
                        return "Mesure DidPilot";
                    case AvailableLanguages.Italian:
                        return "misure Zalrivia";
                    case AvailableLanguages.Swedish:
                        return "Systemet mäter";
                    case AvailableLanguages.Suomi:
                        return "Järjestelmä mittaa";
                    case AvailableLanguages.Turkish:
                        return "ZalriVia olcumu";
                    case AvailableLanguages.Russian:
                        return "ZalriVia измеряет";
                    case AvailableLanguages.Polish:
                        return "System pomiarowy";
                    case AvailableLanguages.Korean:
                        return "ZalriVia 측정";
                    // English lead-in returned for any language value without a case above.
                    default:
                        return "The system measures";
                }
            }
        }

        /// <summary>
        /// Instruction to move only the arm and boom until the bucket tip is directly above point
        /// A, then measure the height from A to the tip and press Next. Point A is the ground mark
        /// set in the step described by Verify_SetBucketOnGroundAndMark.
        /// </summary>
        public string Verify_MoveExtendedBucketUntilDistancesAreEqual
        {
            get
            {
                // Each branch returns a fixed literal with no format placeholders, so the text
                // needs no string.Format or interpolation. Any measured height the operator enters
                // is not part of this string.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Beveg kun bom og stikke til skuffetippen er rett over punkt A. Mål høyden fra punktet A til skuffetippen. Trykk neste.";
                    case AvailableLanguages.Czech:
                        return "Přesuň násadu a rameno tak, aby špička lžice byla vpravo k bodu A";
                    case AvailableLanguages.Danish:
                        return "Bevæg kun bom og gravearmen til skovlforkanten er over punkt A. Mål højden fra punkt A til skovlforkanten. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Nur Ausleger und Stiel bewegen, bis sich die Löffelspitze direkt über Punkt A befindet. Höhe von Punkt A bis zur Löffelspitze messen. Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Beweeg lepelsteel en giek totdat de bakpunt recht boven punt A is. Meet van A tot bakpunt. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Mueva el brazo y la pluma hasta que la punta del cazo esté sobre el punto 'A'.";
                    case AvailableLanguages.French:
                        return "Déplacez le bras et la flèche jusqu'à ce que la pointe du godet est juste au dessus de A. Mesure  la hauteur du point A à la pointe du godet. Appuyez sur suivant";
                    case AvailableLanguages.Italian:
                        return "Muovi lo stick e il boom finchè la benna non si trova sopra il punto A, Misura l'altezza dal punto A alla punta della benna. Premi avanti.";
                    case AvailableLanguages.Swedish:
                        return "Kör enbart med bom och sticka tills skopspetsen är rakt över punkt A. Mät höjden från A till skopspetsen. Tryck nästa.";
                    case AvailableLanguages.Suomi:
                        return "Liikuta puomeja, kunnes kauhan kärki on suoraan pisteen A yläpuolella. Paina 'Seuraava'.";
                    case AvailableLanguages.Polish:
                        return "Przesuñ ramiê i wysiêgnik a¿ £y¿ka bêdzie tu¿ nad punktem A.SprawdŸ wysokoœæ od punktu A do czubka ³y¿ki. Naciœnij przycisk Dalej.";
                    case AvailableLanguages.Russian:
                        return "Перемещайте рукоять и ковш, пока край ковша не будет над точкой А. Измерьте высоту от точки А до края ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "kolu hareket ettir,kova ucu A noktasının üstüne gelen kadar bom.";
                    case AvailableLanguages.Korean:
                        return "버켓 팁이 포인트 A에 정확히 위치하도록 스틱과 붐을 조정하세요. 포인트 A에서 버켓 팁까지 높이를 측정하고 '다음'을 누르세요.";
                    // English instruction for any language value without a case above.
                    default:
                        return "Move arm and boom until the bucket tip is right above point A. Measure the height from point A to the bucket tip. Press next.";
                }
            }
        }

        /// <summary>
        /// First fragment of a split instruction. The English text ends in 'about' with no
        /// distance, and Verify_MoveUntilDistancesAreEqualSecondPart starts mid-sentence with
        /// 'straight up', so neither fragment is a full instruction alone. This property supplies
        /// no amount; whatever goes between the two fragments comes from the caller.
        /// </summary>
        public string Verify_MoveUntilDistancesAreEqualFirstPart
        {
            get
            {
                // Russian has no case here, so a Russian selection gets the English fragment. Each
                // fragment reads SelectedLanguage on its own, so if the language changes between
                // the two reads, the joined sentence can mix two languages.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Hev skuffa cirka";
                    case AvailableLanguages.Czech:
                        return "Zvednutá žlice o";
                    case AvailableLanguages.Danish:
                        return "Hæv skovlen cirka";
                    case AvailableLanguages.Deutsch:
                        return "Löffel anheben, ca.";
                    case AvailableLanguages.Dutch:
                        return "Hef de bak";
                    case AvailableLanguages.Espanol:
                        return "Levantar cazo unos";
                    case AvailableLanguages.French:
                        return "Monter le godet sur";
                    case AvailableLanguages.Italian:
                        return "sollavere la benna";
                    case AvailableLanguages.Swedish:
                        return "Lyft upp skopan cirka";
                    case AvailableLanguages.Suomi:
                        return "Nosta kauhaa noin";
                    case AvailableLanguages.Polish:
                        return "Podnieœ ³y¿kê oko³o";
                    case AvailableLanguages.Turkish:
                        return "kovayı yükselt.";
                    case AvailableLanguages.Korean:
                        return "버켓을 연직으로 올리세요";
                    // English opening fragment for any value without a case above. It ends without
                    // a trailing space, so the caller adds the spacing before the amount.
                    default:
                        return "Raise bucket about";
                }
            }
        }

        /// <summary>
        /// Second fragment, finishing the raise as straight up and asking for the height from point
        /// A to the bucket tip. Most branches, ten of the fourteen, end with the prompt to press
        /// Next.
        /// </summary>
        public string Verify_MoveUntilDistancesAreEqualSecondPart
        {
            get
            {
                // Most branches start in lower case because the text continues a sentence begun in
                // another property. When rewording one fragment in a language, check that the
                // other still joins with it into one sentence.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "rett opp. Mål høyden fra punkt A til skuffetippen. Trykk neste.";
                    case AvailableLanguages.Czech:
                        return "svisle. Merte vysku z bodu A ke spicce lzice.";
                    case AvailableLanguages.Danish:
                        return "lige op. Mål højden fra punkt A til skovlforkant. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Senkrecht nach oben. Höhe von Punkt A bis zur Löffelspitze messen. Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "recht omhoog.  Meet van A tot bakpunt. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "recto. Mida la altura desde punto 'A' hasta la punta del cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "vers le haut. Mesurez la hauteur du point A à la pointe du godet. Appuyez sur Suivant.";
                    case AvailableLanguages.Italian:
                        return "Alza la benna e misura la dist. tra il punto A e la punta della benna";
                    case AvailableLanguages.Swedish:
                        return "rakt upp. Mät höjden från punkt A till skopspetsen. Tryck nästa.";
                    case AvailableLanguages.Suomi:
                        return "suoraan ylös. Mittaa korkeus pisteestä 'A' kauhan kärkeen. Paina 'Seuraava'.";
                    case AvailableLanguages.Polish:
                        return "w górê. Zmierz wysokoœc od punktu A do zêbów ³y¿ki. Naciœnij Dalej.";
                    case AvailableLanguages.Russian:
                        return "напрямик. Измерьте высоту от точки А до края ковша.";
                    case AvailableLanguages.Turkish:
                        return "dogru sur,A noktasından kova ucuna yuksekligi olc.";
                    case AvailableLanguages.Korean:
                        return "연직으로 올리세요. A 포인트에서 버켓 팁가지 높이를 측정하고 '다음'을 누르세요.";
                    // English closing fragment, starting with no leading space, for any language
                    // value without a case above.
                    default:
                        return "straight up. Measure the height from point A to the bucket tip. Press Next.";
                }
            }
        }

        /// <summary>
        /// Another opening fragment that ends with no distance, for the shorter text with no prompt
        /// to press Next. In English it returns the same words as
        /// Verify_MoveUntilDistancesAreEqualFirstPart, but several translations differ, for example
        /// Dutch adds 'ongeveer'. The two are separate literals, so editing one leaves the other
        /// unchanged.
        /// </summary>
        public string Verify_RaiseBucketApp2mDetailWindowFirstPart
        {
            get
            {
                // Russian has no case here, so a Russian selection falls back to the English
                // fragment below.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Hev skuffa cirka";
                    case AvailableLanguages.Czech:
                        return "Zvednutí lžice o";
                    case AvailableLanguages.Danish:
                        return "Hæv skovlen cirka";
                    case AvailableLanguages.Deutsch:
                        return "Löffel anheben, ca.";
                    case AvailableLanguages.Dutch:
                        return "Hef de bak ongeveer";
                    case AvailableLanguages.Espanol:
                        return "Levantar cazo unos";
                    case AvailableLanguages.French:
                        return "Monter le godet sur";
                    case AvailableLanguages.Italian:
                        return "Solleva la benna";
                    case AvailableLanguages.Swedish:
                        return "Lyft skopan cirka";
                    case AvailableLanguages.Suomi:
                        return "Nosta kauhaa noin";
                    case AvailableLanguages.Polish:
                        return "Podnieœ ³y¿kê oko³o";
                    case AvailableLanguages.Turkish:
                        return "kovayı yukselt.";
                    case AvailableLanguages.Korean:
                        return "버켓을 올리세요";
                    // English fragment returned for Russian and any other language value without a
                    // case.
                    default:
                        return "Raise bucket about";
                }
            }
        }

        /// <summary>
        /// Defines point A as the spot where the bucket tip touches the ground. The bucket is set
        /// at an angle like the one in a picture, and the operator presses Next. The
        /// height-measuring texts in this file all measure from this point. The property returns
        /// only the string; the picture it mentions is not supplied here.
        /// </summary>
        public string Verify_SetBucketOnGroundAndMark
        {
            get
            {
                // This switch has a case for all fourteen languages used in this file, so only a
                // value outside them gets the English text.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sett skuffetippen på et punkt A med en vinkel lik den på bildet Merk punktet A hvor skuffetippen treffer bakken. Trykk neste.";
                    case AvailableLanguages.Czech:
                        return "Nastav spicku lzice na zem se sklonem podobnym na obrazku a oznac flek. Kduz se lzice dotkne zeme. Stlac 'Dalsi'";
                    case AvailableLanguages.Danish:
                        return "Sæt skovlforkant i jorden med en vinkel som på billedet. Mærk punktet A hvor skovlforkant træffer jorden. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze in einem Winkel wie auf der Abb. in das Becken stellen. Punkt A merken, an dem die Löffelspitze auf das Becken trifft. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Zet de bakpunt in de stand zoals getoond op de grond op punt A. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Ponga la punta del cazo sobre el terreno en un ángulo similar al del dibujo, marque un punto 'A' donde la punta del cazo toque el suelo y pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Définir la pointe du godet au sol à un angle similaire à celui de l'image et marquer l'endroit, A, où l'extrémité du godet touche le sol. Appuyez sur Suivant";
                    case AvailableLanguages.Italian:
                        return "Metti la punta della benna a terra con un angolo simile a quello in figura e segna il punto A dove la punta tocca terra. Premi avanti.";
                    case AvailableLanguages.Swedish:
                        return "Placera skopspetsen på marken som bilden visar. Markera punkt A där spetsen vidrör marken. Tryck nästa.";
                    case AvailableLanguages.Suomi:
                        return "Aseta kauhan kärki maahan samassa kulmassa kuten kuvassa ja merkitse paikka A, missä kauhan kärki koskettaa maahan. Paina 'Seuraava'.";
                    case AvailableLanguages.Polish:
                        return "Ustaw zêby ³y¿ki na ziemi pod k¹tem zbli¿onym do tego z rysunku i oznaczy miejsce, A, gdzie ³y¿ka dotknie ziemi. NAciœnij Dalej.";
                    case AvailableLanguages.Russian:
                        return "Установите край ковша на землю под углом, подобным тому, как показано на рисунке, и пометьте точку, А, где край ковша касается земли. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "resimdekine benzer bir acı ile kova ucunu yere ayarla,kova ucunun yere degdigi yeri A ile isaretle,İleri ye bas.";
                    case AvailableLanguages.Korean:
                        return "버켓 팁을 그림과 같은 각도로 지면에 위치시키고 마크를 표시하세요. '다음'을 누르세요.";
                    // English instruction for any language value with no case above.
                    default:
                        return "Set the bucket tip on the ground at an angle similar to the one in the picture and mark the spot, A, where the bucket tip touches the ground. Press Next.";

                }
            }
        }

        /// <summary>
        /// Short label for the marking step. It drops the angle, the picture reference and the Next
        /// prompt that Verify_SetBucketOnGroundAndMark carries.
        /// </summary>
        public string Verify_SetBucketOnGroundAndMarkDetailWindow
        {
            get
            {
                // Every language used in this file has a case here. The German branch says
                // 'Becken' where the French says 'sol', so edits to one translation do not carry
                // over to the others.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Merk punkt på bakken";
                    case AvailableLanguages.Czech:
                        return "Označ bod na zemi";
                    case AvailableLanguages.Danish:
                        return "mærk punktet på bakken";
                    case AvailableLanguages.Deutsch:
                        return "Punkt an Becken merken";
                    case AvailableLanguages.Dutch:
                        return "Markeer het punt op de grond";
                    case AvailableLanguages.Espanol:
                        return "Marcar punto en terreno";
                    case AvailableLanguages.French:
                        return "Point au sol";
                    case AvailableLanguages.Italian:
                        return "Segna il punto a terra";
                    case AvailableLanguages.Swedish:
                        return "Markera punkten på marken.";
                    case AvailableLanguages.Suomi:
                        return "Merkitse piste maahan";
                    case AvailableLanguages.Polish:
                        return "Zaznacz punkt na ziemi";
                    case AvailableLanguages.Russian:
                        return "Пометьте точку на земле";
                    case AvailableLanguages.Turkish:
                        return "yerde nokta isaretle";
                    case AvailableLanguages.Korean:
                        return "지면의 마크 포인트";
                    // English label for any value without its own case.
                    default:
                        return "Mark point on ground";
                }
            }
        }

        /// <summary>
        /// Tells the operator to retract the bucket fully and press Next, the opposite bucket
        /// position to Verify_ExtendBucketFully. Both properties have the same set of language
        /// cases.
        /// </summary>
        public string Verify_TakeFullyIn
        {
            get
            {
                // Russian has no case in this switch, the same gap as in Verify_ExtendBucketFully.
                // A Russian selection sees English for both bucket-position steps.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Trekk skuffa helt inn. Trykk neste.";
                    case AvailableLanguages.Czech:
                        return "Stáhnout lžici co nejvíce, pak stlačit 'Next'";
                    case AvailableLanguages.Danish:
                        return "Træk skovlen helt ind. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Löffel ganz einfahren. Weiter drücken.";                       
                    case AvailableLanguages.Dutch:
                        return "Doe de bak bijna helemaal dicht. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Retraer el cazo completamente. Pulsar 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Fermer le godet. Appuyer sur suivant.";
                    case AvailableLanguages.Italian:
                        return "Chiudi la benna completamente e premi avanti";
                    case AvailableLanguages.Swedish:
                        return "Vik in skopan helt. Tryck nästa.";
                    case AvailableLanguages.Suomi:
                        return "Vedä kauha sisään kokonaan. Paina 'Seuraava'.";
                    case AvailableLanguages.Polish:
                        return "Zamknij ³y¿kê jak najbardziej. Wciœnij Nastêpny.";
                    case AvailableLanguages.Turkish:
                        return "Kovayı tamamen geri cek,ileri ye bas.";
                    case AvailableLanguages.Korean:
                        return "버켓을 완전히 접고 '다음'을 누르세요.";
                    // English fallback for Russian and any other language value not matched above.
                    default:
                        return "Retract bucket fully. Press Next.";
                }
            }
        }

    }
}
