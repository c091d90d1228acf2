/*
 * Supplies the on-screen texts for the digging, alarm and bucket set-up views in every language
 * the program supports. One private field holds the current language, and each read-only property
 * switches on it to return a fixed string literal. Nothing is cached, so a property read after the
 * field changes gives the new language's text straight away. Each switch ends in a default branch
 * that gives the English text, so an enum value with no case of its own still gets a readable
 * string. There are no calls to make in a set order, and the only shared state is that one field.
 */
namespace ZalriVia.LanguageTextStrings
{
    /// <summary>
    /// Holds one language setting and many text properties that read it. The class keeps no other
    /// state and does no formatting or lookup beyond the switches, so adding a text means adding
    /// one more property with the same switch shape.
    /// </summary>
    class AllTextStrings
    {
        /// <summary>
        /// The language that picks which literal every property returns. No code here assigns it;
        /// if nothing else does, it keeps default(AvailableLanguages). Every getter reads it on
        /// each call, so it is the single input that all output here depends on.
        /// </summary>
        AvailableLanguages enumAvailableLanguages;

        /// <summary>
        /// Label text for the split-screen choice. Like every property below, it has only a getter,
        /// so callers can read the text but never replace it.
        /// </summary>
        internal string Digging_Split
        {
            get
            {
                // The switch compares the field against constant enum members. C# rejects
                // duplicate case labels, so each language can appear at most once per switch, and
                // the order of the cases has no effect on the result.
                switch (enumAvailableLanguages)
                {
                    // Each case returns at once, so no case falls through to the next and no later
                    // branch is ever reached after a match.
                    case AvailableLanguages.English: return "Split screen";
                    case AvailableLanguages.Czech: return "Rozpětí obrazovky";
                    case AvailableLanguages.Norwegian: return "Delt skjerm";
                    case AvailableLanguages.Swedish: return "Delad bild";
                    case AvailableLanguages.Suomi: return "Jaa näyttö";
                    case AvailableLanguages.Danish: return "Delt skærm";
                    case AvailableLanguages.Dutch: return "scherm splitsen";
                    case AvailableLanguages.Deutsch: return "Geteilter Bildschirm";
                    // Literals are returned exactly as written, spaces included, so the padding
                    // around this text reaches whatever control shows it.
                    case AvailableLanguages.Italian: return " divisione schermo  ";
                    case AvailableLanguages.Espanol: return "Dividir Pantalla";
                    case AvailableLanguages.French: return "Ecran partagée";
                    case AvailableLanguages.Russian: return "Разделенный экран";
                    case AvailableLanguages.Turkish: return "bolme ekranı";
                    case AvailableLanguages.Polish: return "Podział ekranu";
                    case AvailableLanguages.Korean: return "화면 분할";
                    // Reached by any language value with no case above, including a value cast
                    // from an out-of-range integer. Returning the English text means the caller
                    // never receives null from this property.
                    default: return "Split screen";
                }
            }
        }
        /// <summary>
        /// Label text for the normal, unsplit screen choice, read next to Digging_Split as the
        /// other option.
        /// </summary>
        internal string Digging_Normal
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Normal";
                    case AvailableLanguages.Czech: return "Normalní";
                    case AvailableLanguages.Norwegian: return "Vanlig";
                    case AvailableLanguages.Swedish: return "Normal";
                    case AvailableLanguages.Suomi: return "Normaali";
                    case AvailableLanguages.Danish: return "Normal";
                    case AvailableLanguages.Dutch: return "Normaal";
                    case AvailableLanguages.Deutsch: return "Normal";
                    // The leading space in this literal is kept as written when the text is
                    // returned.
                    case AvailableLanguages.Italian: return " normale";
                    case AvailableLanguages.Espanol: return "Normal";
                    case AvailableLanguages.French: return "Normal";
                    case AvailableLanguages.Russian: return "Норм";
                    case AvailableLanguages.Turkish: return "Normal";
                    case AvailableLanguages.Polish: return "Normal";
                    case AvailableLanguages.Korean: return "일반";
                    default: return "Normal";
                }
            }
        }
        /// <summary>
        /// Title text for the screen where bucket tilt is set up. A change to the wording in one
        /// language leaves the other cases untouched, because each case holds its own literal.
        /// </summary>
        internal string Digging_TiltScreenSetup
        {
            get
            {
                // Here Suomi is listed before Swedish, unlike in the first property. Since the
                // switch matches on values, this order has no effect on which text is returned.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Screen tilt setup";
                    case AvailableLanguages.Czech: return "Nastavení náklonu obrazovky";
                    case AvailableLanguages.Norwegian: return "Skjermoppsett tilt";
                    case AvailableLanguages.Suomi: return "Näyttö kauhakallistajan asetukset";
                    case AvailableLanguages.Swedish: return "Skärminställning tilt";
                    case AvailableLanguages.Danish: return "Skærmopsætning tilt";
                    case AvailableLanguages.Dutch: return "Scherm kantel-instellingen";
                    case AvailableLanguages.Deutsch: return "Bildschirmsetup Schwenk";
                    case AvailableLanguages.Italian: return " settaggio del tilt ";
                    case AvailableLanguages.Espanol: return "Ventanas en cascada";
                    case AvailableLanguages.French: return "Ecran de configuration du tilt";
                    case AvailableLanguages.Russian: return "Задать наклон экрана";
                    case AvailableLanguages.Turkish: return "ekran tilt kurulumu";
                    case AvailableLanguages.Polish: return "Wyświetlanie pochylenia";
                    case AvailableLanguages.Korean: return "화면 틸트 셋업";
                    // The fallback repeats the English literal word for word, so the English case
                    // and an unknown value show the same title.
                    default: return "Screen tilt setup";
                }
            }
        }
        /// <summary>
        /// Label for the option that turns sound on while digging. Only the text lives here, and
        /// whether sound is actually played depends on code that reads the setting, not on this
        /// property.
        /// </summary>
        internal string Digging_DiggingSound
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Sound when digging";
                    case AvailableLanguages.Czech: return "Zvuky při kopaní";
                    case AvailableLanguages.Norwegian: return "Lyd ved graving";
                    case AvailableLanguages.Deutsch: return "Audiosignal eingeschaltet";
                    case AvailableLanguages.Danish: return "Lyd ved gravning";
                    case AvailableLanguages.Suomi: return "Ääni kun kaivetaan";
                    case AvailableLanguages.Swedish: return "Ljud vid grävning";
                    case AvailableLanguages.Dutch: return "Geluid tijdens graven";
                    case AvailableLanguages.Espanol: return "Sonidos al excavar";
                    case AvailableLanguages.French: return "Son pendant travail";
                    case AvailableLanguages.Italian: return " suono attivo mentre scavo ";
                    case AvailableLanguages.Russian: return "Звук при копании";
                    case AvailableLanguages.Turkish: return "harfiyat sırasında ses";
                    case AvailableLanguages.Polish: return "Dźwięk podczas kopania";
                    case AvailableLanguages.Korean: return "굴착 음향 지시";
                    default: return "Sound when digging";
                }
            }
        }
        /// <summary>
        /// Returns the single word for height, not the longer alarm title. The name is used as it
        /// stands, and the text it returns is the one in Digging_HeightAlarm without the alarm
        /// part.
        /// </summary>
        internal string Digging_HeightHeightAlarm
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Height";
                    // Each non-English case has its own literal, so changing one translation
                    // cannot change what another language shows.
                    case AvailableLanguages.Czech: return "Výska";
                    case AvailableLanguages.Norwegian: return "Høyde";
                    case AvailableLanguages.Danish: return "Højde";
                    case AvailableLanguages.Suomi: return "Korkeus";
                    case AvailableLanguages.Swedish: return "Höjd";
                    case AvailableLanguages.Dutch: return "Hoogte";
                    case AvailableLanguages.Deutsch: return "Höhe";
                    case AvailableLanguages.Italian: return "altezza";
                    case AvailableLanguages.Espanol: return "Altura";
                    case AvailableLanguages.French: return "Hauteur";
                    case AvailableLanguages.Russian: return "Высота";
                    case AvailableLanguages.Turkish: return "uzunluk";
                    case AvailableLanguages.Polish: return "Wysokość";
                    case AvailableLanguages.Korean: return "높이";
                    default: return "Height";
                }
            }
        }
        /// <summary>
        /// Title text for the height alarm. It pairs with the shorter Digging_HeightHeightAlarm
        /// label, which gives the height word on its own.
        /// </summary>
        internal string Digging_HeightAlarm
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Height alarm";
                    case AvailableLanguages.Czech: return "Alarm pro výšku";
                    case AvailableLanguages.Norwegian: return "Høydealarm";
                    case AvailableLanguages.Danish: return "Højdealarm";
                    case AvailableLanguages.Suomi: return "Korkeusvaroitus";
                    case AvailableLanguages.Swedish: return "Höjdvarning";
                    case AvailableLanguages.Dutch: return "Hoogte-alarm";
                    case AvailableLanguages.Deutsch: return "Höhenalarm";
                    case AvailableLanguages.Italian: return "allarme di altezza";
                    case AvailableLanguages.Espanol: return "Alarma de altura";
                    case AvailableLanguages.French: return "Alarme hauteur";
                    case AvailableLanguages.Russian: return "Опасная высота";
                    case AvailableLanguages.Turkish: return "uzunluk alarmı";
                    case AvailableLanguages.Polish: return "Alarm wysokości";
                    case AvailableLanguages.Korean: return "높이 알람";
                    default: return "Height alarm";
                }
            }
        }
        /// <summary>
        /// Prompt text asking the operator to put the bucket on the first point and then press
        /// next. The text itself names a first point, and Digging_TellToSetSecondDefineBucketPoint
        /// gives the matching prompt for the second point.
        /// </summary>
        internal string Digging_TellToSetFirstDefineBucketPoint
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Place bucket on first point, push next";
                    // Some translations keep only the placing instruction and leave out the "press
                    // next" part, so the wording across languages is not word for word the same.
                    case AvailableLanguages.Czech: return "Nastav lžici na první bod";
                    case AvailableLanguages.Norwegian: return "Plasser skuffa på det første punktet, trykk neste.";
                    case AvailableLanguages.Deutsch: return "Löffel auf ersten Höhenpunkt setzen, weiter drücken";
                    case AvailableLanguages.Danish: return "Placer skovlen på det første punkt, tryk næste.";
                    case AvailableLanguages.Suomi: return "Aseta kauha ensimmäiseen pisteeseen ja paina 'Seuraava'";
                    case AvailableLanguages.Swedish: return "Placera skopan på punkt 1, tryck nästa.";
                    case AvailableLanguages.Dutch: return "Plaats bak op 1e punt, Druk 'Volgende'";
                    case AvailableLanguages.Espanol: return "Ponga el cazo en el 1er. punto, pulse 'Siguiente'.";
                    case AvailableLanguages.French: return "Placez le godet sur le premier point, pressez suivant";
                    case AvailableLanguages.Italian: return " posiziona la benna nel primo punto e premi next";
                    case AvailableLanguages.Russian: return "Поставьте ковш на первую точку, нажмите Далее";
                    case AvailableLanguages.Turkish: return "ilk noktaya kovayı yerlestir,ileri ye bas.";
                    case AvailableLanguages.Polish: return "Połóż łyżke na pierwszym punkcie, wciśnij nastepny";
                    case AvailableLanguages.Korean: return "첫 번째 포인트에 버켓을 위치하고 '다음'을 누르세요";
                    // An unknown language gets the English prompt, so the operator always sees
                    // some instruction at this step.
                    default: return "Place bucket on first point, push next";
                }
            }
        }
        /// <summary>
        /// Prompt text for the second bucket point, the partner of the first-point prompt. It has
        /// the same shape, so a caller can show the two texts in turn with the same control.
        /// </summary>
        internal string Digging_TellToSetSecondDefineBucketPoint
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Place bucket on second point, push next";
                    case AvailableLanguages.Czech: return "Nastav lžici na druhý bod";
                    case AvailableLanguages.Norwegian: return "Plasser skuffa på det andre punktet, trykk neste.";
                    case AvailableLanguages.Danish: return "Placer skovlen på det andet punkt, tryk næste. ";
                    case AvailableLanguages.Deutsch: return "Löffel Auf zweiten Höhenpunkt setzen, weiter drücken";
                    case AvailableLanguages.Suomi: return "Aseta kauha toiseen pisteeseen ja paina 'Seuraava'";
                    case AvailableLanguages.Swedish: return "Placera skopan på punkt 2, tryck nästa.";
                    case AvailableLanguages.Dutch: return "Plaats bak op 2e punt, Druk 'Volgende'";
                    case AvailableLanguages.Espanol: return "Ponga el cazo en el 2º punto, pulse 'Siguiente'.";
                    case AvailableLanguages.French: return "Placez le godet sur le deuxième point, pressez suivant";
                    case AvailableLanguages.Italian: return " posiziona la benna nel secondo punto e premi next ";
                    case AvailableLanguages.Russian: return "Поставьте ковш на вторую точку, нажмите Далее";
                    case AvailableLanguages.Turkish: return "ikinci noktaya kovayı yerlestir,ileri ye bas.";
                    case AvailableLanguages.Polish: return "Połóż łyżke na drugim punkcie, wciśnij nastepny";
                    case AvailableLanguages.Korean: return "두 번째 포인트에 버켓을 위치하고 '다음'을 누르세요";
                    default: return "Place bucket on second point, push next";
                }
            }
        }
        /// <summary>
        /// Label text for the bucket-defined mode. Each literal is returned exactly as written,
        /// including the trailing space in the Danish and Italian cases.
        /// </summary>
        internal string Digging_ModeBucketDefined
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Bucket defined";
                    case AvailableLanguages.Czech: return "Lžice v pozici nastavená";
                    case AvailableLanguages.Norwegian: return "Skuffedefinert";
                    case AvailableLanguages.Danish: return "Skovldifineret ";
                    case AvailableLanguages.Suomi: return "Mittaus kauhalla";
                    case AvailableLanguages.Swedish: return "Befintligt fall.";
                    case AvailableLanguages.Dutch: return "Bak-gedefinieerd";
                    case AvailableLanguages.Deutsch: return "Löffel ausgewählt";
                    case AvailableLanguages.Italian: return " definito da benna  ";
                    case AvailableLanguages.Espanol: return "Definir c/cazo";
                    case AvailableLanguages.French: return "Godet défini";
                    case AvailableLanguages.Russian: return "Определяемый ковшом";
                    case AvailableLanguages.Turkish: return "kova tanımlandı.";
                    case AvailableLanguages.Polish: return "Wybierz rodzaj pracy:";
                    case AvailableLanguages.Korean: return "작업 타입 선택:";
                    default: return "Bucket defined";
                }
            }
        }
        /// <summary>
        /// Prompt asking for the bucket tip to be placed over the start of a profile. Together with
        /// the canal and wall prompts below, it forms a set of three prompts with the same shape
        /// that differ only in the kind of work they name.
        /// </summary>
        internal string Digging_TellToSetBucketProfileLaser
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Place bucket tip over profile start";
                    case AvailableLanguages.Czech: return "Nastav špičku lžice nad začatek profilu";
                    case AvailableLanguages.Norwegian: return "Sett skuffetippen over profilens startpunkt";
                    case AvailableLanguages.Swedish: return "Placera skopskäret på profilens startpunkt";
                    case AvailableLanguages.Danish: return "Sæt skovlforkant over profilens startpunkt";
                    case AvailableLanguages.Deutsch: return "Löffelspitze über Anfangspunkt des Profils setzen";
                    case AvailableLanguages.Dutch: return "Plaats bakpunt op talud-beginpunt";
                    case AvailableLanguages.Suomi: return "Aseta kauhan kärki profiilin aloitukseen";
                    case AvailableLanguages.Espanol: return "Poga punta de cazo sobre inicio de perfil.";
                    case AvailableLanguages.French: return "Placez l'extrémité du godet sur le profil";
                    case AvailableLanguages.Italian: return " posiziona la benna oltre il profilo di partenza";
                    case AvailableLanguages.Russian: return "Установите край ковша над началом профиля";
                    case AvailableLanguages.Turkish: return "profil uzerine kova ucu yerlestirme basla";
                    case AvailableLanguages.Polish: return "Umieść łyżke na początku profilu";
                    case AvailableLanguages.Korean: return "프로파일 시작부에 버켓 팁을 위치하세요";
                    default: return "Place bucket tip over profile start";
                }
            }
        }
        /// <summary>
        /// Canal version of the start-point prompt. It has the same sentence shape as the profile
        /// and wall prompts, so a change to the wording of one should be matched in the other two
        /// to keep them alike.
        /// </summary>
        internal string Digging_TellToSetBucketCanalLaser
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Place bucket tip over canal start";
                    case AvailableLanguages.Czech: return "Nastav špičku lžice nad začátek průplavu";
                    case AvailableLanguages.Norwegian: return "Sett skuffetippen over kanalens startpunkt";
                    case AvailableLanguages.Swedish: return "Placera skopskäret på dikets startpunkt";
                    case AvailableLanguages.Danish: return "Sæt skovlforkant over kanalens startpunkt";
                    case AvailableLanguages.Deutsch: return "Löffelspitze über Anfangspunkt des Kanals setzen.";
                    case AvailableLanguages.Dutch: return "Plaats bakpunt op kanaal-beginpunt";
                    case AvailableLanguages.Suomi: return "Aseta kauhan kärki kanaalin aloitukseen";
                    case AvailableLanguages.Espanol: return "Ponga punta de cazo sobre inicio de canal.";
                    case AvailableLanguages.French: return "Placez l'extrémité du godet sur le canal";
                    case AvailableLanguages.Italian: return " posiziona la benna oltre il canale di partenza";
                    case AvailableLanguages.Russian: return "Установите край ковша над началом канала";
                    case AvailableLanguages.Turkish: return "kanal uzerine kova ucu yerlestirme basla";
                    case AvailableLanguages.Polish: return "Umieść łyżke w miejscu początku kanału";
                    case AvailableLanguages.Korean: return "수로 시작부에 버켓 팁을 위치하세요";
                    default: return "Place bucket tip over canal start";
                }
            }
        }
        /// <summary>
        /// Wall version of the start-point prompt, the last of the three bucket-tip start prompts.
        /// </summary>
        internal string Digging_TellToSetBucketWallLaser
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Place bucket tip over wall start";
                    case AvailableLanguages.Czech: return "Nastav špičku lžice nad začátek valu";
                    case AvailableLanguages.Norwegian: return "Sett skuffetippen over vollens startpunkt";
                    case AvailableLanguages.Swedish: return "Placera skopskäret på vallens startpunkt";
                    case AvailableLanguages.Danish: return "Sæt skovlforkant over voldens startpunkt";
                    case AvailableLanguages.Deutsch: return "Löffelspitze über Anfangspunkt des Walls setzen";
                    case AvailableLanguages.Dutch: return "Plaats bakpunt op dijk-beginpunt";
                    case AvailableLanguages.Suomi: return "Aseta kauhan kärki seinämän aloitukseen";
                    case AvailableLanguages.Espanol: return "Ponga punta de cazo sobre inicio de muro.";
                    case AvailableLanguages.French: return "Placez l'extremité du godet dessus le mur";
                    case AvailableLanguages.Italian: return " posiziona la benna oltre il muro di partenza";
                    case AvailableLanguages.Russian: return "Установите край ковша над началом стены";
                    case AvailableLanguages.Turkish: return "duvar uzerine kova ucu yerlestirme basla";
                    case AvailableLanguages.Polish: return "Umieść łyżke w miejscu początku wału";
                    case AvailableLanguages.Korean: return "측벽 시작부에 버켓 팁을 위치하세요";
                    default: return "Place bucket tip over wall start";
                }
            }
        }
        /// <summary>
        /// Help text for the slope in per cent as 100 times height over length. Worked example: H =
        /// 0.5 and L = 10 give 100 * 0.5 / 10 = 5 per cent. The property only returns the text and
        /// does no arithmetic.
        /// </summary>
        internal string Digging_TellWhatPercentIs
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Slope in per cent = 100 * H/L";
                    case AvailableLanguages.Czech: return "Svah v procentech (100 x H / L)";
                    case AvailableLanguages.Norwegian: return "Fall i prosent er lik 100 * H/L";
                    // Several languages return only the formula part, with no leading words, so
                    // the text's length and content differ by language.
                    case AvailableLanguages.Swedish: return " 100 * H/L";
                    case AvailableLanguages.Danish: return "Fal i procent=100 * H/L";
                    case AvailableLanguages.Deutsch: return " Gefälle in Prozent = 100 * H/L";
                    case AvailableLanguages.Dutch: return " 100%";
                    case AvailableLanguages.Suomi: return " 100 * H/L";
                    // This case writes the ratio with other letters, V over H, but it stands for
                    // the same vertical over horizontal ratio as H/L in the English text.
                    case AvailableLanguages.Espanol: return " 100* V/H";
                    case AvailableLanguages.French: return "100*H/L";
                    case AvailableLanguages.Italian: return " pendenza in %";
                    case AvailableLanguages.Russian: return " 100 * H/L";
                    case AvailableLanguages.Turkish: return " 100 * H/L";
                    case AvailableLanguages.Polish: return "Spadek w per cent  100 * H/L";
                    case AvailableLanguages.Korean: return "퍼센트 경사 ";
                    default: return "Slope in per cent = 100 * H/L";
                }
            }
        }
        /// <summary>
        /// Unit letter shown after a temperature value. Almost every case returns the same
        /// one-letter literal, yet each language keeps its own case, so any one of them can be
        /// changed alone.
        /// </summary>
        internal string Digging_Short_For_Deegres_Celsius
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "C";
                    case AvailableLanguages.Czech: return "C";
                    case AvailableLanguages.Norwegian: return "C";
                    case AvailableLanguages.Swedish: return "C";
                    case AvailableLanguages.Danish: return "C";
                    case AvailableLanguages.Deutsch: return "C";
                    case AvailableLanguages.Dutch: return "C";
                    case AvailableLanguages.Suomi: return "C";
                    case AvailableLanguages.Espanol: return "C";
                    case AvailableLanguages.French: return "C";
                    case AvailableLanguages.Italian: return "C";
                    case AvailableLanguages.Russian: return "С";
                    case AvailableLanguages.Turkish: return "C";
                    case AvailableLanguages.Polish: return "C";
                    case AvailableLanguages.Korean: return "C";
                    default: return "C";
                }
            }
        }
        /// <summary>
        /// Help text for the angle as the arctangent of height over length. Worked example: H = 0.5
        /// and L = 10 give ArcTan(0.05), about 2.86 degrees. A flat run with H = 0 gives 0, and a
        /// ratio that grows very large approaches 90, which fits the range named in
        /// Digging_TellAngleBetween_0_and_90.
        /// </summary>
        internal string Digging_TellWhatAngleIs
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Angle A = ArcTan(H/L)";
                    case AvailableLanguages.Czech: return " ArcTan (H/L)";
                    case AvailableLanguages.Norwegian: return "Vinkel A = ArcTan(H/L)";
                    case AvailableLanguages.Swedish: return " ArcTan(H/L)";
                    case AvailableLanguages.Danish: return "Vinkel A = ArcTan(H/L)";
                    case AvailableLanguages.Deutsch: return "Winkel A = ArcTan(H/L)";
                    case AvailableLanguages.Suomi: return " ArcTan(H/L)";
                    case AvailableLanguages.Dutch: return " ArcTan(H/L)";
                    case AvailableLanguages.Espanol: return " ArcTan(V/H)";
                    case AvailableLanguages.French: return "ArcTan(H/L)";
                    case AvailableLanguages.Italian: return "angolo A ";
                    // This case spells the function as ArcTg; it is the same arctangent that the
                    // other cases call ArcTan.
                    case AvailableLanguages.Russian: return " ArcTg(H/L)";
                    case AvailableLanguages.Turkish: return " ArcTan(H/L)";
                    case AvailableLanguages.Polish: return "Angle A  ArcTan(H/L)";
                    case AvailableLanguages.Korean: return "각도 A ";
                    default: return "Angle A = ArcTan(H/L)";
                }
            }
        }
        /// <summary>
        /// The one-word label for angle, shown where Digging_TellWhatAngleIs would be too long.
        /// </summary>
        internal string Digging_Angle
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Angle";
                    case AvailableLanguages.Czech: return "Uhel";
                    case AvailableLanguages.Norwegian: return "Vinkel";
                    case AvailableLanguages.Swedish: return "Vinkel";
                    case AvailableLanguages.Danish: return "Vinkel";
                    case AvailableLanguages.Deutsch: return "Winkel";
                    case AvailableLanguages.Dutch: return "Hoek";
                    case AvailableLanguages.Suomi: return "Kulma";
                    case AvailableLanguages.Espanol: return "Ángulo";
                    case AvailableLanguages.French: return "Angle";
                    case AvailableLanguages.Italian: return "angolo ";
                    case AvailableLanguages.Russian: return "Угол";
                    case AvailableLanguages.Turkish: return "acı";
                    case AvailableLanguages.Polish: return "Kąt";
                    case AvailableLanguages.Korean: return "각도";
                    default: return "Angle";
                }
            }
        }
        /// <summary>
        /// Message text for when the excavator settings do not check out. The property only
        /// supplies the words, and any test that decides when to show them is done by the caller.
        /// </summary>
        internal string Digging_CalculationsNotValid
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Excavator settings not valid";
                    case AvailableLanguages.Czech: return "Hodnoty nastavení bagru nejsou korektní";
                    case AvailableLanguages.Norwegian: return "Gravemaskininnstillinger ikke gyldige";
                    case AvailableLanguages.Swedish: return "Felaktiga Grävmaskininställningar";
                    case AvailableLanguages.Danish: return "Gravemaskinens indstilling er ugyldig";
                    case AvailableLanguages.Deutsch: return "Baggereinstellungen sind ungültig";
                    case AvailableLanguages.Dutch: return "Machine-instellingen zijn niet geldig";
                    case AvailableLanguages.Suomi: return "Kaivinkoneen asetukset eivät oikein";
                    case AvailableLanguages.Espanol: return "Ajustes de excavadora no válidos.";
                    case AvailableLanguages.French: return "Paramètre de la pelle invalide";
                    case AvailableLanguages.Italian: return "settaggio escavatore errato";
                    case AvailableLanguages.Russian: return "Установки экскаватора не верны";
                    case AvailableLanguages.Turkish: return "ekskavator ayarları gecerli degil";
                    case AvailableLanguages.Polish: return "Ustawienia koparki nie poprawne";
                    case AvailableLanguages.Korean: return "굴삭기 세팅 무효";
                    default: return "Excavator settings not valid";
                }
            }
        }
        /// <summary>
        /// Message text for invalid bucket tilt settings, the tilt counterpart of
        /// Digging_CalculationsNotValid.
        /// </summary>
        internal string Digging_TiltCalculationsNotValid
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Bucket tilt settings not valid";
                    case AvailableLanguages.Czech: return "Hodnotu náklonu lžice nejsou korektní";
                    case AvailableLanguages.Norwegian: return "Skuffe tilt innstillinger ikke gyldige";
                    case AvailableLanguages.Suomi: return "Kauhan kallistajan asetukset eivät oikein";
                    case AvailableLanguages.Swedish: return "Felaktiga tiltskopinställningar";
                    case AvailableLanguages.Danish: return "Skovl tilt indstillingerne er ikke gyldige";
                    case AvailableLanguages.Deutsch: return "Winkeleinstellung des Löffels ungültig";
                    case AvailableLanguages.Dutch: return "Bak-instellingen zijn niet geldig";
                    case AvailableLanguages.Espanol: return "Ajustes de cazo oscilante no válidos.";
                    case AvailableLanguages.French: return "Paramètres du tilt bucket invalide";
                    case AvailableLanguages.Italian: return "settaggio del tilt errato ";
                    case AvailableLanguages.Russian: return "Установки наклона ковша не верны";
                    case AvailableLanguages.Turkish: return "kova tilt ayarları gecerli degil";
                    case AvailableLanguages.Polish: return "Błędne parametry czujnika pochylenia";
                    case AvailableLanguages.Korean: return "버켓 틸트 세팅 무효";
                    default: return "Bucket tilt settings not valid";
                }
            }
        }
        /// <summary>
        /// Holds only the "not valid" part of a sentence, with no subject. A caller that shows it
        /// has to put the name of what is invalid next to it for the message to make sense.
        /// </summary>
        internal string Digging_ContXCalculationsNotValid
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "not valid";
                    case AvailableLanguages.Czech: return "neni korektní";
                    case AvailableLanguages.Norwegian: return "ikke gyldige";
                    case AvailableLanguages.Suomi: return "ei oikein";
                    case AvailableLanguages.Swedish: return "Felaktiga";
                    case AvailableLanguages.Danish: return "Ikke gyldige";
                    case AvailableLanguages.Deutsch: return "ungültig";
                    case AvailableLanguages.Dutch: return "Niet geldig";
                    case AvailableLanguages.Espanol: return "no válido(s)";
                    case AvailableLanguages.French: return "invalide";
                    case AvailableLanguages.Italian: return "non valido ";
                    case AvailableLanguages.Russian: return "не верно";
                    case AvailableLanguages.Turkish: return "gecerli degil";
                    case AvailableLanguages.Polish: return "Nie poprawny";
                    case AvailableLanguages.Korean: return "무효";
                    default: return "not valid";
                }
            }
        }
        /// <summary>
        /// Heading text for work that must be done before digging. The English text ends in a
        /// colon, so it reads as the lead-in to items shown after it, though not every translation
        /// keeps the colon.
        /// </summary>
        internal string Digging_NeedsToBeDoneBeforeDigging
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "This needs to be done:";
                    case AvailableLanguages.Czech: return "Musí být dokončeno";
                    case AvailableLanguages.Norwegian: return "Dette må gjøres:";
                    case AvailableLanguages.Swedish: return "Följande måste göras:";
                    case AvailableLanguages.Danish: return "Dette skal gøres";
                    case AvailableLanguages.Deutsch: return "Folgendermaßen vorgehen:";
                    case AvailableLanguages.Dutch: return "Werk svp onderstaande af:";
                    case AvailableLanguages.Suomi: return "Tämä täytyy tehdä";
                    case AvailableLanguages.Espanol: return "Debe realizar lo siguiente:";
                    case AvailableLanguages.French: return "Ce qu'il faut faire:";
                    case AvailableLanguages.Italian: return "deve essere rifatto";
                    case AvailableLanguages.Russian: return "Это должно быть сделано";
                    case AvailableLanguages.Turkish: return "bu yapılmalı";
                    case AvailableLanguages.Polish: return "To musi być zrobione:";
                    case AvailableLanguages.Korean: return "요청 완료:";
                    default: return "This needs to be done:";
                }
            }
        }
        /// <summary>
        /// Label saying that a distance is measured from the bucket tip, the same point that the
        /// start-point prompts ask the operator to place.
        /// </summary>
        internal string Digging_MeasureFromBucketTip
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "From bucket tip";
                    case AvailableLanguages.Czech: return "Ze spičky lžice";
                    case AvailableLanguages.Norwegian: return "Fra skuffetippen";
                    case AvailableLanguages.Swedish: return "Från skopskäret";
                    case AvailableLanguages.Danish: return "Fra skovl forkant";
                    case AvailableLanguages.Deutsch: return "Von der Löffelspitze";
                    case AvailableLanguages.Dutch: return "vd bakpunt";
                    case AvailableLanguages.Suomi: return "Kauhan kärjestä";
                    case AvailableLanguages.Espanol: return "Desde punta de cazo";
                    case AvailableLanguages.French: return "Depuis la pointe du godet";
                    case AvailableLanguages.Italian: return "dal dente benna";
                    case AvailableLanguages.Russian: return "От края ковша";
                    case AvailableLanguages.Turkish: return "kova ucundan";
                    case AvailableLanguages.Polish: return "Pomiar od ostrza łyżki";
                    case AvailableLanguages.Korean: return "버켓 팁에서";
                    default: return "From bucket tip";
                }
            }
        }
        /// <summary>
        /// Label for the reference point used to reach the plane height. Each case's literal is
        /// returned as it stands, so the text differs in length from one language to the next.
        /// </summary>
        internal string Digging_ReferencePointToTargetLine
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Reference point to plane height";
                    case AvailableLanguages.Czech: return "Referenční bod s výškou pro rovinu";
                    case AvailableLanguages.Norwegian: return "Fastmerke til planhøyde";
                    case AvailableLanguages.Swedish: return "Fixpunkt till mark";
                    case AvailableLanguages.Danish: return "Fastmærke til planhøjde";
                    case AvailableLanguages.Deutsch: return "Vermessungspunkt für Höhe Ebene";
                    case AvailableLanguages.Suomi: return "Referenssipisteestä tason korkeuteen";
                    case AvailableLanguages.Dutch: return "Referentie";
                    case AvailableLanguages.Espanol: return "Altura desde pto.referencia a plano.";
                    case AvailableLanguages.French: return "Point de réference à la hauteur du plan";
                    case AvailableLanguages.Italian: return "punto di riferimento per altezza del piano";
                    case AvailableLanguages.Russian: return "";
                    case AvailableLanguages.Turkish: return "duzlem yuksekligine referans noktası";
                    case AvailableLanguages.Polish: return "Referencja";
                    case AvailableLanguages.Korean: return "기준";
                    default: return "Reference point to plane height";
                }
            }
        }
        /// <summary>
        /// Short reference label. Its switch has no Polish or Korean case, so those languages fall
        /// to the default and get the English word.
        /// </summary>
        internal string Digging_ReferencePoint
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "Reference";
                    case AvailableLanguages.Czech: return "Referenční";
                    case AvailableLanguages.Norwegian: return "Fastmerke";
                    case AvailableLanguages.Swedish: return "Fixpunkt";
                    case AvailableLanguages.Danish: return "Fastmærke";
                    case AvailableLanguages.Deutsch: return "Vermessungspunkt";
                    case AvailableLanguages.Suomi: return "Referenssipisteestä";
                    case AvailableLanguages.Dutch: return "Referentie";
                    case AvailableLanguages.Espanol: return "Referencia.";
                    case AvailableLanguages.French: return "Référence";
                    case AvailableLanguages.Italian: return "riferimento ";
                    case AvailableLanguages.Russian: return "Репер";
                    case AvailableLanguages.Turkish: return "Referans";
                    // Besides unknown values, this branch also serves Polish and Korean here,
                    // because they have no case of their own in this switch.
                    default: return "Reference";
                }
            }
        }
        /// <summary>
        /// Message text giving 0 to 90 as the allowed angle range; the Swedish, Spanish and Italian
        /// cases add a degree sign. The property only states the range, and any check that the
        /// value lies inside it is done by the code that shows the message.
        /// </summary>
        internal string Digging_TellAngleBetween_0_and_90
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English: return "The angle must be between 0 and 90";
                    case AvailableLanguages.Czech: return "Uhel musí být mezi 0 a 90";
                    case AvailableLanguages.Norwegian: return "Vinkelen må være mellom 0 og 90";
                    case AvailableLanguages.Swedish: return "Vinkeln ska vara mellan 0 och 90°";
                    case AvailableLanguages.Danish: return "Vinklen skal være mellem 0 og 90";
                    case AvailableLanguages.Deutsch: return "Winkel muss zwischen 0 und 90 sein";
                    case AvailableLanguages.Dutch: return "De hoek moet tussen de 0 en 90 zijn";
                    case AvailableLanguages.Suomi: return "Kulman täytyy olla 0 ja 90 välissä";
                    case AvailableLanguages.Espanol: return "El ángulo debe estar entre 0º y 90º.";
                    case AvailableLanguages.French: return "L'angle doit être entre 0 et 90";
                    case AvailableLanguages.Italian: return "l'angolo deve essere tra lo 0 e 90° ";
                    case AvailableLanguages.Russian: return "Угол должен быть между 0 и 90";
                    case AvailableLanguages.Turkish: return "bu acı 0 ile 90 arasında olmalıdır";
                    case AvailableLanguages.Polish: return "Kąt musi być 0 and 90";
                    case AvailableLanguages.Korean: return "각도 범위는 0 - 90";
                    // Like every other default here, this one returns the English literal, so no
                    // language value can make this property return null.
                    default: return "The angle must be between 0 and 90";
                }
            }
        }
    }
}
