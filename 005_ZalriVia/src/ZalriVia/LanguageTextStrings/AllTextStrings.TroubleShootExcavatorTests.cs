/*
 * Supplies the localized wording for a three-stage excavator troubleshooting flow: pass notices,
 * prompts to go on to the next test, retry prompts, calibration headings, and step-by-step
 * instructions for measuring bolt-to-bolt distances with the arm extended, vertical and retracted.
 * Each read-only property switches on the shared enumAvailableLanguages value at the moment it is
 * read and returns one literal sentence, so a change of that value affects every later read with
 * nothing to rebuild or reset. Any language value without its own case reaches the default branch,
 * which returns the English text, so each getter returns a non-empty string.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        #region Propertied


        /// <summary>
        /// Reports that the first excavator test passed. It only confirms the result; the
        /// instruction for what to do next is a separate text,
        /// TroubleShoot_ContinueWithExcavatorTestTwo, so a screen can show the pass notice and the
        /// next step independently or in sequence.
        /// </summary>
        internal string TroubleShoot_ExcavatorTestOneSuccesful
        {
            // Read-only with no backing field: nothing is stored, and the value is worked out from
            // the language selection on every access, so there is no cached text to clear when the
            // user picks another language.
            get
            {
                // The switch runs on every read and matches enumAvailableLanguages as it is at
                // that moment; for example, a read with Deutsch selected gives the German
                // sentence, and after the selection changes to Suomi the very next read gives the
                // Finnish one.
                switch (enumAvailableLanguages)
                {
                    // Every case section ends in a return, which C# needs because it forbids
                    // falling from one non-empty case into the next; as a result exactly one
                    // literal is chosen for each listed language.
                    case AvailableLanguages.Czech:
                        return "První test bagru proběhl.";
                    case AvailableLanguages.English:
                        return "First excavator test passed.";
                    case AvailableLanguages.Norwegian:
                        return "Første gravemaskin test bestått.";
                    case AvailableLanguages.Swedish:
                        return "Grävmaskintest 1 klar.";
                    case AvailableLanguages.Danish:
                        return "Første gravemaskine test er godkendt";
                    case AvailableLanguages.Deutsch:
                        return "Erster Baggertest bestanden.";
                    case AvailableLanguages.Dutch:
                        return "1e graafmachine-test geslaagd.";
                    case AvailableLanguages.Suomi:
                        return "Ensimmäinen kaivinkone testi läpäisty";
                    case AvailableLanguages.Espanol:
                        return "Primer test de excavadora pasado.";
                    case AvailableLanguages.French:
                        return "Premier test de la pelle réussi.";
                    case AvailableLanguages.Italian:
                        return "Test primo escavatore ok";
                    case AvailableLanguages.Russian:
                        return "Тест первого экскаватора пройден.";
                    case AvailableLanguages.Turkish:
                        return "birinci ekskavator testi gecti.";
                    case AvailableLanguages.Polish:
                        return "Pierwszy test koparki OK.";
                    case AvailableLanguages.Korean:
                        return "첫 번째 굴삭기 테스트 통과.";
                    // Any AvailableLanguages value not listed above, including an integer cast to
                    // the enum that names no member, lands here and gets the English sentence, so
                    // the getter never throws and never returns null or an empty string.
                    default:
                        return "First excavator test passed.";

                }
            }
        }

        /// <summary>
        /// Instruction to move on to the second excavator test. It has the same shape as
        /// TroubleShoot_ContinueWithExcavatorTestThree, which says the same for the third test, so
        /// the two differ only in the ordinal word of each translation.
        /// </summary>
        internal string TroubleShoot_ContinueWithExcavatorTestTwo
        {
            get
            {
                // One case per listed language with no shared lookup table: adding a language
                // means adding a case here and in each other switch of this file, or that language
                // falls through to the English default in every property that lacks the case.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Pokračujte s druhým testem bagru.";
                    case AvailableLanguages.English:
                        return "Continue with the second excavator test.";
                    case AvailableLanguages.Norwegian:
                        return "Fortsett med gravemaskin test nummer to.";
                    case AvailableLanguages.Swedish:
                        return "Fortsätt med grävmaskintest 2.";
                    case AvailableLanguages.Danish:
                        return "Fortsæt med gravemaskine test nr. 2";
                    case AvailableLanguages.Deutsch:
                        return "Mit Baggertest Nummer 2 fortfahren.";
                    case AvailableLanguages.Dutch:
                        return "Ga door met de 2e graafmachine-test.";
                    case AvailableLanguages.Suomi:
                        return "Jatka toisen kaivinkonetestin kanssa";
                    case AvailableLanguages.Espanol:
                        return "Continuar con el segundo test de excavadora.";
                    case AvailableLanguages.French:
                        return "Continuez avec le deuxiéme test de la pelle.";
                    case AvailableLanguages.Italian:
                        return "Continua con il test del secondo escavatore";
                    case AvailableLanguages.Russian:
                        return "Продолжить с теста второго экскаватора.";
                    case AvailableLanguages.Turkish:
                        return "ikinci ekskavator ile devam et.";
                    case AvailableLanguages.Polish:
                        return "Kontynuuj drugi test koparki.";
                    case AvailableLanguages.Korean:
                        return "연속으로 두 번째 굴삭기 테스트.";
                    default:
                        // Identical to the English case, so an unlisted language reads exactly
                        // like an explicit English selection.
                        return "Continue with the second excavator test.";

                }
            }
        }

        /// <summary>
        /// Prompt to continue with a second bucket test. Unlike the surrounding continue prompts it
        /// names the bucket rather than the whole excavator, making it the only text in this file
        /// that announces a bucket test.
        /// </summary>
        internal string TroubleShoot_ContinueWithBucketTestTwo
        {
            get
            {
                // The chosen text depends on the language alone, not on which test ran or on any
                // measured value, so the same string comes back wherever this prompt is read while
                // the language stays the same.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Pokračujte s druhým testem lžíce.";
                    case AvailableLanguages.English:
                        return "Continue with the second bucket test.";
                    case AvailableLanguages.Norwegian:
                        return "Fortsett med skuffe test nummer to.";
                    case AvailableLanguages.Swedish:
                        return "Fortsätt med skoptest 2.";
                    case AvailableLanguages.Danish:
                        return "Fortsæt med skovltest nr 2";
                    case AvailableLanguages.Deutsch:
                        return "Mit Löffeltest Nummer 2 fortfahren.";
                    case AvailableLanguages.Dutch:
                        return "Ga door met de 2e baktest.";
                    case AvailableLanguages.Suomi:
                        return "Jatka toisen kauhatestin kanssa";
                    case AvailableLanguages.Espanol:
                        return "Continuar con el segundo test de cazo.";
                    case AvailableLanguages.French:
                        return "Continuez avec le deuxième test du godet.";
                    case AvailableLanguages.Italian:
                        return "Continua con il test della seconda benna";
                    case AvailableLanguages.Russian:
                        return "Продолжить с теста второго ковша.";
                    case AvailableLanguages.Turkish:
                        return "ikinci kova testi ile devam et.";
                    case AvailableLanguages.Polish:
                        return "Kontynuuj drugi test ³y¿ki.";
                    case AvailableLanguages.Korean:
                        return "연속으로 두 번째 버켓 테스트.";
                    default:
                        // English fallback, matching the English case word for word.
                        return "Continue with the second bucket test.";
                }
            }
        }

        /// <summary>
        /// Lead-in for a list of values the user should check. Most of the translations end with a
        /// colon, so the text reads as a heading for whatever is shown after it rather than as a
        /// complete instruction.
        /// </summary>
        internal string TroubleShoot_ValuesToCheck
        {
            get
            {
                // For example, with Swedish selected the switch returns a lower-case lead-in
                // ending in a colon, while Finnish gives a text with no closing punctuation and
                // Czech one ending in a period, so code that places a list after this heading has
                // to supply its own line break or separator instead of relying on the text's
                // punctuation.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zkontrolujte tyto hodnoty.";
                    case AvailableLanguages.English:
                        return "Check these values:";
                    case AvailableLanguages.Norwegian:
                        return "Sjekk disse innstillingene:";
                    case AvailableLanguages.Swedish:
                        return "kontrollera följande inställningar:";
                    case AvailableLanguages.Danish:
                        return "Sikre disse indstillinger";
                    case AvailableLanguages.Deutsch:
                        return "Folgende Einstellungen überprüfen:";
                    case AvailableLanguages.Dutch:
                        return "Controleer deze waarden:";
                    case AvailableLanguages.Suomi:
                        return "Tarkasta nämä arvot";
                    case AvailableLanguages.Espanol:
                        return "Comprobar valores siguientes:";
                    case AvailableLanguages.French:
                        return "Vérifiez ces valeurs:";
                    case AvailableLanguages.Italian:
                        return "Controlla questo valore";
                    case AvailableLanguages.Russian:
                        return "Оцените эти значения:";
                    case AvailableLanguages.Turkish:
                        return "bu degerleri kontrol et.";
                    case AvailableLanguages.Polish:
                        return "Sprawdz wartoœci:";
                    case AvailableLanguages.Korean:
                        return "계산 값 확인:";
                    default:
                        // Reached for every language without a case above; it returns the same
                        // English lead-in with its trailing colon.
                        return "Check these values:";

                }
            }
        }

        /// <summary>
        /// Short label for calibrating the control arm. Like the other calibration texts in this
        /// file it is a heading, not a sentence, and the English version has no closing period,
        /// unlike the step prompts further down.
        /// </summary>
        internal string TroubleShoot_ControlArmCalibration
        {
            get
            {
                // Plain lookup with no formatting or placeholders: the returned literal is shown
                // as is, so nothing needs to be substituted into it before display.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kalibrace kosti";
                    case AvailableLanguages.English:
                        return "Calibration of control arm";
                    case AvailableLanguages.Norwegian:
                        return "Kalibrering av kontrollarm";
                    case AvailableLanguages.Swedish:
                        return "Kalibrering av skopa.";
                    case AvailableLanguages.Danish:
                        return "Kalibrering af gravearmsled";
                    case AvailableLanguages.Deutsch:
                        return "Kalibrierung des Kontrollarms";
                    case AvailableLanguages.Dutch:
                        return "Kalibratie lummelstuk";
                    case AvailableLanguages.Suomi:
                        return "Välilevy kalibrointi";
                    case AvailableLanguages.Espanol:
                        return "Calibración de control/brazo";
                    case AvailableLanguages.French:
                        return "Calibration du bras de controle";
                    case AvailableLanguages.Italian:
                        return "Calibrazione leveraggio";
                    case AvailableLanguages.Russian:
                        return "Калибровка телескоп. рукояти";
                    case AvailableLanguages.Turkish:
                        return "kontrol kolunun kalibrasyonu";
                    case AvailableLanguages.Polish:
                        return "Calibration of control arm";
                    case AvailableLanguages.Korean:
                        return "가이드링크 켈리브레이션";
                    default:
                        // English fallback for unlisted languages, identical to the English case.
                        return "Calibration of control arm";

                }
            }
        }

        /// <summary>
        /// Label for calibrating the arm. It belongs with the boom, artic boom and control arm
        /// labels, which together name separate calibrations so that each can be pointed to on its
        /// own.
        /// </summary>
        internal string TroubleShoot_ArmCalibration
        {
            get
            {
                // Selection by language only; as in every property here, the getter has no side
                // effects, so it can be read any number of times, for instance on each repaint,
                // with the same result.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kalibrace násady";
                    case AvailableLanguages.English:
                        return "Calibration of arm";
                    case AvailableLanguages.Norwegian:
                        return "Kalibrering av stikke";
                    case AvailableLanguages.Swedish:
                        return "Kalibrering av sticka";
                    case AvailableLanguages.Danish:
                        return "Kalibrering af gravearm";
                    case AvailableLanguages.Deutsch:
                        return "Kalibrierung des Stiels";
                    case AvailableLanguages.Dutch:
                        return "Kalibratie vd arm";
                    case AvailableLanguages.Suomi:
                        return "Kaivuupuomin kalibrointi";
                    case AvailableLanguages.Espanol:
                        return "Calibración de brazo";
                    case AvailableLanguages.French:
                        return "Calibration du bras";
                    case AvailableLanguages.Italian:
                        return "Calibrazione stick";
                    case AvailableLanguages.Russian:
                        return "Калибровка рукояти";
                    case AvailableLanguages.Turkish:
                        return "kol kalibrasyonu";
                    case AvailableLanguages.Polish:
                        return "Calibracja ramienia";
                    case AvailableLanguages.Korean:
                        return "스틱 켈리브레이션";
                    default:
                        // Unlisted languages receive the English label.
                        return "Calibration of arm";

                }
            }
        }

        /// <summary>
        /// Label for calibrating the articulated boom. It pairs with the two instructions ending in
        /// _BB_ABB, which measure from the artic boom bolt instead of the boom bolt, so this label
        /// and those prompts describe the same part of the machine.
        /// </summary>
        internal string TroubleShoot_ArticBoomCalibration
        {
            get
            {
                // The switch is evaluated afresh on each read, so a language change made while a
                // troubleshooting screen is open takes effect the next time this property is read.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kalibrace pomocného ramene";
                    case AvailableLanguages.English:
                        return "Calibration of artic boom";
                    case AvailableLanguages.Norwegian:
                        return "Kalibrering av delt bom";
                    case AvailableLanguages.Swedish:
                        return "Kalibrering av delad bom";
                    case AvailableLanguages.Danish:
                        return "Kalibrering af delt bom";
                    case AvailableLanguages.Deutsch:
                        return "Kalibrierung des Verstellauslegers";
                    case AvailableLanguages.Dutch:
                        return "Kalibratie vd knikgiek";
                    case AvailableLanguages.Suomi:
                        return "Taittuvan pääpuomin kalibrointi";
                    case AvailableLanguages.Espanol:
                        return "Calibración de pluma articulada";
                    case AvailableLanguages.French:
                        return "Calibration de la fléche articulée.";
                    case AvailableLanguages.Italian:
                        return "Calibrazione artic boom";
                    case AvailableLanguages.Russian:
                        return "Калибровка сочлененной стрелы";
                    case AvailableLanguages.Turkish:
                        return "bom kalibrasyonu.";
                    case AvailableLanguages.Polish:
                        return "Kalibracja wysiêgnika poziomego";
                    case AvailableLanguages.Korean:
                        return "관절식 붐 케리브레이션";
                    default:
                        // Default repeats the English label, so no language selection can produce
                        // an empty heading.
                        return "Calibration of artic boom";

                }
            }
        }

        /// <summary>
        /// Asks the user to repeat the second excavator test. Each of the three stages has its own
        /// retry text in this file, and they differ only in which test number they name.
        /// </summary>
        internal string TroubleShoot_TellWhatToDoWhenWrongExcavatorTestTwo
        {
            get
            {
                // Same language lookup as the other retry texts; the string carries no test result
                // or measurement, so whatever decides that a retry is needed has to pick this
                // property instead of building a message.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Udělejte druhý test bagru znovu";
                    case AvailableLanguages.English:
                        return "Take the second excavator test again";
                    case AvailableLanguages.Norwegian:
                        return "Ta 2. Gravemaskin test på nytt";
                    case AvailableLanguages.Swedish:
                        return "Gör grävmaskintest 2 ytterliggare en gång.";
                    case AvailableLanguages.Danish:
                        return "Tag 2. gravemaskine test igen";
                    case AvailableLanguages.Deutsch:
                        return "2. Baggertest erneut durchführen";
                    case AvailableLanguages.Dutch:
                        return "Doe de 2e graafmachine-test opnieuw";
                    case AvailableLanguages.Suomi:
                        return "Ota toinen kaivinkonetesti uudelleen";
                    case AvailableLanguages.Espanol:
                        return "Realice el segundo test de excavadora de nuevo";
                    case AvailableLanguages.French:
                        return "Refaire le deuxiéme test de pelle";
                    case AvailableLanguages.Italian:
                        return "selezionare il secondo escavatore e ripetere il test";
                    case AvailableLanguages.Russian:
                        return "Проведите снова тест второго экскаватора ";
                    case AvailableLanguages.Turkish:
                        return "yeniden test icin ikinci ekskavatoru al.";
                    case AvailableLanguages.Polish:
                        return "Powtórz drugi raz test koparki";
                    case AvailableLanguages.Korean:
                        return "두 번째 굴삭기 테스틀 다시 하세요";
                    default:
                        // English fallback, worded exactly like the English case.
                        return "Take the second excavator test again";

                }
            }
        }

        /// <summary>
        /// Reports that the second excavator test passed, the counterpart of the first-test pass
        /// notice; the instruction to go on to the third test is kept in
        /// TroubleShoot_ContinueWithExcavatorTestThree.
        /// </summary>
        internal string TroubleShoot_ExcavatorTestTwoSuccesful
        {
            get
            {
                // Each branch returns a fixed literal, so the property cannot fail at run time
                // whatever value enumAvailableLanguages holds.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Druhý test bagru je vpořádku";
                    case AvailableLanguages.English:
                        return "Second excavator test succesful.";
                    case AvailableLanguages.Norwegian:
                        return "Andre gravemaskin test bestått.";
                    case AvailableLanguages.Swedish:
                        return "Grävmaskintest 2 klar.";
                    case AvailableLanguages.Danish:
                        return "Anden gravemaskine test er godkendt.";
                    case AvailableLanguages.Deutsch:
                        return "Zweiter Baggertest bestanden.";
                    case AvailableLanguages.Dutch:
                        return "2e graafmachine-test succesvol.";
                    case AvailableLanguages.Suomi:
                        return "Toinen kaivinkonetesti onnistui";
                    case AvailableLanguages.Espanol:
                        return "Segundo test de excavadora correcto.";
                    case AvailableLanguages.French:
                        return "Deuxiéme test de pelle réussi.";
                    case AvailableLanguages.Italian:
                        return "Test secondo escavatore ok";
                    case AvailableLanguages.Russian:
                        return "Тест второго экскаватора - успешно.";
                    case AvailableLanguages.Turkish:
                        return "ikinci test basarılı.";
                    case AvailableLanguages.Polish:
                        return "Drugi test koparki OK.";
                    case AvailableLanguages.Korean:
                        return "두 번째 굴삭기 테스트 성공.";
                    default:
                        // Reached for any language value without a case, returning the English
                        // notice.
                        return "Second excavator test succesful.";

                }
            }
        }

        /// <summary>
        /// Instruction to go on to the third excavator test, the last stage named in this file; no
        /// later continue prompt follows it.
        /// </summary>
        internal string TroubleShoot_ContinueWithExcavatorTestThree
        {
            get
            {
                // Same pattern as the other continue prompts: only the language decides the
                // wording, and every listed language gets a full sentence of its own.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Pokračujte třetím testem bagru.";
                    case AvailableLanguages.English:
                        return "Continue with the third excavator test.";
                    case AvailableLanguages.Norwegian:
                        return "Fortsett med gravemaskin test nummer tre.";
                    case AvailableLanguages.Swedish:
                        return "Fortsätt med grävmaskintest 3.";
                    case AvailableLanguages.Danish:
                        return "Fortsæt med gravemaskine test nr 3.";
                    case AvailableLanguages.Deutsch:
                        return "Mit Baggertest Nummer 3 fortfahren.";
                    case AvailableLanguages.Dutch:
                        return "Ga door met de 3e graafmachine-test.";
                    case AvailableLanguages.Suomi:
                        return "Jatka kolmannella kaivinkonetestillä.";
                    case AvailableLanguages.Espanol:
                        return "Continue con el tercer test de excavadora.";
                    case AvailableLanguages.French:
                        return "Continuez avec le troisième test de pelle.";
                    case AvailableLanguages.Italian:
                        return "Continua con il test del terzo escavatore";
                    case AvailableLanguages.Russian:
                        return "Продолжить с теста третьего экскаватора.";
                    case AvailableLanguages.Turkish:
                        return "ucuncu ekskavator ile devam et.";
                    case AvailableLanguages.Polish:
                        return "Kontynuuj trzeci test koparki.";
                    case AvailableLanguages.Korean:
                        return "연속으로 세 번째 굴삭기 테스트.";
                    default:
                        // Unlisted languages get the English prompt.
                        return "Continue with the third excavator test.";

                }
            }
        }

        /// <summary>
        /// Label for calibrating the main boom. The plain measuring prompts below measure from the
        /// boom bolt, while the artic boom label goes with the _BB_ABB prompts that measure from
        /// the artic boom bolt.
        /// </summary>
        internal string TroubleShoot_BoomCalibration
        {
            get
            {
                // Switch on the current language; the result is never cached, so no stale label
                // can outlive a language change.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kalibrace ramene";
                    case AvailableLanguages.English:
                        return "Calibration of boom";
                    case AvailableLanguages.Norwegian:
                        return "Kalibrering av bom";
                    case AvailableLanguages.Swedish:
                        return "Kalibrering av bom";
                    case AvailableLanguages.Danish:
                        return "Kalibrering af bom";
                    case AvailableLanguages.Deutsch:
                        return "Kalibrierung des Auslegers";
                    case AvailableLanguages.Dutch:
                        return "Kalibratie vd giek";
                    case AvailableLanguages.Suomi:
                        return "Pääpuomin kalibrointi";
                    case AvailableLanguages.Espanol:
                        return "Calibración de pluma";
                    case AvailableLanguages.French:
                        return "Calibration de la fléche";
                    case AvailableLanguages.Italian:
                        return "Calibrazione boom";
                    case AvailableLanguages.Russian:
                        return "Калибровка стрелы";
                    case AvailableLanguages.Turkish:
                        return "bom kalibrasyonu";
                    case AvailableLanguages.Polish:
                        return "Kalibracja wysiêgnika";
                    case AvailableLanguages.Korean:
                        return "붐 켈리브레이션";
                    default:
                        // English fallback, identical to the English case.
                        return "Calibration of boom";

                }
            }
        }

        /// <summary>
        /// Asks the user to repeat the first excavator test, the stage-one member of the three
        /// retry texts.
        /// </summary>
        internal string TroubleShoot_TellWhatToDoWhenWrongExcavatorTestOne
        {
            get
            {
                // Pure lookup with no side effects: reading this property records nothing and
                // changes no state, so showing the retry text does not itself restart the test.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Udělejte první test bagru znovu.";
                    case AvailableLanguages.English:
                        return "Take the first excavator test again";
                    case AvailableLanguages.Norwegian:
                        return "Ta 1. Gravemaskin test på nytt";
                    case AvailableLanguages.Swedish:
                        return "Gör grävmaskintest 1 ytterliggare en gång.";
                    case AvailableLanguages.Danish:
                        return "Tag 1. gravemaskine test igen";
                    case AvailableLanguages.Deutsch:
                        return "1. Baggertest erneut durchführen";
                    case AvailableLanguages.Dutch:
                        return "Doe de 1e graafmachine-test opnieuw";
                    case AvailableLanguages.Suomi:
                        return "Ota ensimmäinen kaivinkonetesti uudelleen.";
                    case AvailableLanguages.Espanol:
                        return "Realice el primer test de excavadora de nuevo.";
                    case AvailableLanguages.French:
                        return "Refaire le premier test de pelle";
                    case AvailableLanguages.Italian:
                        return "selezionare il primo escavatore e ripetere il test";
                    case AvailableLanguages.Russian:
                        return "Проведите снова тест первого экскаватора";
                    case AvailableLanguages.Turkish:
                        return "yeniden test icin ilk ekskavatoru al.";
                    case AvailableLanguages.Polish:
                        return "Powtórz pierwszy test koparki";
                    case AvailableLanguages.Korean:
                        return "첫 번째 굴삭기 테스틀 다시 하세요";
                    default:
                        // Any unlisted language value ends here and gets the English retry text.
                        return "Take the first excavator test again";

                }
            }
        }

        /// <summary>
        /// Asks the user to repeat the third excavator test, completing the set of retry texts for
        /// the three stages.
        /// </summary>
        internal string TroubleShoot_TellWhatToDoWhenWrongExcavatorTestThree
        {
            get
            {
                // The lookup depends only on the selected language; as with the other retry texts,
                // choosing when to show it is left to whatever reads the property.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Udělejte třetí test bagru znovu.";
                    case AvailableLanguages.English:
                        return "Take the third excavator test again";
                    case AvailableLanguages.Norwegian:
                        return "Ta 3. Gravemaskin test på nytt";
                    case AvailableLanguages.Swedish:
                        return "Gör grävmaskintest 3 ytterliggare en gång.";
                    case AvailableLanguages.Danish:
                        return "Tag 3. gravemaskine test igen";
                    case AvailableLanguages.Deutsch:
                        return "3. Baggertest erneut durchführen";
                    case AvailableLanguages.Dutch:
                        return "Doe de 3e graafmachine-test opnieuw";
                    case AvailableLanguages.Suomi:
                        return "Ota kolmas kaivinkonetesti uudelleen.";
                    case AvailableLanguages.Espanol:
                        return "Realice el tercer test de excavadora de nuevo.";
                    case AvailableLanguages.French:
                        return "Refaire le troisième test de pelle";
                    case AvailableLanguages.Italian:
                        return "selezionare il terzo escavatore e ripetere il test";
                    case AvailableLanguages.Russian:
                        return "Проведите снова тест третьего экскаватора";
                    case AvailableLanguages.Turkish:
                        return "yeniden test icin ucuncu ekskavatoru al.";
                    case AvailableLanguages.Polish:
                        return "Powtórz trzeci raz test koparki";
                    case AvailableLanguages.Korean:
                        return "세 번째 굴삭기 테스틀 다시 하세요";
                    default:
                        // English fallback for any language without a case.
                        return "Take the third excavator test again";

                }
            }
        }

        /// <summary>
        /// First of three measuring instructions: with the arm extended, measure from the boom bolt
        /// to the bucket bolt. TroubleShoot_ArmStraightDown and TroubleShoot_MoveArmIn ask for the
        /// same measurement with the arm vertical and retracted, so the three together give
        /// readings at three arm positions.
        /// </summary>
        internal string TroubleShoot_MoveArmOut
        {
            get
            {
                // Each branch is a full instruction rather than a label; the English text ends
                // with 'Press Next.', so the wording expects a step that waits for the user to
                // take the measurement and confirm before going on.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Otevřete násadu a změřte vzdalenost mezi čepem ramene a čepem lžíce. Poté stlačte 'Další'";
                    case AvailableLanguages.English:
                        return "Extend the arm and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Sett stikka utover. Mål avstand mellom bombolt og skuffebolt. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Lägg ut stickan helt. Mät längden mellan skoptappen och bomtappen. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Sæt gravearmen ud. Mål afstanden mellem bombolt og skovlbolt. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel nach außen stellen. Abstand zwischen Auslegerbolzen und Löffelbolzen messe. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Strek de arm. Meet giekpen->bakpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Ojenna kaivuupuomi ja mittaa puomin pultin ja kauhan pultin välinen etäisyys.";
                    case AvailableLanguages.Espanol:
                        return "Extienda el brazo y mida la dist. entre perno/pluma y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return " Etendez le bras et mesurez la distance entre le boulon de la fléche et le boulon du godet. Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Apri il braccio e misura la dist. tra il perno del boom e il perno della benna.premi avanti";
                    case AvailableLanguages.Russian:
                        return "Выдвиньте цилиндр рукояти и измерьте расстояние между болтом стрелы и болтом ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "kolu uzat ve bom pimi ve kova pimi arasındaki mesafeyi olc.ileri ye bas.";
                    case AvailableLanguages.Polish:
                        return "Extend the arm and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Korean:
                        return "스틱을 펴고 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    default:
                        // English fallback, matching the English instruction.
                        return "Extend the arm and measure the distance between the boom bolt and the bucket bolt. Press Next.";

                }
            }
        }

        /// <summary>
        /// Second of the three measuring instructions: lower the arm straight down and measure from
        /// the boom bolt to the bucket bolt. It is worded like the extended and retracted prompts
        /// so that the readings are taken between the same two bolts each time.
        /// </summary>
        internal string TroubleShoot_ArmStraightDown
        {
            get
            {
                // Same lookup shape as the other measuring prompts; the text carries no units or
                // measured numbers, so any value the user enters has to be collected and checked
                // elsewhere.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zavřete násadu svisle a změřte vzdálenost mezi čepem ramene a čepem lžice. Poté stlačte 'Další'";
                    case AvailableLanguages.English:
                        return "Lower the arm straight down and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Sett stikka cirka i lodd. Mål avstand mellom bombolt og skuffebolt. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Placera stickan i lod (ungefär). Mät längden mellan skoptappen och bomtappen. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Sæt gravearmen i cirka lod. Mål afstanden mellem bombolt og skovlbolt. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel senkrecht stellen. Abstand zwischen Auslegerbolzen und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Zet de arm recht naar beneden. Meet giekpen->bakpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Laske kaivuupuomi suoraan alas ja mittaa puomin pultin ja kauhan pultin välinen etäisyys.";
                    case AvailableLanguages.Espanol:
                        return "Baje el brazo y mida la dist. entre perno/pluma y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Abaisser le bras droit et mesurez la distance entre le boulon de la fléche  et le boulon du godet";
                    case AvailableLanguages.Italian:
                        return "Metti il braccio di piatto e misura la dist. tra il perno del boom e il perno della benna. premi avanti";
                    case AvailableLanguages.Russian:
                        return "Опустите рукоять напрямую вниз и измерьте расстояние между болтом стрелы и болтом ковша. ";
                    case AvailableLanguages.Turkish:
                        return "kolu asagı dogru indir ve bom pimi ve kova pimi arasındakı mesafeyi olc.ileri ye bas.";
                    case AvailableLanguages.Polish:
                        return "Lower the arm straight down and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Korean:
                        return "스틱을 연직으로 내리고 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    default:
                        // Unlisted languages receive the English instruction.
                        return "Lower the arm straight down and measure the distance between the boom bolt and the bucket bolt. Press Next.";

                }
            }
        }

        /// <summary>
        /// Third of the three measuring instructions: retract the arm and measure from the boom
        /// bolt to the bucket bolt, completing readings at the extended, vertical and retracted
        /// positions.
        /// </summary>
        internal string TroubleShoot_MoveArmIn
        {
            get
            {
                // Evaluated on each read against the current language, with one literal per listed
                // language and the English text for all others.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zavřete násadu co nejvice a změřte vzdálenost mezi čepem ramene a čepem lžíce. Poté stlačte 'Další'";
                    case AvailableLanguages.English:
                        return "Retract the arm and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Dra stikka inn. Mål avstand mellom bombolt og skuffebolt. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Vik in stickan. Mät längden mellan skoptappen och bomtappen. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Træk gravearmen ind. Mål afstanden mellem bombolt og skovlbolt. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel einziehen. Abstand zwischen Auslegerbolzen und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Trek de arm helemaal in. Meet giekpen->bakpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Vedä kaivuupuomia ja mittaa puomin pultin ja kauhan pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Retraiga el brazo y mida la dist. entre perno/pluma y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Refermez le bras et mesurez la distance entre le boulon de la fléche et le boulon du godet.";
                    case AvailableLanguages.Italian:
                        return "Chiudi il braccio e misura la dist. tra il perno del boom e il perno della benna. premi avanti";
                    case AvailableLanguages.Russian:
                        return "Задвиньте цилиндр рукояти и измерьте расстояние между болтом стрелы и болтом ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "kolu geri cek ve bom pimi ve kova pimi arasındaki mesafeyi olc.ileriye bas.";
                    case AvailableLanguages.Polish:
                        return "Retract the arm and measure the distance between the boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Korean:
                        return "스틱을 접고 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    default:
                        // English fallback, identical to the English case.
                        return "Retract the arm and measure the distance between the boom bolt and the bucket bolt. Press Next.";

                }
            }
        }

        /// <summary>
        /// Extended-arm measuring instruction for a machine with an articulated boom: it mirrors
        /// TroubleShoot_MoveArmOut but measures from the artic boom bolt instead of the boom bolt,
        /// so choosing between the plain and the _BB_ABB text decides which bolt the user measures
        /// from.
        /// </summary>
        internal string TroubleShoot_MoveArmOut_BB_ABB
        {
            get
            {
                // Lookup by language as elsewhere; the English fallback below keeps the result
                // non-empty for any language value without its own case.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Otevřete násadu co nejvíce a změřte vzdálenost mezi čepem pomocného ramene a čepem lžíce. Poté stlačte 'Další'";
                    case AvailableLanguages.English:
                        return "Extend the arm and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Sett stikka utover. Mål avstand mellom bolt til delt bom og skuffebolt. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Lägg ut stickan helt. Mät längden mellan skoptappen och tappen för delade bomen. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Sæt gravearmen ud. Mål afstanden mellem bolt til delt bom og skovlbolt. Tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel nach außen stellen. Abstand zwischen Bolzen für Verstellausleger und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Strek de arm. Meet knikgiekpen->bakpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Ojenna kaivuupuomia ja mittaa taittuvan puomin pultin ja kauhan pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Extienda el brazo y mida la dist. entre perno/pluma articulada y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.Italian:
                        return "Apri il braccio e misura la dist. tra il perno del artic boom e il perno della benna. premi avanti";
                    case AvailableLanguages.Russian:
                        return "Выдвиньте цилиндр рукояти и измерьте расстояние между болтом сочлененной стрелы и болтом ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "kolu uzat ve bom pimi ve kova pimi aarsındaki mesafeyı olc.ileri ye bas.";
                    case AvailableLanguages.Polish:
                        return "Extend the arm and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Korean:
                        return "스틱을 펴고 관절식 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    default:
                        // Default returns the English artic boom instruction, the same wording as
                        // the English case.
                        return "Extend the arm and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";

                }
            }
        }

        /// <summary>
        /// Vertical-arm measuring instruction for the articulated boom, the counterpart of
        /// TroubleShoot_ArmStraightDown with the artic boom bolt as the starting point of the
        /// measurement.
        /// </summary>
        internal string TroubleShoot_ArmStraightDown_BB_ABB
        {
            get
            {
                // Evaluated fresh on each read against the current language, like every other
                // property in this file, so it always matches the language the rest of the
                // troubleshooting texts are shown in.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zavřete násadu svisle a změřte vzdálenost mezi čepem pomocného ramene a čepem lžíce. Poté stlačte 'Další'";
                    case AvailableLanguages.English:
                        return "Lower the arm straight down and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Norwegian:
                        return "Sett stikka rett ned. Mål avstand mellom bolt til delt bom og skuffebolt. Trykk neste.";
                    case AvailableLanguages.Swedish:
                        return "Placera stickan i lod (ungefär). Mät längden mellan skoptappen och tappen för delade bomen. Tryck nästa.";
                    case AvailableLanguages.Danish:
                        return "Sæt gravearmen lige ned. Mål afstanden mellem bolt til delt bom og skovlbolt. tryk næste.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel gerade nach unten stellen. Abstand zwischen Bolzen für Verstellausleger und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Dutch:
                        return "Zet de arm recht naar beneden. Meet knikgiekpen->bakpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Laske kaivuupuomi suoraan alas ja mittaa taittuvan puomin pultin ja kauhan pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Baje el brazo y mida la dist. entre perno/pluma articulada y perno/cazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Baissez le bras droit et mesurez la distance entre le boulon de la fléche articulé et le boulon du godet. Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Metti il braccio di piatto e misura la dist. tra il perno del artic boom e il perno della benna. premi avanti";
                    case AvailableLanguages.Russian:
                        return "Опустите рукоять прямо вниз и измерьте расстояние между болтом сочлененной стрелы и болтом ковша. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "kolu asagı dogru indir ve bom pimi ve kova pimi arasındaki mesafeyi olc.ileri ye bas.";
                    case AvailableLanguages.Polish:
                        return "Lower the arm straight down and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";
                    case AvailableLanguages.Korean:
                        return "스틱을 연직으로 내리고 관절시 붐 볼트와 버켓 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    default:
                        // English fallback, matching the English case word for word.
                        return "Lower the arm straight down and measure the distance between the artic boom bolt and the bucket bolt. Press Next.";

                }
            }
        }

        #endregion

    }
}
