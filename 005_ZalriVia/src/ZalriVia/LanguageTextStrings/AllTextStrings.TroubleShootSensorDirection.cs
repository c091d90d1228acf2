/*
 * Supplies the localized prompt, title and warning texts for the sensor direction check and the
 * measurement troubleshooting steps, with one read-only string property per message. Every
 * property works the same way: its getter switches on the current language value held in
 * enumAvailableLanguages and returns the matching literal. Any language without its own case falls
 * back to an English sentence. Nothing is cached, so a change of enumAvailableLanguages shows up
 * on the very next read of any property here. The properties share no state besides that language
 * value, have no side effects, and can be read in any order and as often as needed.
 */
namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Prompt asking the operator to move the arm and check that the arm drawn on screen moves
        /// the same way. It is get-only and recomputed on every access, so the text can change only
        /// through the language value the switch reads, never by assignment.
        /// </summary>
        internal string TroubleShoot_CheckArmSensorDirection
        {
            // Every branch returns directly from inside the switch, so no break statements are
            // needed and control never leaves the switch without a value. The getter therefore
            // always yields one of the literals below and never null.
            get
            {
                // The case labels are constant enum values matched by value, so their order has no
                // effect on which text is chosen. Adding a language means adding a case here and
                // in each sibling property. Without that case, the new language silently receives
                // the English default for this message.
                switch (enumAvailableLanguages)
                {
                    // Example trace: with enumAvailableLanguages set to Czech, control lands on
                    // this case and the Czech sentence is returned. Set to Korean, it matches the
                    // Korean case near the end. A value named by no case reaches default.
                    case AvailableLanguages.Czech:
                        return "Pohněte s nasadou a zkontrolujte zda se nasada pohybuje na obrazovce stejným směrem.";
                    case AvailableLanguages.Dutch:
                        return "Beweeg de arm. Beweegt de arm op het scherm in dezelfde richting?";
                    case AvailableLanguages.Suomi:
                        return "Liikuta kaivuupuomia. Liikkuuko kaivuupuomi samaan suuntaan  näytöllä?";
                    case AvailableLanguages.Espanol:
                        return "Mueva el brazo. ¿En la pantalla se mueve en la misma dirección?.";
                    case AvailableLanguages.French:
                        return "Bougez le bras. Est ce que le bras bouge dans la même direction à l'écran?";
                    case AvailableLanguages.Italian:
                        return "Muovi lo stick. Nello schermo si muove nella stessa direzione?";
                    case AvailableLanguages.Norwegian:
                        return "Beveg stikka. Beveger stikka på skjermen seg i samme retning?";
                    case AvailableLanguages.Russian:
                        return "Передвиньте рукоять. Рукоять на экране двигается в том же направлении?";
                    case AvailableLanguages.Turkish:
                        return "kolu hareket ettir .ekrandaki kol aynı yondemi ilerliyor.";
                    case AvailableLanguages.Danish:
                        return "Bevæg gravearmen. Bevæger gravearmen på skærmen sig i samme retning?";
                    case AvailableLanguages.Polish:
                        return "Poruszaj ramieniem. Czy ramiê porusz¹ siê na ekranie w ten sam sposób?";
                    case AvailableLanguages.Swedish:
                        return "Rör stickan. Rör sig stickan på skärmen åt samma håll?";
                    case AvailableLanguages.Deutsch:
                        return "Stiel bewegen. Bewegt sich der Stiel auf dem Bildschirm in die gleiche Richtung?";
                    case AvailableLanguages.Korean:
                        return "스틱을 움직이세요. 화면에서 동일한 방향으로 움직입니까?";
                    // Default serves English and any language value not named above. A language
                    // value added later therefore still gets readable English text from this
                    // property instead of an empty string or an exception.
                    default: return "Move the arm. Does the arm on the screen move in the same direction?";
                }
            }
        }
        /// <summary>
        /// Bucket counterpart of the arm direction prompt, asking the same question about the
        /// bucket. It has the same switch shape as the arm prompt: fourteen named language cases
        /// plus default.
        /// </summary>
        internal string TroubleShoot_CheckBucketSensorDirection
        {
            get
            {
                // As in the other getters, the result depends only on the language value at the
                // moment of the read. A caller that stores the returned string keeps the old
                // language until it reads this property again.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Pohnete se lžicí a zkontrolujte zda se lžice pohybuje na obrazovce stejným směrem.";
                    case AvailableLanguages.Dutch:
                        return "Beweeg de bak. Beweegt de bak op het scherm in dezelfde richting?";
                    case AvailableLanguages.Suomi:
                        return "Liikuta kauhaa. Liikkuuko kauha samaan suuntaan näytöllä?";
                    case AvailableLanguages.Espanol:
                        return "Mueva el cazo. ¿En la pantalla se mueve en la misma dirección?.";
                    case AvailableLanguages.French:
                        return "Bougez le godet. Est ce que le godet bouge dans la même direction à l'écran?";
                    case AvailableLanguages.Italian:
                        return "Muovi la benna. Nello schermo si muove nella stessa direzione?";
                    case AvailableLanguages.Norwegian:
                        return "Beveg skuffa. Beveger skuffa på skjermen seg i samme retning?";
                    case AvailableLanguages.Russian:
                        return "Передвиньте ковш. Ковш на экране двигается в том же направлении?";
                    case AvailableLanguages.Turkish:
                        return "kovayı hareket ettir. ekrandaki kova aynı yondemi ilerliyor?";
                    case AvailableLanguages.Danish:
                        return "Bevæg skovlen. Bevæger skovlen på skærmen sig i samme retning?";
                    case AvailableLanguages.Polish:
                        return "Poruszaj ³y¿k¹. Czy ³y¿ka porusz¹ siê na ekranie w ten sam sposób?";
                    case AvailableLanguages.Swedish:
                        return "Rör skopan. Rör sig skopan på skärmen åt samma håll?";
                    case AvailableLanguages.Deutsch:
                        return "Löffel bewegen. Bewegt sich die Löffel auf dem Bildschirm in die gleiche Richtung?";
                    case AvailableLanguages.Korean:
                        return "버켓 움직이세요. 화면에서 동일한 방향으로 움직입니까?";
                    // English text for the bucket prompt and fallback for every language value
                    // without a case above.
                    default: return "Move the bucket. Does the bucket on the screen move in the same direction?";
                }
            }
        }
        /// <summary>
        /// Prompt for checking the direction of the bucket tilt. Only Dutch, Norwegian and Swedish
        /// have their own text in this property. Every other language value, Czech and Korean
        /// included, reaches the English default below.
        /// </summary>
        internal string TroubleShoot_CheckTiltSensorDirection
        {
            get
            {
                // When a translation is added here, its label must not repeat one already in this
                // switch, because a duplicate constant case label in a C# switch does not compile.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Dutch:
                        return "Kantel de bak links omhoog. Beweegt de bak in het scherm ook naar links omhoog?";
                    case AvailableLanguages.Norwegian:
                        return "Beveg tilten på skuffa. Beveger skuffa på skjermen seg i samme retning?";
                    case AvailableLanguages.Swedish:
                        return "Kontrollera skoptiltriktning.  ";
                    // Example: enumAvailableLanguages set to Deutsch matches no case in this
                    // switch, so this English sentence is returned, while the arm and bucket
                    // prompts above come back in German for the same setting.
                    default: return "Move the tilt of the bucket. Does the bucket on the screen move in the same direction?";
                }
            }
        }

        /// <summary>
        /// Title text for the sensor direction test: a short noun phrase in each language rather
        /// than an instruction or a question like the prompts above.
        /// </summary>
        internal string Troubleshoot_SensorDirectionTest
        {
            get
            {
                // The mapping is one to one: each listed language returns exactly one fixed label,
                // and any other value returns the English label in the default branch.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Test směru senzoru";
                    case AvailableLanguages.Dutch:
                        return "Sensor richting";
                    case AvailableLanguages.Suomi:
                        return "Anturin suunta";
                    case AvailableLanguages.Espanol:
                        return "Dirección de sensor";
                    case AvailableLanguages.French:
                        return "Direction capteur";
                    case AvailableLanguages.Italian:
                        return "Posizione/direzione sensore";
                    case AvailableLanguages.Norwegian:
                        return "Retning sensorer";
                    case AvailableLanguages.Russian:
                        return "Направление датчика";
                    case AvailableLanguages.Turkish:
                        return "sensor yonu";
                    case AvailableLanguages.Danish:
                        return "Retnings sensor";
                    case AvailableLanguages.Polish:
                        return "Kierunek czujnika";
                    case AvailableLanguages.Swedish:
                        return "Sensororientering";
                    case AvailableLanguages.Deutsch:
                        return "Richtung Sensoren";
                    case AvailableLanguages.Korean:
                        return "센서 방향";
                    // English label, also returned for any language value that has no case in this
                    // switch.
                    default: return "Sensor direction";
                }
            }
        }
        /// <summary>
        /// Message reporting that the sensor directions should now be correct and telling the
        /// operator to continue with the first excavator test. Like its neighbours, it is fixed
        /// text with no placeholder, so it cannot say which sensors were checked.
        /// </summary>
        internal string TroubleShoot_SensorDirectionTestSuccesful
        {
            get
            {
                // Same fourteen named languages as the arm and bucket prompts, so a language that
                // gets a translated direction prompt also gets a translated result here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Směr sensoru je nyní v pořádku. Pokračujte s prvním testem bagru.";
                    case AvailableLanguages.Dutch:
                        return "De sensor richtingen moeten nu OK zijn. Ga door met de 1e graafmachine-test.";
                    case AvailableLanguages.Suomi:
                        return "Anturiensuunnat pitäisivät nyt olla oikein. Jatka ensimmäisellä kaivinkonetestillä.";
                    case AvailableLanguages.Espanol:
                        return "La direcciones del sensor ahora deberían ser correctas. Continue con el primer test de excavadora.";
                    case AvailableLanguages.French:
                        return "Les directions des capteurs doivent être OK maintenant. Continuez avec le premier test de pelle.";
                    case AvailableLanguages.Italian:
                        return "la posiz. del sensore sembra essere corretta. Continua con il test del primo escavatore.";
                    case AvailableLanguages.Norwegian:
                        return "Retningen på sensorene skal nå være riktig. Fortsett med gravemaskin test en.";
                    case AvailableLanguages.Russian:
                        return "Направления датчиков должны быть ОК. Продолжить с теста первого экскаватора.";
                    case AvailableLanguages.Turkish:
                        return " sensor yonu şu anda OK olmalı,ilk ekskavator testi ile devam et.";
                    case AvailableLanguages.Danish:
                        return "Retning på sensor skal være rigtig. Fortsæt med gravemaskine test et.";
                    case AvailableLanguages.Polish:
                        return "Kierunek czujnika powinien byæ prawid³owy. Kontynu³uj testy.";
                    case AvailableLanguages.Swedish:
                        return "Orienteringen av sensorerna ska nu vara rätt. Fortsätt med grävmaskintest 1.";
                    case AvailableLanguages.Deutsch:
                        return "Die Richtung der Sensoren muss jetzt korrekt sein. Mit Baggertest eins fortfahren.";
                    case AvailableLanguages.Korean:
                        return "센서 방향은 올바릅니다. 계속해서 첫 번째 굴삭기 테스트를 합니다.";
                    // English result text and fallback for unlisted language values.
                    default: return "The sensor directions should now be OK. Continue with the first excavator test.";
                }
            }
        }
        /// <summary>
        /// Question shown when an entered number is larger than usual, asking the user to confirm
        /// it. The property holds no threshold and makes no comparison; it returns text only.
        /// </summary>
        internal string TroubleShoot_AskIfValueToBig
        {
            get
            {
                // Each case returns a complete sentence ending in a question, so the caller gets a
                // ready-made confirmation text for the current language without joining parts.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Hodnota se zdá větsí než je běžné, jste si jisti?";
                    case AvailableLanguages.Dutch:
                        return "Het ingevoerde getal is hoger dan gebruikelijk. Weet u zeker dat dit juist is?";
                    case AvailableLanguages.Suomi:
                        return "Asetettu arvo näyttää olevan suurempi kuin tavallisesti. Oletko varma, että se on oikein?";
                    case AvailableLanguages.Espanol:
                        return "El número introducido es más grande de lo habitual. ¿Confirmar que es correcto?.";
                    case AvailableLanguages.French:
                        return "Le nombre entré est plus grand que d'habitude. Etes vous sur qu'il est correct?";
                    case AvailableLanguages.Italian:
                        return "Il numero immesso sembra essere più grande del solito. Sei sicuro che sia corretto?";
                    case AvailableLanguages.Norwegian:
                        return "Tallet som er skrevet inn er større enn hva som er normalt. Er du sikker på at det er riktig?";
                    case AvailableLanguages.Russian:
                        return "Число вводных оказывается больше, чем обычно. Вы уверены, это верно?";
                    case AvailableLanguages.Turkish:
                        return "girilen numara olması gerekenden daha buyuk,dogru oldugundan eminmisin?";
                    case AvailableLanguages.Danish:
                        return "Tallet som er skrevet er større en normalt. Er du sikker på det er rigtigt?";
                    case AvailableLanguages.Polish:
                        return "Wprowadzona wielkoœæ jest wiêksza od standardowej. Czy jesteœ pewien wprowadzonych wartoœci?";
                    case AvailableLanguages.Swedish:
                        return "Värdet du angett är större än normalt. Är du säker på att det är rätt?";
                    case AvailableLanguages.Deutsch:
                        return "Die eingegebene Zahl ist größer als der Normalwert. Sind Sie sicher, dass diese korrekt ist?";
                    case AvailableLanguages.Korean:
                        return "입력값이 너무 큽니다. 정확한가요?";
                    // English fallback; a language value with no case above gets this question.
                    default: return "The number entered seems to be bigger than usual. Are you sure it is correct?";
                }
            }
        }
        /// <summary>
        /// Mirror of the too-large question, for a number smaller than usual. Both properties list
        /// the same fourteen languages, so any language that receives one question also receives
        /// the other.
        /// </summary>
        internal string TroubleShoot_AskIfValueToSmall
        {
            get
            {
                // As with the too-large text, no limit or comparison lives here. The switch only
                // chooses the wording by language.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Hodnota se zdá menší než je běžné, jste si jisti?";
                    case AvailableLanguages.Dutch:
                        return "Het ingevoerde getal is lager dan gebruikelijk. Weet u zeker dat dit juist is?";
                    case AvailableLanguages.Suomi:
                        return "Asetettu arvo näyttää olevan pienempi kuin aikaisemmin. Oletko varma, että se on oikein?";
                    case AvailableLanguages.Espanol:
                        return "El número introducido es más pequeño de lo habitual. ¿Confirmar que es correcto?.";
                    case AvailableLanguages.French:
                        return "Le nombre entré est plus petit que d'habitude.Etes vous sur qu'il est correct?";
                    case AvailableLanguages.Italian:
                        return "Il numero immesso sembra essere più piccolo del solito. Sei sicuro che sia corretto?";
                    case AvailableLanguages.Norwegian:
                        return "Tallet som er skrevet inn er mindre enn hva som er normalt. Er du sikker på at det er riktig?";
                    case AvailableLanguages.Russian:
                        return "Число вводных оказывается меньше, чем обычно. Вы уверены, это верно?";
                    case AvailableLanguages.Turkish:
                        return "girilen numara olması gerekenden daha kucuk,dogru oldugundan eminmisin?";
                    case AvailableLanguages.Danish:
                        return "Tallet som er skrever er mindre en normalt. Er du sikker på det er rigtigt?";
                    case AvailableLanguages.Polish:
                        return "Wprowadzona wielkoœæ jest mniejsza od standardowej. Czy jesteœ pewien wprowadzonych wartoœci?";
                    case AvailableLanguages.Swedish:
                        return "Värdet du angett är mindre än normalt. Är du säker på att det är rätt?";
                    case AvailableLanguages.Deutsch:
                        return "Die eingegebene Zahl ist kleiner als der Normalwert. Sind Sie sicher, dass diese korrekt ist?";
                    case AvailableLanguages.Korean:
                        return "입력값이 너무 작습니다. 정확한가요?";
                    // English fallback for the smaller-than-usual question.
                    default: return "The number entered seems to be smaller than usual. Are you sure it is correct?";
                }
            }
        }
        /// <summary>
        /// General error text stating that a measurement is wrong. It has no placeholder, so the
        /// returned message cannot name which measurement or value failed.
        /// </summary>
        internal string TroubleShoot_TellValueIsWrong
        {
            get
            {
                // In this switch Suomi is listed before Dutch, unlike most siblings. Case order
                // does not change the result, because each label is matched by value and not by
                // position.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "To nemůže být v pořádku. Poslední měření je chybné.";
                    case AvailableLanguages.Suomi:
                        return "Ei voi olla oikein. Ainakin yksi arvoista on väärin.";
                    case AvailableLanguages.Dutch:
                        return "Dit kan niet goed zijn. Tenminste 1 vd maten is niet correct.";
                    case AvailableLanguages.Espanol:
                        return "No es correcto. Al menos uno de los valores es erróneo.";
                    case AvailableLanguages.French:
                        return "Ce n'est pas correct. Une des dernières mesure est fausse.";
                    case AvailableLanguages.Italian:
                        return "Questo non è corretto. Le misure sono sbagliate";
                    case AvailableLanguages.Norwegian:
                        return "Dette kan ikke være riktig, minst et av målene er feil.";
                    case AvailableLanguages.Russian:
                        return "Это не может быть правильно. По крайней мере одно из измерений не верно.";
                    case AvailableLanguages.Turkish:
                        return "bu dogru olamaz. En az bir olcum yanlıs.";
                    case AvailableLanguages.Danish:
                        return "Dette er ikke rigtigt, minst et af målene er forkert.";
                    case AvailableLanguages.Polish:
                        return "Ostatnie wymiary s¹ nieprawid³owe.";
                    case AvailableLanguages.Swedish:
                        return "Det kan inte vara rätt. Minst ett mått är felaktigt.";
                    case AvailableLanguages.Deutsch:
                        return "Dies kann nicht stimmen, mindestens ein Maß ist fehlerhaft.";
                    case AvailableLanguages.Korean:
                        return "측정값이 올바르지 않습니다.";
                    // English error sentence and fallback for language values with no case above.
                    default: return "This cannot be right. At least one of the measurements is wrong.";
                }
            }
        }
        /// <summary>
        /// Error text for the bucket tilt lengths. The English wording names three lengths: the
        /// bucket front, the distance from the bucket bolt to the tilt axis, and the distance from
        /// the bucket tip to the tilt axis. It rejects a front length larger than the other two
        /// added together.
        /// </summary>
        internal string TroubleShoot_TellValueIsWrongBucketTilt
        {
            get
            {
                // Every language with a case returns one long sentence that restates the length
                // rule and then says a measurement is wrong. It carries no placeholders, so the
                // actual numbers are not shown in the text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Přední hrana lžice > délka mezi čepem lžice a osou náklonu + délka mezi špičkou lžice a osou náklonu. To nemuže být v pořádku. Poslední měření musí být špatné.";
                    case AvailableLanguages.Dutch:
                        return " L bakvoorzijde is groter dan L bakbout->kantel-as + L bakpunt->kantel-as. Dit kan niet goed zijn. Tenminste een vd waardes is niet correct.";
                    case AvailableLanguages.Suomi:
                        return "Kauha edestä > Pituus kauhan pultista tiltin akseliin + Pituus kauhan kärjestä tiltin akseliin ei voi olla oikein. Ainakin yksi mittauksista on väärin.";
                    case AvailableLanguages.Espanol:
                        return "Frente de cazo > Longitud perno/cazo a eje/oscilante + Longitud punta/cazo a eje/oscilante. No es correcto. Al menos uno de los valores es erróneo.";
                    case AvailableLanguages.French:
                        return "Avant du godet> Longueur Boulon du godetà l'axe du tilt+Longueur de l'extrémité du godet à l'axe du tilt.Une des dernières mesure doit être fausse.";
                    case AvailableLanguages.Italian:
                        return "Fronte benna> lunghezza perno benna a perno snodo benna + lungh. punta benna a perno snodo benna. Questo non è corretto. Le misure sono sbagliate.   ";
                    case AvailableLanguages.Norwegian:
                        return "Lengde skufferadie > Lengde skuffebolt til tiltakse + Lengde skuffetipp til tiltakse. Dette kan ikke være riktig, minst et av målene er feil.";
                    case AvailableLanguages.Russian:
                        return "Перед ковша > Длина от края ковша до оси поворота + длина от края ковша до оси поворота. Это не может быть правильно. По крайней мере одно из измерений не верно. ";
                    case AvailableLanguages.Turkish:
                        return "on kova>Kova nın tilt eksenine uzunlugu+kova ucunun tilt eksenine uzunlugu bu dogru olamaz. En az bir olcum yanlıs.";
                    case AvailableLanguages.Danish:
                        return "Længde skovlradius > Længde skovlbolt til tiltaksen + Længden skovlspids til tiltaksen. Dette kan ikke være rigtigt, mindst et af målene er forkert.";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ od swo¿nia ³y¿ki do zêbów > Od swo¿nia skosowania do zêbów + Od swo¿nia skosowania do swo¿nia ramienia. To nie jest prawid³owe. Przynajmniej jedna wartoœæ jest b³edna.";
                    case AvailableLanguages.Swedish:
                        return "Längd skopradie > Längderna skoptapp/tiltaxel + tiltaxel/skopspets. Det kan inte vara rätt, minst ett av måtten är fel.";
                    case AvailableLanguages.Deutsch:
                        return "Länge Löffelbolzen - Schwenkachse + Länge Löffelspitze - Schwenkachse. Das kann nicht stimmen. Mindestens eine Messung ist falsch.";
                    case AvailableLanguages.Korean:
                        return "버켓 팁 > 버켓 볼트-틸트 축 거리 + 버켓 팁-틸트 축 거리. 측정값이 올바르지 않습니다.";
                    // Worked example of the rule this English text states: with bucket front 900,
                    // bolt to tilt axis 400 and tip to tilt axis 450, 400 + 450 = 850 and 900 >
                    // 850, so three straight lengths that size cannot close into a triangle and
                    // the text reports a wrong measurement. With a front of 800 instead, 800 < 850
                    // and the rule holds.
                    default: return "Bucket front > Length bucket bolt to tiltaxis + Length buckettip to tiltaxis. This cannot be right. At least one of the measurements is wrong.";
                }
            }
        }
        /// <summary>
        /// Error text saying the laser sensor position cannot be calculated from the entered
        /// values, which means at least one of them is wrong. Like the other error texts, it is
        /// fixed and has no slot for the failing value.
        /// </summary>
        internal string TroubleShoot_TellValueIsWrongLaserPos
        {
            get
            {
                // Suomi again precedes Dutch in this switch. As elsewhere, the order of case
                // labels has no effect on which string is returned.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Systemu nemůže vypočítat pozici laserového senzoru. Asi je jedna z předchozích hodnot špatná.";
                    case AvailableLanguages.Suomi:
                        return "Järjestelmä ei voi laskea laseranturin asentoa. Tämä tarkoittaa, että ainakin yksi näistä arvoista on väärin";
                    case AvailableLanguages.Dutch:
                        return "Het systeem kan de positie vd armsensor met laserontvanger niet bepalen. Dit houdt in dat tenminste 1 van deze waardes niet correct is.";
                    case AvailableLanguages.Espanol:
                        return "El sistema no puede calcular la posición del sensor láser. Implica que al menos uno de los valores es erróneo.";
                    case AvailableLanguages.French:
                        return "Le systéme ne peut calculé la position du capteur laser. Cela veut dire qu'une de ces valeurs est fausse.";
                    case AvailableLanguages.Italian:
                        return "Imposs. calcolare la posizione del sensore laser. ciò significa che un valore è sbagliato";
                    case AvailableLanguages.Norwegian:
                        return "Systemet klarer ikke regne ut posisjonen til lasersensoren. Det betyr at minst et av disse målene er feil.";
                    case AvailableLanguages.Russian:
                        return "Система не может рассчитать положение лазерного сенсора. Значит, по крайней мере одно из этих значений не верно.";
                    case AvailableLanguages.Turkish:
                        return "Sistem lazer sensorun yerini hesaplayamıyor. Buda enaz bir deger yanlıs demek.";
                    case AvailableLanguages.Danish:
                        return "Systemet kan ikke regne ud positionen til lasersensoren. Det betyder at minst et af disse mål er forkerte";
                    case AvailableLanguages.Polish:
                        return "System nie moze przeliczyc polozenia czujnka laserowego.Wykonanye pomiary sa bledne.";
                    case AvailableLanguages.Swedish:
                        return "Systemet kan inte beräkna lasermottagarens placering. Minst ett av måtten är felaktigt.";
                    case AvailableLanguages.Deutsch:
                        return "Das System kann die Position des Lasersensors nicht ermitteln. Das bedeutet, dass mindestens ein Maß fehlerhaft ist.";
                    case AvailableLanguages.Korean:
                        return "시스템에서 레이저 센서 위치를 계산 할 수 없습니다. 입력 값이 틀립니다.";
                    // English error text, returned for any language value without its own case.
                    default: return "The system cannot calculate the position of the laser sensor. This means that at least one of these values is wrong.";
                }
            }
        }
        /// <summary>
        /// Message that an entered value cannot be zero. The getter returns only the text. No value
        /// is checked here, so the zero test itself is not part of this property.
        /// </summary>
        internal string TroubleShoot_TellValueCanNotBeZero
        {
            get
            {
                // Each translation is a short statement rather than a question. Unlike the
                // too-large and too-small texts, it does not ask the user to confirm the value.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Hodnota nemůže být 0";
                    case AvailableLanguages.Dutch:
                        return "Getal kan niet 0 zijn";
                    case AvailableLanguages.Suomi:
                        return "Arvo ei voi olla 0";
                    case AvailableLanguages.Espanol:
                        return "El valor no puede ser 0.";
                    case AvailableLanguages.French:
                        return "La valeur ne peut être 0";
                    case AvailableLanguages.Italian:
                        return "Non può essere 0";
                    case AvailableLanguages.Norwegian:
                        return "Verdien kan ikke være lik 0";
                    case AvailableLanguages.Russian:
                        return "Значение не может быть 0";
                    case AvailableLanguages.Turkish:
                        return "deger 0 olamaz.";
                    case AvailableLanguages.Danish:
                        return "Værdien kan ikke være 0";
                    case AvailableLanguages.Polish:
                        return "Wartosc zero niedopuszczalna";
                    case AvailableLanguages.Swedish:
                        return "Värdet kan inte vara lika med 0";
                    case AvailableLanguages.Deutsch:
                        return "Der Wert kann nicht gleich Null sein";
                    case AvailableLanguages.Korean:
                        return "0 은 입력 할 수 없습니다";
                    // English zero-value text and fallback for language values with no case above.
                    default: return "Value cannot be 0";
                }
            }
        }
        /// <summary>
        /// One of three artic boom prompts in this group. Each asks for the distance between the
        /// boom bolt and the arm bolt with the boom in a different position: extended here, middle
        /// in TroubleShoot_ArticBoomStraightDown, and downward in TroubleShoot_MoveArticBoomIn.
        /// </summary>
        internal string TroubleShoot_MoveArticBoomOut
        {
            get
            {
                // Each translation ends by telling the user to press Next in that language's own
                // word, for example 'Volgende' in Dutch and 'Seuraava' in Suomi. Those words
                // appear only inside these literals, so changing the name of that step for one
                // language means editing the matching string here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Otevřete pomocné rameno a změřte vzdálenost mezi čepem ramene a čepem násady. Poté stlačte 'Další'";
                    case AvailableLanguages.Dutch:
                        return "Strek de knikgiek en Meet giekpen->armpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Ojenna taittuva puomi ja mittaa pääpuomin pultin ja kaivuupuomin pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Extienda la pluma articulada y mida la dist. entre perno/pluma y perno/brazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Ouvrez la fléche articulée à fond et nesurez la distance entre le boulon de la flèche et le boulon du bras. Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Stendi l'artic boom e misura la distanza tra il perno del boom e il perno dello stick. Premi avanti";
                    case AvailableLanguages.Norwegian:
                        return "Sett den delte bommen oppover. Mål avstand mellom bombolt og stikkebolt. Trykk neste.";
                    case AvailableLanguages.Russian:
                        return "Выдвиньте сочлененную стрелу и измерьте расстояние между болтами стрелы и рукояти. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return " bomu uzatın ve bom ve kol arasındaki mesafeyi olc.ileriye bas.";
                    case AvailableLanguages.Danish:
                        return "Sæt den delte bom op. mål afstanden mellem bombolt og gravearmbolt. Tryk næste.";
                    case AvailableLanguages.Polish:
                        return "Podnies Artic boom i zmierzyæ odleg³oœæ miêdzy œrub¹ belki i œruby ramienia. Naciœnij przycisk Dalej. ";
                    case AvailableLanguages.Swedish:
                        return "Lyft upp den delade bommen. Mät avståndet mellan bomtappen och sticktappen. Tryck nästa.";
                    case AvailableLanguages.Deutsch:
                        return "Verstellausleger nach oben ausfahren. Abstand zwischen Auslegerbolzen und Stielbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Korean:
                        return "관절식 붐을 펴고 붐 볼트와 스틱 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    // English extended-boom prompt and fallback for language values that have no
                    // case above.
                    default: return "Extend the artic boom and measure the distance between the boom bolt and the arm bolt. Press Next.";
                }
            }
        }
        /// <summary>
        /// Middle-position prompt of the three artic boom measurements. The measured distance in
        /// the English text is the same boom bolt to arm bolt span as in the other two; only the
        /// boom position differs.
        /// </summary>
        internal string TroubleShoot_ArticBoomStraightDown
        {
            get
            {
                // The same fourteen languages are listed as in the extended and downward prompts,
                // so all three boom steps switch language together for these values.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Přesuňte pomocné rameno do střední pozice a změřte vzdálenost mezi čepem ramene a čepem násady. Poté stlačte 'Další'";
                    case AvailableLanguages.Dutch:
                        return "Zet de knikgiek in een middelstand en Meet giekpen->armpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Laita taittuva puomi keskiasentoon ja mittaa pääpuomin pultin ja kaivuupuomin pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Ponga la pluma articulada en una posición media y mida la dist. entre perno/pluma y perno/brazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Mettez la fléche articulée à mi-position et mesurez la distance entre le boulon de la fléche et le boulon du bras. pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Metti l'artic boom in mezzo e misura la distanza tra il perno del bomm e il perno dello stick. Premi avanti";
                    case AvailableLanguages.Norwegian:
                        return "Sett den delte bommen i en mellomposisjon. Mål avstanden mellom bombolt og stikkebolt. Trykk neste.";
                    case AvailableLanguages.Russian:
                        return "Поставьте сочлененную стрелу в среднее положение и измерьте расстояние между болтами стрелы и рукояти. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "bomu ortaya yerlestir ve bom pimi ve kol pimi arasındaki mesafeyı olc.ileriye bas.";
                    case AvailableLanguages.Danish:
                        return "Sæt den delte bom i midter position. Mål afstanden mellem bombolt og gravearmbolt. Tryk næste.";
                    case AvailableLanguages.Polish:
                        return "Umieœæ Artic boomu w pozycji œrodkowej i zmierzyæ odleg³oœæ miêdzy œrub¹ belki i œruby ramienia. Naciœnij przycisk Dalej. ";
                    case AvailableLanguages.Swedish:
                        return "Placera den delade bomen i sitt mittläge. Mät avståndet mellan bomtappen och sticktappen. Tryck nästa.";
                    case AvailableLanguages.Deutsch:
                        return "Verstellausleger in Mittelposition stellen. Abstand zwischen Auslegerbolzen und Stielbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Korean:
                        return "관절식 붐을 중간으로 하고 붐 볼트와 스틱 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    // English middle-position prompt, also used for any language value with no
                    // case above.
                    default: return "Put the artic boom in a middle position and measure the distance between the boom bolt and the arm bolt. Press Next.";
                }
            }
        }
        /// <summary>
        /// Downward-position prompt, the last of the three artic boom measurements. As in the other
        /// two, every text ends with the instruction to press Next.
        /// </summary>
        internal string TroubleShoot_MoveArticBoomIn
        {
            get
            {
                // Same lookup pattern: one constant case per language, each returning directly,
                // with English as the default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Přesuňte pomocné rameno do pozice dolů a změřte vzdálenost mezi čepem ramenem a čepem násady. Poté stlačte 'Další'";
                    case AvailableLanguages.Dutch:
                        return "Zet de knikgiek in een neerwaartse positie en Meet giekpen->armpen. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Laita taittuva pääpuomi ala-asentoon ja mittaa pääpuomin pultin ja kaivuupuomin pultin välinen etäisyys. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Ponga la pluma articulada en una posición hacia abajo y mida la dist. entre el perno/pluma y perno/brazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Mettez la fléche articulée en position basse et mesurez la distance entre le boulon de la fléche et le boulon du bras. Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Metti l'artic boom verso il basso e misura la distanza tra il perno del boom e il perno dello stick. Premi Avanti";
                    case AvailableLanguages.Norwegian:
                        return "Sett den delte bommen i en nedre posisjon. Mål avstand mellom bombolt og skuffebolt. Trykk neste.";
                    case AvailableLanguages.Russian:
                        return "Направьте сочлененную стрелу вниз и измерьте расстояние между болтами стрелы и рукояти. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return " bomu asagı bolgeye yerlestir ve bom pimi ve kol pimi arasındaki mesafeyi olc.ileriye bas.";
                    case AvailableLanguages.Danish:
                        return "Sæt den delte bom i nederste position. Mål afstanden mellem bombolt og skovlbolt. Tryk næste";
                    case AvailableLanguages.Polish:
                        return "Opusc Artic boom i zmierzyæ odleg³oœæ miêdzy œrub¹ belki i œruby ramienia. Naciœnij przycisk Dalej. ";
                    case AvailableLanguages.Swedish:
                        return "Sänk ner den delade bomen. Mät avståndet mellan bomtappen och sticktappen. Tryck nästa.";
                    case AvailableLanguages.Deutsch:
                        return "Verstellausleger in niedrige Position fahren. Abstand zwischen Auslegerbolzen und Löffelbolzen messen. Auf Weiter drücken.";
                    case AvailableLanguages.Korean:
                        return "관절식 붐을 아래로 하고 붐 볼트와 스틱 볼트의 거리를 측정하세요. '다음'을 누르세요.";
                    // English downward-position prompt and fallback for language values without a
                    // case.
                    default: return "Put the artic boom in a downward position and measure the distance between the boom bolt and the arm bolt. Press Next.";
                }
            }
        }
        /// <summary>
        /// Short instruction to extend the arm and then press Next. Unlike the boom prompts above,
        /// it asks for no measurement, only a movement before continuing.
        /// </summary>
        internal string TroubleShoot_ArmOut
        {
            get
            {
                // The text depends only on the language value at the time of the read. Switching
                // language between steps therefore gives this prompt in the new language on its
                // next access.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Otevřete rameno a stlačte 'Další'";
                    case AvailableLanguages.Dutch:
                        return "Strek de arm. Druk 'Volgende'";
                    case AvailableLanguages.Suomi:
                        return "Ojenna kaivuupuomi. Paina 'Seuraava'";
                    case AvailableLanguages.Espanol:
                        return "Extienda el brazo. Pulse 'Siguiente'.";
                    case AvailableLanguages.French:
                        return "Tendez le bras.Pressez suivant.";
                    case AvailableLanguages.Italian:
                        return "Estendi lo stick. Premi avanti";
                    case AvailableLanguages.Norwegian:
                        return ". Skyv ut stikka. Trykk neste.";
                    case AvailableLanguages.Russian:
                        return "Выдвиньте цилиндр рукояти. Нажмите Далее.";
                    case AvailableLanguages.Turkish:
                        return "kolu uzat ve ileri ye bas.";
                    case AvailableLanguages.Danish:
                        return "Sæt gravearmen ud. Tryk næste.";
                    case AvailableLanguages.Polish:
                        return "Podnies ramie. Naciœnij przycisk Dalej.";
                    case AvailableLanguages.Swedish:
                        return "Skjut ut stickan. Tryck nästa.";
                    case AvailableLanguages.Deutsch:
                        return "Stiel ausfahren. Auf Weiter drücken.";
                    case AvailableLanguages.Korean:
                        return "스틱을 펴고 '다음'을 누르세요.";
                    // English arm instruction and fallback for any language value not named above.
                    default: return "Extend the arm. Press Next.";
                }
            }
        }
    }
}
