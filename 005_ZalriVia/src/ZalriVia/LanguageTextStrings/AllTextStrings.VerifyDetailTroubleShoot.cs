/*
 * Supplies the localized user-interface texts for two screens. One is a verification sequence,
 * where the operator positions the bucket, marks a ground point and confirms accuracy. The other
 * is a troubleshooting screen that names test steps and gives bucket-measurement instructions.
 * Every member is a read-only internal string property whose getter starts from an English
 * literal, switches on the enumAvailableLanguages value held by the class, and overwrites that
 * literal when a matching case exists. Nothing is cached and nothing is written back, so the
 * properties can be read in any order and any number of times. A change to the language value
 * shows on the next read, and any language without a case keeps the English text.
 */
namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Caption for the verification detail window that asks the operator to hold the bucket tip
        /// above the point on the ground. The switch has fourteen cases, Czech through Turkish, and
        /// each replaces the English literal. Any other value of enumAvailableLanguages, including
        /// one cast from an integer outside the enum, leaves the English caption in place. The
        /// getter reads shared state but never changes it.
        /// </summary>
        internal string Verify_BackInCylinderDetailWindow
        {
            get
            {
                // The English literal is both the English text and the fallback. Because it is
                // assigned before the switch and every case assigns another literal, the property
                // can never return null or an unassigned value.
                string strReturn = "Bucket tip above point on ground";

                // There is no default branch, so an unmatched language simply skips the switch.
                // For example, with enumAvailableLanguages set to Suomi the Suomi case overwrites
                // strReturn, while a value with no case returns "Bucket tip above point on
                // ground".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "Špička lžice o bod na zemi";
                        break;
                    case AvailableLanguages.Danish:
                        // The Danish literal is returned exactly as written, including its
                        // spacing; no trimming happens anywhere in this getter.
                        strReturn = "Skovlen over punkt på  bakken";
                        break;
                    case AvailableLanguages.Deutsch:
                        strReturn = "Löffel über Punkt des Beckens";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "Bakpunt boven het punt op de grond";
                        break;
                    case AvailableLanguages.Espanol:
                        strReturn = "Punta de cazo sobre punto de terreno";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "L'extrémité du godet au dessus du point";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "Punta della benna sopra al punto a terra";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "버켓 팁이 지면의 포인트 위에 오도록";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "Skuffe over punkt på bakken";
                        break;
                    case AvailableLanguages.Polish:
                        strReturn = "Ustaw łyżke w okolicy punktu";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "Край ковша над точкой на земле";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Kauhan kärki pisteen yläpuolelle, joka on maassa";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "Skopan över en punkt på marken.";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "yerdeki nokta uzerınde kova ucu";
                        break;
                }

                // The switch runs again on every read, so a caller that caches the returned string
                // must read the property again after the language changes to pick up the new text.
                return strReturn;
            }
        }

        /// <summary>
        /// Caption for the verification detail window where the operator marks the ground point
        /// under the bucket. It follows the same pattern as the getter above: an English literal,
        /// fourteen language cases, and English kept for anything unmatched. It depends on no other
        /// property and can be read before or after its neighbours.
        /// </summary>
        internal string Verify_SetBucketOnGroundAndMarkDetailWindow
        {
            get
            {
                // The default and fallback text. It is also the result whenever
                // enumAvailableLanguages holds a value that none of the fourteen cases below
                // matches.
                string strReturn = "Mark point on ground";

                // Each case ends in break, which C# requires for a non-empty case section, so
                // exactly one assignment runs at most and later cases cannot overwrite an earlier
                // match.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "Označ bod na zemi";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "mærk punktet på bakken";
                        break;
                    case AvailableLanguages.Deutsch:
                        strReturn = "Punkt an Becken merken";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "Markeer het punt op de grond";
                        break;
                    case AvailableLanguages.Espanol:
                        strReturn = "Marcar punto en terreno";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "Point au sol";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "Segna il punto a terra";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "지면의 마크 포인트";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "Merk punkt på bakken";
                        break;
                    case AvailableLanguages.Polish:
                        strReturn = "Zaznacz punkt na ziemi";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "Пометьте точку на земле";
                        break;
                    case AvailableLanguages.Suomi:
                        // The Suomi literal ends with a space character. A caller that compares,
                        // measures or concatenates this text sees that space as part of the value,
                        // because nothing here trims the result.
                        strReturn = "Merkitse piste maahan ";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "Markera punkten på marken.";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "yerde nokta isaretle";
                        break;
                }

                // The value returned is whatever the last executed assignment left in strReturn:
                // either a case literal or the English default.
                return strReturn;
            }
        }

        /// <summary>
        /// Caption for the verification detail window that asks for the bucket to be extended
        /// fully. Its English text matches the first words of TroubleShoot_ExtendBucketFully, but
        /// the two properties are independent literals, so editing one does not change the other.
        /// </summary>
        internal string Verify_ExtendBucketFullyDetailWindow
        {
            get
            {
                // English caption, kept as the result for every language value without a matching
                // case below.
                string strReturn = "Extend bucket fully";

                // The switch covers the same fourteen languages as the other verification
                // captions; for an unlisted value strReturn stays "Extend bucket fully".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "Vytáhni lžici co nejdále";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "Læg skovlen helt ud";
                        break;
                    case AvailableLanguages.Deutsch:
                        strReturn = "Löffel ganz ausfahren";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "Open de bak helemaal";
                        break;                        
                    case AvailableLanguages.Espanol:
                        strReturn = "Extender el cazo completamente.";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "Ouvrir le godet";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "Apri la benna completamente";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "버켓을 완전히 펴세요";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "Legg skuffa helt ut";
                        break;
                    // The Polish case assigns the same literal as the English default, so for
                    // Polish this property returns exactly what an unmatched language would.
                    // Replacing the literal here changes the Polish output without touching the
                    // fallback.
                    case AvailableLanguages.Polish:
                        strReturn = "Extend bucket fully";
                        break;
                    case AvailableLanguages.Russian:
                        // The Russian literal is returned as written; like every case, it is a
                        // constant that does not depend on any other member.
                        strReturn = "Выдвиньте цилиндр ковша полностью";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Ojenna kauha täysin";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "Öppna skopan fullt";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "kovayı tamamen uzat";
                        break;
                }

                // Returns the chosen caption with no formatting, so whatever whitespace or
                // punctuation a literal carries reaches the caller unchanged.
                return strReturn;
            }
        }

        /// <summary>
        /// Caption for the verification detail window that asks for the bucket to be retracted
        /// fully, the counterpart of Verify_ExtendBucketFullyDetailWindow. It has the same fourteen
        /// cases and the same English fallback behaviour.
        /// </summary>
        internal string Verify_TakeFullyInDetailWindow
        {
            get
            {
                // English default and fallback. It matches the Polish case below, so those two
                // paths give identical output.
                string strReturn = "Retract bucket fully";

                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        // The Czech literal ends with a period, while the English default does
                        // not, so punctuation differs by language and callers receive each literal
                        // exactly as stored.
                        strReturn = "Zatáhni lžici co nejblíže.";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "Træk skovlen helt ind";
                        break;
                    case AvailableLanguages.Deutsch:
                        strReturn = "Löffel ganz einfahren";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "Doe de bak helemaal dicht";
                        break;
                    case AvailableLanguages.Espanol:
                        strReturn = "Retraer el cazo completamente.";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "Refermer le godet";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "Chiudi la benna completamente";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "버켓을 완전히 접으세요";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "Trekk skuffa helt inn";
                        break;
                    // Polish reassigns the English literal; removing this case would not change
                    // the returned text, because the default already holds the same string.
                    case AvailableLanguages.Polish:
                        strReturn = "Retract bucket fully";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "Задвиньте цилиндр ковша полностью";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Vedä kauha sisään kokonaan";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "Vik in skopan helt";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "kovayı tamamen geri al";
                        break;
                }

                // The result is a fresh read of the current language on every call; there is no
                // stored copy to invalidate.
                return strReturn;
            }
        }

        /// <summary>
        /// Question shown after a verification step asking whether the result is correct. The
        /// literals differ in their leading and trailing characters, so a caller that places this
        /// text after another string gets whatever separator the chosen language carries. For
        /// example, English yields " Is this correct?" with a leading space, while Czech yields
        /// text with none.
        /// </summary>
        internal string Verify_AreYouHappyWithAccuracy
        {
            get
            {
                // The English default begins with a space character, so the returned value for
                // English, and for any unmatched language, starts with that space.
                string strReturn = " Is this correct?";

                // Fourteen cases again; a language value outside them returns the English literal
                // with its leading space intact.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "Je to v pořádku?";
                        break;
                    case AvailableLanguages.Danish: 
                        // Danish, like Deutsch, Korean, Norwegian and Swedish below, begins with a
                        // space, matching the English default's shape.
                        strReturn = " Er dette rigtigt?";
                        break;
                    case AvailableLanguages.Deutsch:
                        strReturn = " Ist das richtig?";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "Is dit juist?";
                        break;
                    case AvailableLanguages.Espanol:
                        // The statement ends with an extra empty statement after the assignment;
                        // it has no effect on the value assigned or returned.
                        strReturn = "¿Es correcto?."; ;
                        break;
                    case AvailableLanguages.French:
                        strReturn = "Est ce correct?";
                        break;
                    case AvailableLanguages.Italian:
                        // The Italian literal is followed by a long run of space characters that
                        // remain in the returned value, so its length is far greater than its
                        // visible text.
                        strReturn = "è corretto?                                ";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = " 정확한가요?";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = " Er dette rett?";
                        break;
                    case AvailableLanguages.Polish:
                        strReturn = "Czy poprawnie?";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "Это верно?";
                        break;
                    case AvailableLanguages.Suomi:
                        // The Suomi literal starts with a period and a space, so in Suomi the
                        // returned text begins with punctuation rather than a letter or a space.
                        strReturn = ". Onko tämä oikein?";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = " Är det rätt?";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "bu dogrumu?";
                        break;

                }

                // Whatever leading or trailing characters the selected literal has are returned
                // untouched; the getter does no trimming or padding.
                return strReturn;
            }
        }

        /// <summary>
        /// Long explanatory message saying that a measurement or calibration value is wrong and
        /// advising the user to restart from the first excavator test if the bucket test keeps
        /// failing. It is a single sentence block, so the caller is responsible for wrapping it in
        /// the window where it is shown.
        /// </summary>
        internal string TroubleShoot_TellWhyDirectlyToCheckValues
        {
            get
            {
                // English default and fallback. The Polish and Russian cases below assign this
                // same literal, so for those languages the output is identical to an unmatched
                // language.
                string strReturn = "At least one of the measurements or calibration values is wrong, probably the length of the control arm or web. If bucket test one fails repetedly, even though you change the values, start again with excavator test one.";

                // For example, with enumAvailableLanguages set to Swedish the Swedish case
                // replaces this text, while Polish, Russian and any unlisted value all return the
                // English paragraph.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "Nejmene jedno nebo vice mereni nebo kalibraci je chybnych. Přeměřte délky ramena, kosti, násady, ... Pak zkuste testovat bagr znovu.";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "Minst et af målene eller kalibreringsværdierne er forkert. Sansynligvis er det længden på gravearmeled eller skovlbolt-H-link. Hvis skovltesten melder fejl selv om du ændre på disse værdier, start på ny med gravemaskine test 1.";
                        break;
                    case AvailableLanguages.Deutsch:
                        strReturn = "Mindestens eines der Maße oder Kalibrierwerte ist fehlerhaft, wahrscheinlich die Länge des Kraftübertragungsarms oder Webs. Falls der Löffeltest wiederholt fehlschlägt, auch wenn Sie diese Werte ändern, beginnen Sie noch einmal mit Baggertest eins.";
                        break;
                    case AvailableLanguages.Dutch:
                        // The Dutch text is returned as stored, including its own wording, which
                        // is not aligned sentence for sentence with the English default; each case
                        // is a free-standing literal.
                        strReturn = "Tenminste één maat of kalibratiewaarde is verkeerd, vermoedelijk de Lengte van arm of web. Als de baktest 1 herhaaldelijk misgaat, ondanks dat u de waardes wijzigt, begin dan geheel opnieuw met graafmachine test 1 of bel uw dealer voor support.";                        
                        break;
                    case AvailableLanguages.Espanol:
                        strReturn = "Al menos una de las medidas o valores de calibración es erróneo, probablemente las longitudes de brazo, web o control. Si falla el test de cazo repetidamente incluso aunque cambie los valores, comience de nuevo con el 1er. test de excavadora.";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "Au moins une des mesures ou des valeurs d'étalonnage est erroné, probablement la longueur du bras de commande ou web. Si un test du godet échoue encore , même si vous modifiez les valeurs, recommencer avec un test pelle.";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "Una delle ultime misure è errata. Probabilmente la lungh. del leveraggio o dell'interasse benna. Se il test della benna fallisce anche cambiando i valori, fai ripartire il primo test dell'escavatore";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "가이드링크 또는 웹의 측정값이 틀려 켈리브레이션 값이 올바르지 않습니다. 값을 변경하여도 테스트가 실패한다면 굴삭기 테스트를 다시 시작하세요.";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "Minst et av målene eller kalibreringsverdiene er feil. Sannsynligvis er det lengden på kraftoverføringsarmen eller weben. Hvis skuffetest en feiler gjentatte ganger selv om du endrer disse verdiene, start på nytt med gravemaskintest en.";
                        break;
                    // Polish assigns the English paragraph verbatim, so the switch changes nothing
                    // for Polish.
                    case AvailableLanguages.Polish:
                        strReturn = "At least one of the measurements or calibration values is wrong, probably the length of the control arm or web. If bucket test one fails repetedly, even though you change the values, start again with excavator test one.";
                        break;
                    // Russian likewise assigns the English paragraph verbatim; the result matches
                    // the fallback.
                    case AvailableLanguages.Russian:
                        strReturn = "At least one of the measurements or calibration values is wrong, probably the length of the control arm or web. If bucket test one fails repetedly, even though you change the values, start again with excavator test one.";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Ainakin yksi mittaus tai kalibrointi on väärin, luultavasti välilevyn tai istukan pituus. Jos kauhtesti menee jatkuvasti väärin, vaikka vaihdat arvoja aloita kaivinkone testi yksi uudelleen.";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "Minst ett mått eller kalibreringsvärde är felaktigt. Troligtvis kraftöverföringslänken eller weben. Om skoptesten fortfarande inte blir rätt efter att dessa värden ändrats, börja om med grävmaskintest 1. ";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "en az bir olcum yada kalibrasyon degeri yanlıs,kontrol kolu yada web uzunlugu olabilir.Degerleri degistirmene ragmen,kova test 1 sürekli kalıyorsa,ekskavator test 1 ile yeniden basla.";
                        break;
                }

                // Returns the selected paragraph unchanged; any line breaking is left to the
                // caller.
                return strReturn;
            }
        }

        /// <summary>
        /// Short "Test" label for the troubleshooting screen. Its switch has only twelve cases,
        /// because Deutsch and Dutch are not listed, so for those two languages the getter returns
        /// the English "Test". Many listed cases also assign "Test", so only a few languages
        /// actually change the output.
        /// </summary>
        internal string TroubleShoot_Test
        {
            get
            {
                // The English "Test" is the result for Deutsch and Dutch, for any unlisted value,
                // and for every case below that assigns the same word.
                string strReturn = "Test";

                // Case order in a C# switch does not affect which branch runs, so the position of
                // the Danish case after Russian has no effect on the result.
                switch (enumAvailableLanguages)
                {
                    // Czech is one of the few cases here whose literal differs from the English
                    // default; Korean, Russian and Suomi are the others.
                    case AvailableLanguages.Czech:
                        strReturn = "Testovani";
                        break;
                    // Espanol, French, Italian, Norwegian, Polish, Danish, Swedish and Turkish all
                    // assign the same "Test" literal, so their output equals the fallback.
                    case AvailableLanguages.Espanol:
                        strReturn = "Test";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "Test";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "Test";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "테스트";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "Test";
                        break;
                    case AvailableLanguages.Polish:
                        strReturn = "Test";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "Тест";
                        break;
                    case AvailableLanguages.Danish:
                        strReturn = "Test";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Testi";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "Test";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "Test";
                        break;

                }

                // The returned label depends only on the current language value; for Deutsch or
                // Dutch it is always "Test", because no case matches them.
                return strReturn;
            }
        }

        /// <summary>
        /// Message telling the user that a measurement or calibration value is wrong and directing
        /// them to the troubleshooting window through the verification button on the digging form.
        /// It names the verification button and the troubleshooting window, so its wording is tied
        /// to those controls, and renaming them would leave this text out of step.
        /// </summary>
        internal string TroubleShoot_TellToDoTroubleShoot
        {
            get
            {
                // English default and fallback; the Polish case below assigns this same literal.
                string strReturn = "At least one measurement or calibration value is wrong. Go to the troubleshooting window by pressing the verification button on the digging form in order to locate the problem.";

                // Fourteen cases. An unmatched language value returns the English message, and
                // each matched case returns its own full sentence block.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "Nejméně jedno nebo více měření nebo kalibraci je chybných. Jděte do okna řešení potiží a ověřovací tlačitko. Zkuste podle instrikcí hrabat a lokalizujete chybu.";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "Minst et mål eller kalibreringsværdi er forkert. Gå til fejlsøgningsmenuen som findes under godkendelsknappen i gravevinduet for at lokalisere problemet.";
                        break;
                    case AvailableLanguages.Deutsch:
                        strReturn = "Mindestens eines der Maße oder Kalibrierwerte ist fehlerhaft. Schalten Sie in das sich unter der Steuertaste im Menü Graben befindliche Menü Fehlersuche, um die Störung zu lokalisieren.";
                        break;
                    case AvailableLanguages.Dutch:
                        // The Dutch literal has trailing whitespace after the statement in the
                        // source, but that whitespace lies outside the string, so the returned
                        // value is only the quoted text.
                        strReturn = "Tenminste één maat of kalibratiewaarde is onjuist. Ga naar het probleemoplossing-scherm door de controle knop in te drukken in het Graafscherm.";  
                        break;
                    case AvailableLanguages.Espanol:
                        strReturn = "Al menos una de las medidas o valores de calibración es erróneo. Vaya a la ventana 'Solución de problemas' pulsando el botón de verificacion en la ventana de Excavación para localizar el problema.";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "Au moins une mesure ou la valeur d'étalonnage est erroné. Allez dans la fenêtre de dépannage en appuyant sur le bouton de vérification sur le formulaire de travail afin de localiser le problème.";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "Una delle ultime misure è errata. vai alla finestra di analisi guasti premendo il bottone di verifica e cerca il problema.";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "측정 또는 켈리브레이션 값이 틀립니다. 문제 위치 확인을 위해 문제해결 화면으로 가서 '확인' 버튼을 누르세요.";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "Minst et mål eller kalibreringsverdi er feil. Gå til feilsøkingsmenyen som finnes under kontrolleringsknappen i gravevinduet for å lokalisere problemet.";
                        break;
                    // Polish reassigns the English text, so the Polish result is the same as the
                    // fallback.
                    case AvailableLanguages.Polish:
                        strReturn = "At least one measurement or calibration value is wrong. Go to the troubleshooting window by pressing the verification button on the digging form in order to locate the problem.";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "По крайней мере одно измерение или калибровочное значение не верно. Перейдите в окно Поиск неисправностей, нажав кнопку проверки на форме копания в соответствии с местоположением проблемы.";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Ainakin yksi mittauksista tai kalibroinneista on väärin. Mene ongelmatilanteiden ratkaisuikkunaan painamalla vahvistus painiketta kaivuumuodossa löytääksesi ongelman.";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "Minst ett mått eller kalibreringsvärde är felaktigt. Gå till felsökningsavsnittet som finns under knappen Kontrollera i grävmenyn för att lokalisera felet.";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "en az bir olcum yada kalibrasyon degeri yanlıs.Problemi bulmak icin kazı form uzerindeki dogrulama butonuna basarak sorun giderme ekranına git.";
                        break;
                }

                // The full message is returned unchanged; nothing here inserts the button or
                // window names dynamically.
                return strReturn;
            }
        }

        /// <summary>
        /// Short prompt suggesting that the user try verifying the system. Like the other getters,
        /// it reads only the language value and returns a literal, so it has no side effects and no
        /// required calling order.
        /// </summary>
        internal string TroubleShoot_GoToTheVerifyMenu
        {
            get
            {
                // English default and fallback, returned for any language value without a case
                // below.
                string strReturn = "Try to verify the system";

                // All fourteen listed languages have a case here; for example, Norwegian yields
                // its own literal while an unlisted value yields "Try to verify the system".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "Zkuste ověřit system";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "Prøv at godkende systemet";
                        break;
                    case AvailableLanguages.Deutsch:
                        strReturn = "Versuchen Sie eine Kontrolle des Systems";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "Probeer het systeem te controleren";
                        break;
                    case AvailableLanguages.Espanol:
                        strReturn = "Intente verificar el sistema.";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "Essayer de vérifier le système";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "prova a verificare il sistema";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "시스템 확인 시도";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "Prøv å kontrollere systemet";
                        break;
                    case AvailableLanguages.Polish:
                        // The Polish literal is returned exactly as written; this getter does not
                        // compare it with any other property's text.
                        strReturn = "Określ wersje systemy";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "Попытка проверить систему";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Yritä tarkastaa järjestelmä";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "Prova att kontrollera systemet.";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "sistemi dogrulamaya calıs.";
                        break;

                }

                // Returns the selected prompt; the switch is evaluated fresh on each read.
                return strReturn;
            }
        }

        /// <summary>
        /// Title text for the troubleshooting screen. The property name starts with
        /// "Troubleshoot_", with a lowercase s, unlike the "TroubleShoot_" properties around it. C#
        /// names are case-sensitive, so callers must use this exact spelling.
        /// </summary>
        internal string Troubleshoot_Troubleshoot
        {
            get
            {
                // English title and fallback for any language value with no case.
                string strReturn = "Troubleshooting";

                // Fourteen cases, each replacing the title with its own literal; none of them
                // repeats the English text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "Problémy";
                        break;
                    case AvailableLanguages.Danish:
                        strReturn = "Fejlsøgning";
                        break;
                    case AvailableLanguages.Deutsch:
                        strReturn = "Fehlersuche";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "Probleemoplossing";
                        break;
                    case AvailableLanguages.Espanol:
                        strReturn = "Solución de problemas";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "Dépannage";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "risoluzione problemi";
                        break;
                    case AvailableLanguages.Korean:
                        // The trailing whitespace after the Korean assignment is outside the
                        // quotes, so the returned title contains no extra spaces.
                        strReturn = "문제해결";                        
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "Feilsøking";
                        break;
                    case AvailableLanguages.Polish:
                        strReturn = "Rozwiązywanie problemów";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "Поиск неисправностей";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Ongelmatilanteet";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "Felsökning";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "sorun giderme";
                        break;
                }

                // The title is returned as selected, with no capitalization applied, so casing
                // differs between languages exactly as the literals do.
                return strReturn;
            }
        }

        /// <summary>
        /// Label for the first excavator test on the troubleshooting screen. It is one of three
        /// numbered excavator labels and shares its structure with the bucket-test labels that
        /// follow. The ordinal is part of each literal rather than built from a number, so changing
        /// the numbering means editing each language's text.
        /// </summary>
        internal string TroubleShoot_FirstExcavatorTest
        {
            get
            {
                // English label and fallback; the ordinal "1st" is part of the literal.
                string strReturn = "1st Excavator";

                // For example, with enumAvailableLanguages set to Danish this returns "1.
                // Gravemaskine", and an unlisted value returns "1st Excavator".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "1. bagr";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "1. Gravemaskine";
                        break;
                    case AvailableLanguages.Deutsch:
                        // The Deutsch literal carries no ordinal, so in Deutsch this label has the
                        // same text as TroubleShoot_SecondExcavatorTest and
                        // TroubleShoot_ThirdExcavatorTest; anything that tells these labels apart
                        // by text gets no distinction in that language.
                        strReturn = "Bagger";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "1ste graafmachine";
                        break;
                    case AvailableLanguages.Espanol:
                        strReturn = "1er. Test excavadora";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "1ere Pelle";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "primo escavatore";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "첫 번째 굴삭기";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "1. Gravemaskin";
                        break;
                    case AvailableLanguages.Polish:
                        strReturn = "Pierwsza koparka";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "1-й экскаватор";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Ensimmäinen kaivinkone";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "1. Grävmaskin";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "1nci ekskavator";
                        break;
                }

                // Returns the chosen label; nothing in this getter depends on which test is
                // currently running.
                return strReturn;
            }
        }

        /// <summary>
        /// Label for the second excavator test; it follows the same pattern as
        /// TroubleShoot_FirstExcavatorTest, with the ordinal built into each literal.
        /// </summary>
        internal string TroubleShoot_SecondExcavatorTest
        {
            get
            {
                // English label and fallback, returned for any language value without a case.
                string strReturn = "2nd Excavator";

                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "2. bagr";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "2. Gravemaskine";
                        break;
                    case AvailableLanguages.Deutsch:
                        // In Deutsch this returns "Bagger", the same text as the first and third
                        // excavator labels, because the literal has no ordinal.
                        strReturn = "Bagger";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "2e graafmachine";
                        break;
                    case AvailableLanguages.Espanol:
                        // The Espanol literal uses the "º" ordinal sign, so it contains a
                        // non-ASCII character, as several other literals in this class do.
                        strReturn = "2º Test excavadora";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "2e Pelle";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "secondo escavatore";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "두 번째 굴삭기";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "2. Gravemaskin";
                        break;
                    case AvailableLanguages.Polish:
                        strReturn = "Druga koparka";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "2-й экскаватор";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Toinen kaivinkone";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "2. Grävmaskin";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "2nci ekskavator";
                        break;
                }

                // The label is returned unchanged; the switch does not modify or combine the
                // literals.
                return strReturn;
            }
        }

        /// <summary>
        /// Label for the first bucket test on the troubleshooting screen, paired with
        /// TroubleShoot_SecondBucketTest. Each language's ordinal is fixed inside its literal.
        /// </summary>
        internal string TroubleShoot_FirstBucketTest
        {
            get
            {
                // English label and fallback for any language value with no case below.
                string strReturn = "1st Bucket";

                // For example, Korean returns its own literal for the first bucket, while an
                // unlisted language returns "1st Bucket".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "1. lžice";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "1. Skovl";
                        break;
                    case AvailableLanguages.Deutsch:
                        // The Deutsch literal is "Löffel" with no ordinal, identical to the
                        // Deutsch text of TroubleShoot_SecondBucketTest, so the two bucket labels
                        // read the same in Deutsch.
                        strReturn = "Löffel";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "1e Bak";
                        break;
                    case AvailableLanguages.Espanol:
                        strReturn = "1er. Test cazo";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "1er Godet";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "prima benna";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "첫 번째 버켓";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "1. Skuffe";
                        break;
                    case AvailableLanguages.Polish:
                        strReturn = "Piersza łyżka";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "1-й ковш";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Ensimmäinen kauha";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "1. Skopa";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "1nci kova";
                        break;
                }

                // Returns the chosen bucket label; it is independent of the excavator labels above
                // it.
                return strReturn;
            }
        }

        /// <summary>
        /// Label for the second bucket test, mirroring TroubleShoot_FirstBucketTest with "2nd"
        /// ordinals in each literal.
        /// </summary>
        internal string TroubleShoot_SecondBucketTest
        {
            get
            {
                // English label and fallback, returned whenever no case matches the language
                // value.
                string strReturn = "2nd Bucket";

                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "2. lžice";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "2. Skovl";
                        break;
                    case AvailableLanguages.Deutsch:
                        // Deutsch again returns "Löffel" without an ordinal, the same as the first
                        // bucket label in that language.
                        strReturn = "Löffel";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "2e Bak";
                        break;
                    case AvailableLanguages.Espanol:
                        // The Espanol literal uses the "º" ordinal sign, matching the style of the
                        // Espanol second excavator label.
                        strReturn = "2º Test cazo";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "2e Godet";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "seconda benna";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "두 번째 버켓";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "2. Skuffe";
                        break;
                    case AvailableLanguages.Polish:
                        strReturn = "Druga łyżka";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "2-й ковш";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Toinen kauha";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "2. Skopa";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "2nci kova";
                        break;
                }

                // Returns the chosen label with no further processing.
                return strReturn;
            }
        }

        /// <summary>
        /// Label for the third excavator test, the last of the three numbered excavator labels.
        /// There is no third bucket label here, so the numbered labels are three for the excavator
        /// and two for the bucket.
        /// </summary>
        internal string TroubleShoot_ThirdExcavatorTest
        {
            get
            {
                // English label and fallback for any language value without a case.
                string strReturn = "3rd Excavator";

                // Fourteen cases; for example, Swedish returns "3. Grävmaskin" and an unlisted
                // value returns "3rd Excavator".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strReturn = "3. bagr";
                        break;
                    case AvailableLanguages.Danish: 
                        strReturn = "3. Gravemaskine";
                        break;
                    case AvailableLanguages.Deutsch:
                        // In Deutsch this is "Bagger", the same as the first and second excavator
                        // labels, because no ordinal is included.
                        strReturn = "Bagger";
                        break;
                    case AvailableLanguages.Dutch:
                        strReturn = "3e graafmachine";
                        break;
                    case AvailableLanguages.Espanol:
                        strReturn = "3er. Test excavadora";
                        break;
                    case AvailableLanguages.French:
                        strReturn = "3e godet";
                        break;
                    case AvailableLanguages.Italian:
                        strReturn = "terzo escavatore";
                        break;
                    case AvailableLanguages.Korean:
                        strReturn = "세 번째 굴삭기";
                        break;
                    case AvailableLanguages.Norwegian:
                        strReturn = "3. Gravemaskin";
                        break;
                    case AvailableLanguages.Polish:
                        strReturn = "Trzecia koparka";
                        break;
                    case AvailableLanguages.Russian:
                        strReturn = "3-й экскаватор";
                        break;
                    case AvailableLanguages.Suomi:
                        strReturn = "Kolmas kaivinkone";
                        break;
                    case AvailableLanguages.Swedish:
                        strReturn = "3. Grävmaskin";
                        break;
                    case AvailableLanguages.Turkish:
                        strReturn = "3ncu ekskavator";
                        break;
                }

                // Returns the chosen label; each call recomputes it from the current language
                // value.
                return strReturn;
            }
        }

        /// <summary>
        /// Instruction for the troubleshooting screen asking the user to extend the bucket fully,
        /// measure from the bucket bolt to the link bolt, and press Next. It is one of three
        /// measurement instructions, with TroubleShoot_BucketStraightDown and
        /// TroubleShoot_TakeFullyIn, for three bucket positions. The order in which they are shown
        /// is not set by these properties. This getter names its local variable strContent instead
        /// of strReturn, but it works the same way.
        /// </summary>
        internal string TroubleShoot_ExtendBucketFully
        {
            get
            {
                // English instruction and fallback. The Polish and Russian cases below assign this
                // same literal, so those languages get the English text.
                string strContent = "Extend bucket fully and measure the distance between the bucket bolt and the link bolt. Press Next.";

                // With enumAvailableLanguages set to Deutsch, for example, the result is the
                // Deutsch sentence block, while Polish, Russian and any unlisted value all return
                // this English instruction.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strContent = "Natáhněte lžíci naplno a změřte vzdálenost mezi čepem lžíce a čepem spojky zdvihu. Pote stlačte 'Další'";
                        break;
                    case AvailableLanguages.Danish: 
                        strContent = "Læg skovlen helt ud. Mål afstanden mellem skovlbolten og bolten til gravearmsled. Tryk næste.";
                        break;
                    case AvailableLanguages.Deutsch:
                        strContent = "Löffel ganz ausfahren. Abstand zwischen Löffelbolzen und Bolzen für Kraftübertragungsarm messen. Auf Weiter drücken.";
                        break;
                    case AvailableLanguages.Dutch:
                        // The Dutch literal ends with a space before the closing quote, and that
                        // space is part of the returned value.
                        strContent = "Open de bak helemaal. Meet bakpen->lummelstukpen. Druk 'Volgende' ";
                        break;
                    case AvailableLanguages.Espanol:
                        strContent = "Extienda el cazo completamente y mida dist. entre el perno de cazo y perno de enlace. Pulse 'Siguiente'.";
                        break;
                    case AvailableLanguages.French:
                        strContent = "Ouvrir le godet à fond et mesurez la distance entre le boulon du godet et le boulon lié.Pressez Suivant.";
                        break;
                    case AvailableLanguages.Italian:
                        strContent = "Apri la benna e misura la dist. tra il perno della benna e il perno del leveraggio benna. premi avanti";
                        break;
                    case AvailableLanguages.Korean:
                        strContent = "버켓을 완전히 펴고 버켓 볼트와 링크 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                        break;
                    case AvailableLanguages.Norwegian:
                        strContent = "Legg skuffa helt ut. Mål avstanden mellom skuffebolt og bolten til kraftoverføringsarmen. Trykk neste.";
                        break;
                    // Polish assigns the English instruction verbatim, so its result equals the
                    // fallback.
                    case AvailableLanguages.Polish:
                        strContent = "Extend bucket fully and measure the distance between the bucket bolt and the link bolt. Press Next.";
                        break;
                    // Russian also assigns the English instruction verbatim here, unlike in
                    // TroubleShoot_BucketStraightDown, where Russian has its own text.
                    case AvailableLanguages.Russian:
                        strContent = "Extend bucket fully and measure the distance between the bucket bolt and the link bolt. Press Next.";
                        break;
                    case AvailableLanguages.Suomi:
                        strContent = "Ojenna kauha täysin ja mittaa kauhan pultin ja linkin välinen etäisyys. Paina 'Seuraava'";
                        break;
                    case AvailableLanguages.Swedish:
                        strContent = "Öppna skopan fullt. Mät avståndet mellan skoptappen och tappen till kraftöverföringslänken. Tryck nästa.";
                        break;
                    // Each language's literal is complete on its own, so the steps it lists are
                    // whatever that literal contains; the getter adds nothing such as a trailing
                    // "Next" prompt.
                    case AvailableLanguages.Turkish:
                        strContent = "kovayı tamamen uzat. kova pimi ve baglantı pimi arasındaki mesafeyı olc.";
                        break;
                }

                // Returns the selected instruction unchanged; measured values are not inserted
                // into the text.
                return strContent;
            }
        }

        /// <summary>
        /// Instruction asking the user to set the bucket straight down, measure from the bucket
        /// bolt to the link bolt, and press Next. This is the middle position between
        /// TroubleShoot_ExtendBucketFully and TroubleShoot_TakeFullyIn, and its structure matches
        /// theirs.
        /// </summary>
        internal string TroubleShoot_BucketStraightDown
        {
            get
            {
                // English instruction and fallback; the Polish case below assigns the same text.
                string strContent = "Set the bucket straight down and measure the distance between the bucket bolt and the link bolt. Press Next.";

                // Fourteen cases. Here Russian has a translated literal, so only Polish and
                // unmatched values fall back to English output.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strContent = "Nastavte lžici přímo dolu a změřte vzdálenost mezi čepem lžice a čepem spojky zdvihu. Poté stlačte 'Další'";
                        break;
                    case AvailableLanguages.Danish: 
                        strContent = "Sæt skovlen lige ned. Mål afstanden mellem skovlbolten og bolten til gravearmsled. tryk næste.";
                        break;
                    case AvailableLanguages.Deutsch:
                        strContent = "Löffel gerade nach unten stellen. Abstand zwischen Löffelbolzen und Bolzen für Kraftübertragungsarm messen. Auf Weiter drücken.";
                        break;
                    case AvailableLanguages.Dutch:
                        // The Dutch literal ends with a space inside the quotes, which the caller
                        // receives as part of the string.
                        strContent = "Zet de bak recht naar beneden. Meet bakpen->lummelstukpen. Druk 'Volgende' ";
                        break;
                    case AvailableLanguages.Espanol:
                        strContent = "Baje el cazo y mida dist. entre el perno de cazo y perno de enlace. Pulse 'Siguiente'.";
                        break;
                    case AvailableLanguages.French:
                        strContent = "Réglez le godet vers le bas et mesurez la distance entre le boulon du godet et le boulon lié.Pressez suivant.";
                        break;
                    case AvailableLanguages.Italian:
                        strContent = "Metti la benna di piatto e misura la dist. tra il perno della benna e il perno del leveraggio benna. premi avanti";
                        break;
                    case AvailableLanguages.Korean:
                        strContent = "버켓을 연직으로 내리고 버켓 볼트와 링크 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                        break;
                    case AvailableLanguages.Norwegian:
                        strContent = "Sett skuffa rett ned. Mål avstanden mellom skuffebolt og bolten til kraftoverføringsarmen. Trykk neste.";
                        break;
                    // Polish reassigns the English instruction; the output is the same as for an
                    // unmatched language.
                    case AvailableLanguages.Polish:
                        strContent = "Set the bucket straight down and measure the distance between the bucket bolt and the link bolt. Press Next.";
                        break;
                    // Russian returns its own translated instruction in this property, in contrast
                    // to the English text it gets in the extend and retract instructions.
                    case AvailableLanguages.Russian:
                        strContent = "Поставьте ковш прямо вниз и измерьте расстояние между болтом ковша и шарнирным болтом. Нажмите Далее.";
                        break;
                    case AvailableLanguages.Suomi:
                        strContent = "Aseta kauha suoraan alas ja mittaa kauhan pultin ja linkin välinen etäisyys. Paina 'Seuraava'";
                        break;
                    case AvailableLanguages.Swedish:
                        strContent = "Placera skopan rakt neråt. Mät avståndet mellan skoptappen och tappen till kraftöverföringslänken. Tryck nästa.";
                        break;
                    case AvailableLanguages.Turkish:
                        strContent = "kovayı asagı ayarla.Kova pimi ve baglantı arasındaki mesafeyı olc.";
                        break;
                }

                // Returns the chosen instruction as stored; the switch is the only place the text
                // is selected.
                return strContent;
            }
        }

        /// <summary>
        /// Instruction asking the user to retract the bucket fully, measure from the bucket bolt to
        /// the link bolt, and press Next. It is the third of the three measurement instructions. It
        /// has the same structure as TroubleShoot_ExtendBucketFully, including English text for
        /// both Polish and Russian.
        /// </summary>
        internal string TroubleShoot_TakeFullyIn
        {
            get
            {
                // English instruction and fallback, also assigned by the Polish and Russian cases
                // below.
                string strContent = "Retract the bucket fully and measure the distance between the bucket bolt and the link bolt. Press Next.";

                // For example, Suomi returns its own sentence block, while Polish, Russian and any
                // value without a case return this English instruction.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        strContent = "Stáhněte lžici co nejvíce a změřte vzdálenost mezi čepem lžíce a čepem spojky zdvihu. Poté stlačte 'Další'";
                        break;
                    case AvailableLanguages.Danish: 
                        strContent = "Træk skovlen helt ind. Mål afstanden mellem skovlbolten og bolten til gravearmsled. Tryk næste.";
                        break;
                    case AvailableLanguages.Deutsch:
                        strContent = "Löffel ganz einziehen. Abstand zwischen Löffelbolzen und Bolzen zu Kraftübertragungsarm messen. Auf Weiter drücken.";
                        break;
                    case AvailableLanguages.Dutch:
                        strContent = "Doe de bak helemaal dicht. Meet bakpen->lummelstukpen. Druk 'Volgende'";
                        break;
                    case AvailableLanguages.Espanol:
                        strContent = "Retraiga el cazo completamente y mida dist. entre el perno de cazo y perno de enlace. Pulse 'Siguiente'.";
                        break;
                    case AvailableLanguages.French:
                        // The French literal is returned exactly as written; the getter does not
                        // check or correct any text.
                        strContent = "Fermer le godet complétement et mesurez la distance entre le boulon du godet et le boulon assoccié. Pressez suivant.";
                        break;
                    case AvailableLanguages.Italian:
                        strContent = "Chiudi la benna e misura la dist. tra il perno della benna e il perno del leveraggio benna. premi avanti";
                        break;
                    case AvailableLanguages.Korean:
                        strContent = "버켓을 완전히 접고 버켓 볼트와 링크 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                        break;
                    case AvailableLanguages.Norwegian:
                        strContent = "Trekk skuffa helt inn. Mål avstanden mellom skuffebolt og bolten til kraftoverføringsarmen. Trykk neste.";
                        break;
                    // Polish assigns the English instruction verbatim, matching the fallback.
                    case AvailableLanguages.Polish:
                        strContent = "Retract the bucket fully and measure the distance between the bucket bolt and the link bolt. Press Next.";
                        break;
                    // Russian assigns the English instruction verbatim as well, so in Russian the
                    // extend and retract instructions are English while the straight-down
                    // instruction is translated.
                    case AvailableLanguages.Russian:
                        strContent = "Retract the bucket fully and measure the distance between the bucket bolt and the link bolt. Press Next.";
                        break;
                    case AvailableLanguages.Suomi:
                        strContent = "Vedä kauha sisäänpäin kokonaan ja mittaa kauhan pultin ja linkin välinen etäisyys. Paina 'Seuraava'";
                        break;
                    case AvailableLanguages.Swedish:
                        strContent = "Vik in skopan helt. Mät avståndet mellan skoptappen och tappen till kraftöverföringslänken. Tryck nästa.";
                        break;
                    case AvailableLanguages.Turkish:
                        strContent = "kovayı tamamen geri al.kova pimi ve baglantı pimi arasındaki mesafeyi olc.";
                        break;
                }

                // Returns the selected instruction; like every property here it reads the language
                // value, picks a literal, and writes no state.
                return strContent;
            }
        }
    }
}
