/*
 * Supplies the operator-facing text for the procedure that checks whether the machine measures
 * accurately, in each language the class knows. Each property reads the shared
 * enumAvailableLanguages value at the moment it is read and returns one fixed literal from a
 * switch. Changing that value therefore changes every later result with no other step, and nothing
 * is cached between reads. Some properties return whole instructions or messages. Others return
 * sentence fragments whose leading or trailing spaces are part of the literal, and the properties
 * themselves never join anything. A new language needs a case in every property that should speak
 * it; until then the English default is returned.
 */
using System;

namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// First fragment of the raise-bucket instruction. Its English default ends without a
        /// trailing space, while the English second part starts with one. Any text placed between
        /// the two pieces therefore sets the spacing on its left side only.
        /// </summary>
        internal String Verify_MoveUntilDistancesAreEqualFirstPart
        {
            // A property getter runs on every read, so the text follows whatever language is set
            // when it is read, not the language that was active when the object was created.
            get
            {
                // The switch compares enumAvailableLanguages with the listed languages. Any value
                // without its own case falls to default. The default label is also what lets the
                // getter compile: an enum variable can hold values outside its named members, and
                // C# requires a return on every path.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Zvednutá žlice o";

                    // Putting default second does not change matching. C# tests every case label
                    // first and uses default only when none matches, so Czech still gets the
                    // literal above and Norwegian the literal below.
                    default                           : return "Raise bucket about";
                    
                    case AvailableLanguages.Norwegian : return "Hev skuffa cirka";
                    
                    case AvailableLanguages.Swedish   : return "Lyft upp skopan cirka";

                    case AvailableLanguages.Danish    : return "Hæv skovlen cirka";

					// The German entry ends in an abbreviation with a period and no trailing
					// space, so a following value sits directly against it.
					case AvailableLanguages.Deutsch   : return "Löffel anheben, ca.";

                    case AvailableLanguages.Dutch     : return "Hef de bak";

                    case AvailableLanguages.Suomi     : return "Nosta kauhaa noin";

                    case AvailableLanguages.Espanol   : return "Levantar cazo unos";

                    case AvailableLanguages.French    : return "Monter le godet sur";

                    case AvailableLanguages.Italian   : return "sollavere la benna";

                    case AvailableLanguages.Russian   : return "";

                    case AvailableLanguages.Turkish   : return "kovayı yükselt.";

                    case AvailableLanguages.Polish    : return "Podnieœ ³y¿kê oko³o";

                    case AvailableLanguages.Korean    : return "버켓을 연직으로 올리세요";
					
                }
            }
        }

        /// <summary>
        /// Second fragment of the raise-bucket instruction, meant to follow the first fragment and
        /// whatever sits between them. Not every entry starts with a space: the Danish, German and
        /// Italian literals begin directly with a letter, so their spacing comes only from what
        /// precedes them.
        /// </summary>
        internal String Verify_MoveUntilDistancesAreEqualSecondPart
        {
            get
            {
                // Same lookup shape as the first fragment. The two properties are independent
                // switches, so each language's halves must be kept in step by hand when either one
                // is edited.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return " svisle. Merte vysku z bodu A ke spicce lzice.";

                    // Languages with no case of their own receive this English text. It ends by
                    // telling the operator to press Next, so it is complete once the first
                    // fragment and the middle text have been placed in front of it.
                    default                           : return " straight up. Measure the height from point A to the bucket tip. Press Next.";

                    case AvailableLanguages.Norwegian : return " rett opp. Mål høyden fra punkt A til skuffetippen. Trykk neste.";

                    case AvailableLanguages.Swedish   : return " rakt upp. Mät höjden från punkt A till skopspetsen. Tryck nästa.";

                    case AvailableLanguages.Danish    : return "lige op. Mål højden fra punkt A til skovlforkant. Tryk næste.";

					case AvailableLanguages.Deutsch   : return "Senkrecht nach oben. Höhe von Punkt A bis zur Löffelspitze messen. Weiter drücken. ";

                    case AvailableLanguages.Dutch     : return " recht omhoog.  Meet van A tot bakpunt. Druk 'Volgende'";

                    case AvailableLanguages.Suomi     : return " suoraan ylös. Mittaa korkeus pisteestä 'A' kauhan kärkeen. Paina 'Seuraava'.";

                    case AvailableLanguages.Espanol   : return " recto. Mida la altura desde punto 'A' hasta la punta del cazo. Pulse 'Siguiente'.";

                    case AvailableLanguages.French    : return " vers le haut. Mesurez la hauteur du point A à la pointe du godet. Appuyez sur Suivant.";

                    // The Italian entry is a full sentence of its own rather than a continuation.
                    // Joined after its first fragment, it repeats the lifting instruction.
                    case AvailableLanguages.Italian   : return "Alza la benna e misura la dist. tra il punto A e la punta della benna";

                    case AvailableLanguages.Russian   : return "напрямик. Измерьте высоту от точки А до края ковша.";

                    case AvailableLanguages.Turkish   : return " dogru sur,A noktasından kova ucuna yuksekligi olc.";

                    case AvailableLanguages.Polish    : return " w górê. Zmierz wysokoœc od punktu A do zêbów ³y¿ki. Naciœnij Dalej.";

                    case AvailableLanguages.Korean    : return " 연직으로 올리세요. A 포인트에서 버켓 팁가지 높이를 측정하고 '다음'을 누르세요.";			

                }
            }
        }

        /// <summary>
        /// Opening words of a report of what the system measured. The English default ends with a
        /// space so that appended text does not run into it. Other entries vary: some end without a
        /// space and the Spanish one begins with a space instead.
        /// </summary>
        internal String Verify_MeasurementCorrect
        {
            get
            {
                // Like the other getters, this switch returns on every branch, so there is no code
                // after it and no fallback value beyond the default label.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Měření systemu";

                    // English default with its trailing space. German, Norwegian, Swedish, Danish
                    // and Polish follow the same pattern, while Dutch, Finnish and Italian end
                    // directly on a letter.
                    default                           : return "The system measures ";

                    case AvailableLanguages.Norwegian : return "Systemet måler ";

                    case AvailableLanguages.Swedish   : return "Systemet mäter ";

                    case AvailableLanguages.Danish    : return "Systemet måler ";

					case AvailableLanguages.Deutsch   : return "Das System misst ";

                    case AvailableLanguages.Dutch     : return "ZalriVia meet";

                    case AvailableLanguages.Suomi     : return "Järjestelmä mittaa";

                    case AvailableLanguages.Espanol   : return " El sistema lee:";

                    case AvailableLanguages.French    : return "Mesure SolleTec";

                    case AvailableLanguages.Italian   : return "misure Zalrivia";

                    case AvailableLanguages.Russian   : return " ZalriVia измеряет";

                    case AvailableLanguages.Turkish   : return " ZalriVia olcumu";

                    case AvailableLanguages.Polish    : return "System pomiarowy ";

                    case AvailableLanguages.Korean    : return "ZalriVia 측정 ";		


                }
            }
        }

        /// <summary>
        /// Connecting word used alongside the measurement report. The whitespace lives inside each
        /// literal and differs by language. English gives " and " with a space on each side, Danish
        /// gives "og" with none, and Swedish gives " och" with only a leading space. Text joined
        /// around this value is spaced exactly as stored here.
        /// </summary>
        internal String Verify_And
        {
            get
            {
                // The lookup returns the literal unchanged. Trimming or padding it here would
                // alter the spacing for every language at once, including those whose literal
                // already carries the space.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return " a ";

                    // English default, with one space on each side, so it can stand between two
                    // values without extra separators.
                    default                           : return " and ";

                    case AvailableLanguages.Norwegian : return " og ";

                    case AvailableLanguages.Swedish   : return " och";

                    case AvailableLanguages.Danish    : return "og";

					case AvailableLanguages.Deutsch   : return "und ";

                    case AvailableLanguages.Dutch     : return " en";

                    case AvailableLanguages.Suomi     : return " ja ";

                    case AvailableLanguages.Espanol   : return " y ";

                    case AvailableLanguages.French    : return "et ";

                    case AvailableLanguages.Italian   : return "e";

                    case AvailableLanguages.Russian   : return " и";

                    case AvailableLanguages.Turkish   : return " ve";

                    case AvailableLanguages.Polish    : return " i ";

                    case AvailableLanguages.Korean    : return " 그리고 ";		
				}
            }
        }

        /// <summary>
        /// Every listed case and the default return the same "?", so the result never depends on
        /// the language. The per-language cases keep the property shaped like its neighbours, and a
        /// language-specific mark would need only its own case changed.
        /// </summary>
        internal String Verify_QuestionMark
        {
            get
            {
                // Because all branches agree, reading this property before the language has been
                // set still yields "?".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "?";

                    default                           : return "?";

                    case AvailableLanguages.Norwegian : return "?";

                    case AvailableLanguages.Swedish   : return "?";

                    case AvailableLanguages.Danish    : return "?";

					case AvailableLanguages.Deutsch   : return "?";

                    case AvailableLanguages.Dutch     : return "?";

                    case AvailableLanguages.Suomi     : return "?";

                    case AvailableLanguages.Espanol   : return "?";

                    case AvailableLanguages.French    : return "?";

                    case AvailableLanguages.Italian   : return "?";

                    case AvailableLanguages.Russian   : return "?";
                    
                    case AvailableLanguages.Turkish   : return "?";

                    case AvailableLanguages.Polish    : return "?";

                    case AvailableLanguages.Korean    : return "?";
                }
            }
        }

        /// <summary>
        /// A complete instruction to extend the bucket fully. It needs no surrounding text, unlike
        /// the fragments earlier in the class.
        /// </summary>
        internal String Verify_ExtendBucketFully
        {
            get
            {
                // The Finnish entry begins with a space and does not mention pressing Next. Most
                // other entries, including the English default, end with that prompt.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Vytáhnout lžici co nejdále, pak stlač 'Další'";

                    // English default: the instruction and the Next prompt in two short sentences.
                    default                           : return "Extend bucket fully. Press Next.";

                    case AvailableLanguages.Norwegian : return "Legg skuffa helt ut. Trykk neste.";
                    
                    case AvailableLanguages.Swedish   : return "Öppna skopan fullt. Tryck nästa.";

                    case AvailableLanguages.Danish    : return "Sæt skovlen helt ud. Tryk næste.";
                    
					case AvailableLanguages.Deutsch   : return "Löffel ganz ausfahren. Weiter drücken. ";

                    case AvailableLanguages.Dutch     : return "Open de bak een stuk. Druk 'Volgende'";

                    case AvailableLanguages.Suomi     : return " Ojenna kauha kokonaan.";

                    case AvailableLanguages.Espanol   : return "Extender el cazo completamente. Pulsar 'Siguiente'.";
                    
                    case AvailableLanguages.French    : return "Ouvrir le godet. Appuyer sur suivant";

                    case AvailableLanguages.Italian   : return "Apri la benna completamente e premi avanti";

                    case AvailableLanguages.Russian   : return "";

                    case AvailableLanguages.Turkish   : return "kovayı tamamen uzat,ileri ye bas.";

                    case AvailableLanguages.Polish    : return "Otwórz maksymalnie ³y¿kê. Wciœnij Nastêpny.";

                    case AvailableLanguages.Korean    : return "버켓을 완전히 펴고 '다음'을 누르세요.";				
                }
            }
        }

        /// <summary>
        /// A complete instruction for the opposite bucket position. It matches
        /// Verify_ExtendBucketFully in subject, but neither property refers to the other, and the
        /// order in which they are shown is not set in this class.
        /// </summary>
        internal String Verify_TakeFullyIn
        {
            get
            {
                // Each language returns its own wording. The Czech entry quotes the button as
                // 'Next' in English, while the Finnish and Spanish entries name the button in
                // their own language.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Stáhnout lžici co nejvíce, pak stlačit 'Next'";

                    // English default, worded in parallel with the extend instruction so that the
                    // two steps read alike.
                    default                           : return "Retract bucket fully. Press Next.";

                    case AvailableLanguages.Norwegian : return "Trekk skuffa helt inn. Trykk neste.";
                    
                    case AvailableLanguages.Swedish   : return "Vik in skopan helt. Tryck nästa.";

                    case AvailableLanguages.Danish    : return "Træk skovlen helt ind. Tryk næste.";

					case AvailableLanguages.Deutsch   : return "Löffel ganz einfahren. Weiter drücken.";

                    case AvailableLanguages.Dutch     : return "Doe de bak bijna helemaal dicht. Druk 'Volgende'";

                    case AvailableLanguages.Suomi     : return "Vedä kauha sisään kokonaan. Paina 'Seuraava'.";

                    case AvailableLanguages.Espanol   : return "Retraer el cazo completamente. Pulsar 'Siguiente'.";

                    case AvailableLanguages.French    : return "Fermer le godet. Appuyer sur suivant.";

                    case AvailableLanguages.Italian   : return "Chiudi la benna completamente e premi avanti";

                    case AvailableLanguages.Russian   : return "";

                    case AvailableLanguages.Turkish   : return "Kovayı tamamen geri cek,ileri ye bas.";

                    case AvailableLanguages.Polish    : return "Zamknij ³y¿kê jak najbardziej. Wciœnij Nastêpny.";

                    case AvailableLanguages.Korean    : return "버켓을 완전히 접고 '다음'을 누르세요.";				

				}
            }
        }

        /// <summary>
        /// A complete instruction to bring the bucket tip directly above point A using arm and
        /// boom, then measure the height and press Next. Because it is a whole message, it is
        /// returned with no fragments to join.
        /// </summary>
        internal String Verify_MoveExtendedBucketUntilDistancesAreEqual
        {
            get
            {
                // The literals differ in length. The English default holds three sentences, while
                // the Spanish and Turkish entries stop after the positioning step.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Přesuň násadu a rameno tak, aby špička lžice byla vpravo k bodu A";

                    // English default, reached by any language value that has no label in this
                    // switch.
                    default                           : return "Move arm and boom until the bucket tip is right above point A. Measure the height from point A to the bucket tip. Press next.";

                    case AvailableLanguages.Norwegian : return "Beveg kun bom og stikke til skuffetippen er rett over punkt A. Mål høyden fra punktet A til skuffetippen. Trykk neste.";

                    case AvailableLanguages.Swedish   : return "Kör enbart med bom och sticka tills skopspetsen är rakt över punkt A. Mät höjden från A till skopspetsen. Tryck nästa.";

                    case AvailableLanguages.Danish    : return "Bevæg kun bom og gravearmen til skovlforkanten er over punkt A. Mål højden fra punkt A til skovlforkanten. Tryk næste.";

					case AvailableLanguages.Deutsch   : return "Nur Ausleger und Stiel bewegen, bis sich die Löffelspitze direkt über Punkt A befindet. Höhe von Punkt A bis zur Löffelspitze messen. Weiter drücken.";

                    case AvailableLanguages.Dutch     : return "Beweeg arm en giek totdat de bakpunt recht boven punt A is. Meet van A tot bakpunt. Druk 'Volgende'";

                    case AvailableLanguages.Suomi     : return "Liikuta puomeja, kunnes kauhan kärki on suoraan pisteen A yläpuolella. Paina 'Seuraava'.";

                    case AvailableLanguages.Espanol   : return "Mueva el brazo y la pluma hasta que la punta del cazo esté sobre el punto 'A'.";

                    // The French entry contains a double space between two words; the literal is
                    // returned exactly as written.
                    case AvailableLanguages.French    : return "Déplacez le bras et la flèche jusqu'à ce que la pointe du godet est juste au dessus de A. Mesure  la hauteur du point A à la pointe du godet. Appuyez sur suivant";

                    case AvailableLanguages.Italian   : return "Muovi lo stick e il boom finchè la benna non si trova sopra il punto A, Misura l'altezza dal punto A alla punta della benna. Premi avanti.";

                    case AvailableLanguages.Russian   : return "Перемещайте рукоять и ковш, пока край ковша не будет над точкой А. Измерьте высоту от точки А до края ковша. Нажмите Далее.";

                    case AvailableLanguages.Turkish   : return "kolu hareket ettir,kova ucu A noktasının üstüne gelen kadar bom.";

                    case AvailableLanguages.Polish    : return "Przesuñ ramiê i wysiêgnik a¿ £y¿ka bêdzie tu¿ nad punktem A.SprawdŸ wysokoœæ od punktu A do czubka ³y¿ki. Naciœnij przycisk Dalej. ";

                    case AvailableLanguages.Korean    : return "버켓 팁이 포인트 A에 정확히 위치하도록 스틱과 붐을 조정하세요. 포인트 A에서 버켓 팁까지 높이를 측정하고 '다음'을 누르세요.";			
				
			    }
            }
        }

        /// <summary>
        /// Heading shown when the check succeeds. The Polish case returns the same English word as
        /// the default, so choosing Polish leaves this heading in English.
        /// </summary>
        internal String Verify_Congratulations
        {
            get
            {
                // The Danish and Turkish entries have no exclamation mark, unlike most others. Any
                // punctuation must be part of the literal, since nothing is added here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Gratulujeme!";

                    // English default heading with its exclamation mark.
                    default                           : return "Congratulations!";

                    case AvailableLanguages.Norwegian : return "Gratulerer!";
                    
                    case AvailableLanguages.Swedish   : return "Gratulerar!";

                    case AvailableLanguages.Danish    : return "Gratulere";
                    
					case AvailableLanguages.Deutsch   : return "Gratulation!";

                    case AvailableLanguages.Dutch     : return "Gefeliciteerd!";

                    case AvailableLanguages.Suomi     : return "Onneksi olkoon!";

                    case AvailableLanguages.Espanol   : return "¡Enhorabuena!";

                    case AvailableLanguages.French    : return "Félicitations!";

                    case AvailableLanguages.Italian   : return "congratulazioni!";

                    case AvailableLanguages.Russian   : return "Поздравления!";

                    case AvailableLanguages.Turkish   : return "tebrikler";

                    case AvailableLanguages.Polish    : return "Congratulations!";

                    case AvailableLanguages.Korean    : return "성공하였습니다 !";				
				} 
            }
        }

        /// <summary>
        /// Continuation meant to follow a subject placed before it. The English default begins with
        /// a space, so it reads correctly only after preceding text. The Danish and German entries
        /// start with a capital letter and read as complete sentences of their own.
        /// </summary>
        internal String Verify_ExcavatorMeasuresCorrectly
        {
            get
            {
                // The Dutch entry is longer than the others and includes an accuracy figure that
                // the English default does not. The returned text is whatever this case holds,
                // with no shared wording.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return " měření je kvalitní a je možné jej použít pro práci.";

                    // English default, starting with a space and ending with a period, so it
                    // completes a sentence begun by the text placed before it.
                    default                           : return " is measuring accurately and is ready to work.";

                    case AvailableLanguages.Norwegian : return " måler nøyaktig og er klar for arbeid.";
                    
                    case AvailableLanguages.Swedish   : return " mäter rätt och är klar att användas.";

                    case AvailableLanguages.Danish    : return "Måler nøjaktig og er klar til arbejde";
                    
					case AvailableLanguages.Deutsch   : return "Die Messung ist exakt, Gerät einsatzbereit.";

                    case AvailableLanguages.Dutch     : return " meet correct binnen 2cm nauwkeurig in 1D/2D en is dus klaar om te beginnen.";

                    case AvailableLanguages.Suomi     : return " mittaa oikein ja on valmis työhön.";

                    case AvailableLanguages.Espanol   : return " está midiendo correctamente y está listo para trabajar.";

                    case AvailableLanguages.French    : return "mesure avec précision et est prêt à fonctionner";

                    case AvailableLanguages.Italian   : return "la misura è corretta ora puoi lavorare!";

                    case AvailableLanguages.Russian   : return "измеряет точно и готов работать.";

                    case AvailableLanguages.Turkish   : return " dogru olcuyor ve calısmaya hazır.";

                    case AvailableLanguages.Polish    : return " jest gotowy do pracy.";

                    case AvailableLanguages.Korean    : return " 측정이 정확합니다. 작업 준비 완료.";				
				
			    }
            }
        }

        /// <summary>
        /// Message for measurements or calibration values that produce invalid results, as opposed
        /// to merely inaccurate ones. It sends the operator to the troubleshooting window.
        /// Verify_TellToGoToTroubleShoot words similar advice for inaccurate readings, and both
        /// come from this same kind of switch on the current language.
        /// </summary>
        internal String Verify_TellToGoToTroubleShootBecauseNAN
        {
            get
            {
                // Each entry is a full paragraph. Several languages state the cause and the remedy
                // as separate sentences, and the returned string keeps them together.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Jedno nebo více měřeni nebo kalibraci vykazuji chybné hodnoty. Jděte do okna řešení problemu a systemu vám pomůže vyřešit běžné chyby.";

                    // English default: one sentence on the cause and one on where to go, ending
                    // with a period.
                    default                           : return "One or more measurements or calibration values are producing invalid measurements. Go to the troubleshooting window and the system will help you to locate the problem.";

                    case AvailableLanguages.Norwegian : return "Systemet har mål og kalibreringsverdier som gjør at beregningene er ugyldige. Gå til feilsøkingsvinduet så vil systemet hjelpe deg å lokalisere problemet.";
                    
                    case AvailableLanguages.Swedish   : return "Systemet har mått eller kalibreringsvärden som gör beräkningarna orimliga. Gå till felsökningavsnittet så kommer systemet att hjälpa dig lokalisera felet.";

                    case AvailableLanguages.Danish    : return "Systemet har mål og kalibreringsværdier som gør at beregningerne er ugyldig. Gå til fejlsøgningsvinduet så vil systemet hjælpe dig med at løse problemet.";

					case AvailableLanguages.Deutsch   : return "Das System hat Maße und Kalibrierwerte, die zu ungültigen Berechnungen führen. Schalten Sie ins Fenster Fehlersuche. Dort hilft Ihnen das System bei der Lokalisierung der Störung.";

                    case AvailableLanguages.Dutch     : return "Iets veroorzaakt nog steeds onjuiste metingen voor deze machine. Mogelijk dat één vd ingevoerde maten of kalibratie-waardes niet juist is. Ga naar het probleemoplossing-scherm om het probleem te localiseren.";

                    case AvailableLanguages.Suomi     : return "Yksi tai useampi mittaus tai kalibrointi tuottaa vääriä mittaustuloksia. Mene ongelmatilantieden ratkaisuikkunaan ja Järjestelmä auttaa sinua löytämään ongelman. ";

                    case AvailableLanguages.Espanol   : return "Una o más medidas, o los valores de calibración, están produciendo medidas no válidas. Vaya a la ventana 'Solución de problemas' y ZalriVia le ayudará a localizar el problema.";

                    case AvailableLanguages.French    : return "Un ou plusieurs mesures ou valeurs d'étalonnage  produisent des mesures invalides. Allez dans la fenêtre de dépannage et ZalriVia vous aidera à localiser le problème .";

                    case AvailableLanguages.Italian   : return "Una o piu misure o calibrazioni errate non consentono di misurare in maniera corretta. Vai alla finestra di analisi guasti e zalrivia ti aiuterà a trovare il problema.";

                    case AvailableLanguages.Russian   : return "Одно или более измерений или калибровочных значений делают измерения неверными. Нажмите на окно 'Поиск неисправностей' и ZalriVia поможет Вам обнаружить проблему.";

                    case AvailableLanguages.Turkish   : return "bir yada birkac olcum yada kalibrasyon degeri yanlıs olcum yapıyor.sorun giderme peneceresine git,zalrivia problemi bulmana yardım edecek.";

                    case AvailableLanguages.Polish    : return "System wci¹¿ podaje niedok³adne pomiary na tym komputerze. Powodem mo¿e byæ b³¹d pomiarów lub jest z³a kalibracja. PrzejdŸ do rozwi¹zywania problemów z okna i system pomo¿e Ci zlokalizowaæ problem. ";

                    case AvailableLanguages.Korean    : return "시스템의 측정이 여전히 정확하지 않습니다. 측정 또는 켈리브레이션 값이 정확하지 않습니다. 문제해결 화면으로 가서 문제 위치를 확인하세요.";				
    			
				}
            }
        }

        /// <summary>
        /// Advice shown when readings still seem inaccurate. Polish and Korean have no case in this
        /// switch, so both fall to the English default here, even though the neighbouring
        /// properties give them their own text.
        /// </summary>
        internal String Verify_TellToGoToTroubleShoot
        {
            get
            {
                // For example, with the language set to Korean, no label matches, and the getter
                // returns the English sentence beginning "The system still seems".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Systemu se zdá, že použivá nekorektní měření na tomto bagru. To proto, že hodnoty měření nebo kalibrace jsou chybné. Jděte do okna řešení problému a systemu vám pomůže vyřešit běžné chyby.";

                    // English default. It is also the result for every language value without a
                    // label in this switch, which here includes two languages that the other
                    // properties cover.
                    default                           : return "The system still seems to be making inaccurate measurements on this machine. This may be because one of the measurements or calibration values is wrong. Go to the troubleshooting window and the system will help you to locate the problem.";

                    case AvailableLanguages.Norwegian : return "Det virker som om systemet ikke måler nøyaktig på denne maskinen enda. Dette kan være fordi et av målene eller en av kalibreringsverdiene er feil. Gå til feilsøkingsvinduet så vil systemet hjelpe deg å lokalisere problemet.";
                    
                    case AvailableLanguages.Swedish   : return "Det verkar som om systemet inte mäter rätt. Ett mått eller kalibreringsvärde kan vara felaktigt. Gå till felsökningavsnittet så kommer systemet att hjälpa dig lokalisera felet.";

                    case AvailableLanguages.Danish    : return "Det virker som om at systemet ikke måler nøjagtig på denne maskine. Det kan være fordi at et af målene eller en af kalibreringsværdierne har en fejl. Gå til fejlsøgningsvinduet så vil systemet hjælpe dig med at finde problemet.";

					case AvailableLanguages.Deutsch   : return "Es sieht so aus, als ob das System an dieser Maschine noch nicht genau mist. Dies kann auf fehlerhafte Maße oder Kalibrierwerte zurückzuführen sein. Schalten Sie ins Fenster Fehlersuche. Dort hilft Ihnen das System bei der Lokalisierung der Störung.";

                    case AvailableLanguages.Dutch     : return "Het systeem lijkt nog steeds onjuiste metingen te doen voor deze machine. De oorzaak kan zijn dat één vd ingevoerde maten of kalibratie-waardes niet juist is. Ga naar het probleemoplossing-scherm en ZalriVia helpt u het probleem te localiseren.";

                    case AvailableLanguages.Suomi     : return "Järjestelmä näyttää mittavan edelleen väärin. Tämä voi johtua jos yksi mittaus- tai kalibrointiarvo on väärin. Mene ongelmatilantieden ratkaisuikkunaan ja järjestelmä auttaa sinua löytämään ongelman. ";

                    case AvailableLanguages.Espanol   : return "El sistema parece estar realizando medidas no precisas en esta máquina. Puede estar causado porque exista alguna medida o valor de calibración erróneos. Vaya a la ventana 'Solución de problemas' y ZalriVia le ayudará a localizar el problema.";

                    case AvailableLanguages.French    : return "Le système semble encore faire des erreurs de mesure sur cette machine. C'est peut-être parce que l'une des mesures ou valeurs d'étalonnage est erroné. Allez dans la fenêtre de dépannage et ZalriVia vous aidera à localiser le problème";

                    case AvailableLanguages.Italian   : return "Sembra che il sistema non misuri ancora correttamente. Probabilmente questo è causato da una misura o una calibrazione sbagliata. Vai alla finestra di analisi guasti e zalrivia ti aiuterà a trovare il problema.";

                    case AvailableLanguages.Russian   : return "Системе по-прежнему кажется, что на этой машине неточные измерения. Это может быть потому, что одно из измерений или значений калибровки не верно. Перейдите в окно 'Поиск неисправностей' и ZalriVia поможет вам найти проблему.";

                    case AvailableLanguages.Turkish   : return "Sistem bu makina uzerınde yanlıs olcum yapıyor. olcum yada kalibrasyon degerlerinin yanlıs olmasının nedeni bu olabilir.sorun giderme peneceresine git,zalrivia problemi bulmana yardım edecek.";

				}
            }
        }

        /// <summary>
        /// Prompt offered after installation about checking measurement accuracy. The English
        /// default ends by asking whether to do this now, while the Czech entry is a statement with
        /// no question.
        /// </summary>
        internal String Verify_VerifyYesNo
        {
            get
            {
                // The Spanish entry ends with both a question mark and a period. Literals are
                // returned as stored, so any punctuation change is made in the case itself.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Nasledujicí instalace vám může pomoci zkontrolovat nastavení kvality měření.";

                    // English default: advice followed by the question, in two sentences.
                    default                           : return "Following installation you should check to ensure that the system is making accurate measurements. Do you want to do this now?";

                    case AvailableLanguages.Norwegian : return "Etter ny innstallsjon bør du kontrollere at systemet måler nøyaktig. Vil du gjøre dette nå?";
                    
                    case AvailableLanguages.Swedish   : return "Efter en ny installation bör du kontrollera att systemet mäter rätt. Vill du göra det nu?";

                    case AvailableLanguages.Danish    : return "Efter en ny installation skal du kontrollere at systemet måler nøjagtig. Vil du gøre det nu? ";

					case AvailableLanguages.Deutsch   : return "Nach einer Neuinstallation sollten Sie kontrollieren, ob das System korrekt mist. Möchten Sie dies jetzt tun?";

                    case AvailableLanguages.Dutch     : return "Na installatie dient u te controleren of de metingen vh systeem correct zijn. Wilt u dat nu doen?";

                    case AvailableLanguages.Suomi     : return "Seuraamalla asennusta pitäisi sinun tarkastaa ja varmistaa, että järjestelmä mittaa oikein.Haluatko tehdä tämän nyt?";

                    case AvailableLanguages.Espanol   : return "Después de finalizar la instalación debería comprobar que el sistema mide correctamente. ¿Desea hacerlo ahora?.";

                    case AvailableLanguages.French    : return "Après l'installation, vous devriez vérifier pour s'assurer que le système est des mesures précises. Voulez-vous le faire maintenant?";

                    case AvailableLanguages.Italian   : return "Seguendo l'installazione ti accorgerai se il sistema misura correttamente. Vuoi farlo ora?";

                    case AvailableLanguages.Russian   : return "После установки Вам следует сделать проверку, чтобы убедиться, что система делает точные измерения. Вы хотите сделать это сейчас? ";

                    case AvailableLanguages.Turkish   : return "kurulumu takip icin sistemin dogru olcum yaptıgını kontrol etmen gerek,bunu simdi yapmak istiyormusun?";

                    case AvailableLanguages.Polish    : return "Po zakoñczeniu instalacji nale¿y sprawdziæ, czy system dokonywania dok³adnych pomiarów. Czy chcesz to zrobiæ teraz?";

                    case AvailableLanguages.Korean    : return "다음의 인스톨로 시스템 측정의 정확도를 확인합니다. 지금 실행 할 까요?";				

				}
            }
        }
        
        /// <summary>
        /// Explanatory line describing what the troubleshooting button starts. It pairs with
        /// Verify_VerifyButtonSubText, which describes the verification button; the two are
        /// independent lookups with no shared text.
        /// </summary>
        internal String Verify_TroubleshootButtonSubText
        {
            get
            {
                // Same switch pattern as the rest of the class. Every language listed elsewhere
                // has its own case here, so only values outside those languages reach the default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Jestliže systém neměří korektne, toto tlačitko vám pomůže odhalit chybu.";

                    // English default: a single sentence describing what happens when the button
                    // is pressed.
                    default                           : return "If the system is not measuring correctly this button will initiate a procedure which will help you to locate the problem.";

                    case AvailableLanguages.Norwegian : return "Hvis systemet ikke måler riktig vil denne knappen hjelpe deg gjennom en prosedyre for å finne fram til problemet.";
                    
                    case AvailableLanguages.Swedish   : return "Om systemet inte mäter rätt kommer denna knapp att hjälpa dig lokalisera felet via ett felsökningsavsnitt.";

                    case AvailableLanguages.Danish    : return "Hvis systemet ikke måler rigtigt vil denne knap hjælpe dig gennem en procedure for at finde frem til problemet.";

					case AvailableLanguages.Deutsch   : return "Falls das System nicht korrekt misst, können Sie mit dieser Taste einen Ablauf zur Problemsuche starten.";

                    case AvailableLanguages.Dutch     : return "Als het systeem niet correct meet zal deze knop een procedure starten om u te helpen het probleem te localiseren.";

                    case AvailableLanguages.Suomi     : return "Jos järjestelmä ei mittaa oikein tämä näppäin aloittaa toimenpiteen mikä auttaa löytämään ongelman.";

                    case AvailableLanguages.Espanol   : return "Si el sistema no mide correctamente este botón iniciará un procedimiento que le ayudará a localizar el problema.";

                    case AvailableLanguages.French    : return "Si le systéme ne mesure pas correctement, ce boutonlancera une procédure qui vous aidera à localiser le problème.";

                    case AvailableLanguages.Italian   : return "Se il sistema non misura correttamente questo bottone avvierà la procedura che ti aiuterà a trovare il problema";

                    case AvailableLanguages.Russian   : return "Если система измеряет не верно, эта кнопка запустит процедуру, которая поможет локализовать проблему.";

                    case AvailableLanguages.Turkish   : return "eger sistem dogru olcum yapmıyorsa,bu buton problemin neden kaynaklandıgını bulmanıza yardım eden proseduru baslatacak.";

                    case AvailableLanguages.Polish    : return "Jeœli system nie mierzy poprawnie klikniêcie tego przycisku spowoduje wszczêcie procedury, która pomo¿e Ci zlokalizowaæ problem. ";

                    case AvailableLanguages.Korean    : return "만약 시스템의 측정이 정확하지 않다면 이 버튼은 문제 위치를 확인 할 수 있도록 시작합니다.";				

				}
            }
        }

        /// <summary>
        /// Explanatory line for the button that starts the accuracy check. It complements the
        /// troubleshooting button text above, describing checking rather than fault finding.
        /// </summary>
        internal String Verify_VerifyButtonSubText
        {
            get
            {
                // The Polish entry begins with a space and has a space before its final period.
                // The returned text keeps both.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Toto tlacitko zahaji proceduru pro pomoc najiti chyby určitého měření systemu.";

                    // English default describing the check procedure the button starts.
                    default                           : return "This button will initiate a procedure which will help you to determine if the system is measuring correctly.";

                    case AvailableLanguages.Norwegian : return "Denne knappen vil åpne en guide som hjelper deg å finne ut om systemet måler riktig eller ikke.";
                    
                    case AvailableLanguages.Swedish   : return "Denna knapp startar en guide som hjälper dig kontrollera om systemet mäter rätt.";

                    case AvailableLanguages.Danish    : return "Denne knap vil åbne en guide som vil hjælpe dig med at finde ud af om systemet måler rigtigt eller forkert.";

					case AvailableLanguages.Deutsch   : return "Mit dieser Taste rufen Sie eine Anleitung auf, um herauszufinden, ob das System richtig misst oder nicht.";

                    case AvailableLanguages.Dutch     : return "Deze knop zal een procedure starten dat u helpt om te bepalen of het systeem correct meet.";

                    case AvailableLanguages.Suomi     : return "Tämä näppäin aloittaa toimenpiteen, millä voidaan päätellä mittaako järjestelmä oikein. ";

                    case AvailableLanguages.Espanol   : return "Este botón iniciará un procedimiento que le ayudará a determinar si el sistema mide correctamente.";

                    case AvailableLanguages.French    : return "Le Bouton lancera une procedure qui vous aidera à determiner si le système mesure correctement.";

                    case AvailableLanguages.Italian   : return "Questo bottone avvierà la procedura che ti aiuterà a determinare se il sistema misura correttamente";

                    case AvailableLanguages.Russian   : return "Эта кнопка запустит процедуру, которая помогает определить, если система производит верные измерения.";

                    case AvailableLanguages.Turkish   : return "Bu buton sistemin dogru calıstıgını anlamanızı saglayacak proseduru baslatacak.";

                    case AvailableLanguages.Polish    : return " Przycisk ten rozpocznie procedurê, która pomo¿e Ci okreœliæ, czy system dokona³ pomiaru poprawnie .";

                    case AvailableLanguages.Korean    : return "이 버튼은 시스템의 관측이 정확한 지를 알 수 있도록 수행 합니다.";				

				}
            }
        }

        /// <summary>
        /// Another first fragment of the raise-bucket instruction, with spacing that differs from
        /// Verify_MoveUntilDistancesAreEqualFirstPart. Here the English, Norwegian and Polish
        /// entries end with a space, so text appended after them is separated automatically, while
        /// the earlier property's English text ends on a letter.
        /// </summary>
        internal String Verify_RaiseBucketApp2mDetailWindowFirstPart
        {
            get
            {
                // Most entries match the earlier raise-bucket fragment word for word, apart from
                // trailing spaces. The Dutch entry adds "ongeveer", the Italian entry uses a
                // different verb, and the Korean entry uses shorter wording.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech     : return "Zvednutí lžice o";

                    // English default, with a trailing space so that whatever follows it is
                    // already separated from "about".
                    default                           : return "Raise bucket about ";

                    case AvailableLanguages.Norwegian : return "Hev skuffa cirka ";
                    
                    case AvailableLanguages.Swedish   : return "Lyft skopan cirka";

                    case AvailableLanguages.Danish    : return "Hæv skovlen cirka";
                    
					case AvailableLanguages.Deutsch   : return "Löffel anheben, ca.";

                    case AvailableLanguages.Dutch     : return "Hef de bak ongeveer";

                    case AvailableLanguages.Suomi     : return "Nosta kauhaa noin";

                    case AvailableLanguages.Espanol   : return "Levantar cazo unos";

                    case AvailableLanguages.French    : return "Monter le godet sur";

                    case AvailableLanguages.Italian   : return "Solleva la benna";

                    case AvailableLanguages.Russian   : return "";

                    // The Turkish entry starts with a space and ends with a period, so in that
                    // language the fragment reads as the end of a sentence rather than its
                    // beginning.
                    case AvailableLanguages.Turkish   : return " kovayı yukselt.";

                    case AvailableLanguages.Polish    : return "Podnieœ ³y¿kê oko³o ";

                    case AvailableLanguages.Korean    : return "버켓을 올리세요 ";				

				}
            }
        }
    }
}
