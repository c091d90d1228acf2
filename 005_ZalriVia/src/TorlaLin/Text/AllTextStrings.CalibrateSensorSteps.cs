/*
 * Supplies the localized instruction texts shown during sensor calibration: a full 360-degree
 * compass turn, a pitch/roll/compass routine done either as two 180-degree halves or as two
 * 90-degree turns, and 180-degree reference procedures for the Doser and Dredger setups. Every
 * property works the same way. A switch on SelectedLanguage, which is declared in another part of
 * this partial class, returns a string literal. Any language without a case drops out of the
 * switch to an English default. Nothing is cached, so changing SelectedLanguage affects the next
 * read of any of these properties. The step numbers in the property names follow the order the
 * texts themselves describe.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Text for the middle of the compass calibration. One string covers what the names number
        /// as steps 2 to 4, a single slow, continuous 360-degree turn. It differs from the
        /// pitch/roll routine, which splits the turn into two 180-degree halves with a reference
        /// press in between.
        /// </summary>
        public string CalibrateSensor_Compass_Step234Text
        {
            get
            {
                // Each case returns directly, so no break statements are needed. A language added
                // to AvailableLanguages without a case here still gets a usable string from the
                // fallback after the switch rather than null or an exception.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Roter overvogna sakte 360 grader rundt:";
                    case AvailableLanguages.English:
                        return "Slowly rotate the machine 360 degrees:";
                    case AvailableLanguages.Deutsch:
                        return "Oberwagen langsam 360 Grad drehen:";
                    case AvailableLanguages.Swedish:
                        return "Sväng långsamt runt 360°:";
                    case AvailableLanguages.Danish:
                        return "Roter overdelen af maskinen langsomt 360 grader rundt";
                    case AvailableLanguages.Dutch:
                        // The Dutch wording adds a direction and speed to the turn (clockwise and
                        // slowly), which the English line does not state. Translators editing
                        // other languages should keep this in mind if they want the texts to
                        // match.
                        return "Zwenk de bovenbouw 360 graden rond: Rechtsom en langzaam!";
                    case AvailableLanguages.Suomi:
                        return "Hitaasti käännä konetta 360 astetta";
                    case AvailableLanguages.Czech:
                        return "Pomalu otáčej bagrem o 360 stupnů";
                    case AvailableLanguages.Espanol:
                        return "Gire lentamente la máquina 360º.";
                    case AvailableLanguages.French:
                        return "Faite lentement une rotaion de 360 degrèes:";
                    case AvailableLanguages.Italian:
                        return "ruota lentamente di 360° la macchina:";
                    case AvailableLanguages.Russian:
                        return "Медленно поверните машину на 360 градусов:";
                    case AvailableLanguages.Turkish:
                        return "makinayı yavasca 360 derece cevir.";
                    case AvailableLanguages.Polish:
                        return "Powoli obracaj maszynê o 360 stopni:";
                    case AvailableLanguages.Korean:
                        return "천천히 중기를 360도 회전하세요:";
                }
                // Fallback for any SelectedLanguage value not matched above. It repeats the
                // English case word for word, so editing the English text means editing both
                // places or the two will drift apart.
                return "Slowly rotate the machine 360 degrees:";
            }
        }

        /// <summary>
        /// Final compass step. It tells the user to press a button captioned 'Complete' once the
        /// full turn is done. The quoted word in each language names a button caption. Because
        /// these are literals, a change to the real caption elsewhere will not be reflected here.
        /// </summary>
        public string CalibrateSensor_Compass_Step5Text
        {
            get
            {
                // Same language set as the step 2–4 text (fifteen languages), so every language
                // that gets a translated rotation instruction also gets a translated finish
                // instruction.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Tryk 'Færdig' når en hel omgang er gennemført";
                    case AvailableLanguages.Swedish:
                        return "Tryck 'Klart' när rundsvängningen är helt genomförd.";
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'Ferdig' når én hel omdreining er fullført.";
                    case AvailableLanguages.English:
                        return "Press 'Complete' when a 360 degree rotation has been completed.";
                    case AvailableLanguages.Deutsch:
                        return "'Abgeschlossen' drücken, wenn eine volle Umdrehung durchgeführt wurde.";
                    case AvailableLanguages.Dutch:
                        return "Druk 'Compleet/gereed' als er 360 graden gedraaid is.";
                    case AvailableLanguages.Suomi:
                        return "Paina 'Valmistunut' kun olet kääntänyt 360 astetta.";
                    case AvailableLanguages.Czech:
                        return "Stlac 'Kompletni' jakmile bude dotočeno o 360 stupnů.";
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
                }
                // English fallback, identical to the English case above; keep the two in step.
                return "Press 'Complete' when a 360 degree rotation has been completed.";
            }
        }

        /// <summary>
        /// Variant of the final compass instruction that names a 'Next' button instead of
        /// 'Complete', for a flow where the rotation is not the last screen. The shown code does
        /// not decide which of the two variants is displayed; the caller picks the property.
        /// </summary>
        public string CalibrateSensor_Compass_Step5Text_Next
        {
            get
            {
                // Same fifteen languages as the 'Complete' variant, each quoting its own word for
                // 'Next', so the two variants can be swapped per screen without losing a
                // translation.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Danish:
                        return "Tryk 'Næste' når en hel omgang er gennemført";
                    case AvailableLanguages.Swedish:
                        return "Tryck 'Nästa' när rundsvängningen är helt genomförd.";
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'Neste' når én hel omdreining er fullført.";
                    case AvailableLanguages.English:
                        return "Press 'Next' When one 360 degree rotation has been completed.";
                    case AvailableLanguages.Deutsch:
                        return "'Weiter' drücken, wenn eine volle Umdrehung durchgeführt wurde.";
                    case AvailableLanguages.Dutch:
                        return "Druk 'Volgende' als eenmaal 360 graden draaien afgerond is.";
                    case AvailableLanguages.Suomi:
                        return "Paina 'Seuraava' kun olet kääntänyt 360 astetta.";
                    case AvailableLanguages.Czech:
                        return "Stlac 'Dalsi' jakmile bude dotoceno o 360 stupnů.";
                    case AvailableLanguages.Espanol:
                        return "Pulse 'Siguiente' cuando se hayan rotado 360º.";
                    case AvailableLanguages.French:
                        return "Pressez 'suivant' quand la rotation de 360 degrèes est fini.";
                    case AvailableLanguages.Italian:
                        return "premi 'next' quando la rotazione di 360° è completata.";
                    case AvailableLanguages.Russian:
                        return "Нажмите 'Далее', когда один поворот 360 градусов будет завершен.";
                    case AvailableLanguages.Turkish:
                        return "360 derecelik donus tamamlandıgında 'sonraki'ne bas.";
                    case AvailableLanguages.Polish:
                        return "Naciœnij 'Dalej' gdy maszyna obróci siê o 360.";
                    case AvailableLanguages.Korean:
                        return "1회의 360도 회전이 끝나면 '다음'을 누르세요.";
                }
                // English fallback, a copy of the English case. Note the capital 'When' is part of
                // the literal and will appear on screen as written.
                return "Press 'Next' When one 360 degree rotation has been completed.";
            }
        }

        /// <summary>
        /// First Doser instruction: note where the tracks are, then press 'Start'. The noted
        /// position matters because the later Doser step asks for the tracks to be put back in the
        /// same place after a 180-degree turn.
        /// </summary>
        public string CalibrateSensor_DoserStep1
        {
            get
            {
                // Only seven languages are handled here, fewer than the compass texts. A language
                // such as Czech or Korean reaches the English fallback, so users of those
                // languages see English for this step.
                switch (SelectedLanguage)
                {

                    // Danish has no label of its own and falls through to the English case. With
                    // the C# stacked-case syntax, Danish users get exactly the English string.
                    case AvailableLanguages.Danish:
                    case AvailableLanguages.English:
                        return "Notify where your track are. Press 'Start'";
                    case AvailableLanguages.Swedish:
                        return "Markera maskinens läge på marken. Tryck Start";
                    case AvailableLanguages.Norwegian:
                        return "Legg merke til hvor beltene er. Press 'Start'";
                    case AvailableLanguages.Deutsch:
                        return "Merken Sie sich, wo die Kettenräder sind. Drücken Sie 'Start'";
                    case AvailableLanguages.Dutch:
                        return "Onthoud de positie vd rupsen. Druk daarna 'Start'";
                    case AvailableLanguages.Suomi:
                        return "Huomioi kulku-urasi sijainti, paina 'Aloita'";
                    case AvailableLanguages.Polish:
                        return "Wska¿ gdzie s¹ g¹sienice. Wciœnij 'Start'";
                }
                // English fallback for every language not listed, including the ones that have
                // compass translations but none here.
                return "Notify where your track are. Press 'Start'";
            }
        }

        /// <summary>
        /// Second Doser text shown in this file: turn 180 degrees, return the tracks to the spot
        /// noted in the first step, then press 'Reference'. Together with the first text this gives
        /// a before/after pair taken from the same ground position facing opposite ways.
        /// </summary>
        public string CalibrateSensor_DoserStep3
        {
            get
            {
                // Handles the same seven languages as the first Doser step, so the two Doser
                // screens are always both translated or both in English for a given language.
                switch (SelectedLanguage)
                {

                    // As in the first Doser step, Danish shares the English literal through case
                    // fall-through.
                    case AvailableLanguages.Danish:
                    case AvailableLanguages.English:
                        return "Turn 180 degrees and put tracks in same place. Push 'Reference'";
                    case AvailableLanguages.Swedish:
                        return "Vänd maskinen 180 grader och ställ den på samma plats. Tryck Referera";
                    case AvailableLanguages.Norwegian:
                        return "Snu 180 grader og sett beltene på samme plass. Trykk referer";
                    case AvailableLanguages.Deutsch:
                        return "Drehen Sie die Raupe um 180 Grad und setzen Sie die Kettenräder an die gleiche Stelle. Drücken Sie 'Referenz'";
                    case AvailableLanguages.Dutch:
                        return "Draai 180 graden en zet de rupsen op dezelfde plek. Druk daarna 'referentie'";
                    case AvailableLanguages.Suomi:
                        return "Käänny 180 astetta ja sijoita telat samaan paikkaan, paina 'Referenssi'";
                    case AvailableLanguages.Polish:
                        return "Obróæ o 180 stopni i ustaw g¹sienice w tym samych miejscach.Wciœnij 'Reference'";
                }
                // English fallback, a copy of the English/Danish case above.
                return "Turn 180 degrees and put tracks in same place. Push 'Reference'";
            }

        }

        /// <summary>
        /// First Dredger instruction. The sensor itself, not the machine, is laid flat beside its
        /// bracket before 'Start' is pressed. This makes it the hand-held counterpart of the Doser
        /// procedure, which moves the whole machine.
        /// </summary>
        public string CalibrateSensor_DredgerStep1
        {
            get
            {
                // Six languages get their own text or the shared English one. Polish, handled in
                // the Doser texts, is not listed and falls back to English here.
                switch (SelectedLanguage)
                {

                    // Danish, English and Deutsch are stacked, so German users also see the
                    // English sentence for this step, unlike the Doser texts, where German has its
                    // own translation.
                    case AvailableLanguages.Danish:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Deutsch:
                        return "Lay the sensor flat next to the bracket. Press 'Start'";
                    case AvailableLanguages.Swedish:
                        return "Placera sensors plant bredvid fästet. Tryck Start";
                    case AvailableLanguages.Norwegian:
                        return "Legg sensoren flatt ved siden av braketten. Press 'Start'";
                    case AvailableLanguages.Dutch:
                        return "Leg de sensor plat naast de beugel. Druk op 'Start'";
                    case AvailableLanguages.Suomi:
                        return "Aseta anturi tasaisesti kiinnikkeen viereen ja paina 'Aloita'";
                }
                // English fallback for every language outside the six handled above.
                return "Lay the sensor flat next to the bracket. Press 'Start'";
            }
        }

        /// <summary>
        /// Second Dredger text shown here: turn the sensor 180 degrees, put it back in the same
        /// place, then press 'Reference'. It pairs with the flat-lay step so that both readings
        /// come from one spot with opposite orientation.
        /// </summary>
        public string CalibrateSensor_DredgerStep3
        {
            get
            {
                // Same language set and grouping as the first Dredger step, so a given language is
                // translated on both Dredger screens or on neither.
                switch (SelectedLanguage)
                {

                    // Danish, English and Deutsch again share the English literal through
                    // fall-through.
                    case AvailableLanguages.Danish:
                    case AvailableLanguages.English:
                    case AvailableLanguages.Deutsch:
                        return "Turn the sensor 180 degrees and put in same place. Push 'Reference'";
                    case AvailableLanguages.Swedish:
                        return "Vänd sensorn 180 grader och placera den på samma plats. Tryck referera";
                    case AvailableLanguages.Norwegian:
                        return "Snu sensoren 180 grader og legg på samme plass. Trykk referer";
                    case AvailableLanguages.Dutch:
                        // The Dutch sentence stops after putting the sensor back and does not
                        // quote a button, while the other languages name the 'Reference' press.
                        return "Draai de sensor 180 graden en leg hem op dezelfde plek terug.";
                    case AvailableLanguages.Suomi:
                        return "Käännä anturia 180 astetta ja sijoita samaan paikkaan, paina 'Referenssi'";
                }
                // English fallback, identical to the shared Danish/English/Deutsch case.
                return "Turn the sensor 180 degrees and put in same place. Push 'Reference'";
            }
        }


        /// <summary>
        /// First turn of the 90-degree pitch/roll/compass flow. It follows Step1TextNewWay, where
        /// the machine starts parallel to the tracks, and asks for a 90-degree turn to the right,
        /// confirmed with OK.
        /// </summary>
        public string CalibrateSensor_PitchRollCompass_NewNay90degrees
        {
            get
            {
                // Seven languages are covered, the same set as the other 90-degree texts. A
                // language outside it, such as Danish, sees English for all of them.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Roter maskina 90 grader mot høyre. Trykk OK.";
                    case AvailableLanguages.English:
                        return "Rotate the machine 90 degrees to the right. Push OK.";
                    case AvailableLanguages.Deutsch:
                        return "Drehen Sie die Maschine um 90 Grad nach rechts. Drücken Sie OK.";
                    case AvailableLanguages.Swedish:
                        return "Sväng maskinen 90 grader åt höger. Tryck OK";
                    case AvailableLanguages.Dutch:
                        // The Dutch text pins the turn to clock positions, from 12 to 3 o'clock,
                        // ending square to the tracks. The follow-up text continues this from 3 to
                        // 6 o'clock.
                        return "Zwenk de bovenbouw 90 graden naar rechts (van 12u naar 3u op de klok) haaks op rupsen. Druk dan 'OK'.";
                    case AvailableLanguages.Suomi:
                        return "Käännä konetta 90 astetta oikealle ja paina OK.";
                    case AvailableLanguages.Polish:
                        return "Obróæ maszynê w prawo o 90 stopni. Wciœnij 'OK'.";
                }
                // English fallback, same text as the English case.
                return "Rotate the machine 90 degrees to the right. Push OK.";
            }
        }

        /// <summary>
        /// Second turn of the 90-degree flow: another 90 degrees to the right, which with the
        /// previous turn makes 180 degrees. The machine ends parallel to the tracks facing the
        /// other way, then the user confirms with OK.
        /// </summary>
        public string CalibrateSensor_PitchRollCompass_NewNay90degreesTillParallell
        {
            get
            {
                // Same seven languages as the first 90-degree text, so both turns are shown in one
                // language for any given setting.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Roter maskina nye 90 grader mot høyre. Trykk OK.";
                    case AvailableLanguages.English:
                        return "Again rotate the machine 90 degrees to the right to the belt are parallell to the tracks. Push OK.";
                    case AvailableLanguages.Deutsch:
                        // The German sentence ends without the press-OK instruction that the
                        // English, Swedish, Suomi and Polish versions include.
                        return "Drehen Sie die Maschine nochmals um 90 Grad nach rechts, so dass sie parallel zu den Kettenrädern steht.";
                    case AvailableLanguages.Swedish:
                        return "Sväng maskinen ytterliggare 90 grader åt höger. Tryck OK";
                    case AvailableLanguages.Dutch:
                        return "Zwenk de bovenbouw 90 graden naar rechts (van 3u naar 6u op de klok) evenwijdig aan de rupsen. Druk dan 'OK'.";
                    case AvailableLanguages.Suomi:
                        return "Käännä konetta uudestaan 90 astetta oikealle ja paina OK.";
                    case AvailableLanguages.Polish:
                        return "Ponownie obróæ maszynê o 90 stopni w prawo aby by³a równolegle z g¹sienicami. Wciœnij 'OK'.";
                }
                // English fallback, a copy of the English case including its wording.
                return "Again rotate the machine 90 degrees to the right to the belt are parallell to the tracks. Push OK.";
            }
        }

        /// <summary>
        /// Opening step of the 180+180 pitch/roll/compass routine: set the upper structure parallel
        /// to the tracks and press 'Start'. The later steps refer back to this position as the
        /// start position the machine must return to.
        /// </summary>
        public string CalibrateSensor_PitchRollCompass_Step1Text
        {
            get
            {
                // Fifteen languages, the same set as the compass texts, so a user who sees a
                // translated compass flow also sees a translated pitch/roll opening.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sett overvogna parallell med beltene. Trykk så 'Start'.";
                    case AvailableLanguages.English:
                        return "Position the machine parallell with the tracks. Press 'Start'.";
                    case AvailableLanguages.Deutsch:
                        return "Oberwagen parallel zu den Raupenketten stellen. Dann auf 'Start' drücken.";
                    case AvailableLanguages.Swedish:
                        return "Ställ överdelen av maskinen parallellt med undervagnen, tryck 'Start'.";
                    case AvailableLanguages.Danish:
                        return "Sæt overdelen af maskinen parallelt med bælterne. Tryk så 'Start'.";
                    case AvailableLanguages.Dutch:
                        return "Zet de bovenbouw evenwijdig aan de rupsen. Druk 'Start'.";
                    case AvailableLanguages.Suomi:
                        // The Suomi, Czech and Turkish sentences here describe the position
                        // without telling the user to press 'Start', unlike most other languages.
                        return "Aseta kone ajosuuntaan kohtisuoraan telojen mukaisesti";
                    case AvailableLanguages.Czech:
                        return "Pozice kabyny je shodná s pozici kol/pásu.";
                    case AvailableLanguages.Espanol:
                        return "Situe la máquina paralela a las ruedas/cadenas. Pulse 'Iniciar'";
                    case AvailableLanguages.French:
                        return "Position de la machine parraléle avec les chenilles. Pressez 'Start'";
                    case AvailableLanguages.Italian:
                        return "posiziona la macchina parallela al carro e premi 'inizio'";
                    case AvailableLanguages.Russian:
                        return "Расположите машину параллельно гусеницам. Нажмите 'Старт'.";
                    case AvailableLanguages.Turkish:
                        return "makinayı track lere paralel olacak sekilde ayarla.";
                    case AvailableLanguages.Polish:
                        return "Maszyna wzd³u¿ podwozia. Naciœnij 'Start'.";
                    case AvailableLanguages.Korean:
                        return "중기를 궤도와 평행하게 만들고 '시작'을 누르세요.";
                }
                // English fallback, identical to the English case.
                return "Position the machine parallell with the tracks. Press 'Start'.";
            }
        }

        /// <summary>
        /// Opening step of the 90-degree flow. Unlike Step1Text, it first asks for the sensor to be
        /// placed in its bracket and uses OK instead of 'Start'. The two 90-degree texts above are
        /// its follow-ups.
        /// </summary>
        public string CalibrateSensor_PitchRollCompass_Step1TextNewWay
        {
            get
            {
                // Seven languages, matching the two 90-degree follow-up texts rather than the
                // fifteen of Step1Text.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Putt sensoren i braketten. Sett overvogna parallell med beltene. Trykk så 'OK'.";
                    case AvailableLanguages.English:
                        return "Place sensor in bracket. Position the machine parallell with the tracks. Press 'OK'.";
                    case AvailableLanguages.Deutsch:
                        return "Platzieren Sie den Sensor in der Halterung. Positionieren Sie die Maschine parallel zu den Kettenrädern. Drücken Sie OK.";
                    case AvailableLanguages.Swedish:
                        return "Placera sensorn i fästet. Ställ övervagnen i linje med undervagnen. Tryck OK";
                    case AvailableLanguages.Dutch:
                        return "Plaats de P&R-sensor in de beugel. Zet bovenbouw evenwijdig aan de rupsen. Druk dan 'OK'.";
                    case AvailableLanguages.Suomi:
                        return "Aseta anturi kiinnikkeeseen ja käännä kone samansuuntaisesti telojen kanssa. Paina OK.";
                    case AvailableLanguages.Polish:
                        return "Umieœæ czujnik w uchwycie. Ustaw maszyn¹ równolegle z g¹sienicami. Wciœnij 'OK'";
                }
                // English fallback, same as the English case.
                return "Place sensor in bracket. Position the machine parallell with the tracks. Press 'OK'.";
            }
        }

        /// <summary>
        /// Second step of the 180+180 routine: rotate slowly until the machine is parallel to the
        /// tracks again, facing the opposite direction. That is half a turn from the Step1
        /// position, and Step3 then asks for the reference press.
        /// </summary>
        public string CalibrateSensor_PitchRollCompass_Step2Text
        {
            get
            {
                // Fifteen languages again. The word 'slowly' appears in most versions, presumably
                // to keep readings stable during the turn, though this file only supplies the
                // text.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Roter overvogna sakte 180 grader til den er parallell med beltene motsatt vei.";
                    case AvailableLanguages.English:
                        return "Slowly rotate the machine 180 degrees until it is parallell with the tracks in the opposite direction.";
                    case AvailableLanguages.Deutsch:
                        return "Oberwagen langsam 180 Grad drehen, bis dieser in umgekehrter Richtung parallel zu den Ketten steht.";
                    case AvailableLanguages.Swedish:
                        return "Sväng långsamt 180° tills maskinen står parallellt åt andra hållet.";
                    case AvailableLanguages.Danish:
                        return "Roter overdelen af maskinen langsomt 180 grader til den er parallelt med bælterne modsatte vej.";
                    case AvailableLanguages.Dutch:
                        // The Dutch wording asks for a 90-degree right swing back to parallel,
                        // while the neighbouring languages say 180 degrees; the string is shown as
                        // written.
                        return "Zwenk de bovenbouw 90 graden naar rechts, naar weer evenwijdig aan de rupsen.";
                    case AvailableLanguages.Suomi:
                        return "Hitaasti käännä konetta 180 astetta, kunnes olet kääntynyt vastakkaiseen suuntaan telojen mukaisesti";
                    case AvailableLanguages.Czech:
                        return "Pomalu otáčej bagr o 180 stupnů do presné pozice na druhé straně.";
                    case AvailableLanguages.Espanol:
                        return "Gire lentamente la máquina 180º hasta quedar paralela a las ruedas/cadenas y en sentido opuesto.";
                    case AvailableLanguages.French:
                        return "Tourner lentement la machine à 180 degrés.";
                    case AvailableLanguages.Italian:
                        return "ruota lentamente di 180°in senso antiorario il carro fino a metterlo parallelo ai cingoli";
                    case AvailableLanguages.Russian:
                        return "Медленно поверните машину на 180 градусов, пока она не станет параллельно ремням в противоположной позиции.";
                    case AvailableLanguages.Turkish:
                        return "makinayı yavasca 180 derece cevir ve tam ters yondeki kemerlere paralel olacak sekilde ayarla.";
                    case AvailableLanguages.Polish:
                        return "Powoli obracaj maszynê o 180 stopni a¿ bêdzie równloleg³a z g¹sienicami w kierunku przeciwnym.";
                    case AvailableLanguages.Korean:
                        return "반대편 궤도와 평행이 되도록 중기를 천천히 180도 회전하세요.";
                }
                // English fallback, identical to the English case.
                return "Slowly rotate the machine 180 degrees until it is parallell with the tracks in the opposite direction.";
            }
        }

        /// <summary>
        /// Third step of the 180+180 routine: press 'Reference' once the half turn from Step2 is
        /// complete. This is the midpoint between the two halves of the full rotation.
        /// </summary>
        public string CalibrateSensor_PitchRollCompass_Step3Text
        {
            get
            {
                // Same fifteen languages as Steps 1, 2, 4 and 5 of this routine, so the routine
                // never mixes translated and English screens for these languages.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'Referer' når overvogna er rotert 180 grader.";
                    case AvailableLanguages.English:
                        return "Press 'Reference' When the machine has rotated 180 degrees.";
                    case AvailableLanguages.Deutsch:
                        return "Auf 'Ausrichten' drücken, wenn der Oberwagen 180 Grad gedreht wurde.";
                    case AvailableLanguages.Swedish:
                        return "Tryck 'referera' när maskinen svängts 180°.";
                    case AvailableLanguages.Danish:
                        return "Tryk'Reference' når overdelen af maskiner er roteret 180 grader.";
                    case AvailableLanguages.Dutch:
                        return "Druk 'Refereer' als de bovenbouw evenwijdig aan de rupsen staat.";
                    case AvailableLanguages.Suomi:
                        return "Paina 'Referenssi', kun kone on kääntynyt 180 astetta.";
                    case AvailableLanguages.Czech:
                        return "Stlac 'Referencni' jakmile bude bagr otočen o 180 stupňů.";
                    case AvailableLanguages.Espanol:
                        return "Pulse 'Referencia' cuando la máquina haya girado 180º.";
                    case AvailableLanguages.French:
                        return "Pressez 'Réference' quand la machine a fait une rotation de 180 degrèes.";
                    case AvailableLanguages.Italian:
                        // The Italian text says to press 'memorizza' when the upper structure is
                        // in position, without repeating the 180-degree figure.
                        return "premi 'memorizza' quando il carro è in posizione";
                    case AvailableLanguages.Russian:
                        return "Нажмите 'Репер', когда машина повернет на 180 градусов.";
                    case AvailableLanguages.Turkish:
                        return "makina 180 derece cevrildiginde 'referans'a bas.";
                    case AvailableLanguages.Polish:
                        return "Naciœnij 'Referencje' Kiedy maszyna obróci siê o 180 stopni.";
                    case AvailableLanguages.Korean:
                        return "중기가 180도 회전했을 때 '기준'을 누르세요.";
                }
                // English fallback, a copy of the English case including its capital 'When'.
                return "Press 'Reference' When the machine has rotated 180 degrees.";
            }
        }

        /// <summary>
        /// Fourth step: keep turning in the same direction for the second 180 degrees until the
        /// machine is parallel with the tracks in the Step1 position. Together with Step2 this
        /// makes one full 360-degree turn.
        /// </summary>
        public string CalibrateSensor_PitchRollCompass_Step4Text
        {
            get
            {
                // Fifteen languages. Several versions stress 'same direction', which matches the
                // fact that Step2 plus this step must add up to one continuous turn rather than a
                // turn back.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Fullfør rotasjonen ved å sakte rotere nye 180 grader i samme retning til maskinen er parallell med beltene i startposisjonen.";
                    case AvailableLanguages.English:
                        return "Complete the rotation by slowly rotating another 180 degrees in the same direction until it is parallel with the tracks in the starting position.";
                    case AvailableLanguages.Deutsch:
                        return "Maschine um 180 Grad in gleicher Richtung weiterdrehen, bis diese parallel zu den Ketten in Startposition steht.";
                    case AvailableLanguages.Swedish:
                        return "Fullfölj rundsvängningen genom att fortsätta svänga 180° åt samma håll tills maskinen återigen står parallellt i utgångsläget.";
                    case AvailableLanguages.Danish:
                        return "Fuldfør rotationen ved langsomt at rotere 180 grader i samme retning til maskinen er parallelt med bælterne i startpositionen";
                    case AvailableLanguages.Dutch:
                        return "Zwenk 180 graden verder rechtsom en zet de bovenbouw weer evenwijdig aan de rupsen.";
                    case AvailableLanguages.Suomi:
                        return "Viimeistele käännös liikuttamalla konetta samaan suuntaan toiset 180 astetta, kunnes kone on taas ajosuuntaan telojen suuntaisesti.";
                    case AvailableLanguages.Czech:
                        return "Dokonči rotaci o dalších 180 stupňů stejným směrem do počáteční polohy.";
                    case AvailableLanguages.Espanol:
                        return "Complete el giro rotando lentamente otros 180º en la misma dirección hasta quedar paralela a las ruedas/cadenas en el sentido inicial.";
                    case AvailableLanguages.French:
                        // The French sentence only says to finish with another 180-degree rotation
                        // and omits the same-direction and return-to-start detail.
                        return "Finir par une autre rotation de 180 degrèes.";
                    case AvailableLanguages.Italian:
                        return "ruota  lentamente il carro di altri 180° nella stessa direzione sino al punto di partenza";
                    case AvailableLanguages.Russian:
                        return "Завершите поворот медленным вращением оставшихся 180 градусов в том же направлении, пока не станет параллельно ремням в стартовой позиции.";
                    case AvailableLanguages.Turkish:
                        return "bir 180 derece daha yavasca cevirerek baslangıc noktasındaki kemerlere paralel olana kadar rotasyonu tamamla";
                    case AvailableLanguages.Polish:
                        return "Wykonaj obrót powoli obracaj¹c o kolejne 180 stopni w tym samym kierunku, dopóki nie jest bêdziesz równoleg³a do g¹sienic z pozycji pocz¹tkowej.";
                    case AvailableLanguages.Korean:
                        return "동일한 방향으로 최초 시작 위치와 평행이 되도록 중기를 천천히 180도 회전하세요.";
                }
                // English fallback, identical to the English case.
                return "Complete the rotation by slowly rotating another 180 degrees in the same direction until it is parallel with the tracks in the starting position.";
            }
        }

        /// <summary>
        /// Final step of the 180+180 routine: press 'Complete' once the whole rotation from Step1
        /// back to Step1 has been made. Its wording matches CalibrateSensor_Compass_Step5Text,
        /// which plays the same role in the compass flow.
        /// </summary>
        public string CalibrateSensor_PitchRollCompass_Step5Text
        {
            get
            {
                // Fifteen languages. The Norwegian and Deutsch strings are word for word the same
                // as in the compass Step5 text, while English differs slightly ('one whole
                // rotation' here).
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Trykk 'Ferdig' når én hel omdreining er fullført.";
                    case AvailableLanguages.English:
                        return "Press 'Complete' When one whole rotation has been completed.";
                    case AvailableLanguages.Deutsch:
                        return "'Abgeschlossen' drücken, wenn eine volle Umdrehung durchgeführt wurde.";
                    case AvailableLanguages.Swedish:
                        return "Tryck 'Klart' när hela rundsvängningen är genomförd.";
                    case AvailableLanguages.Danish:
                        return "Tryk 'Færdig' når en hel omgang er fuldført.";
                    case AvailableLanguages.Dutch:
                        return "Druk 'Compleet' als de bovenbouw evenwijdig aan de rupsen staat.";
                    case AvailableLanguages.Suomi:
                        return "Paina 'Valmistunut' kun koko käännös on tehty";
                    case AvailableLanguages.Czech:
                        return "Stlac 'Kompletni' jakmile dosáhnete počáteční pozice.";
                    case AvailableLanguages.Espanol:
                        return "Pulse 'Completado' cuando se haya realizado una rotación.";
                    case AvailableLanguages.French:
                        return "Pressez 'Fini' quand une rotation compléte est fini.";
                    case AvailableLanguages.Italian:
                        return "premi 'completato' quando la rotazione è completa.";
                    case AvailableLanguages.Russian:
                        return "Нажмите 'Завершить', когда весь поворот завершен.";
                    case AvailableLanguages.Turkish:
                        return "bir tam rotasyon tamamlandıgında 'tamamla'ya bas.";
                    case AvailableLanguages.Polish:
                        return "Naciœnij 'Gotowe', gdy ca³y obrót zosta³ zakoñczony.";
                    case AvailableLanguages.Korean:
                        return "1회의 모든 회전이 끝나면 '종료'를 누르세요.";
                }
                // English fallback for any language not handled above, a copy of the English case;
                // keep both in step when editing.
                return "Press 'Complete' When one whole rotation has been completed.";
            }
        }
    }
}
