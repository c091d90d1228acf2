/*
 * Supplies the on-screen text for a sequence of bucket and excavator test steps. Each message is a
 * read-only string property that picks its wording from SelectedLanguage. Every getter runs a
 * switch over that value and returns a fixed literal, so the text always follows the language
 * selected at the moment of the read, and nothing is cached. A language without its own case, or
 * any value not listed, reaches the default branch, which returns the same English sentence as the
 * English case. The properties share no state apart from SelectedLanguage, set nothing, and can be
 * read in any order.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        //TestingModule
        public string TroubleShoot_ControlArmCalibration
        {
            // This getter has no backing field, so each read runs the switch again. A change to
            // SelectedLanguage therefore shows in the next read of this property without any
            // refresh or reset step.
            get
            {
                // The cases cover English, Danish, Deutsch, Dutch, Espanol, French, Italian,
                // Korean, Norwegian, Russian, Suomi, Swedish, Turkish and Czech. Unlike most
                // properties in this file there is no Polish case here, so Polish is handled by
                // the default branch.
                switch (SelectedLanguage)
                {
                    // The default line at the end of this switch repeats this English text word
                    // for word. An edit to the English wording has to be made on both lines, or
                    // English and any uncovered language will show different text.
                    case AvailableLanguages.English: return "Calibration of control arm";
                    case AvailableLanguages.Danish: return "Kalibrering af gravearmsled"; 
                    case AvailableLanguages.Deutsch: return "Kalibrierung des Kontrollarms";                    
                    case AvailableLanguages.Dutch: return "Kalibratie vh tuimelstuk";
                    case AvailableLanguages.Espanol: return "Calibración de control/brazo";
                    case AvailableLanguages.French: return "Calibration du bras de controle";
                    case AvailableLanguages.Italian: return "Calibrazione leveraggio";
                    case AvailableLanguages.Korean: return "가이드링크 켈리브레이션";
                    case AvailableLanguages.Norwegian: return "Kalibrering av kontrollarm";
                    case AvailableLanguages.Russian: return "Калибровка телескоп. рукояти";
                    case AvailableLanguages.Suomi: return "Välilevy kalibrointi";
                    case AvailableLanguages.Swedish: return "Kalibrering av skopa.";
                    case AvailableLanguages.Turkish: return "kontrol kolunun kalibrasyonu";
                    case AvailableLanguages.Czech: return "Kalibrace kosti";
                    // This fallback handles every value without its own case. Worked example: with
                    // SelectedLanguage set to Polish, none of the fourteen labels above match, so
                    // the getter returns "Calibration of control arm", the same text as the
                    // English case.
                    default: return "Calibration of control arm";
                }
            }
        }
        /// <summary>
        /// Prompts the user to go on to the first bucket test. Its switch has a case for each of
        /// the fifteen languages named in this file, Polish included, so the default only handles
        /// values outside that set.
        /// </summary>
        public string TroubleShoot_ContinueWithBucketTestOne
        {
            get
            {
                // Each case label is a constant and may appear only once in a switch, so a second
                // case for the same language is a compile error. The order of the cases has no
                // effect on the result, because every branch returns at once.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Continue with the first bucket test.";
                    case AvailableLanguages.Danish: return "Fortsæt med skovltest nr 1.";
                    case AvailableLanguages.Deutsch: return "Mit Löffeltest Nummer eins fortfahren";
                    case AvailableLanguages.Dutch: return "Ga door met de 1e bak-test.";
                    case AvailableLanguages.Espanol: return "Continuar con el primer test de cazo.";
                    case AvailableLanguages.French: return "Continuez par le premier test du godet.";
                    case AvailableLanguages.Italian: return "Continua con il test della prima benna";
                    case AvailableLanguages.Korean: return "연속으로 첫 번째 버켓 테스트.";
                    case AvailableLanguages.Norwegian: return "Fortsett med skuffe test nummer en.";
                    case AvailableLanguages.Russian: return "Продолжить с теста первого ковша.";
                    case AvailableLanguages.Suomi: return "Jatka ensimmäisellä kauhatestillä";
                    case AvailableLanguages.Swedish: return "Fortsätt med skoptest 1.";
                    case AvailableLanguages.Turkish: return "ilk kova testi ile devam et.";
                    case AvailableLanguages.Czech: return "Pokračujte s prvním testem lžice.";
                    case AvailableLanguages.Polish: return "Kontynuuj z pierwszym testem ³y¿ki.";
                    // This branch is reached only when SelectedLanguage holds something other than
                    // the fifteen listed languages. It mirrors the English line, so the getter
                    // still returns a non-empty English sentence for any value.
                    default: return "Continue with the first bucket test.";
                }
            }
        }

        /// <summary>
        /// The second bucket test prompt is built the same way as the first one. It has the same
        /// fifteen cases and the same English fallback, so both prompts behave alike for every
        /// language.
        /// </summary>
        public string TroubleShoot_ContinueWithBucketTestTwo
        {
            get
            {
                // A language added to the language list does not appear here by itself. Until a
                // case is added to this switch, that language gets the English default text.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Continue with the second bucket test.";
                    case AvailableLanguages.Danish: return "Fortsæt med skovltest nr 2";
                    case AvailableLanguages.Deutsch: return "Mit Löffeltest Nummer 2 fortfahren.";
                    case AvailableLanguages.Dutch: return "Ga door met de 2e baktest.";
                    case AvailableLanguages.Espanol: return "Continuar con el segundo test de cazo.";
                    case AvailableLanguages.French: return "Continuez avec le deuxième test du godet.";
                    case AvailableLanguages.Italian: return "Continua con il test della seconda benna";
                    case AvailableLanguages.Korean: return "연속으로 두 번째 버켓 테스트.";
                    case AvailableLanguages.Norwegian: return "Fortsett med skuffe test nummer to.";
                    case AvailableLanguages.Russian: return "Продолжить с теста второго ковша.";
                    case AvailableLanguages.Suomi: return "Jatka toisen kauhatestin kanssa";
                    case AvailableLanguages.Swedish: return "Fortsätt med skoptest 2.";
                    case AvailableLanguages.Turkish: return "ikinci kova testi ile devam et.";
                    case AvailableLanguages.Czech: return "Pokračujte s druhým testem lžíce.";
                    case AvailableLanguages.Polish: return "Kontynuuj drugi test ³y¿ki.";
                    default: return "Continue with the second bucket test.";
                }
            }
        }

        /// <summary>
        /// Prompts the user to move on to the second excavator test, with a case for all fifteen
        /// languages. As with the bucket prompts, only the selected language decides the result,
        /// and no test state is read.
        /// </summary>
        public string TroubleShoot_ContinueWithExcavatorTestTwo
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Continue with the second excavator test.";
                    case AvailableLanguages.Danish: return "Fortsæt med gravemaskine test nr. 2";
                    case AvailableLanguages.Deutsch: return "Mit Baggertest Nummer 2 fortfahren.";
                    case AvailableLanguages.Dutch: return "Ga door met de 2e graafmachine-test.";
                    case AvailableLanguages.Espanol: return "Continuar con el segundo test de excavadora.";
                    case AvailableLanguages.French: return "Continuez avec le deuxiéme test de la pelle.";
                    case AvailableLanguages.Italian: return "Continua con il test del secondo escavatore";
                    case AvailableLanguages.Korean: return "연속으로 두 번째 굴삭기 테스트.";
                    case AvailableLanguages.Norwegian: return "Fortsett med gravemaskin test nummer to.";
                    case AvailableLanguages.Russian: return "Продолжить с теста второго экскаватора.";
                    case AvailableLanguages.Suomi: return "Jatka toisen kaivinkonetestin kanssa";
                    case AvailableLanguages.Swedish: return "Fortsätt med grävmaskintest 2.";
                    case AvailableLanguages.Turkish: return "ikinci ekskavator ile devam et.";
                    case AvailableLanguages.Czech: return "Pokračujte s druhým testem bagru.";
                    case AvailableLanguages.Polish: return "Kontynuuj drugi test koparki.";
                    default: return "Continue with the second excavator test.";
                }
            }
        }

        /// <summary>
        /// This is the third excavator prompt. It matches TroubleShoot_ContinueWithExcavatorTestTwo
        /// in wording and in its set of cases. When a language is added, both should get a case;
        /// otherwise the new language shows English in one prompt and its own wording in the other.
        /// </summary>
        public string TroubleShoot_ContinueWithExcavatorTestThree
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Continue with the third excavator test.";
                    case AvailableLanguages.Danish: return "Fortsæt med gravemaskine test nr 3.";
                    case AvailableLanguages.Deutsch: return "Mit Baggertest Nummer 3 fortfahren.";
                    case AvailableLanguages.Dutch: return "Ga door met de 3e graafmachine-test.";
                    case AvailableLanguages.Espanol: return "Continue con el tercer test de excavadora.";
                    case AvailableLanguages.French: return "Continuez avec le troisième test de pelle.";
                    case AvailableLanguages.Italian: return "Continua con il test del terzo escavatore";
                    case AvailableLanguages.Korean: return "연속으로 세 번째 굴삭기 테스트.";
                    case AvailableLanguages.Norwegian: return "Fortsett med gravemaskin test nummer tre.";
                    case AvailableLanguages.Russian: return "Продолжить с теста третьего экскаватора.";
                    case AvailableLanguages.Suomi: return "Jatka kolmannella kaivinkonetestillä.";
                    case AvailableLanguages.Swedish: return "Fortsätt med grävmaskintest 3.";
                    case AvailableLanguages.Turkish: return "ucuncu ekskavator ile devam et.";
                    case AvailableLanguages.Czech: return "Pokračujte třetím testem bagru.";
                    case AvailableLanguages.Polish: return "Kontynuuj trzeci test koparki.";
                    // Reached only for values outside the fifteen listed languages; it returns the
                    // English prompt for the third excavator test.
                    default: return "Continue with the third excavator test.";
                }
            }
        }

        /// <summary>
        /// Asks the user to move the bucket and say whether the bucket shown on screen moves the
        /// same way. The getter only supplies the question text and records no answer, so acting on
        /// the reply is left to the caller.
        /// </summary>
        public string TroubleShoot_CheckBucketSensorDirection
        {
            get
            {
                // All fifteen languages have a case here. The Czech entry is worded as an
                // instruction to check rather than as a question, but it is still returned the
                // same way as the others.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Move the bucket. Does the bucket on the screen move in the same direction?";
                    case AvailableLanguages.Danish: return "Bevæg skovlen. Bevæger skovlen på skærmen sig i samme retning?";
                    case AvailableLanguages.Deutsch: return "Löffel bewegen. Bewegt sich die Löffel auf dem Bildschirm in die gleiche Richtung?";
                    case AvailableLanguages.Dutch: return "Beweeg de bak. Beweegt de bak op het scherm in dezelfde richting?";
                    case AvailableLanguages.Espanol: return "Mueva el cazo. ¿En la pantalla se mueve en la misma dirección?.";
                    case AvailableLanguages.French: return "Bougez le godet. Est ce que le godet bouge dans la même direction à l'écran?";
                    case AvailableLanguages.Italian: return "Muovi la benna. Nello schermo si muove nella stessa direzione?";
                    case AvailableLanguages.Korean: return "버켓 움직이세요. 화면에서 동일한 방향으로 움직입니까?";
                    case AvailableLanguages.Norwegian: return "Beveg skuffa. Beveger skuffa på skjermen seg i samme retning?";
                    case AvailableLanguages.Russian: return "Передвиньте ковш. Ковш на экране двигается в том же направлении?";
                    case AvailableLanguages.Suomi: return "Liikuta kauhaa. Liikkuuko kauha samaan suuntaan näytöllä?";
                    case AvailableLanguages.Swedish: return "Rör skopan. Rör sig skopan på skärmen åt samma håll?";
                    case AvailableLanguages.Turkish: return "kovayı hareket ettir. ekrandaki kova aynı yondemi ilerliyor?";
                    case AvailableLanguages.Czech: return "Pohnete se lžicí a zkontrolujte zda se lžice pohybuje na obrazovce stejným směrem.";
                    case AvailableLanguages.Polish: return "Poruszaj ³y¿k¹. Czy ³y¿ka porusz¹ siê na ekranie w ten sam sposób?";
                    default: return "Move the bucket. Does the bucket on the screen move in the same direction?";
                }
            }
        }
         
        /// <summary>
        /// Returns a short label for the first bucket test rather than a full sentence. It is
        /// shorter than the prompts above, and all fifteen languages have their own case.
        /// </summary>
        public string TroubleShoot_FirstBucketTest
        {
            get
            {
                // The same selection rule applies as in the longer prompts: an exact match on
                // SelectedLanguage returns that language's label, and anything else returns "1st
                // Bucket".
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "1st Bucket";
                    case AvailableLanguages.Danish: return "1. Skovl";
                    case AvailableLanguages.Deutsch: return "Löffel";
                    case AvailableLanguages.Dutch: return "1e Bak";
                    case AvailableLanguages.Espanol: return "1er. Test cazo";
                    case AvailableLanguages.French: return "1er Godet";
                    case AvailableLanguages.Italian: return "prima benna";
                    case AvailableLanguages.Korean: return "첫 번째 버켓";
                    case AvailableLanguages.Norwegian: return "1. Skuffe";
                    case AvailableLanguages.Russian: return "1-й ковш";
                    case AvailableLanguages.Suomi: return "Ensimmäinen kauha";
                    case AvailableLanguages.Swedish: return "1. Skopa";
                    case AvailableLanguages.Turkish: return "1nci kova";
                    case AvailableLanguages.Czech: return "1. lžice";
                    case AvailableLanguages.Polish: return "Piersza ³y¿ka";
                    default: return "1st Bucket";
                }
            }
        }

        /// <summary>
        /// Short label for the first excavator test, laid out like TroubleShoot_FirstBucketTest,
        /// with fifteen cases and "1st Excavator" as the fallback.
        /// </summary>
        public string TroubleShoot_FirstExcavatorTest
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "1st Excavator";
                    case AvailableLanguages.Danish: return "1. Gravemaskine";
                    case AvailableLanguages.Deutsch: return "Bagger";
                    case AvailableLanguages.Dutch: return "1ste graafmachine";
                    case AvailableLanguages.Espanol: return "1er. Test excavadora";
                    case AvailableLanguages.French: return "1ere Pelle";
                    case AvailableLanguages.Italian: return "primo escavatore";
                    case AvailableLanguages.Korean: return "첫 번째 굴삭기";
                    case AvailableLanguages.Norwegian: return "1. Gravemaskin";
                    case AvailableLanguages.Russian: return "1-й экскаватор";
                    case AvailableLanguages.Suomi: return "Ensimmäinen kaivinkone";
                    case AvailableLanguages.Swedish: return "1. Grävmaskin";
                    case AvailableLanguages.Turkish: return "1nci ekskavator";
                    case AvailableLanguages.Czech: return "1. bagr";
                    case AvailableLanguages.Polish: return "Pierwsza koparka";
                    default: return "1st Excavator";
                }
            }
        }

        // --- Check Bucket Measurements --- 

        public string TroubleShoot_ExtendBucketFully
        {
            // This is the first of three measurement instructions. It asks the user to extend the
            // bucket fully and measure the bucket bolt to the link bolt. Its switch has no Russian
            // or Polish case, so both of those languages get the English sentence from the default
            // branch.
            get
            {
                // Thirteen languages have a case here. Russian and Polish are missing even though
                // every excavator and bucket prompt above handles them.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Extend bucket fully and measure the distance between the bucket bolt and the link bolt. Press Next.";
                    case AvailableLanguages.Danish: return "Læg skovlen helt ud. Mål afstanden mellem skovlbolten og bolten til gravearmsled. Tryk næste.";
                    case AvailableLanguages.Deutsch: return "Löffel ganz ausfahren. Abstand zwischen Löffelbolzen und Bolzen für Kraftübertragungsarm messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch: return "Open de bak helemaal. Meet bakpen->tuimelstukpen. Druk 'Volgende'";
                    case AvailableLanguages.Espanol: return "Extienda el cazo completamente y mida dist. entre el perno de cazo y perno de enlace. Pulse 'Siguiente'.";
                    case AvailableLanguages.French: return "Ouvrir le godet à fond et mesurez la distance entre le boulon du godet et le boulon lié.Pressez Suivant.";
                    case AvailableLanguages.Italian: return "Apri la benna e misura la dist. tra il perno della benna e il perno del leveraggio benna. premi avanti";
                    case AvailableLanguages.Korean: return "버켓을 완전히 펴고 버켓 볼트와 링크 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    case AvailableLanguages.Norwegian: return "Legg skuffa helt ut. Mål avstanden mellom skuffebolt og bolten til kraftoverføringsarmen. Trykk neste.";
                    case AvailableLanguages.Suomi: return "Ojenna kauha täysin ja mittaa kauhan pultin ja linkin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Swedish: return "Öppna skopan fullt. Mät avståndet mellan skoptappen och tappen till kraftöverföringslänken. Tryck nästa.";
                    case AvailableLanguages.Turkish: return "kovayı tamamen uzat. kova pimi ve baglantı pimi arasındaki mesafeyı olc.";
                    case AvailableLanguages.Czech: return "Natáhněte lžíci naplno a změřte vzdálenost mezi čepem lžíce a čepem spojky zdvihu. Pote stlačte 'Další'";
                    // Worked example: with SelectedLanguage set to Russian, the switch matches
                    // none of the thirteen labels above and lands here. It returns the English
                    // instruction unchanged.
                    default: return "Extend bucket fully and measure the distance between the bucket bolt and the link bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// The second measurement instruction asks for the distance from the control arm bolt to
        /// the bucket tip. Of the three measurement prompts, this is the only one whose switch
        /// covers all fifteen languages, Russian and Polish included.
        /// </summary>
        public string TroubleShoot_ExtendBucketFullyBucketTestTwo
        {
            get
            {
                // The Polish and Russian cases sit between Norwegian and Suomi here instead of at
                // the end, as they do elsewhere. Because case order does not matter in a switch,
                // the result is the same.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Extend bucket fully and measure the distance between the control arm bolt and the bucket tip. Press Next.";
                    case AvailableLanguages.Danish: return "Sæt skovlen helt ud. Mål afstanden mellem gravearmsledbolt og skovlens forkant. Tryk næste";
                    case AvailableLanguages.Deutsch: return "Löffel ganz ausfahren. Abstand zwischen Kontrollarmbolzen und Löffelspitze messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch: return "Open de bak helemaal. Meet tuimelstukpen->bakpunt. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol: return "Extienda el cazo completamente y mida la dist. entre perno/brazo y punta de cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French: return "Ouvrez le godet à fond et mesurez la distance le boulon du bras de control et l'extrémité du godet.Pressez suivant.";
                    case AvailableLanguages.Italian: return "Apri tutta la benna e misura la dist. tra il perno del leveraggio e la punta della benna. Premi avanti";
                    case AvailableLanguages.Korean: return "버켓을 완전히 펴고 가이드링크 볼트와 버켓 팁의 거리를 측정하세요. '다음'을 누르세요.";
                    case AvailableLanguages.Norwegian: return "Legg skuffa helt ut. Mål avstanden mellom kontrollarmbolten og skuffetippen. Trykk neste.";
                    case AvailableLanguages.Polish: return "Otwórz maksymalnie ³y¿kê i zmierz dystans pomiedzy swo¿niem a punktem kontrolnym. Wciœnij Nastêpny.";
                    case AvailableLanguages.Russian: return "Выдвиньте цилиндр ковша полностью и измерьте расстояние между болтом телескоп. рукояти и краем ковша. Нажмите Далее.";
                    case AvailableLanguages.Suomi: return "Ojenna kauha kokonaan ja mittaa välilevyn pultin ja kauhan kärjen välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Swedish: return "Öppna skopan fullt. Mät avståndet mellan kontrollänkstappen och skopspetsen. Tryck nästa.";
                    case AvailableLanguages.Turkish: return "kovayı tamamen uzat ve kontrol kol ve kova ucu arasındaki mesafeyi olc.ileri ye bas.";
                    case AvailableLanguages.Czech: return "Otevřete lžici co nejvíce a změře vzdálenost mezi čepem kosti a čepem lžice. Poté stlačte 'Další'";
                    // Reached only for values outside the fifteen listed languages, and returns
                    // the English control-arm-to-tip instruction.
                    default: return "Extend bucket fully and measure the distance between the control arm bolt and the bucket tip. Press Next.";
                }
            }
        }

        /// <summary>
        /// The third measurement instruction asks for the distance from the control arm bolt to the
        /// web bolt. Like TroubleShoot_ExtendBucketFully, it has no Russian or Polish case, so both
        /// of those languages get the English default.
        /// </summary>
        public string TroubleShoot_ExtendBucketFullyTestThree
        {
            get
            {
                // Thirteen cases appear here, the same set as in the first measurement prompt. A
                // Russian or Polish translation would need a new case in this switch and in that
                // one.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Extend bucket fully and measure the distance between the control arm bolt and the web bolt. Press Next.";
                    case AvailableLanguages.Danish: return "Lægskovlen helt ud. Mål afstanden mellem gravearmsledbolten og skovlbolt-H-link";
                    case AvailableLanguages.Deutsch: return "Löffel ganz ausfahren. Abstand zwischen Kontrollarmbolzen und Webbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch: return "Open de bak helemaal. Meet tuimelstukpen->webconnectorpen. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol: return "Extienda el cazo completamente y mida la dist. entre perno/brazo y perno/web. Pulse 'Siguiente'.";
                    case AvailableLanguages.French: return "Ouvrez à fond le godet et mesurez la distance entre le boulon du bras de controle et le boulon WEB.";
                    case AvailableLanguages.Italian: return "Apri tutta la benna e misura la distanza tra il perno del leveraggio e il perno del leveraggio benna. premi avanti";
                    case AvailableLanguages.Korean: return "버켓을 완전히 펴고 가이드링크 볼트와 웹 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    case AvailableLanguages.Norwegian: return "Legg skuffa helt ut. Mål avstanden mellom kontrollarmbolten og bolten til weben. Trykk neste.";
                    case AvailableLanguages.Suomi: return "Ojenna kauha kokonaan ja mittaa välilevyn ja istukan välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Swedish: return "Öppna skopan fullt. Mät längden mellan tappen för kontrollänken och tappen för weben. Tryck nästa.";
                    case AvailableLanguages.Turkish: return "kovayı tamamen uzat ve kontrol kol ve web arasındaki mesafeyi olc.Ileri ye bas.";
                    case AvailableLanguages.Czech: return "Otevřete lžici co nejvíce a změřte vzdálenost mezi čepem kosti čepem zdvihu lžice. Poté stlačte 'Další'";
                    // Handles Russian, Polish and any other value without a case, returning the
                    // English web-bolt instruction.
                    default: return "Extend bucket fully and measure the distance between the control arm bolt and the web bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// Message for a passed first excavator test. The getter checks no test result and returns
        /// this text for any state, so the caller alone decides when the pass message applies.
        /// </summary>
        public string TroubleShoot_ExcavatorTestOneSuccesful
        {
            get
            {
                // All fifteen languages have a case, so only a value outside that set reaches the
                // English default at the end.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "First excavator test passed.";
                    case AvailableLanguages.Danish: return "Første gravemaskine test er godkendt";
                    case AvailableLanguages.Deutsch: return "Erster Baggertest bestanden.";
                    case AvailableLanguages.Dutch: return "1e graafmachine-test geslaagd.";
                    case AvailableLanguages.Espanol: return "Primer test de excavadora pasado.";
                    case AvailableLanguages.French: return "Premier test de la pelle réussi.";
                    case AvailableLanguages.Italian: return "Test primo escavatore ok";
                    case AvailableLanguages.Korean: return "첫 번째 굴삭기 테스트 통과.";
                    case AvailableLanguages.Norwegian: return "Første gravemaskin test bestått.";
                    case AvailableLanguages.Russian: return "Тест первого экскаватора пройден.";
                    case AvailableLanguages.Suomi: return "Ensimmäinen kaivinkone testi läpäisty";
                    case AvailableLanguages.Swedish: return "Grävmaskintest 1 klar.";
                    case AvailableLanguages.Turkish: return "birinci ekskavator testi gecti.";
                    case AvailableLanguages.Czech: return "První test bagru proběhl.";
                    case AvailableLanguages.Polish: return "Pierwszy test koparki OK.";
                    default: return "First excavator test passed.";
                }
            }
        }

        /// <summary>
        /// Message for a passed second excavator test, with a case for each of the fifteen
        /// languages. Its English case and its default line hold the same sentence, so both paths
        /// give identical wording, and an edit to one needs the same edit to the other.
        /// </summary>
        public string TroubleShoot_ExcavatorTestTwoSuccesful
        {
            get
            {
                // As in every other getter in this file, the selected language is read fresh on
                // each access, and the switch returns as soon as it finds a match.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English: return "Second excavator test succesful.";
                    case AvailableLanguages.Danish: return "Anden gravemaskine test er godkendt.";
                    case AvailableLanguages.Deutsch: return "Zweiter Baggertest bestanden.";
                    case AvailableLanguages.Dutch: return "2e graafmachine-test succesvol.";
                    case AvailableLanguages.Espanol: return "Segundo test de excavadora correcto.";
                    case AvailableLanguages.French: return "Deuxiéme test de pelle réussi.";
                    case AvailableLanguages.Italian: return "Test secondo escavatore ok";
                    case AvailableLanguages.Korean: return "두 번째 굴삭기 테스트 성공.";
                    case AvailableLanguages.Norwegian: return "Andre gravemaskin test bestått.";
                    case AvailableLanguages.Russian: return "Тест второго экскаватора - успешно.";
                    case AvailableLanguages.Suomi: return "Toinen kaivinkonetesti onnistui";
                    case AvailableLanguages.Swedish: return "Grävmaskintest 2 klar.";
                    case AvailableLanguages.Turkish: return "ikinci test basarılı.";
                    case AvailableLanguages.Czech: return "Druhý test bagru je vpořádku";
                    case AvailableLanguages.Polish: return "Drugi test koparki OK.";
                    // Reached only for values outside the fifteen listed languages. It returns the
                    // same English sentence as the English case.
                    default: return "Second excavator test succesful.";
                }
            }
        }
    }
}
