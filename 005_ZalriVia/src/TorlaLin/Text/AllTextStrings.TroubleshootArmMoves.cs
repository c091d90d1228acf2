/*
 * Supplies the operator-facing text for a troubleshooting sequence: move the arm or the artic boom
 * into a given position, measure the distance between two bolts and press Next, plus short labels
 * for repeat bucket and excavator tests and messages for a sensor direction check. Every property
 * is a get-only accessor that reads SelectedLanguage at the moment it is called and picks a
 * literal through a switch over AvailableLanguages. Nothing is cached, so a language change shows
 * on the next read and callers may read these properties in any order. Every switch ends in a
 * default that returns the English wording, so each property yields a non-null string for any enum
 * value, including one that has no case of its own.
 */
using ZalriVia;
namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Prompt asking the user to verify the system. The English case and the default hold the
        /// same literal, so editing one without the other makes English read differently from every
        /// language that falls through to the default.
        /// </summary>
        public string TroubleShoot_GoToTheVerifyMenu
        {
            get
            {
                // The switch is evaluated again on every get, so two reads around a language
                // change can return different strings. Callers that keep the result in a variable
                // will not see the new language.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Prøv å kontrollere systemet";
                    case AvailableLanguages.English: return "Try to verify the system";
                    case AvailableLanguages.Deutsch: return "Versuchen Sie eine Kontrolle des Systems";
                    case AvailableLanguages.Swedish: return "Prova att kontrollera systemet.";
                    case AvailableLanguages.Danish: return "Prøv at godkende systemet";
                    case AvailableLanguages.Dutch: return "Probeer het systeem te controleren";
                    case AvailableLanguages.Suomi: return "Yritä tarkastaa järjestelmä";
                    case AvailableLanguages.Czech: return "Zkuste ověřit system";
                    case AvailableLanguages.Espanol: return "Intente verificar el sistema.";
                    case AvailableLanguages.French: return "Essayer de vérifier le système";
                    case AvailableLanguages.Italian: return "prova a verificare il sistema";
                    case AvailableLanguages.Russian: return "Попытка проверить систему";
                    case AvailableLanguages.Turkish: return "sistemi dogrulamaya calıs.";
                    case AvailableLanguages.Polish: return "Okreœl wersje systemy";
                    case AvailableLanguages.Korean: return "시스템 확인 시도";
                    // Reached for any AvailableLanguages value without a case above, and also for
                    // an integer cast to the enum that matches no member. This keeps the property
                    // from throwing or returning null.
                    default: return "Try to verify the system";
                }
            }
        }

        /// <summary>
        /// Instruction for the retracted-arm step: retract the arm, measure from the boom bolt to
        /// the bucket bolt, then press Next. TroubleShoot_MoveArmOut asks for the same measurement
        /// with the arm extended, so the wording of the two should stay parallel.
        /// </summary>
        public string TroubleShoot_MoveArmIn
        {
            get
            {
                // This switch has no Polish case. With Polish selected, the default branch runs
                // and the English sentence is shown.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Dra stikka inn. Mål avstand mellom bombolt og skuffebolt. Trykk neste.";
                    case AvailableLanguages.English: return "Retract the arm and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Deutsch: return "Stiel einziehen. Abstand zwischen Auslegerbolzen und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Swedish: return "Vik in stickan. Mät längden mellan skoptappen och bomtappen. Tryck nästa.";
                    case AvailableLanguages.Danish: return "Træk gravearmen ind. Mål afstanden mellem bombolt og skovlbolt. Tryk næste.";
                    case AvailableLanguages.Dutch: return "Trek de lepelsteel helemaal in. Meet giekpen->bakpen. Druk 'Volgende'.";
                    case AvailableLanguages.Suomi: return "Vedä kaivuupuomia ja mittaa puomin pultin ja kauhan pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Czech: return "Zavřete násadu co nejvice a změřte vzdálenost mezi čepem ramene a čepem lžíce. Poté stlačte 'Další'";
                    case AvailableLanguages.Espanol: return "Retraiga el brazo y mida la dist. entre perno/pluma y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French: return "Refermez le bras et mesurez la distance entre le boulon de la fléche et le boulon du godet.";
                    case AvailableLanguages.Italian: return "Chiudi il braccio e misura la dist. tra il perno del boom e il perno della benna. premi avanti";
                    case AvailableLanguages.Russian: return "Задвиньте цилиндр рукояти и измерьте расстояние между болтом стрелы и болтом ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish: return "kolu geri cek ve bom pimi ve kova pimi arasındaki mesafeyi olc.ileriye bas.";
                    case AvailableLanguages.Korean: return "스틱을 접고 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    // Must stay identical to the English case so that languages without a case,
                    // Polish here, get the same text as English users.
                    default: return "Retract the arm and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// Variant of TroubleShoot_MoveArmIn whose English text measures from the artic boom bolt
        /// instead of the boom bolt. Both properties exist side by side, and the caller decides
        /// which one fits the machine.
        /// </summary>
        public string TroubleShoot_MoveArmIn_BB_ABB
        {
            get
            {
                // Like TroubleShoot_MoveArmIn, this switch has no Polish case, so Polish gets the
                // English default. To add a translation, add a case here; changing the default
                // would alter the text for every language that lacks one.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Dra stikka inn. Mål avstand mellom bolt til delt bom og skuffebolt. Trykk neste.";
                    case AvailableLanguages.English: return "Retract the arm and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Deutsch: return "Stiel einziehen. Abstand zwischen Bolzen für Verstellausleger und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Swedish: return "Vik in stickan. Mät längden mellan skoptappen och tappen för delade bomen. Tryck nästa.";
                    case AvailableLanguages.Danish: return "Træk gravearmen ind. Mål afstanden mellem bolt til delt bom og skovlbolt. Tryk næste.";
                    case AvailableLanguages.Dutch: return "Trek de lepelsteel helemaal in. Meet knikgiekpen->bakpen. Druk 'Volgende'.";
                    case AvailableLanguages.Suomi: return "Vedä kaivuupuomia ja mittaa taittuvan puomin pultin ja kauhan pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Czech: return "Zavřete násadu a změřte vzdálenost mezi čepem pomocného ramene a čepem lžice. Poté stlačte 'Další'";
                    case AvailableLanguages.Espanol: return "Retraiga el brazo y mida la dist. entre perno/pluma articulada y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French: return "Refremez le bras et mesurez la distance entre le boulon de la fléche et le boulon du godet.Pressez suivant.";
                    case AvailableLanguages.Italian: return "Chiudi il braccio e misura la dist. tra il perno del artic boom e il perno della benna. premi avanti";
                    case AvailableLanguages.Russian: return "Задвиньте цилиндр рукояти и измерьте расстояние между болтом сочлененной стрелы и болтом ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish: return "Kolu geri al ve  bom pimi ve kova pimi arasındaki mesafeyi olc.ileri ye bas.";
                    case AvailableLanguages.Korean: return "스틱을 접고 관절식 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    // Matches the English case word for word, as with every default in this file.
                    default: return "Retract the arm and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// Extended-arm counterpart of TroubleShoot_MoveArmIn. It asks for the same
        /// boom-bolt-to-bucket-bolt distance with the arm put out instead of pulled in.
        /// </summary>
        public string TroubleShoot_MoveArmOut
        {
            get
            {
                // Polish has no case here either and resolves to the English default below.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Sett stikka utover. Mål avstand mellom bombolt og skuffebolt. Trykk neste.";
                    case AvailableLanguages.English: return "Extend the arm and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Deutsch: return "Stiel nach außen stellen. Abstand zwischen Auslegerbolzen und Löffelbolzen messe. Auf Weiter drücken.";
                    case AvailableLanguages.Swedish: return "Lägg ut stickan helt. Mät längden mellan skoptappen och bomtappen. Tryck nästa.";
                    case AvailableLanguages.Danish: return "Sæt gravearmen ud. Mål afstanden mellem bombolt og skovlbolt. Tryk næste.";
                    case AvailableLanguages.Dutch: return "Strek de lepelsteel. Meet giekpen->bakpen. Druk 'Volgende'.";
                    case AvailableLanguages.Suomi: return "Ojenna kaivuupuomi ja mittaa puomin pultin ja kauhan pultin välinen etäisyys.";
                    case AvailableLanguages.Czech: return "Otevřete násadu a změřte vzdalenost mezi čepem ramene a čepem lžíce. Poté stlačte 'Další'";
                    case AvailableLanguages.Espanol: return "Extienda el brazo y mida la dist. entre perno/pluma y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French: return "Etendez le bras et mesurez la distance entre le boulon de la fléche et le boulon du godet. Pressez suivant.";
                    case AvailableLanguages.Italian: return "Apri il braccio e misura la dist. tra il perno del boom e il perno della benna.premi avanti";
                    case AvailableLanguages.Russian: return "Выдвиньте цилиндр рукояти и измерьте расстояние между болтом стрелы и болтом ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish: return "kolu uzat ve bom pimi ve kova pimi arasındaki mesafeyi olc.ileri ye bas.";
                    case AvailableLanguages.Korean: return "스틱을 펴고 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    // English fallback for the extended-arm step, kept equal to the English case.
                    default: return "Extend the arm and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// Extended-arm counterpart of TroubleShoot_MoveArmIn_BB_ABB, measuring from the artic boom
        /// bolt to the bucket bolt.
        /// </summary>
        public string TroubleShoot_MoveArmOut_BB_ABB
        {
            get
            {
                // This switch lists neither French nor Polish, so both languages show the English
                // default. It is the only property in this file without a French case.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Sett stikka utover. Mål avstand mellom bolt til delt bom og skuffebolt. Trykk neste.";
                    case AvailableLanguages.English: return "Extend the arm and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Deutsch: return "Stiel nach außen stellen. Abstand zwischen Bolzen für Verstellausleger und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Swedish: return "Lägg ut stickan helt. Mät längden mellan skoptappen och tappen för delade bomen. Tryck nästa.";
                    case AvailableLanguages.Danish: return "Sæt gravearmen ud. Mål afstanden mellem bolt til delt bom og skovlbolt. Tryk næste.";
                    case AvailableLanguages.Dutch: return "Strek de lepelsteel. Meet knikgiekpen->bakpen. Druk 'Volgende'.";
                    case AvailableLanguages.Suomi: return "Ojenna kaivuupuomia ja mittaa taittuvan puomin pultin ja kauhan pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Czech: return "Otevřete násadu co nejvíce a změřte vzdálenost mezi čepem pomocného ramene a čepem lžíce. Poté stlačte 'Další'";
                    case AvailableLanguages.Espanol: return "Extienda el brazo y mida la dist. entre perno/pluma articulada y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.Italian: return "Apri il braccio e misura la dist. tra il perno del artic boom e il perno della benna. premi avanti";
                    case AvailableLanguages.Russian: return "Выдвиньте цилиндр рукояти и измерьте расстояние между болтом сочлененной стрелы и болтом ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish: return "kolu uzat ve bom pimi ve kova pimi aarsındaki mesafeyı olc.ileri ye bas.";
                    case AvailableLanguages.Korean: return "스틱을 펴고 관절식 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    // English text returned for French, Polish and any other value without a case
                    // above.
                    default: return "Extend the arm and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// Step for the artic boom itself. Unlike the arm steps above, which measure to the bucket
        /// bolt, the English text asks for the distance from the boom bolt to the arm bolt with the
        /// artic boom lowered.
        /// </summary>
        public string TroubleShoot_MoveArticBoomIn
        {
            get
            {
                // This switch has a case for each of the fifteen languages named in this file. The
                // default is reached only by AvailableLanguages values outside that set.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Sett den delte bommen i en nedre posisjon. Mål avstand mellom bombolt og skuffebolt. Trykk neste.";
                    case AvailableLanguages.English: return "Put the artic boom in a downward position and measure the distance between the boom bolt and the arm bolt. Press Next.";
                    case AvailableLanguages.Deutsch: return "Verstellausleger in niedrige Position fahren. Abstand zwischen Auslegerbolzen und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Swedish: return "Sänk ner den delade bomen. Mät avståndet mellan bomtappen och sticktappen. Tryck nästa.";
                    case AvailableLanguages.Danish: return "Sæt den delte bom i nederste position. Mål afstanden mellem bombolt og skovlbolt. Tryk næste";
                    case AvailableLanguages.Dutch: return "Zet de knikgiek in een neerwaartse positie. Meet giekpen->lepelsteelpen. Druk 'Volgende'.";
                    case AvailableLanguages.Suomi: return "Laita taittuva pääpuomi ala-asentoon ja mittaa pääpuomin pultin ja kaivuupuomin pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Czech: return "Přesuňte pomocné rameno do pozice dolů a změřte vzdálenost mezi čepem ramenem a čepem násady. Poté stlačte 'Další'";
                    case AvailableLanguages.Espanol: return "Ponga la pluma articulada en una posición hacia abajo y mida la dist. entre el perno/pluma y perno/brazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French: return "Mettez la fléche articulée en position basse et mesurez la distance entre le boulon de la fléche et le boulon du bras. Pressez suivant.";
                    case AvailableLanguages.Italian: return "Metti l'artic boom verso il basso e misura la distanza tra il perno del boom e il perno dello stick. Premi Avanti";
                    case AvailableLanguages.Russian: return "Направьте сочлененную стрелу вниз и измерьте расстояние между болтами стрелы и рукояти. Нажмите Далее.";
                    case AvailableLanguages.Turkish: return "bomu asagı bolgeye yerlestir ve bom pimi ve kol pimi arasındaki mesafeyi olc.ileriye bas.";
                    case AvailableLanguages.Polish: return "Opusc Artic boom i zmierzyæ odleg³oœæ miêdzy œrub¹ belki i œruby ramienia. Naciœnij przycisk Dalej.";
                    case AvailableLanguages.Korean: return "관절식 붐을 아래로 하고 붐 볼트와 스틱 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    default: return "Put the artic boom in a downward position and measure the distance between the boom bolt and the arm bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// Raised/extended counterpart of TroubleShoot_MoveArticBoomIn. In English it measures the
        /// same boom-bolt-to-arm-bolt distance with the artic boom extended.
        /// </summary>
        public string TroubleShoot_MoveArticBoomOut
        {
            get
            {
                // As with TroubleShoot_MoveArticBoomIn, all fifteen languages named in this file
                // have a case here.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Sett den delte bommen oppover. Mål avstand mellom bombolt og stikkebolt. Trykk neste.";
                    case AvailableLanguages.English: return "Extend the artic boom and measure the distance between the boom bolt and the arm bolt. Press Next.";
                    case AvailableLanguages.Deutsch: return "Verstellausleger nach oben ausfahren. Abstand zwischen Auslegerbolzen und Stielbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Swedish: return "Lyft upp den delade bommen. Mät avståndet mellan bomtappen och sticktappen. Tryck nästa.";
                    case AvailableLanguages.Danish: return "Sæt den delte bom op. mål afstanden mellem bombolt og gravearmbolt. Tryk næste.";
                    case AvailableLanguages.Dutch: return "Strek de knikgiek. Meet giekpen->lepelsteelpen. Druk 'Volgende'.";
                    case AvailableLanguages.Suomi: return "Ojenna taittuva puomi ja mittaa pääpuomin pultin ja kaivuupuomin pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Czech: return "Otevřete pomocné rameno a změřte vzdálenost mezi čepem ramene a čepem násady. Poté stlačte 'Další'";
                    case AvailableLanguages.Espanol: return "Extienda la pluma articulada y mida la dist. entre perno/pluma y perno/brazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French: return "Ouvrez la fléche articulée à fond et nesurez la distance entre le boulon de la flèche et le boulon du bras. Pressez suivant.";
                    case AvailableLanguages.Italian: return "Stendi l'artic boom e misura la distanza tra il perno del boom e il perno dello stick. Premi avanti";
                    case AvailableLanguages.Russian: return "Выдвиньте сочлененную стрелу и измерьте расстояние между болтами стрелы и рукояти. Нажмите Далее.";
                    case AvailableLanguages.Turkish: return "bomu uzatın ve bom ve kol arasındaki mesafeyi olc.ileriye bas.";
                    case AvailableLanguages.Polish: return "Podnies Artic boom i zmierzyæ odleg³oœæ miêdzy œrub¹ belki i œruby ramienia. Naciœnij przycisk Dalej.";
                    case AvailableLanguages.Korean: return "관절식 붐을 펴고 붐 볼트와 스틱 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    // English fallback for values outside the fifteen listed languages.
                    default: return "Extend the artic boom and measure the distance between the boom bolt and the arm bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// Short label rather than an instruction. Its length matters more than in the longer
        /// prompts if the caller places it where space is tight; most of the translations here stay
        /// within a few words.
        /// </summary>
        public string TroubleShoot_SecondBucketTest
        {
            get
            {
                // All fifteen named languages have a case. The default covers only other enum
                // values.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "2. Skuffe";
                    case AvailableLanguages.English: return "2nd Bucket";
                    case AvailableLanguages.Deutsch: return "Löffel";
                    case AvailableLanguages.Swedish: return "2. Skopa";
                    case AvailableLanguages.Danish: return "2. Skovl";
                    case AvailableLanguages.Dutch: return "2e Bak";
                    case AvailableLanguages.Suomi: return "Toinen kauha";
                    case AvailableLanguages.Czech: return "2. lžice";
                    case AvailableLanguages.Espanol: return "2º Test cazo";
                    case AvailableLanguages.French: return "2e Godet";
                    case AvailableLanguages.Italian: return "seconda benna";
                    case AvailableLanguages.Russian: return "2-й ковш";
                    case AvailableLanguages.Turkish: return "2nci kova";
                    case AvailableLanguages.Polish: return "Druga ³y¿ka";
                    case AvailableLanguages.Korean: return "두 번째 버켓";
                    // Equal to the English label, as the other defaults are.
                    default: return "2nd Bucket";
                }
            }
        }

        /// <summary>
        /// Short label for a second excavator test, parallel in form to
        /// TroubleShoot_SecondBucketTest. In most languages the two differ only in the noun after
        /// the ordinal.
        /// </summary>
        public string TroubleShoot_SecondExcavatorTest
        {
            get
            {
                // Same fifteen cases as TroubleShoot_SecondBucketTest, with the English label as
                // the default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "2. Gravemaskin";
                    case AvailableLanguages.English: return "2nd Excavator";
                    case AvailableLanguages.Deutsch: return "Bagger";
                    case AvailableLanguages.Swedish: return "2. Grävmaskin";
                    case AvailableLanguages.Danish: return "2. Gravemaskine";
                    case AvailableLanguages.Dutch: return "2e graafmachine";
                    case AvailableLanguages.Suomi: return "Toinen kaivinkone";
                    case AvailableLanguages.Czech: return "2. bagr";
                    case AvailableLanguages.Espanol: return "2º Test excavadora";
                    case AvailableLanguages.French: return "2e Pelle";
                    case AvailableLanguages.Italian: return "secondo escavatore";
                    case AvailableLanguages.Russian: return "2-й экскаватор";
                    case AvailableLanguages.Turkish: return "2nci ekskavator";
                    case AvailableLanguages.Polish: return "Druga koparka";
                    case AvailableLanguages.Korean: return "두 번째 굴삭기";
                    default: return "2nd Excavator";
                }
            }
        }

        /// <summary>
        /// The name uses "Troubleshoot" with a lowercase s, unlike its neighbours. C# identifiers
        /// are case-sensitive, so callers must use this exact spelling, and renaming it to match
        /// the others means updating every reference.
        /// </summary>
        public string Troubleshoot_SensorDirectionTest
        {
            get
            {
                // Every one of the fifteen named languages has a case, so only values outside that
                // set reach the default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Retning sensorer";
                    case AvailableLanguages.English: return "Sensor direction";
                    case AvailableLanguages.Deutsch: return "Richtung Sensoren";
                    case AvailableLanguages.Swedish: return "Sensororientering";
                    case AvailableLanguages.Danish: return "Retnings sensor";
                    case AvailableLanguages.Dutch: return "Sensor richting";
                    case AvailableLanguages.Suomi: return "Anturin suunta";
                    case AvailableLanguages.Czech: return "Test směru senzoru";
                    case AvailableLanguages.Espanol: return "Dirección de sensor";
                    case AvailableLanguages.French: return "Direction capteur";
                    case AvailableLanguages.Italian: return "Posizione/direzione sensore";
                    case AvailableLanguages.Russian: return "Направление датчика";
                    case AvailableLanguages.Turkish: return "sensor yonu";
                    case AvailableLanguages.Polish: return "Kierunek czujnika";
                    case AvailableLanguages.Korean: return "센서 방향";
                    // Same literal as the English case.
                    default: return "Sensor direction";
                }
            }
        }

        /// <summary>
        /// Message saying the sensor directions should now be OK and telling the user to continue
        /// with the first excavator test. Its text therefore refers to an excavator test sequence
        /// whose second run is labelled by TroubleShoot_SecondExcavatorTest.
        /// </summary>
        public string TroubleShoot_SensorDirectionTestSuccesful
        {
            get
            {
                // All fifteen named languages have a case. Any other enum value reaches the
                // default.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian: return "Retningen på sensorene skal nå være riktig. Fortsett med gravemaskin test en.";
                    case AvailableLanguages.English: return "The sensor directions should now be OK. Continue with the first excavator test.";
                    case AvailableLanguages.Deutsch: return "Die Richtung der Sensoren muss jetzt korrekt sein. Mit Baggertest eins fortfahren.";
                    case AvailableLanguages.Swedish: return "Orienteringen av sensorerna ska nu vara rätt. Fortsätt med grävmaskintest 1.";
                    case AvailableLanguages.Danish: return "Retning på sensor skal være rigtig. Fortsæt med gravemaskine test et.";
                    case AvailableLanguages.Dutch: return "De sensor richtingen moeten nu OK zijn. Ga door met de 1e graafmachine-test.";
                    case AvailableLanguages.Suomi: return "Anturiensuunnat pitäisivät nyt olla oikein. Jatka ensimmäisellä kaivinkonetestillä.";
                    case AvailableLanguages.Czech: return "Směr sensoru je nyní v pořádku. Pokračujte s prvním testem bagru.";
                    case AvailableLanguages.Espanol: return "La direcciones del sensor ahora deberían ser correctas. Continue con el primer test de excavadora.";
                    case AvailableLanguages.French: return "Les directions des capteurs doivent être OK maintenant. Continuez avec le premier test de pelle.";
                    case AvailableLanguages.Italian: return "la posiz. del sensore sembra essere corretta. Continua con il test del primo escavatore.";
                    case AvailableLanguages.Russian: return "Направления датчиков должны быть ОК. Продолжить с теста первого экскаватора.";
                    case AvailableLanguages.Turkish: return "sensor yonu şu anda OK olmalı,ilk ekskavator testi ile devam et.";
                    case AvailableLanguages.Polish: return "Kierunek czujnika powinien byæ prawid³owy. Kontynu³uj testy.";
                    case AvailableLanguages.Korean: return "센서 방향은 올바릅니다. 계속해서 첫 번째 굴삭기 테스트를 합니다.";
                    // English fallback, identical to the English case. Keep both in step when the
                    // wording changes.
                    default: return "The sensor directions should now be OK. Continue with the first excavator test.";
                }
            }
        }
    }
}
