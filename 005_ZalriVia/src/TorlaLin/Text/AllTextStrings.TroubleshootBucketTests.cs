/*
 * Supplies the on-screen text for the troubleshooting and bucket calibration steps, with one
 * read-only string property per message and a literal per language in each property's switch.
 * Every getter reads SelectedLanguage at the moment it is called and returns the matching literal.
 * Nothing is cached, so changing SelectedLanguage changes what the next read of any property
 * returns. A language value with no case in a given switch falls through to the default branch and
 * gets the English text. The class is partial, so these properties sit beside the other
 * AllTextStrings members and are read from an instance.
 */
namespace TorlaLin.Text
{
    /// <summary>
    /// Text for troubleshoot screens in all languages
    /// </summary>

    public partial class AllTextStrings
    {
        /// <summary>
        /// Returns the prompt to set the boom roughly straight out and press Next. For example,
        /// with SelectedLanguage set to Swedish the getter takes the Swedish case and returns
        /// "Placera bomen i våg (ungefär). Tryck nästa.". A value with no case here returns the
        /// English sentence from the default branch instead.
        /// </summary>
        public string TroubleShoot_BoomMiddle
        {
            // There is only a getter and no setter, so callers cannot assign the text; the
            // returned value changes only when SelectedLanguage does.
            get
            {
                // SelectedLanguage is read afresh on every get and compared against each case
                // label; the first match returns at once, so no later case is checked. Two labels
                // with the same value would be rejected by the compiler, so each language can
                // appear only once per switch.
                switch (SelectedLanguage)
                {
                    // Case order has no effect on the result, because each label is a distinct
                    // value. The cases follow the same order in every property, so comparing
                    // switches side by side shows which languages a property handles.
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Otevřete rameno víceméně přímo ven. Stlačte 'Další'";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Sæt bommen ca. lige ud. tryk næste";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Ausleger ca. gerade stellen. Auf Weiter drücken.";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Zet de giek min of meer horizontaal. Druk 'Volgende'.";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Extienda la pluma aproximadamente recta y hacia afuera. Pulse 'Siguiente'.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Etendez la fléche presque droite.Pressez suivant.";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "metti il boom più o meno dritto. Premi Avanti.";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "붐을 수평으로 펴고 '다음'을 누르세요.";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Sett bommen cirka rett ut. Trykk neste.";
                    case ZalriVia.AvailableLanguages.Polish:
                        // The @ prefix makes this a verbatim literal. Because it holds no
                        // backslash or double quote, it yields the same text as a plain literal
                        // would. A double quote added inside would have to be written twice.
                        return @"Ustaw wysiegnik w pozycj poziomej. Naciœnij przycisk Dalej";
                    case ZalriVia.AvailableLanguages.Russian:
                        // This is also a verbatim literal; with no backslash or quote in it, the @
                        // does not change the returned string.
                        return @"Выдвиньте стрелу более или менее прямо. Нажмите Далее.";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Ojenna kaivuupuomi noin suoraan ulos. Paina 'Seuraava'";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Placera bomen i våg (ungefär). Tryck nästa.";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "bomu az yada cok dikey yerlestir ve ileri ye bas.";
                    // Reached for any language without its own case above. The English text is the
                    // fallback in every property of this file, so a language newly added to
                    // AvailableLanguages shows English here until each switch gets a case for it.
                    default:
                        return "Extend the boom more or less straight out. Press Next.";

                }
            }
        }

        /// <summary>
        /// Returns the prompt to angle the boom upwards and press Next. It is built like
        /// TroubleShoot_BoomMiddle, with one literal per language case and English for everything
        /// else. Both properties cover the same fourteen languages.
        /// </summary>
        public string TroubleShoot_BoomUp
        {
            get
            {
                // Same selection as in TroubleShoot_BoomMiddle: SelectedLanguage is matched
                // against each case, and an unmatched value returns the English prompt from the
                // default branch.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Úhel ramene je vzhůru. Stlačte 'Další'";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Sæt bommen i vinkel op. Tryk næste.";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Ausleger mit dem Winkel nach oben stellen. Auf Weiter drücken.";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Zet de giek in een opwaartse hoek. Druk 'Volgende'.";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Apunte la pluma hacia arriba. Pulse 'Siguiente'.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Angle de la fléche vers le haut. Pressez suivant.";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Angolo boom verso l'alto. premi avanti";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "붐 각도를 위로 하고 '다음'을 누르세요.";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return ". Sett bommen med vinkel oppover. Trykk neste.";
                    case ZalriVia.AvailableLanguages.Polish:
                        return @"Podnies wysiegnik. Naciœnij przycisk Dalej.";
                    case ZalriVia.AvailableLanguages.Russian:
                        return @"Направьте стрелу вверх. Нажмите Далее.";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kulmaa pääpuomi yläasentoon. Paina 'Seuraava'";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Placera bomen i en vinkel uppåt. Tryck nästa.";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "bomu yukarı açıla.ileriye bas.";
                    default:
                        return "Angle the boom upwards. Press Next.";
                }
            }
        }

        /// <summary>
        /// Returns a short heading for bucket calibration rather than an instruction. Unlike the
        /// prompts around it, none of its translations asks the user to press Next, so it reads as
        /// a title for the calibration steps.
        /// </summary>
        public string TroubleShoot_BucketCalibration
        {
            get
            {
                // Each call re-evaluates this switch; reading the heading once and keeping the
                // string means it will not follow a later change of SelectedLanguage.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Kalibrace lžice";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Kalibrering af skovlen";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Kalibrierung der Löffel";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Kalibratie vd bak";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Calibración de cazo";
                    case ZalriVia.AvailableLanguages.French:
                        return "Calibration du godet";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Calibrazione benna";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "버켓 켈리브레이션";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Kalibrering av skuffe";
                    case ZalriVia.AvailableLanguages.Polish:
                        return @"Kalibracja ³y¿ki";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Калибровка ковша";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Kauhan kalibrointi";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Kalibrering av skopa.";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "kova kalibrasyonu.";
                    default:
                        return "Calibration of bucket";
                }
            }
        }

        /// <summary>
        /// Returns the first measurement instruction: set the bucket straight down, measure from
        /// the bucket bolt to the link bolt, then press Next. This switch has no Polish case, so
        /// with Polish selected the getter returns the English default text.
        /// </summary>
        public string TroubleShoot_BucketStraightDown
        {
            get
            {
                // Thirteen languages are matched here. Polish matches no label and ends in the
                // default branch.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Nastavte lžici přímo dolu a změřte vzdálenost mezi čepem lžice a čepem spojky zdvihu. Poté stlačte 'Další'";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Sæt skovlen lige ned. Mål afstanden mellem skovlbolten og bolten til gravearmsled. tryk næste.";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Löffel gerade nach unten stellen. Abstand zwischen Löffelbolzen und Bolzen für Kraftübertragungsarm messen. Auf Weiter drücken.";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Zet de bak recht naar beneden. Meet bakpen->tuimelstukpen. Druk 'Volgende'.";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Baje el cazo y mida dist. entre el perno de cazo y perno de enlace. Pulse 'Siguiente'.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Réglez le godet vers le bas et mesurez la distance entre le boulon du godet et le boulon lié.Pressez suivant.";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Metti la benna di piatto e misura la dist. tra il perno della benna e il perno del leveraggio benna. premi avanti";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "버켓을 연직으로 내리고 버켓 볼트와 링크 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Sett skuffa rett ned. Mål avstanden mellom skuffebolt og bolten til kraftoverføringsarmen. Trykk neste.";
                    // Russian has its own case in this property, unlike in
                    // TroubleShoot_BucketStraightDownTestThree, where Russian gets the English
                    // text.
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Поставьте ковш прямо вниз и измерьте расстояние между болтом ковша и шарнирным болтом. Нажмите Далее.";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Aseta kauha suoraan alas ja mittaa kauhan pultin ja linkin välinen etäisyys. Paina 'Seuraava'";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Placera skopan rakt neråt. Mät avståndet mellan skoptappen och tappen till kraftöverföringslänken. Tryck nästa.";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "kovayı asagı ayarla.Kova pimi ve baglantı arasındaki mesafeyı olc.";
                    // This English fallback is also what Polish receives, since no Polish case
                    // exists above.
                    default:
                        return "Set the bucket straight down and measure the distance between the bucket bolt and the link bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// Returns the second measurement instruction. In the English text the bucket goes straight
        /// down again, and the distance is measured from the control arm bolt to the bucket tip. As
        /// in TroubleShoot_BucketStraightDown, there is no Polish case, so Polish gets the English
        /// default.
        /// </summary>
        public string TroubleShoot_BucketStraightDownBucketTestTwo
        {
            get
            {
                // The same thirteen languages as in TroubleShoot_BucketStraightDown are matched;
                // any other value returns the English sentence.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Zavřete lžici do svislé polohy a změřte vzdálenost mezi čepem kosti a čepem lžice. Poté stlačte 'Další'";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "sæt skovlen lige ned. Mål afstanden mellem gravearmsledbolt og skovlens forkant. Tryk næste.";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Löffel gerade nach unten stellen. Abstand zwischen Kontrollarmbolzen und Löffelspitze messen. Auf Weiter drücken.";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Zet de bak recht naar beneden. Meet tuimelstukpen->bakpunt. Druk 'Volgende'.";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Baje el cazo y mida la dist. entre perno/brazo y punta de cazo. Pulse 'Siguiente'.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Abaisser le godet droit et mesurer la distance entre le boulon du bras de controle et l'extrémité du godet. Pressez suivant.";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Metti la benna di piatto e misura la dist. tra il perno del leveraggio e la punta della benna. premi avanti";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "버켓을 연직으로 내리고 가이드링크 볼트와 버켓 팁의 거리를 측정하세요. 다음'을 누르세요.";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Sett skuffa rett ned. Mål avstanden mellom kontrollarmbolten og skuffetippen. Trykk neste.";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Опустите ковш прямо вниз и измерьте расстояние между болтом телескоп. рукояти и краем ковша. Нажмите Далее.";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Laske kauha suoraan alaspäin ja mittaa välilevyn pultin ja kauha kärjen välinen etäisyys. Paina 'Seuraava'";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Placera skopan rakt ner. Mät avståndet mellan kontrollänkstappen och skopspetsen. Tryck nästa.";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "kovayı asagı dogru indir ve kontrol kol ve kova ucu arasındaki mesafeyi olc.ileri ye bas.";
                    default:
                        return "Lower the bucket straight down and measure the distance between the control arm bolt and the bucket tip. Press Next.";
                }
            }
        }

        /// <summary>
        /// Returns the third measurement instruction, from the control arm bolt to the web bolt in
        /// the English text. This switch has neither a Polish nor a Russian case, so both of those
        /// selections return the English default. That is twelve language cases, against the
        /// fourteen in the properties with the full set.
        /// </summary>
        public string TroubleShoot_BucketStraightDownTestThree
        {
            get
            {
                // Only twelve labels are checked here. With Russian or Polish selected, control
                // passes every case and reaches the default.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Zavřete lžici do svislé polohy a změřte vzdálenost mezi čepem kosti a čepem zdvihu lžice. poté stlačte 'Další'";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Sæt bagkanten af skovlen ned. Mål afstanden mellem gravearmsbolten og skovlbolt-H-link";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Löffelradius senkrecht stellen. Abstand zwischen Kontrollarmbolzen und Webbolzen messen.";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Zet de bak recht naar beneden. Meet tuimelstukpen->webconnectorpen. Druk 'Volgende'.";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Baje el cazo y mida la dist. entre perno/brazo y perno/web. Pulse 'Siguiente'.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Abaissez le godet droit et mesurez la distance entre le boulon du bras de controle et le boulon WEB.";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Metti la benna di piatto e misura la dist. tra il perno del leveraggio e il perno del leveraggio benna. premi avanti";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "버켓을 연직으로 내리고 가이드링크 볼트와 웹 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Sett skufferadien nedover. Mål avstanden mellom kontrollarmbolten og bolten til weben. Trykk neste.";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Laske kauha suoraan alaspäin ja mittaa välilevyn ja istukan välisen pultin etäisyys. Paina 'Seuraava'";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Placera skopan neråt. Mät längden mellan tappen för kontrollänken och tappen för weben. Tryck nästa.";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "kovayı asagı dogru indir ve kontrol kol ve web arasındaki mesafeyi olc.ileri ye bas.";
                    // This English fallback is returned for Polish and Russian as well as for any
                    // language not listed above.
                    default:
                        return "Lower the bucket straight down and measure the distance between the control arm bolt and the web bolt. Press Next.";
                }
            }
        }

        /// <summary>
        /// Returns the message that the first bucket test passed. It is a statement, not a prompt,
        /// and has a case for each of the fourteen languages found in this file's switches, Polish
        /// and Russian included.
        /// </summary>
        public string TroubleShoot_BucketTestOneSuccesful
        {
            get
            {
                // Fourteen labels are matched here, so only a language outside that set falls back
                // to the English text.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "První test lžice byl uspěšný.";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Første skovltest er godkendt";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Erster Löffeltest bestanden.";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "1e bak-test succesvol.";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Pasado el primer test de cazo.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Premier test du godet réussi";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Test prima benna ok";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "첫 번째 버켓 테스트 성공.";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Første skuffe test bestått.";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Pierwszy test ³y¿ki OK.";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Тест первого ковша - успешно.";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Ensimmäinen kauhatesti onnistui";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Skoptest 1 klar.";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "ilk kova testi basarılı";
                    default:
                        return "First bucket test successful.";
                }
            }
        }

        /// <summary>
        /// Returns the message that the second bucket test passed. It covers the same fourteen
        /// languages as TroubleShoot_BucketTestOneSuccesful, so both success messages switch
        /// language together.
        /// </summary>
        public string TroubleShoot_BucketTestTwoSuccesful
        {
            get
            {
                // Same lookup as the first success message: the selected language picks its
                // literal, and any other value gets the English default.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Druhý test lžíce byl úspěšný.";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Anden skovltest er godkendt";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Zweiter Löffeltest bestanden.";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "2e bak-test succesvol";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Pasado el segundo test de cazo.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Deuxième test du godet réussi";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Test Seconda benna ok";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "두 번째 버켓 테스트 성공.";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Andre skuffetest bestått";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Kolejny test ³y¿ki OK";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Тест второго ковша пройден";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Toinen kauhatesti läpäisty";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Skoptest 2 klar.";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "ikinci kova testi gecti";
                    default:
                        return "Second buckettest passed";
                }
            }
        }

        /// <summary>
        /// Returns a single word meaning changed rather than a sentence. Any punctuation is part of
        /// each literal, and only the Turkish literal ends with a full stop, so the trailing
        /// punctuation of the result depends on the selected language.
        /// </summary>
        public string TroubleShoot_Changed
        {
            get
            {
                // All fourteen languages have a case here, so the English word is returned only
                // for a selection outside that set.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Změněno";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "ændret";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "ändert";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "verandert";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "cambiado";
                    case ZalriVia.AvailableLanguages.French:
                        return "Changé";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "cambiato";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "변경 완료";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "endret";
                    case ZalriVia.AvailableLanguages.Polish:
                        return "Zmieniono";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "изменено";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "vaihdettu";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "ändrad";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "degisti.";
                    default:
                        return "changed";
                }
            }
        }

        /// <summary>
        /// Returns the arm sensor check. It tells the user to move the arm and asks whether the arm
        /// drawn on screen moves the same way, so the English text ends as a yes/no question rather
        /// than a press-Next request.
        /// </summary>
        public string TroubleShoot_CheckArmSensorDirection
        {
            get
            {
                // Fourteen cases are matched, the same set as in the other sensor direction
                // checks; anything else returns the English question.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Pohněte s nasadou a zkontrolujte zda se nasada pohybuje na obrazovce stejným směrem.";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Bevæg gravearmen. Bevæger gravearmen på skærmen sig i samme retning?";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Stiel bewegen. Bewegt sich der Stiel auf dem Bildschirm in die gleiche Richtung?";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Beweeg de lepelsteel. Beweegt de lepelsteel op het scherm in dezelfde richting?";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Mueva el brazo. ¿En la pantalla se mueve en la misma dirección?.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Bougez le bras. Est ce que le bras bouge dans la même direction à l'écran?";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Muovi lo stick. Nello schermo si muove nella stessa direzione?";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "스틱을 움직이세요. 화면에서 동일한 방향으로 움직입니까?";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Beveg stikka. Beveger stikka på skjermen seg i samme retning?";
                    case ZalriVia.AvailableLanguages.Polish:
                        // Verbatim literal again; with no backslash or quote inside, it gives the
                        // same string as a plain literal.
                        return @"Poruszaj ramieniem. Czy ramiê porusz¹ siê na ekranie w ten sam sposób?";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Передвиньте рукоять. Рукоять на экране двигается в том же направлении?";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Liikuta kaivuupuomia. Liikkuuko kaivuupuomi samaan suuntaan  näytöllä?";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Rör stickan. Rör sig stickan på skärmen åt samma håll?";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "kolu hareket ettir .ekrandaki kol aynı yondemi ilerliyor.";
                    default:
                        return "Move the arm. Does the arm on the screen move in the same direction?";
                }
            }
        }

        /// <summary>
        /// Returns the artic boom sensor check. It uses the same move-and-compare wording as
        /// TroubleShoot_CheckArmSensorDirection and TroubleShoot_CheckBoomSensorDirection, and like
        /// them it has a case for each of the fourteen languages.
        /// </summary>
        public string TroubleShoot_CheckArticBoomSensorDirection
        {
            get
            {
                // As in the other direction checks, only a language outside the fourteen handled
                // here reaches the English default.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Pohněte pomocnýma ramenema a zkontrolujte zda se pomocné rameno pohybuje na obrazovce stejným směrem.";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Bevæg den delte bom. Bevæger den delte bom på skærmen sig i samme retning?";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Verstellausleger bewegen. Bewegt sich der Verstellausleger auf dem Bildschirm in die gleiche Richtung?";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Beweeg de knikgiek. Beweegt de knikgiek op het scherm in dezelfde richting?";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Mueva la pluma articulada. ¿En la pantalla se mueve en la misma dirección?.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Bougez la fléche articulée. Est ce que la fléche articulé bouge dans la même direction à l'écran?";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Muovi l'artic boom. Nello schermo si muove nella stessa direzione?";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "관절식 붐을 움직이세요. 화면에서 동일한 방향으로 움직입니까?";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Beveg den delte bommen. Beveger den delte bommen på skjermen seg i samme retning?";
                    case ZalriVia.AvailableLanguages.Polish:
                        return @"Poruszaj wysiegnikiem poziomym. Czy porusz¹ siê na ekranie w ten sam sposób?";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Передвиньте сочлененную стрелу. Стрела на экране двигается в том же направлении?";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Liikuta taittuvaa pääpuomia. Liikkuuko taittuva pääpuomi samaan suuntaan näytöllä?";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Rör den delade bomen. Rör sig den delade bomen på skärmen åt samma håll?";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "İlave bomu hareket ettir. Ekrandaki ilave bom aynı yonde mi ilerliyor.";
                    default:
                        return "Move the artic boom. Does the artic boom on the screen move in the same direction?";
                }
            }
        }

        /// <summary>
        /// Returns the boom sensor check: move the boom and confirm that the boom on screen moves
        /// in the same direction. Its language coverage and fallback match the arm and artic boom
        /// checks above.
        /// </summary>
        public string TroubleShoot_CheckBoomSensorDirection
        {
            get
            {
                // The selected language is matched against fourteen cases; an unmatched value
                // returns the English question from the default branch.
                switch (SelectedLanguage)
                {
                    case ZalriVia.AvailableLanguages.Czech:
                        return "Pohněte ramenem a zkontrolujte zda se rameno pohybuje na obrazovce stejným směrem.";
                    case ZalriVia.AvailableLanguages.Danish:
                        return "Bevæg bommen. Bevæger bommen på skærmen sig i samme retning?";
                    case ZalriVia.AvailableLanguages.Deutsch:
                        return "Ausleger bewegen. Bewegt sich der Ausleger auf dem Bildschirm in die gleiche Richtung?";
                    case ZalriVia.AvailableLanguages.Dutch:
                        return "Beweeg de giek. Beweegt de giek op het scherm in dezelfde richting?";
                    case ZalriVia.AvailableLanguages.Espanol:
                        return "Mueva la pluma. ¿En la pantalla se mueve en la misma dirección?.";
                    case ZalriVia.AvailableLanguages.French:
                        return "Bougez la fléche.Est ce que la fléche bouge dans la même direction à l'écran?";
                    case ZalriVia.AvailableLanguages.Italian:
                        return "Muovi il boom. Nello schermo si muove nella stessa direzione?";
                    case ZalriVia.AvailableLanguages.Korean:
                        return "붐을 움직이세요. 화면에서 동일한 방향으로 움직입니까?";
                    case ZalriVia.AvailableLanguages.Norwegian:
                        return "Beveg bommen. Beveger bommen på skjermen seg i samme retning?";
                    case ZalriVia.AvailableLanguages.Polish:
                        return @"Poruszaj wysiêgnikiem. Czy wysiêgnik porusz¹ siê na ekranie w ten sam sposób?";
                    case ZalriVia.AvailableLanguages.Russian:
                        return "Передвиньте стрелу. Стрела на экране двигается в том же направлении?";
                    case ZalriVia.AvailableLanguages.Suomi:
                        return "Liikuta puomia. Liikkuuko puomi näytöllä samaan suuntaan?";
                    case ZalriVia.AvailableLanguages.Swedish:
                        return "Rör bomen. Rör sig bomen på skärmen åt samma håll?";
                    case ZalriVia.AvailableLanguages.Turkish:
                        return "bomu hareket ettir. Ekrandaki bom aynı yondemi ilerliyor?";
                    default:
                        return "Move the boom. Does the boom on the screen move in the same direction?";
                }
            }
        }
    }
}
