/*
 * Supplies the localized prompts and validation messages for setting up digging work, as read-only
 * string properties on the partial AllTextStrings class. Each property reads SelectedLanguage each
 * time it is accessed and switches over AvailableLanguages values, returning a fixed literal for
 * the matching language. Nothing is stored or changed here, so a result always reflects
 * SelectedLanguage at the moment of the read, and the properties can be read in any order. A
 * language without its own case falls to a default branch that returns the English text, so every
 * path returns a non-null literal.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Message for an angle outside the allowed range. Every branch, default included, gives
        /// the lower bound as -360, whatever the property name says, and the upper bound as 360.
        /// The property only supplies text: no angle is received or checked here, so whatever check
        /// leads to this message must enforce the same bounds the text states.
        /// </summary>
        public string Digging_TellAngleBetween_0_and_360
        {
            get
            {
                // SelectedLanguage is read again on every get and nothing is cached, so changing
                // it makes the next read return the new language. Example: with SelectedLanguage
                // set to Deutsch, the Deutsch case matches and the getter returns "Winkel muss
                // zwischen -360 und 360 sein".
                switch (SelectedLanguage)
                {
                    // Cases compare enum values, so their order has no effect on the result. C#
                    // forbids duplicate case labels, so at most one case can match a given
                    // SelectedLanguage.
                    case AvailableLanguages.English:
                        return "The angle must be between -360 and 360";
                    case AvailableLanguages.Czech:
                        return "Uhel musi byt mezi -360 a 360";
                    case AvailableLanguages.Danish:
                        return "Vinklen skal være mellem -360 og 360";
                    case AvailableLanguages.Deutsch:
                        return "Winkel muss zwischen -360 und 360 sein";
                    case AvailableLanguages.Dutch:
                        return "De hoek moet tussen de -360 en 360 zijn";
                    case AvailableLanguages.Espanol:
                        return "El ángulo debe estar entre -360º y 360º.";
                    case AvailableLanguages.French:
                        return "L'angle doit être -360 et 360";
                    case AvailableLanguages.Italian:
                        return "l'angolo deve essere all'interno di -360° e 360°";
                    case AvailableLanguages.Korean:
                        return "각도 범위는 -360 - 360";
                    case AvailableLanguages.Norwegian:
                        return "Vinkelen må være mellom -360 og 360";
                    case AvailableLanguages.Polish:
                        return "k¹t musi byæ pomiêdzy -360 and 360";
                    case AvailableLanguages.Russian:
                        return "Угол должен быть между -360 и 360";
                    case AvailableLanguages.Suomi:
                        return "Kulman täytyy olla -360 ja 360 välissä";
                    case AvailableLanguages.Swedish:
                        return "Vinkeln ska vara mellan -360 och 360°";
                    case AvailableLanguages.Turkish:
                        return "bu acı -360 ile 360 arasında olmalıdır";
                    // Reached for any AvailableLanguages value without a case above, including an
                    // integer cast to the enum that names no member. It repeats the English
                    // literal, so such a value still gets a readable message rather than null.
                    default:
                        return "The angle must be between -360 and 360";
                }
            }
        }

        /// <summary>
        /// Message for the 0 to 90 range. It has the same fifteen language cases and the same
        /// English fallback as the -360 to 360 message above, and differs only in its text. The
        /// numbers are written into each literal, so changing the range means editing all fifteen
        /// branches and the default.
        /// </summary>
        public string Digging_TellAngleBetween_0_and_90
        {
            get
            {
                // Same per-read lookup as the other properties. Example: with SelectedLanguage set
                // to Suomi, the getter returns "Kulman täytyy olla 0 ja 90 välissä". With Swedish
                // it returns a text ending in "90°", so the degree sign appears in some languages
                // and not in others.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "The angle must be between 0 and 90";
                    case AvailableLanguages.Czech:
                        return "Uhel musí být mezi 0 a 90";
                    case AvailableLanguages.Danish:
                        return "Vinklen skal være mellem 0 og 90";
                    case AvailableLanguages.Deutsch:
                        return "Winkel muss zwischen 0 und 90 sein";
                    case AvailableLanguages.Dutch:
                        return "De hoek moet tussen de 0 en 90 zijn";
                    case AvailableLanguages.Espanol:
                        return "El ángulo debe estar entre 0º y 90º.";
                    case AvailableLanguages.French:
                        return "L'angle doit être entre 0 et 90";
                    case AvailableLanguages.Italian:
                        return "l'angolo deve essere tra lo 0 e 90°";
                    case AvailableLanguages.Korean:
                        return "각도 범위는 0 - 90";
                    case AvailableLanguages.Norwegian:
                        return "Vinkelen må være mellom 0 og 90";
                    case AvailableLanguages.Polish:
                        return "K¹t musi byæ 0 and 90";
                    case AvailableLanguages.Russian:
                        return "Угол должен быть между 0 и 90";
                    case AvailableLanguages.Suomi:
                        return "Kulman täytyy olla 0 ja 90 välissä";
                    case AvailableLanguages.Swedish:
                        return "Vinkeln ska vara mellan 0 och 90°";
                    case AvailableLanguages.Turkish:
                        return "bu acı 0 ile 90 arasında olmalıdır";
                    // Fallback for unlisted language values; it matches the English case word for
                    // word, so English readers and unknown languages see the same text.
                    default:
                        return "The angle must be between 0 and 90";
                }

            }
        }

        /// <summary>
        /// Prompt asking the operator to put the bucket tip on the reference point and confirm. The
        /// confirm button is named inside each translation rather than taken from a shared value.
        /// The Dutch branch, for instance, names 'Volgende' while most branches name OK, so
        /// renaming the button means editing each literal on its own.
        /// </summary>
        public string Digging_TellToReferenceWithBucket
        {
            get
            {
                // Same pattern: SelectedLanguage selects one literal, and any value not listed
                // gets the English prompt from the default branch.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Place the bucket tip on the reference point and press OK.";
                    case AvailableLanguages.Czech:
                        return "Presun špičku lžíce na referencní bod a stiskni 'OK'";
                    case AvailableLanguages.Danish:
                        return "Sæt skovlfronten på fastmærket og tryk ok";
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze am Vermessungspunkt anordnen und ok drücken.";
                    case AvailableLanguages.Dutch:
                        return "Plaats meetpunt bak op het referentiepunt. Druk op ‘Volgende’.";
                    case AvailableLanguages.Espanol:
                        return "Apoye punta del cazo sobre pto.ref. y pulse OK.";
                    case AvailableLanguages.French:
                        return "Placez l'extrémité du godet sur le point de référence et pressez 'ok'.";
                    case AvailableLanguages.Italian:
                        return "Metti la punta della benna sul punto di riferimento e premi ok";
                    case AvailableLanguages.Korean:
                        return "기준 포인트에 버켓 팁을 위치시키고 'OK'를 누르세요.";
                    case AvailableLanguages.Norwegian:
                        return "Plasser skuffetippen på fastmerket og trykk ok.";
                    case AvailableLanguages.Polish:
                        return "Umieœæ ³y¿ke na punkcie referencji i wciœnij OK.";
                    case AvailableLanguages.Russian:
                        return "Расположите край ковша на опорной точке и нажмите ОК";
                    case AvailableLanguages.Suomi:
                        return "Aseta kauhan kärki referenssipisteeseen ja paina 'OK'";
                    case AvailableLanguages.Swedish:
                        return "Placera skopskäret på fixpunkten och tryck OK.";
                    case AvailableLanguages.Turkish:
                        return "referans noktasına kova ucunu yerlestir ve ok e bas.";
                    // English fallback, identical to the English case, so English-speaking
                    // operators and unknown language values see the same prompt.
                    default:
                        return "Place the bucket tip on the reference point and press OK.";
                }
            }
        }

        /// <summary>
        /// Laser reference prompt. The English text tells the operator to move the arm until the
        /// sensor detects the laser beam, to watch for an animation, and to press OK when the beam
        /// hits the centre. It is several sentences long, and some translations, such as Deutsch,
        /// are longer than the English. Any place that lays this string out in a fixed area has to
        /// allow for the longest branch.
        /// </summary>
        public string Digging_TellToReferenceWithLaser
        {
            get
            {
                // Literals are returned exactly as written, with no formatting, placeholders or
                // trimming, so the spacing and punctuation inside each string reach the display
                // unchanged.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Move arm to detect laser beam. When detected by the sensor an animation will appear. Press 'OK' to reference when the laser beam hits the centre.";
                    case AvailableLanguages.Czech:
                        return "Pohni s násadou do úrovně laseru. Když bude laser indikován ve středu stlac 'OK' pro nastavení referenční výšky laseru.";
                    case AvailableLanguages.Danish:
                        return "Bevæg gravearm for at fange laserstrålen.Når laserstrålen er fanget af sensoren vil en animation vises. Tryk 'OK' for referancen når laserstrålen rammer midt på sensoren.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel bewegen, um den Laserstrahl zu erfassen. Wenn der Strahl durch den Sensor erfasst wurde, wird eine Animation gezeigt. 'OK' drücken, um den Bezug herzustellen, wenn der Laserstrahl genau auf die Mitte trifft.";
                    case AvailableLanguages.Dutch:
                        return "Beweeg de lepelsteelsensor door de laserstraal. Detectie is zichtbaar op het beeldscherm. Druk 'OK' als de laserstraal in het midden staat.";
                    case AvailableLanguages.Espanol:
                        return "Mueva el brazo para detectar el láser. Cuando sea detectado aparecerá una animación. Pulse 'OK' para referenciar cuando el haz láser de en el centro.";
                    case AvailableLanguages.French:
                        return "Déplacer le bras pour détecter faisceau laser. Lorsqu'il est détecté par le capteur l'animation apparaît. Appuyez sur 'OK' pour référence lorsque le faisceau laser frappe le centre.";
                    case AvailableLanguages.Italian:
                        return "Muovi il braccio per trovare il laser. Quando l'avrai trovato apparirà una schermata sul display. premi ok quando il laser è al centro.";
                    case AvailableLanguages.Korean:
                        return "레이저 빔이 감지되도록 스틱을 움직이세요.센서가 감지되면 애니메이션이 보입니다. 레이저 빔이 중앙에 오면 'OK'를 누르세요.";
                    case AvailableLanguages.Norwegian:
                        return "Beveg stikka for å detekter laserstrålen. Når strålen detekteres av sensoren vil en animasjon vises. Trykk 'OK' for å referere når laserstrålen treffer midt på.";
                    case AvailableLanguages.Polish:
                        return "Przemieœæ ramiê tak aby wykryæ wi¹ske lasera.Kiedy wi¹zka zostanie wykryta pojawi siê animacja. Wciœnij 'OK' aby ustawiæ referencje gdy wi¹zka lasera bêdziê poœrodku.";
                    case AvailableLanguages.Russian:
                        return "Перемещайте рукоять для обнаружения лазерного луча. При обнаружении луча датчиком появится соответствующее изображение. Когда лазерный луч попадет в центр, нажмите «ОК» для установки точки отсчета.";
                    case AvailableLanguages.Suomi:
                        return "Liikuta puomia havaitaksesi lasersäteen. Kun ilmaisin huomaa säteen, huomaat sen näytöltä. Paina 'OK' kun säde on ilmaisimen keskellä.";
                    case AvailableLanguages.Swedish:
                        return "Rör stickan för att fånga upp laserstrålen. I displayn visas när lasermottagaren träffas av laserstrålen. Tryck 'OK' för att nolla systemet när laserstrålen träffar mitt på lasermottagaren.";
                    case AvailableLanguages.Turkish:
                        return "Lazer ısıgını yakalamak icin kolu hareket ettir.Sensor yakalayınca,bir goruntu gelecektir.Lazer ısıgı merkeze degdigınde referansa OK deyin.";
                    // English fallback for unlisted language values; it repeats the English case.
                    default:
                        return "Move arm to detect laser beam. When detected by the sensor an animation will appear. Press 'OK' to reference when the laser beam hits the centre.";
                }
                

            }
        }

        /// <summary>
        /// Prompt to place the bucket tip over the start of a canal. In the English and default
        /// branches it forms a set with the profile and wall prompts below: all three follow one
        /// pattern and differ only in the feature named (canal, profile, wall). Each is a separate
        /// property with its own literals, so a wording change to one is not carried over to the
        /// other two.
        /// </summary>
        public string Digging_TellToSetBucketCanalLaser
        {
            get
            {
                // Per-read switch on SelectedLanguage. Example: Swedish returns "Placera
                // skopskäret på dikets startpunkt"; a value with no case returns "Place bucket tip
                // over canal start".
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Place bucket tip over canal start";
                    case AvailableLanguages.Czech:
                        return "Nastav špičku lžice nad začátek průplavu";
                    case AvailableLanguages.Danish:
                        return "Sæt skovlforkant over kanalens startpunkt";
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze über Anfangspunkt des Kanals setzen.";
                    case AvailableLanguages.Dutch:
                        return "Plaats bakpunt op kanaal-beginpunt";
                    case AvailableLanguages.Espanol:
                        return "Ponga punta de cazo sobre inicio de canal.";
                    case AvailableLanguages.French:
                        return "Placez l'extrémité du godet sur le canal";
                    case AvailableLanguages.Italian:
                        return "posiziona la benna oltre il canale di partenza";
                    case AvailableLanguages.Korean:
                        return "수로 시작부에 버켓 팁을 위치하세요";
                    case AvailableLanguages.Norwegian:
                        return "Sett skuffetippen over kanalens startpunkt";
                    case AvailableLanguages.Polish:
                        return "Umieœæ ³y¿ke w miejscu pocz¹tku kana³u";
                    case AvailableLanguages.Russian:
                        return "Установите край ковша над началом канала";
                    case AvailableLanguages.Suomi:
                        return "Aseta kauhan kärki kanaalin aloitukseen";
                    case AvailableLanguages.Swedish:
                        return "Placera skopskäret på dikets startpunkt";
                    case AvailableLanguages.Turkish:
                        return "kanal uzerine kova ucu yerlestirme basla";
                    // Fallback returning the English canal prompt for any unlisted language value.
                    default:
                        return "Place bucket tip over canal start";
                }
                
            }
        }

        /// <summary>
        /// Profile variant of the start prompt. It has the same fifteen language cases as the canal
        /// and wall prompts, and the English text swaps only the feature name.
        /// </summary>
        public string Digging_TellToSetBucketProfileLaser
        {
            get
            {
                // SelectedLanguage is evaluated on each read. Example: Norwegian returns "Sett
                // skuffetippen over profilens startpunkt".
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Place bucket tip over profile start";
                    case AvailableLanguages.Czech:
                        return "Nastav špičku lžice nad začatek profilu";
                    case AvailableLanguages.Danish:
                        return "Sæt skovlforkant over profilens startpunkt";
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze über Anfangspunkt des Profils setzen";
                    case AvailableLanguages.Dutch:
                        return "Plaats bakpunt op talud-beginpunt";
                    case AvailableLanguages.Espanol:
                        return "Poga punta de cazo sobre inicio de perfil.";
                    case AvailableLanguages.French:
                        return "Placez l'extrémité du godet sur le profil";
                    case AvailableLanguages.Italian:
                        return "posiziona la benna oltre il profilo di partenza";
                    case AvailableLanguages.Korean:
                        return "프로파일 시작부에 버켓 팁을 위치하세요";
                    case AvailableLanguages.Norwegian:
                        return "Sett skuffetippen over profilens startpunkt";
                    case AvailableLanguages.Polish:
                        return "Umieœæ ³y¿ke na pocz¹tku profilu";
                    case AvailableLanguages.Russian:
                        return "Установите край ковша над началом профиля";
                    case AvailableLanguages.Suomi:
                        return "Aseta kauhan kärki profiilin aloitukseen";
                    case AvailableLanguages.Swedish:
                        return "Placera skopskäret på profilens startpunkt";
                    case AvailableLanguages.Turkish:
                        return "profil uzerine kova ucu yerlestirme basla";
                    // English fallback for language values without a case, matching the English
                    // branch.
                    default:
                        return "Place bucket tip over profile start";
                }

            }
        }

        /// <summary>
        /// Wall variant of the start prompt, the third of the canal, profile and wall set. The
        /// English text is "Place bucket tip over wall start", and each language carries its own
        /// word for the feature.
        /// </summary>
        public string Digging_TellToSetBucketWallLaser
        {
            get
            {
                // Same lookup shape: one literal per listed language, English for anything else,
                // and no state read apart from SelectedLanguage.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Place bucket tip over wall start";
                    case AvailableLanguages.Czech:
                        return "Nastav špičku lžice nad začátek valu";
                    case AvailableLanguages.Danish:
                        return "Sæt skovlforkant over voldens startpunkt";
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze über Anfangspunkt des Walls setzen";
                    case AvailableLanguages.Dutch:
                        return "Plaats bakpunt op dijk-beginpunt";
                    case AvailableLanguages.Espanol:
                        return "Ponga punta de cazo sobre inicio de muro.";
                    case AvailableLanguages.French:
                        return "Placez l'extremité du godet dessus le mur";
                    case AvailableLanguages.Italian:
                        return "posiziona la benna oltre il muro di partenza";
                    case AvailableLanguages.Korean:
                        return "측벽 시작부에 버켓 팁을 위치하세요";
                    case AvailableLanguages.Norwegian:
                        return "Sett skuffetippen over vollens startpunkt";
                    case AvailableLanguages.Polish:
                        return "Umieœæ ³y¿ke w miejscu pocz¹tku wa³u";
                    case AvailableLanguages.Russian:
                        return "Установите край ковша над началом стены";
                    case AvailableLanguages.Suomi:
                        return "Aseta kauhan kärki seinämän aloitukseen";
                    case AvailableLanguages.Swedish:
                        return "Placera skopskäret på vallens startpunkt";
                    case AvailableLanguages.Turkish:
                        return "duvar uzerine kova ucu yerlestirme basla";
                    // Fallback; identical to the English case so unknown values read the same as
                    // English.
                    default:
                        return "Place bucket tip over wall start";
                }
                
            }
        }

        /// <summary>
        /// Prompt to align the excavator with the forward grade and confirm with OK. In English it
        /// differs from the profile and single-slope direction prompts below only by the word
        /// forward. It keeps its own fifteen literals, so it does not follow edits made to those
        /// prompts.
        /// </summary>
        public string Digging_TellToSetExcavatorInRightDirection
        {
            get
            {
                // The blank line before the first case is layout only; matching works as in the
                // other properties, and any value not listed reaches default.
                switch (SelectedLanguage)
                {

                    case AvailableLanguages.English:
                        return "Set excavator in the direction of the forward grade and press 'OK'";
                    case AvailableLanguages.Czech:
                        return "Nastav bagr do směru vpřed a stlač 'OK'";
                    case AvailableLanguages.Danish:
                        return "Sæt maskinen i retning af faldet i længde retningen og tryk'OK'";
                    case AvailableLanguages.Deutsch:
                        return "Maschine auf Gefällerichtung in Längsrichtung einstellen und 'OK' drücken";
                    case AvailableLanguages.Dutch:
                        return "Zet de graafmachine in de kompasrichting vh voorwaartse afschot. Druk 'OK'";
                    case AvailableLanguages.Espanol:
                        return "Oriente la excavadora en la dirección de la pendiente frontal y pulse 'OK'.";
                    case AvailableLanguages.French:
                        return "Définissez la pelle dans le sens de la pente et pressez 'ok'";
                    case AvailableLanguages.Italian:
                        return "posiziona l'escavatore in senzo di marcia e premi ok";
                    case AvailableLanguages.Korean:
                        return "굴삭기를 진행 구배 방향으로 위치시키고 'OK'를 누르세요";
                    case AvailableLanguages.Norwegian:
                        return "Sett maskina i retning av fallet i lengderetning og trykk 'OK'";
                    case AvailableLanguages.Polish:
                        return "Ustaw koparkê zgodnie z kierunkiem spadku i naciœnij 'OK'";
                    case AvailableLanguages.Russian:
                        return "Установите экскаватор в направлении переда уклона и нажмите ОК";
                    case AvailableLanguages.Suomi:
                        return "Aseta kaivinkone pituuskallistuksen suuntaisesti ja paina 'OK'";
                    case AvailableLanguages.Swedish:
                        return "Placera maskinen i längsfallets riktning och tryck 'OK'";
                    case AvailableLanguages.Turkish:
                        return "Ileri tesfiye yonunde ekskavatoru ayarla ve OK bas";
                    // English fallback; it repeats the English forward-grade prompt.
                    default:
                        return "Set excavator in the direction of the forward grade and press 'OK'";
                }
            }
        }

        /// <summary>
        /// Direction prompt for profile work. In every listed language except Italian, its literal
        /// is identical to the single-slope direction prompt that follows. The two are separate
        /// properties, so a translation change made in one is not seen in the other.
        /// </summary>
        public string Digging_TellToSetExcavatorInRightProfileDirection
        {
            get
            {
                // Example: with SelectedLanguage set to Danish, the getter returns "Sæt maskinen i
                // retningen af faldet og tryk 'OK'", the same text the single-slope property
                // returns for Danish.
                switch (SelectedLanguage)
                {

                    case AvailableLanguages.English:
                        return "Set excavator in the direction of the grade and press 'OK'";
                    case AvailableLanguages.Czech:
                        return "Nastav bagr do směru sklonu a stlač 'OK'";
                    case AvailableLanguages.Danish:
                        return "Sæt maskinen i retningen af faldet og tryk 'OK'";
                    case AvailableLanguages.Deutsch:
                        return "Maschine auf Gefällerichtung einstellen und 'OK' drücken";
                    case AvailableLanguages.Dutch:
                        return "Zet de graafmachine in de kompasrichting vh afschot. Druk 'OK'";
                    case AvailableLanguages.Espanol:
                        return "Oriente la excavadora en la dirección de la pendiente y pulse 'OK'.";
                    case AvailableLanguages.French:
                        return "Définissez la pelle dans le sens de la pente et pressez 'ok'";
                    case AvailableLanguages.Italian:
                        return "posiziona l'escavatore in posizione del piano e premi ok";
                    case AvailableLanguages.Korean:
                        return "굴삭기를 구배 방향으로 위치시키고 'OK'를 누르세요";
                    case AvailableLanguages.Norwegian:
                        return "Sett maskina i retning av fallet og trykk 'OK'";
                    case AvailableLanguages.Polish:
                        return "Ustaw koparkê zgodnie z kierunkiem spadku i naciœnij 'OK'";
                    case AvailableLanguages.Russian:
                        return "Установите экскаватор в направлении уклона и нажмите ОК";
                    case AvailableLanguages.Suomi:
                        return "Aseta kaivinkone kaltevuuden suuntaisesti ja paina 'OK'";
                    case AvailableLanguages.Swedish:
                        return "Placera maskinen i fallets riktning och tryck 'OK'";
                    case AvailableLanguages.Turkish:
                        return "tesfiye yonunde ekskavatoru ayarla ve OK bas";
                    // Fallback to the English profile-direction prompt for values without a case.
                    default:
                        return "Set excavator in the direction of the grade and press 'OK'";
                }
            }
        }

        /// <summary>
        /// Direction prompt for single-slope work. It returns the same literals as the
        /// profile-direction prompt above in every listed language but Italian, where the two
        /// wordings differ. Callers get identical English text from both, so the English text alone
        /// does not show which property supplied it.
        /// </summary>
        public string Digging_TellToSetExcavatorInRightSingleSlopeDirection
        {
            get
            {
                // Per-read switch like the others; nothing here depends on any state besides
                // SelectedLanguage.
                switch (SelectedLanguage)
                {

                    case AvailableLanguages.English:
                        return "Set excavator in the direction of the grade and press 'OK'";
                    case AvailableLanguages.Czech:
                        return "Nastav bagr do směru sklonu a stlač 'OK'";
                    case AvailableLanguages.Danish:
                        return "Sæt maskinen i retningen af faldet og tryk 'OK'";
                    case AvailableLanguages.Deutsch:
                        return "Maschine auf Gefällerichtung einstellen und 'OK' drücken";
                    case AvailableLanguages.Dutch:
                        return "Zet de graafmachine in de kompasrichting vh afschot. Druk 'OK'";
                    case AvailableLanguages.Espanol:
                        return "Oriente la excavadora en la dirección de la pendiente y pulse 'OK'.";
                    case AvailableLanguages.French:
                        return "Définissez la pelle dans le sens de la pente et pressez 'ok'";
                    case AvailableLanguages.Italian:
                        return "posizione l'escavatore in direzione del piano e premi ok";
                    case AvailableLanguages.Korean:
                        return "굴삭기를 구배 방향으로 위치시키고 'OK'를 누르세요";
                    case AvailableLanguages.Norwegian:
                        return "Sett maskina i retning av fallet og trykk 'OK'";
                    case AvailableLanguages.Polish:
                        return "Ustaw koparkê zgodnie z kierunkiem spadku i naciœnij 'OK'";
                    case AvailableLanguages.Russian:
                        return "Установите экскаватор в направлении уклона и нажмите ОК";
                    case AvailableLanguages.Suomi:
                        return "Aseta kaivinkone kaltevuuden suuntaisesti ja paina 'OK'";
                    case AvailableLanguages.Swedish:
                        return "Placera maskinen i fallets riktning och tryck 'OK'";
                    case AvailableLanguages.Turkish:
                        return "tesfiye yonunde ekskavatoru ayarla ve OK bas";
                    // English fallback, identical to the English case.
                    default:
                        return "Set excavator in the direction of the grade and press 'OK'";
                }
            }
        }

        /// <summary>
        /// Direction prompt for trench work. Unlike every other property in this file, it has no
        /// Turkish case, so it lists fourteen languages instead of fifteen.
        /// </summary>
        public string Digging_TellToSetExcavatorInRightTrenchDirection
        {
            get
            {
                // Example of the missing case: with SelectedLanguage set to Turkish, no case
                // matches, control goes to default, and the getter returns the English "Set
                // excavator in the direction of the trench and press 'OK'".
                switch (SelectedLanguage)
                {

                    case AvailableLanguages.English:
                        return "Set excavator in the direction of the trench and press 'OK'";
                    case AvailableLanguages.Czech:
                        return "Nastav bagr do směru příkopu a stlač 'OK'";
                    case AvailableLanguages.Danish:
                        return "Sæt maskinen i retningen af grøften og tryk 'OK'";
                    case AvailableLanguages.Deutsch:
                        return "Maschine auf Grabenrichtung einstellen und 'OK' drücken";
                    case AvailableLanguages.Dutch:
                        return "Zet de graafmachine in de kompasrichting vd sleuf. Druk 'OK'";
                    case AvailableLanguages.Espanol:
                        return "Oriente la excavadora en la dirección de la zanja y pulse 'OK'.";
                    case AvailableLanguages.French:
                        return "Définissez la pelle dans le sens de la tranchée et pressez 'ok'";
                    case AvailableLanguages.Italian:
                        return "posiziona l'escavatore in direzione dello scavo e premi ok";
                    case AvailableLanguages.Korean:
                        return "굴삭기를 트렌치 방향으로 위치시키고 'OK'를 누르세요";
                    case AvailableLanguages.Norwegian:
                        return "Sett maskina i retning av grøfta og trykk 'OK'";
                    case AvailableLanguages.Polish:
                        return "Ustaw koparkê zgodnie z kierunkiem rowu i naciœnij 'OK'";
                    case AvailableLanguages.Russian:
                        return "Установите экскаватор в направлении траншеи и нажмите ОК";
                    case AvailableLanguages.Suomi:
                        return "Aseta kaivinkone ojan linjauksen suuntaisesti ja paina 'OK'";
                    case AvailableLanguages.Swedish:
                        return "Placera maskinen i rörschaktens längsriktning och tryck 'OK'";
                    // Serves every unlisted value, which here includes Turkish, with the English
                    // trench prompt.
                    default:
                        return "Set excavator in the direction of the trench and press 'OK'";
                }
            }
        }

        /// <summary>
        /// Prompt to put a bucket tip on a point and confirm with OK. The English text names the
        /// left tip specifically. Some translations, such as Danish, Deutsch, Norwegian and
        /// Swedish, mention only the bucket tip without saying left, so how precise the instruction
        /// is depends on the language shown.
        /// </summary>
        public string Digging_TellToSetFirstChangePoint
        {
            get
            {
                // The blank line before the cases has no effect. Example: with SelectedLanguage
                // set to French, the getter returns "Placez L'extrémité gauche du godet sur un
                // point et pressez 'ok'".
                switch (SelectedLanguage)
                {

                    case AvailableLanguages.English:
                        return "Place the left bucket tip on a point and then press 'OK'";
                    case AvailableLanguages.Czech:
                        return "Presun levou spičku lžice na bod a stiskni 'OK'";
                    case AvailableLanguages.Danish:
                        return "Sæt skovlfronten på et punkt og tryk 'OK'";
                    case AvailableLanguages.Deutsch:
                        return "Löffelspitze an einem Punkt anordnen und 'OK' drücken";
                    case AvailableLanguages.Dutch:
                        return "Plaats de linker-bakpunt op een punt. Druk 'OK'";
                    case AvailableLanguages.Espanol:
                        return "Apoye punta izquierda del cazo sobre un pto. y pulse OK.";
                    case AvailableLanguages.French:
                        return "Placez L'extrémité gauche du godet sur un point et pressez 'ok'";
                    case AvailableLanguages.Italian:
                        return "Metti la punta di sinistra della benna sul punto e premi ok";
                    case AvailableLanguages.Korean:
                        return "포인트에 버켓 좌측 팁을 위치시키고 'OK'를 누르세요.";
                    case AvailableLanguages.Norwegian:
                        return "Plasser skuffetippen på et punkt og trykk så 'OK'";
                    case AvailableLanguages.Polish:
                        return "Umieœæ lewy koniec ³y¿ki na punkcie i wciœnij OK";
                    case AvailableLanguages.Russian:
                        return "Расположите левый край ковша на точке и нажмите ОК";
                    case AvailableLanguages.Suomi:
                        return "Aseta vasen kauhan kärki pisteeseen ja paina 'OK'";
                    case AvailableLanguages.Swedish:
                        return "Placera skopsskäret på en valfri punkt och tryck 'OK'";
                    case AvailableLanguages.Turkish:
                        return "bir nokta uzerinde sol kova ucunu yerlestir ve ok e bas.";
                    // English fallback for unlisted language values; it matches the English case,
                    // so the left-tip wording reaches those values too.
                    default:
                        return "Place the left bucket tip on a point and then press 'OK'";
                }
            }
        }
    }
}
