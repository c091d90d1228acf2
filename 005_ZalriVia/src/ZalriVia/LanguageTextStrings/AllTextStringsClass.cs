/*
 * Supplies the on-screen instruction, status and question texts for a bucket calibration and
 * sensor troubleshooting flow, with one read-only property per message and each property
 * translated into the languages of the AvailableLanguages enumeration. Every getter switches on
 * the shared enumAvailableLanguages value held elsewhere in this partial class, so setting that
 * one value changes the language of every text here on its next read. Nothing is cached: each get
 * builds its answer from the current language. Each switch also has a default branch with the
 * English sentence, which any language value without its own case receives. The measuring
 * instructions form two sets of three bucket positions, alongside retry, success, continue, title
 * and sensor-direction texts.
 */
namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Instruction to retract the arm and measure from the artic boom bolt to the bucket bolt,
        /// then press Next. Like every property in this class, it computes the string on each get
        /// from enumAvailableLanguages. A caller that stores the returned string keeps the old
        /// language after a switch until it reads the property again.
        /// </summary>
        internal string TroubleShoot_MoveArmIn_BB_ABB
        {
            get
            {
                // The default label sits among the cases, but in C# its position has no effect. It
                // is taken only when no listed case matches, so Czech still gets the Czech text.
                // Any value without a case of its own, including an undefined integer cast to
                // AvailableLanguages, gets the English sentence. Every branch returns, so no
                // branch falls through and no return is needed after the switch. Removing the
                // default would make the compiler reject the getter, because not every path would
                // then return a value.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Zavřete násadu a změřte vzdálenost mezi čepem pomocného ramene a čepem lžice. Poté stlačte 'Další'";
                    default:
                        return "Retract the arm and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Dra stikka inn. Mål avstand mellom bolt til delt bom og skuffebolt. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Vik in stickan. Mät längden mellan skoptappen och tappen för delade bomen. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Træk gravearmen ind. Mål afstanden mellem bolt til delt bom og skovlbolt. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel einziehen. Abstand zwischen Bolzen für Verstellausleger und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Trek de arm helemaal in. Meet knikgiekpen->bakpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Vedä kaivuupuomia ja mittaa taittuvan puomin pultin ja kauhan pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Retraiga el brazo y mida la dist. entre perno/pluma articulada y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Refremez le bras et mesurez la distance entre le boulon de la fléche et le boulon du godet.Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Chiudi il braccio e misura la dist. tra il perno del artic boom e il perno della benna. premi avanti";
                    case AvailableLanguages.Russian:
                        return "Задвиньте цилиндр рукояти и измерьте расстояние между болтом сочлененной стрелы и болтом ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "Kolu geri al ve  bom pimi ve kova pimi arasındaki mesafeyi olc.ileri ye bas.";
                    // Polish returns the same English sentence as the default branch, so Polish
                    // and unlisted languages see identical text for this message.
                    case AvailableLanguages.Polish:
                        return "Retract the arm and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Korean:
                        return "스틱을 접고 관절식 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                }
            }
        }

        /// <summary>
        /// First of three instructions that share one measurement, from the control arm bolt to the
        /// web bolt, with the bucket extended fully. TroubleShoot_BucketStraightDownTestThree and
        /// TroubleShoot_TakeFullyInTestThree ask for the same distance with the bucket lowered
        /// straight down and retracted fully. The three texts differ only in the bucket position
        /// they name, so a wording change to the measured points belongs in all three.
        /// </summary>
        internal string TroubleShoot_ExtendBucketFullyTestThree
        {
            get
            {
                // As in the other getters, the language is read at the moment of the get. Each
                // case, including default, returns directly, so adding a language means adding one
                // case with its own return and nothing else in this property.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Otevřete lžici co nejvíce a změřte vzdálenost mezi čepem kosti čepem zdvihu lžice. Poté stlačte 'Další'";
                    default:
                        return "Extend bucket fully and measure the distance between the control arm bolt and the web bolt. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Legg skuffa helt ut. Mål avstanden mellom kontrollarmbolten og bolten til weben. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Öppna skopan fullt. Mät längden mellan tappen för kontrollänken och tappen för weben. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Lægskovlen helt ud. Mål afstanden mellem gravearmsledbolten og skovlbolt-H-link";
                    case AvailableLanguages.Deutsch:
                        return "Löffel ganz ausfahren. Abstand zwischen Kontrollarmbolzen und Webbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Open de bak helemaal. Meet lummelstukpen->webconnectorpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Ojenna kauha kokonaan ja mittaa välilevyn ja istukan välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Extienda el cazo completamente y mida la dist. entre perno/brazo y perno/web. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Ouvrez à fond le godet et mesurez la distance entre le boulon du bras de controle et le boulon WEB.";
                    case AvailableLanguages.Italian:
                        return "Apri tutta la benna e misura la distanza tra il perno del leveraggio e il perno del leveraggio benna. premi avanti";
                    case AvailableLanguages.Russian:
                        return "";
                    case AvailableLanguages.Turkish:
                        return "kovayı tamamen uzat ve kontrol kol ve web arasındaki mesafeyi olc.Ileri ye bas.";
                    // Polish again repeats the English default sentence word for word. Giving
                    // Polish its own text needs only a change to this return, since the case
                    // already exists and is matched before default is considered.
                    case AvailableLanguages.Polish:
                        return "Extend bucket fully and measure the distance between the control arm bolt and the web bolt. Press Next.";
                    case AvailableLanguages.Korean:
                        return "버켓을 완전히 펴고 가이드링크 볼트와 웹 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                }
            }
        }

        /// <summary>
        /// Second position of the control-arm-bolt-to-web-bolt set: the bucket is lowered straight
        /// down before measuring. It uses the same switch layout as its neighbours, so the English
        /// default and the list of cases line up with TroubleShoot_ExtendBucketFullyTestThree and
        /// TroubleShoot_TakeFullyInTestThree.
        /// </summary>
        internal string TroubleShoot_BucketStraightDownTestThree
        {
            get
            {
                // Switches on the shared language value. Each case maps one enum member to one
                // literal, and the default carries the English text for values with no case.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Zavřete lžici do svislé polohy a změřte vzdálenost mezi čepem kosti a čepem zdvihu lžice. poté stlačte 'Další'";
                    default:
                        return "Lower the bucket straight down and measure the distance between the control arm bolt and the web bolt. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Sett skufferadien nedover. Mål avstanden mellom kontrollarmbolten og bolten til weben. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Placera skopan neråt. Mät längden mellan tappen för kontrollänken och tappen för weben. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Sæt bagkanten af skovlen ned. Mål afstanden mellem gravearmsbolten og skovlbolt-H-link";
                    case AvailableLanguages.Deutsch:
                        return "Löffelradius senkrecht stellen. Abstand zwischen Kontrollarmbolzen und Webbolzen messen.";
                    case AvailableLanguages.Dutch:
                        return "Zet de bak recht naar beneden. Meet lummelstukpen->webconnectorpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Laske kauha suoraan alaspäin ja mittaa välilevyn ja istukan välisen pultin etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Baje el cazo y mida la dist. entre perno/brazo y perno/web. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Abaissez le godet droit et mesurez la distance entre le boulon du bras de controle et le boulon WEB.";
                    case AvailableLanguages.Italian:
                        return "Metti la benna di piatto e misura la dist. tra il perno del leveraggio e il perno del leveraggio benna. premi avanti";
                    case AvailableLanguages.Russian:
                        return "";
                    case AvailableLanguages.Turkish:
                        return "kovayı asagı dogru indir ve kontrol kol ve web arasındaki mesafeyi olc.ileri ye bas.";
                    // Polish returns the same English sentence as the default branch for this
                    // position too.
                    case AvailableLanguages.Polish:
                        return "Lower the bucket straight down and measure the distance between the control arm bolt and the web bolt. Press Next.";
                    case AvailableLanguages.Korean:
                        return "버켓을 연직으로 내리고 가이드링크 볼트와 웹 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                }
            }
        }

        /// <summary>
        /// Third position of the control-arm-bolt-to-web-bolt set: the bucket is retracted fully
        /// before measuring. Together with the extended and straight-down texts, it covers the
        /// bucket's full travel.
        /// </summary>
        internal string TroubleShoot_TakeFullyInTestThree
        {
            get
            {
                // Same language dispatch as the two preceding instructions. Every listed case
                // returns its own literal, and default returns the English one.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Zavřete lžici co nejvíce a změřte vzdálenost mezi čepem kosti a čepem zdvihu lžice. Poté stlačte 'Další'";
                    default:
                        return "Retract the bucket fully and measure the distance between the control arm bolt and the web bolt. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Trekk skuffa helt inn. Mål avstanden mellom kontrollarmbolten og bolten til weben. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Vik in skopan helt. Mät längden mellan tappen för kontrollänken och tappen för weben. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Træk skovlen helt ind. Mål afstanden mellem Gravearmsled bolt og bolten til skovlbolt-H-link. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Abstand zwischen Kontrollarmbolzen und Webbolzen messen.";
                    case AvailableLanguages.Dutch:
                        return "Doe de bak helemaal dicht. Meet lummelstukpen->webconnectorpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Vedä kauha kokonaan sisään ja mittaa välilevyn ja istukan välisen pultin etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Retraiga el cazo completamente y mida la dist. entre perno/brazo y perno/web. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Refermer à fond le godet et mesurez la distance entre Le boulon du bras de controle et le boulon WEB.";
                    case AvailableLanguages.Italian:
                        return "Chiudi tutta la benna e misura la dist. tra il perno del leveraggio e il perno del leveraggio benna. premi avanti";
                    case AvailableLanguages.Russian:
                        return "";
                    case AvailableLanguages.Turkish:
                        return "kovayı tamamen geri cek ve kontrol kol ve web arasındaki mesafeyi olc.ileri ye bas.";
                    // The Polish entry is the English default sentence, so Polish users see
                    // English for this step.
                    case AvailableLanguages.Polish:
                        return "Retract the bucket fully and measure the distance between the control arm bolt and the web bolt. Press Next.";
                    case AvailableLanguages.Korean:
                        return "버켓을 완전히 접고 가이드링크 볼트와 웹 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                }
            }
        }

        /// <summary>
        /// Retry message for the first bucket test. It is shorter than the measuring instructions
        /// and carries no "Press Next" part, so it reads as a status line rather than a step to
        /// perform. Its counterpart for the second test is
        /// TroubleShoot_TellWhatToDoWhenWrongBucketTestTwo, which follows the same switch layout.
        /// </summary>
        internal string TroubleShoot_TellWhatToDoWhenWrongBucketTestOne
        {
            get
            {
                // The enum value picks the literal. The default branch returns the English retry
                // text for any language without a case.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Proveďte první test lžice znovu.";
                    default:
                        return "Do the first bucket test again";
                    case AvailableLanguages.Norwegian:
                        return "Ta 1. Skuffe test på nytt";
                    case AvailableLanguages.Swedish:
                        return "Gör skoptest 1 ytterliggare en gång.";
                    case AvailableLanguages.Danish:
                        return "Tag første skovltest igen";
                    case AvailableLanguages.Deutsch:
                        return "1. Löffeltest wiederholen.";
                    case AvailableLanguages.Dutch:
                        return "Doe de 1e bak-test opnieuw";
                    case AvailableLanguages.Suomi:
                        return "Tee ensimmäinen kauhatesti uudelleen";
                    case AvailableLanguages.Espanol:
                        return "Realizar el primer test del cazo de nuevo.";
                    case AvailableLanguages.French:
                        return "Refaire le premier test du godet";
                    case AvailableLanguages.Italian:
                        return "fare il test della prima benna nuovamente";
                    case AvailableLanguages.Russian:
                        return "Сделайте тест первого ковша снова";
                    case AvailableLanguages.Turkish:
                        return "ilk kova testini tekrarla";
                    case AvailableLanguages.Polish:
                        return "Wykonaj test ³y¿ki ponownie";
                    case AvailableLanguages.Korean:
                        return "첫 번째 버켓 테스트 다시 실행";
                }
            }
        }

        /// <summary>
        /// Success message for the first bucket test, the positive counterpart to
        /// TroubleShoot_TellWhatToDoWhenWrongBucketTestOne. The class itself does not decide which
        /// of the two is shown; it only returns the text for the current language.
        /// </summary>
        internal string TroubleShoot_BucketTestOneSuccesful
        {
            get
            {
                // One return per language plus the English default, so the getter always yields a
                // non-null literal.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "První test lžice byl uspěšný.";
                    default:
                        return "First bucket test successful.";
                    case AvailableLanguages.Norwegian:
                        return "Første skuffe test bestått.";
                    case AvailableLanguages.Swedish:
                        return "Skoptest 1 klar.";
                    case AvailableLanguages.Danish:
                        return "Første skovltest er godkendt";
                    case AvailableLanguages.Deutsch:
                        return "Erster Löffeltest bestanden.";
                    case AvailableLanguages.Dutch:
                        return "1e bak-test succesvol.";
                    case AvailableLanguages.Suomi:
                        return "Ensimmäinen kauhatesti onnistui";
                    case AvailableLanguages.Espanol:
                        return "Pasado el primer test de cazo.";
                    case AvailableLanguages.French:
                        return "Premier test du godet réussi";
                    case AvailableLanguages.Italian:
                        return "Test prima benna ok";
                    case AvailableLanguages.Russian:
                        return "Тест первого ковша - успешно.";
                    case AvailableLanguages.Turkish:
                        return "ilk kova testi basarılı";
                    case AvailableLanguages.Polish:
                        return "Pierwszy test ³y¿ki OK.";
                    case AvailableLanguages.Korean:
                        return "첫 번째 버켓 테스트 성공.";
                }
            }
        }

        /// <summary>
        /// Prompt to carry on with the first bucket test. Like the other texts, it is looked up by
        /// language on every get. It is kept separate from the retry and success messages so each
        /// can be worded on its own per language.
        /// </summary>
        internal string TroubleShoot_ContinueWithBucketTestOne
        {
            get
            {
                // Each case returns its own literal. The default branch returns the English prompt
                // for any language with no case here.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Pokračujte s prvním testem lžice.";
                    default:
                        return "Continue with the first bucket test.";
                    case AvailableLanguages.Norwegian:
                        return "Fortsett med skuffe test nummer en";
                    case AvailableLanguages.Swedish:
                        return "Fortsätt med skoptest 1.";
                    case AvailableLanguages.Danish:
                        return "Fortsæt med skovltest nr 1.";
                    case AvailableLanguages.Deutsch:
                        return "Mit Löffeltest Nummer eins fortfahren";
                    case AvailableLanguages.Dutch:
                        return "Ga door met de 1e bak-test";
                    case AvailableLanguages.Suomi:
                        return "Jatka ensimmäisellä kauhatestillä";
                    case AvailableLanguages.Espanol:
                        return "Continuar con el primer test de cazo.";
                    case AvailableLanguages.French:
                        return "Continuez par le premier test du godet.";
                    case AvailableLanguages.Italian:
                        return "Continua con il test della prima benna";
                    case AvailableLanguages.Russian:
                        return "Продолжить с теста первого ковша.";
                    case AvailableLanguages.Turkish:
                        return "ilk kova testi ile devam et.";
                    case AvailableLanguages.Polish:
                        return "Kontynuuj z pierwszym testem ³y¿ki.";
                    case AvailableLanguages.Korean:
                        return "연속으로 첫 번째 버켓 테스트.";
                }
            }
        }

        /// <summary>
        /// First of three instructions for the second bucket test, which measures from the control
        /// arm bolt to the bucket tip rather than to the web bolt, with the bucket extended fully.
        /// TroubleShoot_BucketStraightDownBucketTestTwo and TroubleShoot_TakeFullyInBucketTestTwo
        /// cover the straight-down and fully retracted positions with the same measured points.
        /// </summary>
        internal string TroubleShoot_ExtendBucketFullyBucketTestTwo
        {
            get
            {
                // Dispatch on the shared language value. Unlike several other instructions in this
                // class, Polish has a text of its own here instead of the English sentence.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Otevřete lžici co nejvíce a změře vzdálenost mezi čepem kosti a čepem lžice. Poté stlačte 'Další'";
                    default:
                        return "Extend bucket fully and measure the distance between the control arm bolt and the bucket tip. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Legg skuffa helt ut. Mål avstanden mellom kontrollarmbolten og skuffetippen. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Öppna skopan fullt. Mät avståndet mellan kontrollänkstappen och skopspetsen. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Sæt skovlen helt ud. Mål afstanden mellem gravearmsledbolt og skovlens forkant. Tryk næste";
                    case AvailableLanguages.Deutsch:
                        return "Löffel ganz ausfahren. Abstand zwischen Kontrollarmbolzen und Löffelspitze messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Open de bak helemaal. Meet lummelstukpen->bakpunt. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Ojenna kauha kokonaan ja mittaa välilevyn pultin ja kauhan kärjen välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Extienda el cazo completamente y mida la dist. entre perno/brazo y punta de cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Ouvrez le godet à fond et mesurez la distance le boulon du bras de control et l'extrémité du godet.Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Apri tutta la benna e misura la dist. tra il perno del leveraggio e la punta della benna. Premi avanti";
                    case AvailableLanguages.Russian:
                        return "Выдвиньте цилиндр ковша полностью и измерьте расстояние между болтом телескоп. рукояти и краем ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "kovayı tamamen uzat ve kontrol kol ve kova ucu arasındaki mesafeyi olc.ileri ye bas.";
                    case AvailableLanguages.Polish:
                        return "Otwórz maksymalnie ³y¿kê i zmierz dystans pomiedzy swo¿niem a punktem kontrolnym. Wciœnij Nastêpny.";
                    case AvailableLanguages.Korean:
                        return "버켓을 완전히 펴고 가이드링크 볼트와 버켓 팁의 거리를 측정하세요. '다음'을 누르세요.";
                }
            }
        }

        /// <summary>
        /// Second position of the control-arm-bolt-to-bucket-tip set: the bucket is lowered
        /// straight down. It parallels TroubleShoot_BucketStraightDownTestThree, which names the
        /// same position but measures to the web bolt.
        /// </summary>
        internal string TroubleShoot_BucketStraightDownBucketTestTwo
        {
            get
            {
                // Each case returns directly. The English sentence in default also serves Polish,
                // which repeats it below.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Zavřete lžici do svislé polohy a změřte vzdálenost mezi čepem kosti a čepem lžice. Poté stlačte 'Další'";
                    default:
                        return "Lower the bucket straight down and measure the distance between the control arm bolt and the bucket tip. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Sett skuffa rett ned. Mål avstanden mellom kontrollarmbolten og skuffetippen. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Placera skopan rakt ner. Mät avståndet mellan kontrollänkstappen och skopspetsen. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "sæt skovlen lige ned. Mål afstanden mellem gravearmsledbolt og skovlens forkant. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Löffel gerade nach unten stellen. Abstand zwischen Kontrollarmbolzen und Löffelspitze messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Zet de bak recht naar beneden. Meet lummelstukpen->bakpunt. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Laske kauha suoraan alaspäin ja mittaa välilevyn pultin ja kauha kärjen välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Baje el cazo y mida la dist. entre perno/brazo y punta de cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Abaisser le godet droit et mesurer la distance entre le boulon du bras de controle et l'extrémité du godet. Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Metti la benna di piatto e misura la dist. tra il perno del leveraggio e la punta della benna. premi avanti";
                    case AvailableLanguages.Russian:
                        return "Опустите ковш прямо вниз и измерьте расстояние между болтом телескоп. рукояти и краем ковша. Нажмите Далее. ";
                    case AvailableLanguages.Turkish:
                        return "kovayı asagı dogru indir ve kontrol kol ve kova ucu arasındaki mesafeyi olc.ileri ye bas.";
                    // Polish returns the English default sentence for this step.
                    case AvailableLanguages.Polish:
                        return "Lower the bucket straight down and measure the distance between the control arm bolt and the bucket tip. Press Next.";
                    case AvailableLanguages.Korean:
                        return "버켓을 연직으로 내리고 가이드링크 볼트와 버켓 팁의 거리를 측정하세요. 다음'을 누르세요.";
                }
            }
        }

        /// <summary>
        /// Third position of the control-arm-bolt-to-bucket-tip set: the bucket is retracted fully.
        /// It parallels TroubleShoot_TakeFullyInTestThree, which differs in measuring to the web
        /// bolt.
        /// </summary>
        internal string TroubleShoot_TakeFullyInBucketTestTwo
        {
            get
            {
                // Same layout as the other two texts of this set. A new language needs a case
                // added in each of the three properties, or it falls back to the English default
                // in whichever one lacks it.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Zavřete lžici co nejvíce a změřte vzdálenost mezi čepem kosti a čepem lžice. Poté stlačte 'Další'";
                    default:
                        return "Retract the bucket fully and measure the distance between the control arm bolt and the bucket tip. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Trekk skuffa helt inn. Mål avstanden mellom kontrollarmbolten og skuffetippen. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Vik in skopan helt. Mät avståndet mellan kontrollänkstappen och skopspetsen. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Træk skovlen helt ind. Mål afstanden mellem gravearmsledbolt og skovlens forkant. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Löffel ganz einfahren. Abstand zwischen Kontrollarmbolzen und Löffelspitze messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Doe de bak helemaal dicht. Meet lummelstukpen->bakpunt. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Vedä kauha kokonaan sisään ja mittaa välilevyn pultin ja kauha kärjen välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Retraiga el cazo completamente y mida la dist. entre perno/brazo y punta de cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Refermez à fond le godet et mesurez la distance entre le boulon du bras et l'extrémité du godet.Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Chiudi tutta la benna e misura la dist tra il perno del leveraggio e la punta della benna. premi avanti";
                    case AvailableLanguages.Russian:
                        return "Втяните полностью цилиндр ковша и измерьте расстояние между болтом телескоп. рукояти и краем ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "kovayı tamamen geri cek  ve kontrol kol ve kova ucu arasındaki mesafeyi olc. ileri ye bas.";
                    // Polish shows the English default sentence for this step.
                    case AvailableLanguages.Polish:
                        return "Retract the bucket fully and measure the distance between the control arm bolt and the bucket tip. Press Next.";
                    case AvailableLanguages.Korean:
                        return "버켓을 완전히 접고 가이드링크 볼트와 버켓 팁의 거리를 측정하세요. '다음'을 누르세요.";
                }
            }
        }

        /// <summary>
        /// Retry message for the second bucket test, built the same way as
        /// TroubleShoot_TellWhatToDoWhenWrongBucketTestOne. Only the test number differs between
        /// the two, so corrections to one usually apply to the other.
        /// </summary>
        internal string TroubleShoot_TellWhatToDoWhenWrongBucketTestTwo
        {
            get
            {
                // The English default covers every language value without a case of its own.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Proveďte druhý test lžice znovu.";
                    default:
                        return "Do the second bucket test again";
                    case AvailableLanguages.Norwegian:
                        return "Ta 2. Skuffe test på nytt";
                    case AvailableLanguages.Swedish:
                        return "Gör skoptest 2 ytterliggare en gång.";
                    case AvailableLanguages.Danish:
                        return "Tag 2. skovltest igen";
                    case AvailableLanguages.Deutsch:
                        return "2. Löffeltest wiederholen.";
                    case AvailableLanguages.Dutch:
                        return "Doe de 2e bak-test opnieuw";
                    case AvailableLanguages.Suomi:
                        return "Tee toinen kauhatesti uudelleen";
                    case AvailableLanguages.Espanol:
                        return "Realizar el segundo test del cazo de nuevo.";
                    case AvailableLanguages.French:
                        return "Refaire le deuxième test du godet";
                    case AvailableLanguages.Italian:
                        return "Fare il test della seconda benna nuovamente";
                    case AvailableLanguages.Russian:
                        return "Сделайте тест второго ковша снова";
                    case AvailableLanguages.Turkish:
                        return "ikinci kova testini tekrarla.";
                    case AvailableLanguages.Polish:
                        return "Wykonaj kolejny test ³y¿ki";
                    case AvailableLanguages.Korean:
                        return "두 번째 버켓 테스트 다시 실행";
                }
            }
        }

        /// <summary>
        /// Success message for the second bucket test, paired with
        /// TroubleShoot_TellWhatToDoWhenWrongBucketTestTwo. As with the first test, the choice
        /// between success and retry is made by the caller, not here.
        /// </summary>
        internal string TroubleShoot_BucketTestTwoSuccesful
        {
            get
            {
                // One literal per listed language, and the English text in default for the rest.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Druhý test lžíce byl úspěšný.";
                    default:
                        return "Second buckettest passed";
                    case AvailableLanguages.Norwegian:
                        return "Andre skuffetest bestått.";
                    case AvailableLanguages.Swedish:
                        return "Skoptest 2 klar.";
                    case AvailableLanguages.Danish:
                        return "Anden skovltest er godkendt";
                    case AvailableLanguages.Deutsch:
                        return "Zweiter Löffeltest bestanden.";
                    case AvailableLanguages.Dutch:
                        return "2e bak-test succesvol";
                    case AvailableLanguages.Suomi:
                        return "Toinen kauhatesti läpäisty";
                    case AvailableLanguages.Espanol:
                        return "Pasado el segundo test de cazo.";
                    case AvailableLanguages.French:
                        return "Deuxième test du godet réussi";
                    case AvailableLanguages.Italian:
                        return "Test Seconda benna ok";
                    case AvailableLanguages.Russian:
                        return "Тест второго ковша пройден";
                    case AvailableLanguages.Turkish:
                        return "ikinci kova testi gecti";
                    case AvailableLanguages.Polish:
                        return "Kolejny test ³y¿ki OK";
                    case AvailableLanguages.Korean:
                        return "두 번째 버켓 테스트 성공.";
                }
            }
        }

        /// <summary>
        /// Heading text naming the bucket calibration as a whole. It is a short label with no
        /// instruction or question in it, and it is looked up by language on every get like the
        /// rest.
        /// </summary>
        internal string TroubleShoot_BucketCalibration
        {
            get
            {
                // Each listed language returns its own label. Unlisted values get the English
                // default label.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Kalibrace lžice";
                    default:
                        return "Calibration of bucket";
                    case AvailableLanguages.Norwegian:
                        return "Kalibrering av skuffe";
                    case AvailableLanguages.Swedish:
                        return "Kalibrering av skopa.";
                    case AvailableLanguages.Danish:
                        return "Kalibrering af skovlen";
                    case AvailableLanguages.Deutsch:
                        return "Kalibrierung der Löffel";
                    case AvailableLanguages.Dutch:
                        return "Kalibratie vd bak";
                    case AvailableLanguages.Suomi:
                        return "Kauhan kalibrointi";
                    case AvailableLanguages.Espanol:
                        return "Calibración de cazo";
                    case AvailableLanguages.French:
                        return "Calibration du godet";
                    case AvailableLanguages.Italian:
                        return "Calibrazione benna";
                    case AvailableLanguages.Russian:
                        return "Калибровка ковша";
                    case AvailableLanguages.Turkish:
                        return "kova kalibrasyonu.";
                    case AvailableLanguages.Polish:
                        return "Kalibracja ³y¿ki";
                    case AvailableLanguages.Korean:
                        return "버켓 켈리브레이션";
                }
            }
        }

        /// <summary>
        /// Question asking the operator to move the boom and confirm that the boom drawn on screen
        /// moves the same way. Unlike the measuring texts, it ends in a question rather than a
        /// request to press Next. It has a twin for the articulated boom,
        /// TroubleShoot_CheckArticBoomSensorDirection.
        /// </summary>
        internal string TroubleShoot_CheckBoomSensorDirection
        {
            get
            {
                // Dispatch on the current language. Every case returns a full question, and
                // default returns the English one.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Pohněte ramenem a zkontrolujte zda se rameno pohybuje na obrazovce stejným směrem.";
                    default:
                        return "Move the boom. Does the boom on the screen move in the same direction?";
                    case AvailableLanguages.Norwegian:
                        return "Beveg bommen. Beveger bommen på skjermen seg i samme retning?";
                    case AvailableLanguages.Swedish:
                        return "Rör bomen. Rör sig bomen på skärmen åt samma håll?";
                    case AvailableLanguages.Danish:
                        return "Bevæg bommen. Bevæger bommen på skærmen sig i samme retning?";
                    case AvailableLanguages.Deutsch:
                        return "Ausleger bewegen. Bewegt sich der Ausleger auf dem Bildschirm in die gleiche Richtung?";
                    case AvailableLanguages.Dutch:
                        return "Beweeg de giek. Beweegt de giek op het scherm in dezelfde richting?";
                    case AvailableLanguages.Suomi:
                        return "Liikuta puomia. Liikkuuko puomi näytöllä samaan suuntaan?";
                    case AvailableLanguages.Espanol:
                        return "Mueva la pluma. ¿En la pantalla se mueve en la misma dirección?.";
                    case AvailableLanguages.French:
                        return "Bougez la fléche.Est ce que la fléche bouge dans la même direction à l'écran?";
                    case AvailableLanguages.Italian:
                        return "Muovi il boom. Nello schermo si muove nella stessa direzione?";
                    case AvailableLanguages.Russian:
                        return "Передвиньте стрелу. Стрела на экране двигается в том же направлении?";
                    case AvailableLanguages.Turkish:
                        return "bomu hareket ettir. Ekrandaki bom aynı yondemi ilerliyor?";
                    case AvailableLanguages.Polish:
                        return "Poruszaj wysiêgnikiem. Czy wysiêgnik porusz¹ siê na ekranie w ten sam sposób?";
                    case AvailableLanguages.Korean:
                        return "붐을 움직이세요. 화면에서 동일한 방향으로 움직입니까?";
                }
            }
        }

        /// <summary>
        /// Same direction check as TroubleShoot_CheckBoomSensorDirection, but for the artic boom.
        /// The two share one sentence shape in every language, so wording fixes in one usually
        /// belong in the other.
        /// </summary>
        internal string TroubleShoot_CheckArticBoomSensorDirection
        {
            get
            {
                // Returns the text for the current enumAvailableLanguages value. Values without a
                // case, including undefined ones, get the English question from default.
                switch (enumAvailableLanguages)
                {

                    case AvailableLanguages.Czech:
                        return "Pohněte pomocnýma ramenema a zkontrolujte zda se pomocné rameno pohybuje na obrazovce stejným směrem.";
                    default:
                        return "Move the artic boom. Does the artic boom on the screen move in the same direction?";
                    case AvailableLanguages.Norwegian:
                        return "Beveg den delte bommen. Beveger den delte bommen på skjermen seg i samme retning?";
                    case AvailableLanguages.Swedish:
                        return "Rör den delade bomen. Rör sig den delade bomen på skärmen åt samma håll?";
                    case AvailableLanguages.Danish:
                        return "Bevæg den delte bom. Bevæger den delte bom på skærmen sig i samme retning?";
                    case AvailableLanguages.Deutsch:
                        return "Verstellausleger bewegen. Bewegt sich der Verstellausleger auf dem Bildschirm in die gleiche Richtung?";
                    case AvailableLanguages.Dutch:
                        return "Beweeg de knikgiek. Beweegt de knikgiek op het scherm in dezelfde richting? ";
                    case AvailableLanguages.Suomi:
                        return "Liikuta taittuvaa pääpuomia. Liikkuuko taittuva pääpuomi samaan suuntaan näytöllä?";
                    case AvailableLanguages.Espanol:
                        return "Mueva la pluma articulada. ¿En la pantalla se mueve en la misma dirección?.";
                    case AvailableLanguages.French:
                        return "Bougez la fléche articulée. Est ce que la fléche articulé bouge dans la même direction à l'écran?";
                    case AvailableLanguages.Italian:
                        return "Muovi l'artic boom. Nello schermo si muove nella stessa direzione?";
                    case AvailableLanguages.Russian:
                        return "Передвиньте сочлененную стрелу. Стрела на экране двигается в том же направлении?";
                    case AvailableLanguages.Turkish:
                        return "İlave bomu hareket ettir. Ekrandaki ilave bom aynı yonde mi ilerliyor.";
                    case AvailableLanguages.Polish:
                        return "Poruszaj wysiegnikiem poziomym. Czy porusz¹ siê na ekranie w ten sam sposób?";
                    case AvailableLanguages.Korean:
                        return "관절식 붐을 움직이세요. 화면에서 동일한 방향으로 움직입니까?";
                }
            }
        }

    }
}
