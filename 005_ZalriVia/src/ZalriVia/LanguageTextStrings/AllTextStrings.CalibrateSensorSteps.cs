/*
 * Supplies the on-screen instructions for several sensor calibration routines, plus two labels, as
 * read-only string properties. Each getter is a switch over the AvailableLanguages value held in
 * enumAvailableLanguages and returns a literal. A default branch returns the English wording, so a
 * language without its own case still gets readable text instead of null. Nothing is cached: the
 * switch runs again on every read, so after the language value changes, the next read returns the
 * new language. The texts describe several routines: a five-step pitch, roll and compass sequence;
 * a bracket-based sequence with two quarter turns; and shorter start, turn and reference sequences
 * for wheel loaders, dozers and dredgers.
 */
namespace ZalriVia.LanguageTextStrings
{
    internal partial class AllTextStrings
    {
        // Sensor Calibration

        internal string CalibrateSensor_Compass_Step5Text
        {
            get
            {
                // Picks the closing instruction of the compass routine: press 'Complete' once the
                // machine has made a full 360 degree turn. Fifteen languages have their own case,
                // from English through Czech.
                switch (this.enumAvailableLanguages)
                {
                    // The explicit English case returns the same literal as the default branch.
                    // Removing it would not change any result, but while both exist there are two
                    // copies of the sentence to keep in step.
                    case AvailableLanguages.English:
                        return "Press 'Complete' when a 360 degree rotation has been completed.";
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'Ferdig' når én hel omdreining er fullført.";
                    case AvailableLanguages.Swedish:
                        return "Tryck 'Klart' när rundsvängningen är helt genomförd.";
                    case AvailableLanguages.Danish:
                        return "Tryk 'Færdig' når en hel omgang er gennemført";
                    case AvailableLanguages.Deutsch:
                        return "'Abgeschlossen' drücken, wenn eine volle Umdrehung durchgeführt wurde.";
                    case AvailableLanguages.Dutch:
                        return "Druk 'Compleet/gereed' als er 360 graden gedraaid is.";
                    case AvailableLanguages.Suomi:
                        return "Paina 'Valmistunut' kun olet kääntänyt 360 astetta.";
                    case AvailableLanguages.Espanol:
                        return "Pulse 'Completado' cuando se hayan rotado 360º.";
                    case AvailableLanguages.French:
                        return "Pressez 'fini' quand la rotaion de 360 degrèes est fini.";
                    case AvailableLanguages.Italian:
                        return "premi 'completato' quando la rotazione è completa.";
                    case AvailableLanguages.Russian:
                        return "Нажмите 'Завершить', когда будет выполнен поворот 360 градусов.";
                    case AvailableLanguages.Turkish:
                        return "360 derecelik donus tamamlandıgında 'tamamla'ya bas.";
                    case AvailableLanguages.Polish:
                        return "Naciœnij 'Gotowe' kiedy obrót o 360 stopni zostanie zakoñczony.";
                    case AvailableLanguages.Korean:
                        return "360도 회전이 끝나면 '완료'를 누르세요.";
                    case AvailableLanguages.Czech:
                        return "Stlac 'Kompletni' jakmile bude dotočeno o 360 stupnů.";
                    
                    // Reached only for an AvailableLanguages value that has no case above. It
                    // repeats the English text, so an edit to the English wording must be made
                    // here too, or unlisted languages keep the old sentence.
                    default:
                        return "Press 'Complete' when a 360 degree rotation has been completed.";
                }
            }
        }

        /// <summary>
        /// Gives the same full-turn instruction as CalibrateSensor_Compass_Step5Text, but the
        /// quoted button is 'Next' rather than 'Complete'. The wording therefore leads on to a
        /// further step instead of ending the routine. The button name sits inside every
        /// translation, so renaming that button means editing all fifteen cases and the default.
        /// </summary>
        internal string CalibrateSensor_Compass_Step5Text_Next
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Press 'Next' When one 360 degree rotation has been completed.";
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'Neste' når én hel omdreining er fullført.";
                    case AvailableLanguages.Swedish:
                        return "Tryck 'Nästa' när rundsvängningen är helt genomförd.";
                    case AvailableLanguages.Danish:
                        return "Tryk 'Næste' når en hel omgang er gennemført";
                    case AvailableLanguages.Deutsch:
                        return "'Weiter' drücken, wenn eine volle Umdrehung durchgeführt wurde.";
                    case AvailableLanguages.Dutch:
                        return "Druk 'Volgende' als eenmaal 360 graden draaien afgerond is.";
                    case AvailableLanguages.Suomi:
                        return "Paina 'Seuraava' kun olet kääntänyt 360 astetta.";
                    case AvailableLanguages.Espanol:
                        return "Pulse 'Siguiente' cuando se hayan rotado 360º.";
                    case AvailableLanguages.French:
                        return "Pressez 'suivant' quand la rotation de 360 degrèes est fini.";
                    case AvailableLanguages.Italian:
                        return " premi 'next' quando la rotazione di 360° è completata. ";
                    case AvailableLanguages.Russian:
                        return "Нажмите 'Далее', когда один поворот 360 градусов будет завершен.";
                    case AvailableLanguages.Turkish:
                        return "360 derecelik donus tamamlandıgında 'sonraki'ne bas.";
                    case AvailableLanguages.Polish:
                        return "Naciœnij 'Dalej' gdy maszyna obróci siê o 360.";
                    case AvailableLanguages.Korean:
                        return "1회의 360도 회전이 끝나면 '다음'을 누르세요.";
                    case AvailableLanguages.Czech:
                        return "Stlac 'Dalsi' jakmile bude dotoceno o 360 stupnů.";
                    
                    // Fallback for any value outside the fifteen listed. For example, a language
                    // value with no case here reads this English 'Next' sentence.
                    default:
                        return "Press 'Next' When one 360 degree rotation has been completed.";
                }
            }
        }

        /// <summary>
        /// First step of the pitch, roll and compass sequence that Step2Text to Step5Text continue.
        /// The upper structure is lined up parallel with the tracks before 'Start' is pressed. The
        /// later texts refer back to this pose as the starting position that the second half turn
        /// must return to.
        /// </summary>
        internal string CalibrateSensor_PitchRollCompass_Step1Text
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Position the machine parallell with the tracks. Press 'Start'.";
                    case AvailableLanguages.Norwegian:
                        return "Sett overvogna parallell med beltene. Trykk så 'Start'.";
                    case AvailableLanguages.Swedish:
                        return "Ställ överdelen av maskinen parallellt med undervagnen, tryck 'Start'.";
                    case AvailableLanguages.Danish:
                        return "Sæt overdelen af maskinen parallelt med bælterne. Tryk så 'Start'.";
                    case AvailableLanguages.Deutsch:
                        return "Oberwagen parallel zu den Raupenketten stellen. Dann auf 'Start' drücken.";
                    case AvailableLanguages.Dutch:
                        return "Zet de bovenbouw evenwijdig aan de rupsen. Druk 'Start'.";
                    case AvailableLanguages.Suomi:
                        return "Aseta kone ajosuuntaan kohtisuoraan telojen mukaisesti";
                    case AvailableLanguages.Espanol:
                        return "Situe la máquina paralela a las ruedas/cadenas. Pulse 'Iniciar'";
                    case AvailableLanguages.French:
                        return "Position de la machine parraléle avec les chenilles. Pressez 'Start'";
                    case AvailableLanguages.Italian:
                        return " posiziona la macchina parallela al carro e premi 'inizio'";
                    case AvailableLanguages.Russian:
                        return "Расположите машину параллельно гусеницам. Нажмите 'Старт'.";
                    case AvailableLanguages.Turkish:
                        return "makinayı track lere paralel olacak sekilde ayarla.";
                    case AvailableLanguages.Polish:
                        return "Maszyna wzd³u¿ podwozia. Naciœnij 'Start'.";
                    case AvailableLanguages.Korean:
                        return "중기를 궤도와 평행하게 만들고 '시작'을 누르세요.";
                    case AvailableLanguages.Czech:
                        return "Pozice kabyny je shodná s pozici kol/pásu.";
                    
                    // Same English sentence as the English case; any AvailableLanguages value not
                    // matched above returns it.
                    default:
                        return "Position the machine parallell with the tracks. Press 'Start'.";
                }
            }
        }


        /// <summary>
        /// Variant of Step1 for the bracket-based routine: the sensor goes into its bracket first,
        /// and the confirming button is 'OK' instead of 'Start'. Only six languages have cases:
        /// Norwegian, Dutch, German, Polish, Swedish and Suomi. English, Danish, French, Korean and
        /// every other value read the default.
        /// </summary>
        internal string CalibrateSensor_PitchRollCompass_Step1TextNewWay
        {
            get
            {
                // Cases are listed in a different order from the older properties, which changes
                // nothing, because a C# switch on an enum matches by value, not by position.
                switch (this.enumAvailableLanguages)
                {

                    case AvailableLanguages.Norwegian:
                        return "Putt sensoren i braketten. Sett overvogna parallell med beltene. Trykk så 'OK'.";
                    case AvailableLanguages.Dutch:
                        return "Plaats de sensor in de beugel. Zet bovenbouw evenwijdig aan de rupsen. Druk dan OK";
                    case AvailableLanguages.Deutsch:
                        return "Platzieren Sie den Sensor in der Halterung. Positionieren Sie die Maschine parallel zu den Kettenrädern. Drücken Sie OK.";
                    case AvailableLanguages.Polish:
                        return "Umieœæ czujnik w uchwycie. Ustaw maszyn¹ równolegle z g¹sienicami. Wciœnij 'OK'";
                    case AvailableLanguages.Swedish:
                        return "Placera sensorn i fästet. Ställ övervagnen i linje med undervagnen. Tryck OK";
                    case AvailableLanguages.Suomi:
                        return "Aseta anturi kiinnikkeeseen ja käännä kone samansuuntaisesti telojen kanssa. Paina OK.";

                    // This is the only English text for this step, since no English case precedes
                    // it; changing it changes what English users see.
                    default:
                        return "Place sensor in bracket. Position the machine parallell with the tracks. Press 'OK'.";
                }
            }
        }

        /// <summary>
        /// Quarter turn to the right, confirmed with OK. The next property's text says to turn
        /// 'again', so this turn comes first in the bracket-based sequence. The same six languages
        /// as CalibrateSensor_PitchRollCompass_Step1TextNewWay have cases.
        /// </summary>
        internal string CalibrateSensor_PitchRollCompass_NewNay90degrees
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Roter maskina 90 grader mot høyre. Trykk OK.";
                    case AvailableLanguages.Dutch:
                        return "Draai bovenbouw kwartslag naar rechts, haaks op rupsen. Druk dan OK";
                    case AvailableLanguages.Deutsch:
                        return "Drehen Sie die Maschine um 90 Grad nach rechts. Drücken Sie OK.";
                    case AvailableLanguages.Polish:
                        return "Obróæ maszynê w prawo o 90 stopni. Wciœnij 'OK'.";
                    case AvailableLanguages.Swedish:
                        return "Sväng maskinen 90 grader åt höger. Tryck OK";
                    case AvailableLanguages.Suomi:
                        return "Käännä konetta 90 astetta oikealle ja paina OK.";

                    // Worked case: with enumAvailableLanguages set to Danish no case matches, so
                    // this English sentence is returned; the same happens for English itself.
                    default:
                        return "Rotate the machine 90 degrees to the right. Push OK.";
                }
            }
        }

        /// <summary>
        /// Second quarter turn to the right. Added to the previous 90 degree step, it makes 90 + 90
        /// = 180 degrees from the start, the pose the texts describe as parallel with the tracks
        /// again. Cases cover the same six languages; English comes only through the default.
        /// </summary>
        internal string CalibrateSensor_PitchRollCompass_NewNay90degreesTillParallell
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Roter maskina nye 90 grader mot høyre. Trykk OK.";
                    case AvailableLanguages.Dutch:
                        return "Draai de bovenbouw kwartslag naar rechts, evenwijdig aan de rupsen. Druk dan OK";
                    case AvailableLanguages.Deutsch:
                        return "Drehen Sie die Maschine nochmals um 90 Grad nach rechts, so dass sie parallel zu den Kettenrädern steht.";
                    case AvailableLanguages.Polish:
                        return "Ponownie obróæ maszynê o 90 stopni w prawo aby by³a równolegle z g¹sienicami. Wciœnij 'OK'. ";
                    case AvailableLanguages.Swedish:
                        return "Sväng maskinen ytterliggare 90 grader åt höger. Tryck OK";
                    case AvailableLanguages.Suomi:
                        return "Käännä konetta uudestaan 90 astetta oikealle ja paina OK.";

                    // Also the English text, because English has no case of its own in this
                    // switch.
                    default:
                        return "Again rotate the machine 90 degrees to the right to the belt are parallell to the tracks. Push OK.";
                }
            }
        }

        /// <summary>
        /// Step 2 of the five-step sequence: a slow 180 degree turn that ends parallel with the
        /// tracks, facing the opposite way. CalibrateSensor_RotateMachine180Degrees gives the same
        /// turn, and in several languages the two properties return identical text. Each holds its
        /// own copy of the literals, so editing one does not change the other.
        /// </summary>
        internal string CalibrateSensor_PitchRollCompass_Step2Text
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Slowly rotate the machine 180 degrees until it is parallell with the tracks in the opposite direction.";
                    case AvailableLanguages.Norwegian:
                        return "Roter overvogna sakte 180 grader til den er parallell med beltene motsatt vei.";
                    case AvailableLanguages.Swedish:
                        return "Sväng långsamt 180° tills maskinen står parallellt åt andra hållet.";
                    case AvailableLanguages.Danish:
                        return "Roter overdelen af maskinen langsomt 180 grader til den er parallelt med bælterne modsatte vej.";
                    case AvailableLanguages.Deutsch:
                        return "Oberwagen langsam 180 Grad drehen, bis dieser in umgekehrter Richtung parallel zu den Ketten steht.";
                    case AvailableLanguages.Dutch:
                        return "Draai de bovenbouw een halve slag, naar weer evenwijdig aan de rupsen.";
                    case AvailableLanguages.Suomi:
                        return "Hitaasti käännä konetta 180 astetta, kunnes olet kääntynyt vastakkaiseen suuntaan telojen mukaisesti";
                    case AvailableLanguages.Espanol:
                        return "Gire lentamente la máquina 180º hasta quedar paralela a las ruedas/cadenas y en sentido opuesto.";
                    case AvailableLanguages.French:
                        return "Tourner lentement la machine à 180 degrés.";
                    case AvailableLanguages.Italian:
                        return " ruota lentamente di 180°in senso antiorario il carro fino a metterlo parallelo ai cingoli  ";
                    case AvailableLanguages.Russian:
                        return "Медленно поверните машину на 180 градусов, пока она не станет параллельно ремням в противоположной позиции.";
                    case AvailableLanguages.Turkish:
                        return "makinayı yavasca 180 derece cevir ve tam ters yondeki kemerlere paralel olacak sekilde ayarla.";
                    case AvailableLanguages.Polish:
                        return "Powoli obracaj maszynê o 180 stopni a¿ bêdzie równloleg³a z g¹sienicami w kierunku przeciwnym.";
                    case AvailableLanguages.Korean:
                        return "반대편 궤도와 평행이 되도록 중기를 천천히 180도 회전하세요.";
                    case AvailableLanguages.Czech:
                        return "Pomalu otáčej bagr o 180 stupnů do presné pozice na druhé straně.";
                    
                    // English fallback for values with no case; it matches the English case word
                    // for word.
                    default:
                        return "Slowly rotate the machine 180 degrees until it is parallell with the tracks in the opposite direction.";
                }
            }
        }

        /// <summary>
        /// Asks for the same turn to the opposite parallel position, but its English sentence does
        /// not ask for the turn to be slow. The strings are separate literals, so a wording change
        /// here is not picked up by CalibrateSensor_PitchRollCompass_Step2Text.
        /// </summary>
        internal string CalibrateSensor_RotateMachine180Degrees
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Rotate the machine 180 degrees until it is parallell with the tracks in the opposite direction.";
                    case AvailableLanguages.Norwegian:
                        return "Overvogna sakte 180 grader til den er parallell med beltene motsatt vei.";
                    case AvailableLanguages.Swedish:
                        return "Sväng 180° tills maskinen står parallellt åt andra hållet.";
                    case AvailableLanguages.Danish:
                        return "Roter overdelen af maskinen 180 grader til den er parallelt med bælterne modsatte vej.";
                    case AvailableLanguages.Deutsch:
                        return "Oberwagen 180 Grad drehen, bis dieser in umgekehrter Richtung parallel zu den Ketten steht.";
                    case AvailableLanguages.Dutch:
                        return "Draai de bovenbouw een halve slag, naar weer evenwijdig aan de rupsen.";
                    case AvailableLanguages.Suomi:
                        return "Hitaasti käännä konetta 180 astetta, kunnes olet kääntynyt vastakkaiseen suuntaan telojen mukaisesti";
                    case AvailableLanguages.Espanol:
                        return "Gire lentamente la máquina 180º hasta quedar paralela a las ruedas/cadenas y en sentido opuesto.";
                    case AvailableLanguages.French:
                        return "Tourner lentement la machine à 180 degrés.";
                    case AvailableLanguages.Italian:
                        return " ruota lentamente di 180°in senso antiorario il carro fino a metterlo parallelo ai cingoli  ";
                    case AvailableLanguages.Russian:
                        return "Медленно поверните машину на 180 градусов, пока она не станет параллельно ремням в противоположной позиции.";
                    case AvailableLanguages.Turkish:
                        return "makinayı yavasca 180 derece cevir ve tam ters yondeki kemerlere paralel olacak sekilde ayarla.";
                    case AvailableLanguages.Polish:
                        return "Powoli obracaj maszynê o 180 stopni a¿ bêdzie równloleg³a z g¹sienicami w kierunku przeciwnym.";
                    case AvailableLanguages.Korean:
                        return "반대편 궤도와 평행이 되도록 중기를 천천히 180도 회전하세요.";
                    case AvailableLanguages.Czech:
                        return "Otáčej bagr o 180 stupnů do presné pozice na druhé straně.";
                   
                    // Returned for any language value without a case above, in the same English as
                    // the English case.
                    default:
                        return "Rotate the machine 180 degrees until it is parallell with the tracks in the opposite direction.";
                }
            }
        }

        /// <summary>
        /// Step 3: once the first half turn is done, the operator presses 'Reference'. In the
        /// wording this is the midpoint of the full rotation, between the half turn of Step2Text
        /// and the second half turn of Step4Text.
        /// </summary>
        internal string CalibrateSensor_PitchRollCompass_Step3Text
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Press 'Reference' When the machine has rotated 180 degrees.";
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'Referer' når overvogna er rotert 180 grader.";
                    case AvailableLanguages.Swedish:
                        return "Tryck 'referera' när maskinen svängts 180°.";
                    case AvailableLanguages.Danish:
                        return "Tryk'Reference' når overdelen af maskiner er roteret 180 grader.";
                    case AvailableLanguages.Deutsch:
                        return "Auf 'Ausrichten' drücken, wenn der Oberwagen 180 Grad gedreht wurde.";
                    case AvailableLanguages.Dutch:
                        return "Druk 'Refereer' als de bovenbouw evenwijdig aan de rupsen staat.";
                    case AvailableLanguages.Suomi:
                        return "Paina 'Referenssi', kun kone on kääntynyt 180 astetta.";
                    case AvailableLanguages.Espanol:
                        return "Pulse 'Referencia' cuando la máquina haya girado 180º.";
                    case AvailableLanguages.French:
                        return "Pressez 'Réference' quand la machine a fait une rotation de 180 degrèes.";
                    case AvailableLanguages.Italian:
                        return " premi 'memorizza' quando il carro è in posizione";
                    case AvailableLanguages.Russian:
                        return "Нажмите 'Репер', когда машина повернет на 180 градусов.";
                    case AvailableLanguages.Turkish:
                        return "makina 180 derece cevrildiginde 'referans'a bas.";
                    case AvailableLanguages.Polish:
                        return "Naciœnij 'Referencje' Kiedy maszyna obróci siê o 180 stopni.";
                    case AvailableLanguages.Korean:
                        return "중기가 180도 회전했을 때 '기준'을 누르세요.";
                    case AvailableLanguages.Czech:
                        return "Stlac 'Referencni' jakmile bude bagr otočen o 180 stupňů.";
                    
                    // English fallback; it needs the same edit as the English case whenever the
                    // 'Reference' button is renamed.
                    default:
                        return "Press 'Reference' When the machine has rotated 180 degrees.";
                }
            }
        }

        /// <summary>
        /// Step 4: a further slow 180 degrees in the same direction, back to the starting position.
        /// The two half turns add up to the 360 degrees that Step5Text then asks the operator to
        /// confirm. The words 'same direction' matter: turning back the way it came would also
        /// reach the start, but without a full rotation.
        /// </summary>
        internal string CalibrateSensor_PitchRollCompass_Step4Text
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Complete the rotation by slowly rotating another 180 degrees in the same direction until it is parallel with the tracks in the starting position.";
                    case AvailableLanguages.Norwegian:
                        return "Fullfør rotasjonen ved å sakte rotere nye 180 grader i samme retning til maskinen er parallell med beltene i startposisjonen";
                    case AvailableLanguages.Swedish:
                        return "Fullfölj rundsvängningen genom att fortsätta svänga 180° åt samma håll tills maskinen återigen står parallellt i utgångsläget.";
                    case AvailableLanguages.Danish:
                        return "Fuldfør rotationen ved langsomt at rotere 180 grader i samme retning til maskinen er parallelt med bælterne i startpositionen ";
                    case AvailableLanguages.Deutsch:
                        return "Maschine um 180 Grad in gleicher Richtung weiterdrehen, bis diese parallel zu den Ketten in Startposition steht.";
                    case AvailableLanguages.Dutch:
                        return "Draai een halve slag verder en zet de bovenbouw weer evenwijdig aan de rupsen.";
                    case AvailableLanguages.Suomi:
                        return "Viimeistele käännös liikuttamalla konetta samaan suuntaan toiset 180 astetta, kunnes kone on taas ajosuuntaan telojen suuntaisesti.";
                    case AvailableLanguages.Espanol:
                        return "Complete el giro rotando lentamente otros 180º en la misma dirección hasta quedar paralela a las ruedas/cadenas en el sentido inicial.";
                    case AvailableLanguages.French:
                        return "Finir par une autre rotation de 180 degrèes.";
                    case AvailableLanguages.Italian:
                        return " ruota  lentamente il carro di altri 180° nella stessa direzione sino al punto di partenza";
                    case AvailableLanguages.Russian:
                        return "Завершите поворот медленным вращением оставшихся 180 градусов в том же направлении, пока не станет параллельно ремням в стартовой позиции.";
                    case AvailableLanguages.Turkish:
                        return "bir 180 derece daha yavasca cevirerek baslangıc noktasındaki kemerlere paralel olana kadar rotasyonu tamamla";
                    case AvailableLanguages.Polish:
                        return "Wykonaj obrót powoli obracaj¹c o kolejne 180 stopni w tym samym kierunku, dopóki nie jest bêdziesz równoleg³a do g¹sienic z pozycji pocz¹tkowej.";
                    case AvailableLanguages.Korean:
                        return "동일한 방향으로 최초 시작 위치와 평행이 되도록 중기를 천천히 180도 회전하세요.";
                    case AvailableLanguages.Czech:
                        return "Dokonči rotaci o dalších 180 stupňů stejným směrem do počáteční polohy.";
                    
                    // Returned for every value with no case above; it is the English sentence in
                    // full.
                    default:
                        return "Complete the rotation by slowly rotating another 180 degrees in the same direction until it is parallel with the tracks in the starting position.";
                }
            }
        }

        /// <summary>
        /// Step 5 closes the five-step sequence with 'Complete' after one whole rotation, the same
        /// button named by CalibrateSensor_Compass_Step5Text. Fifteen languages have cases.
        /// </summary>
        internal string CalibrateSensor_PitchRollCompass_Step5Text
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Press 'Complete' When one whole rotation has been completed.";
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'Ferdig' når én hel omdreining er fullført.";
                    case AvailableLanguages.Swedish:
                        return "Tryck 'Klart' när hela rundsvängningen är genomförd.";
                    case AvailableLanguages.Danish:
                        return "Tryk 'Færdig' når en hel omgang er fuldført.";
                    case AvailableLanguages.Deutsch:
                        return "'Abgeschlossen' drücken, wenn eine volle Umdrehung durchgeführt wurde.";
                    case AvailableLanguages.Dutch:
                        return "Druk 'Compleet' als de bovenbouw evenwijdig aan de rupsen staat.";
                    case AvailableLanguages.Suomi:
                        return "Paina 'Valmistunut' kun koko käännös on tehty";
                    case AvailableLanguages.Espanol:
                        return "Pulse 'Completado' cuando se haya realizado una rotación.";
                    case AvailableLanguages.French:
                        return "Pressez 'Fini' quand une rotation compléte est fini.";
                    case AvailableLanguages.Italian:
                        return " premi 'completato' quando la rotazione è completa.";
                    case AvailableLanguages.Russian:
                        return "Нажмите 'Завершить', когда весь поворот завершен.";
                    case AvailableLanguages.Turkish:
                        return "bir tam rotasyon tamamlandıgında 'tamamla'ya bas.";
                    case AvailableLanguages.Polish:
                        return "Naciœnij 'Gotowe', gdy ca³y obrót zosta³ zakoñczony.";
                    case AvailableLanguages.Korean:
                        return "1회의 모든 회전이 끝나면 '종료'를 누르세요.";
                    case AvailableLanguages.Czech:
                        return "Stlac 'Kompletni' jakmile dosáhnete počáteční pozice.";

                    // Fallback English text for language values not listed in this switch.
                    default:
                        return "Press 'Complete' When one whole rotation has been completed.";
                }
            
            }
        }

        /// <summary>
        /// Success message shown after calibration. Its wording names neither a procedure nor a
        /// button, so it is not tied to one of the sequences here. Fifteen languages have cases.
        /// </summary>
        internal string CalibrateSensor_CalibrationSuccessful
        {
            get
            {
                // For example, Suomi returns its own text, while a value outside the fifteen cases
                // falls through to 'Calibration successful.'
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Calibration successful.";
                    case AvailableLanguages.Norwegian:
                        return "Kalibrering vellykket.";
                    case AvailableLanguages.Swedish:
                        return "Kalibrering ok.";
                    case AvailableLanguages.Danish:
                        return "Kalibreringen er vellykket.";
                    case AvailableLanguages.Deutsch:
                        return "Kalibrierung erfolgreich abgeschlossen.";
                    case AvailableLanguages.Dutch:
                        return "Kalibratie voltooid.";
                    case AvailableLanguages.Suomi:
                        return "Kalibrointi onnistui";
                    case AvailableLanguages.Espanol:
                        return "Calibración realizada.";
                    case AvailableLanguages.French:
                        return "Calibration réussie.";
                    case AvailableLanguages.Italian:
                        return " calibrazione completata";
                    case AvailableLanguages.Russian:
                        return "Откалибровано успешно.";
                    case AvailableLanguages.Turkish:
                        return "basarılı kalibrasy";
                    case AvailableLanguages.Polish:
                        return "Kalibracja siê powiod³a.";
                    case AvailableLanguages.Korean:
                        return "켈리브레이션 성공.";
                    case AvailableLanguages.Czech:
                        return "Zkalibrovano";

                    // English fallback, identical to the English case above.
                    default:
                        return "Calibration successful.";
                }
            }
        }

        /// <summary>
        /// First step of the wheel loader sequence: the operator notes where the tires stand before
        /// pressing 'Start'. CalibrateSensor_WheelLoaderStep3 later asks for the tires to go back
        /// in the same place after a 180 degree turn. Seven languages have cases: English,
        /// Norwegian, Dutch, German, Polish, Swedish and Suomi.
        /// </summary>
        internal string CalibrateSensor_WheelLoaderStep1 {
            get {
                switch (this.enumAvailableLanguages) {
                    case AvailableLanguages.English:
                        return "Notify where your tires are. Press 'Start'";
                    case AvailableLanguages.Norwegian:
                        return "Legg merke til hvor hjulene er. Press 'Start'";
                    case AvailableLanguages.Dutch:
                        return "Onthoud de positie vd 4 banden. Druk daarna 'Start'";
                    case AvailableLanguages.Deutsch:
                        return "Merken Sie sich, wo die Reifen sind. Drücken Sie 'Start'";
                    case AvailableLanguages.Polish:
                        return "Wska¿ gdzie sa opony. Wciœnij 'Start'";
                    case AvailableLanguages.Swedish:
                        return "Markera hjulens läge på marken. Tryck Start";
                    case AvailableLanguages.Suomi:
                        return "Huomioi renkaiden sijainti, paina 'Aloita'";
                    // Every language outside the seven listed, Danish or French for example, gets
                    // this English sentence.
                    default:
                        return "Notify where your tires are. Press 'Start'";
                }
            }
        }

        /// <summary>
        /// Single instruction for the dredger's rotation sensor: set the cutterhead straight
        /// forward and press 'calibrate', with no turn involved. Only English, Norwegian and
        /// Swedish have cases.
        /// </summary>
        internal string CalibrateSensor_RotationSensorDredge
        {
            get
            {
                // Worked case: with Dutch selected no case matches, so the English sentence is
                // returned, even though the neighbouring dredger steps have Dutch text.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Set the cutterhead straight forward. Push 'calibrate'";
                    case AvailableLanguages.Norwegian:
                        return "Sett mudrehodet rett framover, trykk kalibrer";
                    case AvailableLanguages.Swedish:
                        return "Placera mudderhuvudet rakt fram, tryck kalibrera";
                    default:
                        return "Set the cutterhead straight forward. Push 'calibrate'";
                }
            }
        }

        /// <summary>
        /// First step of the dredger sequence. Unlike the machine routines, the sensor itself is
        /// laid flat beside its bracket, and CalibrateSensor_DredgerStep3 later turns that sensor
        /// 180 degrees in the same spot. Five languages have cases: English, Norwegian, Swedish,
        /// Dutch and Suomi.
        /// </summary>
        internal string CalibrateSensor_DredgerStep1
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Lay the sensor flat next to the bracket. Press 'Start'";
                    case AvailableLanguages.Norwegian:
                        return "Legg sensoren flatt ved siden av braketten. Press 'Start'";
                    case AvailableLanguages.Swedish:
                        return "Placera sensors plant bredvid fästet. Tryck Start";
                    case AvailableLanguages.Dutch:
                        return "Leg de sensor plat naast de beugel. Druk op 'Start'";
                    case AvailableLanguages.Suomi:
                        return "Aseta anturi tasaisesti kiinnikkeen viereen ja paina 'Aloita'";
                    // English fallback for the languages not among the five cases.
                    default:
                        return "Lay the sensor flat next to the bracket. Press 'Start'";
                }
            }
        }

        /// <summary>
        /// Wheel loader step 3: after a 180 degree turn, the tires go back on the positions noted
        /// at CalibrateSensor_WheelLoaderStep1, and then 'Reference' is pressed. It has the same
        /// seven cases as that step, so both screens switch to the English fallback for the same
        /// languages.
        /// </summary>
        internal string CalibrateSensor_WheelLoaderStep3 {
            get {
                switch (this.enumAvailableLanguages) {
                    case AvailableLanguages.English:
                        return "Turn 180 degrees and put tires in same place. Push 'Reference'";
                    case AvailableLanguages.Norwegian:
                        return "Snu 180 grader og sett hjulene på samme plass. Trykk referer";
                    case AvailableLanguages.Dutch:
                        return "Draai 180 graden en zet de banden op dezelfde 4 plekken. Druk daarna 'Referentie'";
                    case AvailableLanguages.Deutsch:
                        return "Drehen Sie den Bagger um 180 Grad und stellen Sie die Reifen an die gleiche Stelle. Drücken Sie 'Referenz'";
                    case AvailableLanguages.Polish:
                        return "Obróæ o 180 stopni i ustaw opony w tym samych miejscach.Wciœnij 'Reference'";
                    case AvailableLanguages.Swedish:
                        return "Vänd maskinen 180 grader och ställ hjulen på samma plats. Tryck Referera";
                    case AvailableLanguages.Suomi:
                        return "Käänny 180 astetta ja asenna renkaat samaan paikkaan, paina 'Referenssi'";
                    // Fallback English; keeps the 'Reference' button name that the translated
                    // cases also quote.
                    default:
                        return "Turn 180 degrees and put tires in same place. Push 'Reference'";
                }
            }
        }

        /// <summary>
        /// Dredger step 3: the sensor, not the machine, is turned 180 degrees and laid back in the
        /// place from CalibrateSensor_DredgerStep1 before 'Reference'. It has the same five cases
        /// as that step.
        /// </summary>
        internal string CalibrateSensor_DredgerStep3
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Turn the sensor 180 degrees and put in same place. Push 'Reference'";
                    case AvailableLanguages.Norwegian:
                        return "Snu sensoren 180 grader og legg på samme plass. Trykk referer";
                    case AvailableLanguages.Swedish:
                        return "Vänd sensorn 180 grader och placera den på samma plats. Tryck referera";
                    case AvailableLanguages.Dutch:
                        return "Draai de sensor 180 graden en leg hem op dezelfde plek terug.";
                    case AvailableLanguages.Suomi:
                        return "Käännä anturia 180 astetta ja sijoita samaan paikkaan, paina 'Referenssi'";
                    // Returned for any language outside the five listed cases.
                    default:
                        return "Turn the sensor 180 degrees and put in same place. Push 'Reference'";
                }
            }
        }

        /// <summary>
        /// Dozer counterpart of CalibrateSensor_WheelLoaderStep1, with tracks in place of tires.
        /// Its language cases match, so Danish, for example, gets the English default on both.
        /// </summary>
        internal string CalibrateSensor_DoserStep1 {
            get {
                switch (this.enumAvailableLanguages) {
                    case AvailableLanguages.English:
                        return "Notify where your track are. Press 'Start'";
                    case AvailableLanguages.Norwegian:
                        return "Legg merke til hvor beltene er. Press 'Start'";
                    case AvailableLanguages.Dutch:
                        return "Onthoud de positie vd rupsen. Druk daarna 'Start'";
                    case AvailableLanguages.Deutsch:
                        return "Merken Sie sich, wo die Kettenräder sind. Drücken Sie 'Start'";
                    case AvailableLanguages.Polish:
                        return "Wska¿ gdzie s¹ g¹sienice. Wciœnij 'Start'";
                    case AvailableLanguages.Swedish:
                        return "Markera maskinens läge på marken. Tryck Start";
                    case AvailableLanguages.Suomi:
                        return "Huomioi kulku-urasi sijainti, paina 'Aloita'";
                    // English fallback for the languages not listed among the seven cases.
                    default:
                        return "Notify where your track are. Press 'Start'";
                }
            }
        }

        /// <summary>
        /// Dozer step 3: turn 180 degrees, put the tracks back where they were noted at
        /// CalibrateSensor_DoserStep1, then press 'Reference'. It has the same seven cases as the
        /// wheel loader reference step.
        /// </summary>
        internal string CalibrateSensor_DoserStep3 {
            get {
                switch (this.enumAvailableLanguages) {
                    case AvailableLanguages.English:
                        return "Turn 180 degrees and put tracks in same place. Push 'Reference'";
                    case AvailableLanguages.Norwegian:
                        return "Snu 180 grader og sett beltene på samme plass. Trykk referer";
                    case AvailableLanguages.Dutch:
                        return "Draai 180 graden en zet de rupsen op dezelfde plek. Druk daarna 'referentie'";
                    case AvailableLanguages.Deutsch:
                        return "Drehen Sie die Raupe um 180 Grad und setzen Sie die Kettenräder an die gleiche Stelle. Drücken Sie 'Referenz'";
                    case AvailableLanguages.Polish:
                        return "Obróæ o 180 stopni i ustaw g¹sienice w tym samych miejscach.Wciœnij 'Reference'";
                    case AvailableLanguages.Swedish:
                        return "Vänd maskinen 180 grader och ställ den på samma plats. Tryck Referera";
                    case AvailableLanguages.Suomi:
                        return "Käänny 180 astetta ja sijoita telat samaan paikkaan, paina 'Referenssi'";
                    // Any language value outside the seven cases returns this English sentence.
                    default:
                        return "Turn 180 degrees and put tracks in same place. Push 'Reference'";
                }
            }
        }

        /// <summary>
        /// A short label, not a calibration instruction. English, Norwegian, Swedish, Dutch and
        /// Suomi have cases; every other language shows 'Width' through the default.
        /// </summary>
        internal string Digging_Width {
            get {
                switch (this.enumAvailableLanguages) {
                    case AvailableLanguages.English:
                        return "Width";
                    case AvailableLanguages.Norwegian:
                        return "Bredde";
                    case AvailableLanguages.Swedish:
                        return "Bredd";
                    case AvailableLanguages.Dutch:
                        return "Breedte";
                    case AvailableLanguages.Suomi:
                        return "Leveys";
                    default:
                        return "Width";
                }
            }
        }

        /// <summary>
        /// Label for the largest error value. It has the same five languages as Digging_Width, so
        /// the two labels change language together and fall back to English together.
        /// </summary>
        internal string Digging_LargestError
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Largest error";
                    case AvailableLanguages.Norwegian:
                        return "Største feil";
                    case AvailableLanguages.Swedish:
                        return "Största fel";
                    case AvailableLanguages.Suomi:
                        return "Suurin virhe";
                    case AvailableLanguages.Dutch:
                        return "Grootste fout";
                    // English fallback, equal to the English case; a value such as German reads
                    // 'Largest error' here.
                    default:
                        return "Largest error";
                }
            }
        }

    }
}
