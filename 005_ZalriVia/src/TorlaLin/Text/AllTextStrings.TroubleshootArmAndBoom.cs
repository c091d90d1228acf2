/*
 * Supplies the on-screen wording for the arm, articulated boom and boom calibration steps, plus
 * two prompts that ask the user to confirm an unusually large or small number, in whichever
 * language SelectedLanguage names. Every property follows the same shape: a switch over
 * SelectedLanguage returns a fixed literal for each listed AvailableLanguages value, and an
 * English sentence after the switch catches any value without a case. The getters hold no state
 * and change nothing, so they can be read in any order and any number of times. A change to
 * SelectedLanguage shows up on the very next read, because no result is cached.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Title text for the arm calibration procedure. For example, with SelectedLanguage set to
        /// AvailableLanguages.Deutsch the switch hits that case and returns the German title at
        /// once, without reaching the fallback below.
        /// </summary>
        public string TroubleShoot_ArmCalibration
        {
            get
            {
                // The switch has no default branch. Every case returns immediately, so control
                // leaves the switch only when SelectedLanguage matches none of the listed values.
                // That happens for an enum member with no case here, or for an integer cast to
                // AvailableLanguages that names no member. The return after the switch is what
                // keeps every path returning a string.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kalibrering av stikke";
                    // The English case returns the same literal as the fallback after the switch.
                    // If the English wording is edited, both places must change together, or
                    // English users and unmatched languages will see different text.
                    case AvailableLanguages.English:
                        return "Calibration of arm";
                    case AvailableLanguages.Czech:
                        return "Kalibrace násady";
                    case AvailableLanguages.Danish:
                        return "Kalibrering af gravearm";
                    case AvailableLanguages.Deutsch:
                        return "Kalibrierung des Stiels";
                    case AvailableLanguages.Dutch:
                        return "Kalibratie vd lepelsteel";
                    case AvailableLanguages.Espanol:
                        return "Calibración de brazo";
                    case AvailableLanguages.French:
                        return "Calibration du bras";
                    case AvailableLanguages.Italian:
                        return "Calibrazione stick";
                    case AvailableLanguages.Korean:
                        return "스틱 켈리브레이션";
                    case AvailableLanguages.Polish:
                        return "Calibracja ramienia";
                    case AvailableLanguages.Russian:
                        return "Калибровка рукояти";
                    case AvailableLanguages.Suomi:
                        return "Kaivuupuomin kalibrointi";
                    case AvailableLanguages.Swedish:
                        return "Kalibrering av sticka";
                    case AvailableLanguages.Turkish:
                        return "kol kalibrasyonu";
                }
                // Reached only when no case matched. It is a non-null literal, so a caller never
                // gets null or an empty string from this getter, even for an out-of-range enum
                // value.
                return "Calibration of arm";
            }
        }

        /// <summary>
        /// Text for the step where the user retracts the arm and then presses Next. It is built the
        /// same way as the title above: one switch lookup on SelectedLanguage with an English
        /// fallback, and no other input.
        /// </summary>
        public string TroubleShoot_ArmIn
        {
            get
            {
                // Each case is independent, so the order of the cases has no effect on the result.
                // A new language needs its own case added here and in every other property of this
                // class. Otherwise that language silently gets the English fallback text for this
                // one prompt while the other prompts are translated.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return ". Trekk inn stikka. Trykk neste.";
                    case AvailableLanguages.English:
                        return "Retract the arm. Press Next.";
                    case AvailableLanguages.Czech:
                        return "Zavřete násadu a stlačte 'Další'";
                    case AvailableLanguages.Danish:
                        return "Træk gravearmen ind. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel einziehen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Trek de lepelsteel naar u toe. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Retraiga el brazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Refermez le bras.Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Richiudi lo stick. Premi avanti";
                    case AvailableLanguages.Korean:
                        return "스틱을 접고 '다음'을 누르세요.";
                    case AvailableLanguages.Polish:
                        return "Cofnij ramie. Naciœnij przycisk Dalej.";
                    case AvailableLanguages.Russian:
                        return "Втяните цилиндр рукояти. Нажмите Далее.";
                    case AvailableLanguages.Suomi:
                        return "Vedä kaivuupuomi sisäänpäin kokonaan. Paina 'Seuraava'";
                    case AvailableLanguages.Swedish:
                        return "Dra in stickan, Tryck nästa.";
                    case AvailableLanguages.Turkish:
                        return "kolu geri cek.İleri ye bas.";
                }
                // Same English sentence as the English case above. Keep the two in step when
                // editing.
                return "Retract the arm. Press Next.";
            }
        }

        /// <summary>
        /// Text for the step where the arm is set roughly vertical before Next is pressed. Like the
        /// other step prompts, this getter holds no step counter or position data; it returns only
        /// words. Any sequencing of the calibration steps happens wherever these strings are shown.
        /// </summary>
        public string TroubleShoot_ArmMiddle
        {
            get
            {
                // For example, SelectedLanguage equal to AvailableLanguages.Swedish matches that
                // case and returns its literal. A value with no case, such as one added to the
                // enum later, drops through to the English line after the switch.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return ". Sett stikka ca i lodd. Trykk neste.";
                    case AvailableLanguages.English:
                        return "Position the arm more or less vertical. Press Next.";
                    case AvailableLanguages.Czech:
                        return "Pozice násady je víceméně svislá? Stlačte 'Další'";
                    case AvailableLanguages.Danish:
                        return "Sæt gravearmen i lod. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel. ca. senkrecht stellen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Zet de lepelsteel min of meer verticaal. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Ponga el brazo aproximadamente vertical. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Positionnez le bras a peu près vertical.Pressez suivant";
                    case AvailableLanguages.Italian:
                        return "Posiziona lo stick piu o meno verticale. Premi avanti";
                    case AvailableLanguages.Korean:
                        return "스틱을 연직으로 위치시키고 '다음'을 누르세요.";
                    case AvailableLanguages.Polish:
                        return "Ustaw ramie w pozycji pionowej. Naciœnij przycisk Dalej.";
                    case AvailableLanguages.Russian:
                        return "Расположите рукоять более или менее вертикально. Нажмите Далее.";
                    case AvailableLanguages.Suomi:
                        return "Aseta kaivuupuomi noin vaakasuoraan. Paina 'Seuraava'";
                    case AvailableLanguages.Swedish:
                        return "Placera stickan i lod (ungefär). Tryck nästa.";
                    case AvailableLanguages.Turkish:
                        return "kolu az yada cok dikey yerlestir ve ileri ye bas.";
                }
                // Fallback for unmatched languages. It matches the English case literal word for
                // word, so the two must be edited together.
                return "Position the arm more or less vertical. Press Next.";
            }
        }

        /// <summary>
        /// Text for the step where the arm is extended before Next is pressed. It follows the same
        /// pattern as the retract and vertical prompts: one literal per listed language and English
        /// when nothing matches.
        /// </summary>
        public string TroubleShoot_ArmOut
        {
            get
            {
                // The getter runs the switch on every read. Calling it repeatedly with an
                // unchanged SelectedLanguage returns the same literal each time. A switch over
                // enum constants is a simple branch, so repeated reads are cheap.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return ". Skyv ut stikka. Trykk neste.";
                    case AvailableLanguages.English:
                        return "Extend the arm. Press Next.";
                    case AvailableLanguages.Czech:
                        return "Otevřete rameno a stlačte 'Další'";
                    case AvailableLanguages.Danish:
                        return "Sæt gravearmen ud. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel ausfahren. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Strek de lepelsteel. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Extienda el brazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Tendez le bras.Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Estendi lo stick. Premi avanti";
                    case AvailableLanguages.Korean:
                        return "스틱을 펴고 '다음'을 누르세요.";
                    case AvailableLanguages.Polish:
                        return "Podnies ramie. Naciœnij przycisk Dalej.";
                    case AvailableLanguages.Russian:
                        return "Выдвиньте цилиндр рукояти. Нажмите Далее.";
                    case AvailableLanguages.Suomi:
                        return "Ojenna kaivuupuomi. Paina 'Seuraava'";
                    case AvailableLanguages.Swedish:
                        return "Skjut ut stickan. Tryck nästa.";
                    case AvailableLanguages.Turkish:
                        return "kolu uzat ve ileri ye bas.";
                }
                // Reached only when SelectedLanguage matches no case above. It returns the English
                // extend-the-arm prompt.
                return "Extend the arm. Press Next.";
            }
        }

        /// <summary>
        /// Text for the step where the arm is lowered straight down and the distance between the
        /// boom bolt and the bucket bolt is measured. Unlike the title and retract or extend
        /// prompts, the case list here has no AvailableLanguages.Polish entry. So with Polish
        /// selected, the switch finds no match and this property returns the English sentence after
        /// the switch, while the neighbouring prompts return their Polish literals.
        /// </summary>
        public string TroubleShoot_ArmStraightDown
        {
            get
            {
                // The cases cover fourteen languages here rather than the fifteen found in most of
                // the other properties. Any language without a case, Polish among them, takes the
                // English line below.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sett stikka cirka i lodd. Mål avstand mellom bombolt og skuffebolt. Trykk neste.";
                    case AvailableLanguages.English:
                        return "Lower the arm straight down and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Czech:
                        return "Zavřete násadu svisle a změřte vzdálenost mezi čepem ramene a čepem lžice. Poté stlačte 'Další'";
                    case AvailableLanguages.Danish:
                        return "Sæt gravearmen i cirka lod. Mål afstanden mellem bombolt og skovlbolt. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel senkrecht stellen. Abstand zwischen Auslegerbolzen und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Zet de lepelsteel recht naar beneden. Meet giekpen->bakpen. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Baje el brazo y mida la dist. entre perno/pluma y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Abaisser le bras droit et mesurez la distance entre le boulon de la fléche  et le boulon du godet";
                    case AvailableLanguages.Italian:
                        return "Metti il braccio di piatto e misura la dist. tra il perno del boom e il perno della benna. premi avanti";
                    case AvailableLanguages.Korean:
                        return "스틱을 연직으로 내리고 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    case AvailableLanguages.Russian:
                        return "Опустите рукоять напрямую вниз и измерьте расстояние между болтом стрелы и болтом ковша.";
                    case AvailableLanguages.Suomi:
                        return "Laske kaivuupuomi suoraan alas ja mittaa puomin pultin ja kauhan pultin välinen etäisyys.";
                    case AvailableLanguages.Swedish:
                        return "Placera stickan i lod (ungefär). Mät längden mellan skoptappen och bomtappen. Tryck nästa.";
                    case AvailableLanguages.Turkish:
                        return "kolu asagı dogru indir ve bom pimi ve kova pimi arasındakı mesafeyi olc.ileri ye bas.";
                }
                // Returned for every unmatched language, which includes Polish in this property.
                // It duplicates the English case literal, so change both together.
                return "Lower the arm straight down and measure the distance between the boom bolt and the bucket bolt. Press Next.";
            }
        }

        /// <summary>
        /// Variant of the straight-down measurement prompt in which the measurement is taken from
        /// the articulated boom bolt to the bucket bolt instead of from the main boom bolt. Which
        /// of the two prompts gets shown is decided outside this getter; nothing here looks at the
        /// machine setup. Its case list also has no Polish entry.
        /// </summary>
        public string TroubleShoot_ArmStraightDown_BB_ABB
        {
            get
            {
                // As in the plain straight-down prompt, AvailableLanguages.Polish has no case. For
                // example, SelectedLanguage equal to Polish skips every case and returns the
                // English text at the end. Adding a Polish case here would change only this one
                // prompt.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sett stikka rett ned. Mål avstand mellom bolt til delt bom og skuffebolt. Trykk neste.";
                    case AvailableLanguages.English:
                        return "Lower the arm straight down and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Czech:
                        return "Zavřete násadu svisle a změřte vzdálenost mezi čepem pomocného ramene a čepem lžíce. Poté stlačte 'Další'";
                    case AvailableLanguages.Danish:
                        return "Sæt gravearmen lige ned. Mål afstanden mellem bolt til delt bom og skovlbolt. tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel gerade nach unten stellen. Abstand zwischen Bolzen für Verstellausleger und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Zet de lepelsteel recht naar beneden. Meet knikgiekpen->bakpen. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Baje el brazo y mida la dist. entre perno/pluma articulada y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Baissez le bras droit et mesurez la distance entre le boulon de la fléche articulé et le boulon du godet. Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Metti il braccio di piatto e misura la dist. tra il perno del artic boom e il perno della benna. premi avanti";
                    case AvailableLanguages.Korean:
                        return "스틱을 연직으로 내리고 관절시 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    case AvailableLanguages.Russian:
                        return "Опустите рукоять прямо вниз и измерьте расстояние между болтом сочлененной стрелы и болтом ковша. Нажмите Далее.";
                    case AvailableLanguages.Suomi:
                        return "Laske kaivuupuomi suoraan alas ja mittaa taittuvan puomin pultin ja kauhan pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Swedish:
                        return "Placera stickan i lod (ungefär). Mät längden mellan skoptappen och tappen för delade bomen. Tryck nästa.";
                    case AvailableLanguages.Turkish:
                        return "kolu asagı dogru indir ve bom pimi ve kova pimi arasındaki mesafeyi olc.ileri ye bas.";
                }
                // English fallback, shared by every language without a case, including Polish. It
                // must stay identical to the English case literal above when edited.
                return "Lower the arm straight down and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
            }
        }

        /// <summary>
        /// Title text for the articulated boom calibration procedure. It is a plain lookup with one
        /// literal per listed language and no dependence on any other property of the class.
        /// </summary>
        public string TroubleShoot_ArticBoomCalibration
        {
            get
            {
                // Every one of the fifteen languages used in the fuller properties has a case
                // here, so the fallback line is reached only for a SelectedLanguage value outside
                // that set.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kalibrering av delt bom";
                    case AvailableLanguages.English:
                        return "Calibration of artic boom";
                    case AvailableLanguages.Czech:
                        return "Kalibrace pomocného ramene";
                    case AvailableLanguages.Danish:
                        return "Kalibrering af delt bom";
                    case AvailableLanguages.Deutsch:
                        return "Kalibrierung des Verstellauslegers";
                    case AvailableLanguages.Dutch:
                        return "Kalibratie vd knikgiek";
                    case AvailableLanguages.Espanol:
                        return "Calibración de pluma articulada";
                    case AvailableLanguages.French:
                        return "Calibration de la fléche articulée.";
                    case AvailableLanguages.Italian:
                        return "Calibrazione artic boom";
                    case AvailableLanguages.Korean:
                        return "관절식 붐 케리브레이션";
                    case AvailableLanguages.Polish:
                        return "Kalibracja wysiêgnika poziomego";
                    case AvailableLanguages.Russian:
                        return "Калибровка сочлененной стрелы";
                    case AvailableLanguages.Suomi:
                        return "Taittuvan pääpuomin kalibrointi";
                    case AvailableLanguages.Swedish:
                        return "Kalibrering av delad bom";
                    case AvailableLanguages.Turkish:
                        return "bom kalibrasyonu.";
                }
                // Matches the English case literal. Keep the two in step.
                return "Calibration of artic boom";
            }
        }

        /// <summary>
        /// Text for the step where the articulated boom is set to a middle position and the
        /// distance between the boom bolt and the arm bolt is measured. The getter only supplies
        /// the instruction; it does not take, store or check the measurement.
        /// </summary>
        public string TroubleShoot_ArticBoomStraightDown
        {
            get
            {
                // As elsewhere, each case returns straight away and the first matching case wins.
                // Because the enum values in a switch must be distinct, at most one case can
                // match.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sett den delte bommen i en mellomposisjon. Mål avstanden mellom bombolt og stikkebolt. Trykk neste.";
                    case AvailableLanguages.English:
                        return "Put the artic boom in a middle position and measure the distance between the boom bolt and the arm bolt. Press Next.";
                    case AvailableLanguages.Czech:
                        return "Přesuňte pomocné rameno do střední pozice a změřte vzdálenost mezi čepem ramene a čepem násady. Poté stlačte 'Další'";
                    case AvailableLanguages.Danish:
                        return "Sæt den delte bom i midter position. Mål afstanden mellem bombolt og gravearmbolt. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Verstellausleger in Mittelposition stellen. Abstand zwischen Auslegerbolzen und Stielbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Zet de knikgiek in een middelstand. Meet giekpen->lepelsteelpen. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Ponga la pluma articulada en una posición media y mida la dist. entre perno/pluma y perno/brazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Mettez la fléche articulée à mi-position et mesurez la distance entre le boulon de la fléche et le boulon du bras. pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Metti l'artic boom in mezzo e misura la distanza tra il perno del bomm e il perno dello stick. Premi avanti";
                    case AvailableLanguages.Korean:
                        return "관절식 붐을 중간으로 하고 붐 볼트와 스틱 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    case AvailableLanguages.Polish:
                        return "Umieœæ Artic boomu w pozycji œrodkowej i zmierzyæ odleg³oœæ miêdzy œrub¹ belki i œruby ramienia. Naciœnij przycisk Dalej.";
                    case AvailableLanguages.Russian:
                        return "Поставьте сочлененную стрелу в среднее положение и измерьте расстояние между болтами стрелы и рукояти. Нажмите Далее.";
                    case AvailableLanguages.Suomi:
                        return "Laita taittuva puomi keskiasentoon ja mittaa pääpuomin pultin ja kaivuupuomin pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Swedish:
                        return "Placera den delade bomen i sitt mittläge. Mät avståndet mellan bomtappen och sticktappen. Tryck nästa.";
                    case AvailableLanguages.Turkish:
                        return "bomu ortaya yerlestir ve bom pimi ve kol pimi arasındaki mesafeyı olc.ileriye bas.";
                }
                // English fallback for any SelectedLanguage value without a case. It is identical
                // to the English case literal.
                return "Put the artic boom in a middle position and measure the distance between the boom bolt and the arm bolt. Press Next.";
            }
        }

        /// <summary>
        /// Confirmation wording shown when an entered number is larger than usual. This getter
        /// holds no threshold and makes no comparison. It returns only the question text for the
        /// selected language, so any limit that decides when to ask lives in the code that displays
        /// this prompt.
        /// </summary>
        public string TroubleShoot_AskIfValueToBig
        {
            get
            {
                // The same fifteen-language switch as the title properties. A language without a
                // case gets the English question below, so every caller receives some prompt text.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Tallet som er skrevet inn er større enn hva som er normalt. Er du sikker på at det er riktig?";
                    case AvailableLanguages.English:
                        return "The number entered seems to be bigger than usual. Are you sure it is correct?";
                    case AvailableLanguages.Czech:
                        return "Hodnota se zdá větsí než je běžné, jste si jisti?";
                    case AvailableLanguages.Danish:
                        return "Tallet som er skrevet er større en normalt. Er du sikker på det er rigtigt?";
                    case AvailableLanguages.Deutsch:
                        return "Die eingegebene Zahl ist größer als der Normalwert. Sind Sie sicher, dass diese korrekt ist?";
                    case AvailableLanguages.Dutch:
                        return "Het ingevoerde getal is hoger dan gebruikelijk. Is dit correct?";
                    case AvailableLanguages.Espanol:
                        return "El número introducido es más grande de lo habitual. ¿Confirmar que es correcto?.";
                    case AvailableLanguages.French:
                        return "Le nombre entré est plus grand que d'habitude. Etes vous sur qu'il est correct?";
                    case AvailableLanguages.Italian:
                        return "Il numero immesso sembra essere più grande del solito. Sei sicuro che sia corretto?";
                    case AvailableLanguages.Korean:
                        return "입력값이 너무 큽니다. 정확한가요?";
                    case AvailableLanguages.Polish:
                        return "Wprowadzona wielkoœæ jest wiêksza od standardowej. Czy jesteœ pewien wprowadzonych wartoœci?";
                    case AvailableLanguages.Russian:
                        return "Число вводных оказывается больше, чем обычно. Вы уверены, это верно?";
                    case AvailableLanguages.Suomi:
                        return "Asetettu arvo näyttää olevan suurempi kuin tavallisesti. Oletko varma, että se on oikein?";
                    case AvailableLanguages.Swedish:
                        return "Värdet du angett är större än normalt. Är du säker på att det är rätt?";
                    case AvailableLanguages.Turkish:
                        return "girilen numara olması gerekenden daha buyuk,dogru oldugundan eminmisin?";
                }
                // Fallback question, identical to the English case. If the English wording
                // changes, edit both literals.
                return "The number entered seems to be bigger than usual. Are you sure it is correct?";
            }
        }

        /// <summary>
        /// Counterpart of the larger-than-usual prompt, worded for a number that seems smaller than
        /// usual. Like that prompt, it contains no limit or comparison of its own and depends only
        /// on SelectedLanguage.
        /// </summary>
        public string TroubleShoot_AskIfValueToSmall
        {
            get
            {
                // The case list matches the one in the larger-than-usual prompt, so for any
                // selected language the two confirmation prompts are in the same language. Adding
                // a language to only one of them would break that pairing.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Tallet som er skrevet inn er mindre enn hva som er normalt. Er du sikker på at det er riktig?";
                    case AvailableLanguages.English:
                        return "The number entered seems to be smaller than usual. Are you sure it is correct?";
                    case AvailableLanguages.Czech:
                        return "Hodnota se zdá menší než je běžné, jste si jisti?";
                    case AvailableLanguages.Danish:
                        return "Tallet som er skrever er mindre en normalt. Er du sikker på det er rigtigt?";
                    case AvailableLanguages.Deutsch:
                        return "Die eingegebene Zahl ist kleiner als der Normalwert. Sind Sie sicher, dass diese korrekt ist?";
                    case AvailableLanguages.Dutch:
                        return "Het ingevoerde getal is lager dan gebruikelijk. is dit correct?";
                    case AvailableLanguages.Espanol:
                        return "El número introducido es más pequeño de lo habitual. ¿Confirmar que es correcto?.";
                    case AvailableLanguages.French:
                        return "Le nombre entré est plus petit que d'habitude.Etes vous sur qu'il est correct?";
                    case AvailableLanguages.Italian:
                        return "Il numero immesso sembra essere più piccolo del solito. Sei sicuro che sia corretto?";
                    case AvailableLanguages.Korean:
                        return "입력값이 너무 작습니다. 정확한가요?";
                    case AvailableLanguages.Polish:
                        return "Wprowadzona wielkoœæ jest mniejsza od standardowej. Czy jesteœ pewien wprowadzonych wartoœci?";
                    case AvailableLanguages.Russian:
                        return "Число вводных оказывается меньше, чем обычно. Вы уверены, это верно?";
                    case AvailableLanguages.Suomi:
                        return "Asetettu arvo näyttää olevan pienempi kuin aikaisemmin. Oletko varma, että se on oikein?";
                    case AvailableLanguages.Swedish:
                        return "Värdet du angett är mindre än normalt. Är du säker på att det är rätt?";
                    case AvailableLanguages.Turkish:
                        return "girilen numara olması gerekenden daha kucuk,dogru oldugundan eminmisin?";
                }
                // Returned when no case matches, and identical to the English case literal.
                return "The number entered seems to be smaller than usual. Are you sure it is correct?";
            }
        }

        /// <summary>
        /// Title text for the main boom calibration procedure, built the same way as the arm and
        /// articulated boom titles. For example, SelectedLanguage equal to AvailableLanguages.Suomi
        /// returns the Finnish title from its case.
        /// </summary>
        public string TroubleShoot_BoomCalibration
        {
            get
            {
                // Every listed language has its own case, so the English line after the switch is
                // reached only for an unmatched enum value.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kalibrering av bom";
                    case AvailableLanguages.English:
                        return "Calibration of boom";
                    case AvailableLanguages.Czech:
                        return "Kalibrace ramene";
                    case AvailableLanguages.Danish:
                        return "Kalibrering af bom";
                    case AvailableLanguages.Deutsch:
                        return "Kalibrierung des Auslegers";
                    case AvailableLanguages.Dutch:
                        return "Kalibratie vd giek";
                    case AvailableLanguages.Espanol:
                        return "Calibración de pluma";
                    case AvailableLanguages.French:
                        return "Calibration de la fléche";
                    case AvailableLanguages.Italian:
                        return "Calibrazione boom";
                    case AvailableLanguages.Korean:
                        return "붐 켈리브레이션";
                    case AvailableLanguages.Polish:
                        return "Kalibracja wysiêgnika";
                    case AvailableLanguages.Russian:
                        return "Калибровка стрелы";
                    case AvailableLanguages.Suomi:
                        return "Pääpuomin kalibrointi";
                    case AvailableLanguages.Swedish:
                        return "Kalibrering av bom";
                    case AvailableLanguages.Turkish:
                        return "bom kalibrasyonu";
                }
                // English fallback title, matching the English case word for word.
                return "Calibration of boom";
            }
        }

        /// <summary>
        /// Text for the step where the boom is lowered before Next is pressed. Like the other step
        /// prompts, it carries no position data or step order; it returns the instruction text for
        /// the current language.
        /// </summary>
        public string TroubleShoot_BoomDown
        {
            get
            {
                // Every language case returns at once, and SelectedLanguage is read once per call.
                // So a language change made between two reads is reflected in the second read.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sett bommen nedover. Trykk neste.";
                    case AvailableLanguages.English:
                        return "Lower the boom. Press Next.";
                    case AvailableLanguages.Czech:
                        return "Zavřete rameno.  Stlačte 'Další'";
                    case AvailableLanguages.Danish:
                        return "Sæt bommen ned. Tryk næste";
                    case AvailableLanguages.Deutsch:
                        return "Ausleger nach unten stellen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Breng de giek omlaag. Druk 'Volgende'.";
                    case AvailableLanguages.Espanol:
                        return "Baje la pluma. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Baissez la fléche.Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Abbassa il boom.Premi avanti";
                    case AvailableLanguages.Korean:
                        return "붐을 내리고 '다음'을 누르세요.";
                    case AvailableLanguages.Polish:
                        return "Opuœæ wysiêgnik. Naciœnij przycisk Dalej.";
                    case AvailableLanguages.Russian:
                        return "Опустите стрелу. Нажмите Далее.";
                    case AvailableLanguages.Suomi:
                        return "Laske pääpuomia. Paina 'Seuraava'";
                    case AvailableLanguages.Swedish:
                        return "Placera bomen i en vinkel neråt. Tryck nästa.";
                    case AvailableLanguages.Turkish:
                        return "bomu asagı indir.ileri ye bas.";
                }
                // Reached only for a SelectedLanguage value with no case above. It duplicates the
                // English case literal, so the two must be kept identical when edited.
                return "Lower the boom. Press Next.";
            }
        }
    }
}
