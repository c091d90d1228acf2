/*
 * Supplies the user-facing text for the digging and reference screens in whichever language
 * SelectedLanguage holds at the moment a property is read. Each getter runs one switch on that
 * value and returns a literal. A language that gets no return of its own falls through to the
 * English literal returned after the switch, whether it is absent from the switch or its case just
 * breaks. Nothing is cached, so reading a property again after SelectedLanguage changes gives the
 * new language, while a string a caller already stored stays in the old one. The getters share no
 * state besides SelectedLanguage and can be read in any order.
 */
using ZalriVia;


namespace TorlaLin.Text
{
    // ********************************************************************
    // ********************************************************************
    // ********************************************************************
    public partial class AllTextStrings
    {

        // ********************************************************************
        // ********************************************************************
        // ********************************************************************

        // ********************************************************************
        public string Digging_ProblemBelrobex { get { switch (SelectedLanguage)
                {
                    // Text naming a problem with Belrobex. The switch compares SelectedLanguage
                    // against the case labels and returns from the matching block. The English
                    // text is written out both in the English case and in the fallback after the
                    // switch. Changing only the English case alters what English shows, but not
                    // what Russian and Polish show, since those two reach the fallback instead.
                    case AvailableLanguages.Norwegian:  { return "Problem i Belrobex"; } 
                    case AvailableLanguages.English:   { return "Problem in Belrobex"; } 
                    case AvailableLanguages.Deutsch: { return "Störung Belrobex"; }
                    case AvailableLanguages.Swedish: { return "Fel med Belrobex"; }
                    case AvailableLanguages.Danish: { return "Problem med Belrobex"; }
                    case AvailableLanguages.Dutch: { return "Probleem in Belrobex"; }
                    case AvailableLanguages.Suomi:    {return "Löytämään Belrobex";} 
                    case AvailableLanguages.Czech:    {return "Problem s Belrobex";} 
                    case AvailableLanguages.Espanol:    {return "Problema en Belrobex.";} 
                    case AvailableLanguages.French:    {return "Probleme dans Belrobex";} 
                    case AvailableLanguages.Italian:    {return "problema in belrobex";} 
                    // Russian and, two lines down, Polish break out of the switch instead of
                    // returning, so with either selected the getter reaches the final return and
                    // shows the English text. To give one of them its own text, replace its break
                    // with a return rather than adding a second case, since a repeated case label
                    // does not compile.
                    case AvailableLanguages.Russian:    break;
                    case AvailableLanguages.Turkish:    {return "belrobex da problem";} 
                    case AvailableLanguages.Polish:    break;
                    case AvailableLanguages.Korean:    {return "Belrobex 문제";} 
                }  return "Problem in Belrobex";} }

        // ********************************************************************
        public string Digging_ProfileCompassDirection { get { switch (SelectedLanguage)
                {
                    // Label for the profile's compass direction. Fourteen languages get their own
                    // literal here. Polish breaks and so receives the English fallback, as does
                    // any SelectedLanguage value not listed in the switch.
                    case AvailableLanguages.Norwegian:  { return "Retning profil"; } 
                    case AvailableLanguages.English:   { return "Profile direction"; } 
                    case AvailableLanguages.Deutsch: { return "Richtung Profil"; }
                    case AvailableLanguages.Swedish: { return "Riktning profil"; }
                    case AvailableLanguages.Danish: { return "Retning profil"; }
                    case AvailableLanguages.Dutch: { return "Kompasrichting Talud"; }
                    case AvailableLanguages.Suomi:    {return "Profiilin suunta";} 
                    case AvailableLanguages.Czech:    {return "Směr profilu";} 
                    case AvailableLanguages.Espanol:    {return "Dirección perfil";} 
                    case AvailableLanguages.French:    {return "Direction du talus";} 
                    case AvailableLanguages.Italian:    {return "direzione del profilo";} 
                    case AvailableLanguages.Russian:    {return "Направление профиля";} 
                    case AvailableLanguages.Turkish:    {return "profil yonu";} 
                    case AvailableLanguages.Polish:    break;
                    case AvailableLanguages.Korean:    {return "프로파일 방향";} 
                }  return "Profile direction";} }

        // ********************************************************************
        public string Digging_QuestionSetNewDiggingSettings { get { switch (SelectedLanguage)
                {
                    // Prompt asking whether to enter digging settings. Every case listed in this
                    // switch returns, so its final English return is reached only when
                    // SelectedLanguage matches none of the fifteen labels. The English case and
                    // that fallback carry the same text.
                    case AvailableLanguages.Norwegian:  { return "Ønsker du å spesifisere type arbeid?"; } 
                    case AvailableLanguages.English:   { return "Set digging settings?"; } 
                    case AvailableLanguages.Deutsch: { return "Möchten Sie den Typ der Arbeit beschreiben?"; }
                    case AvailableLanguages.Swedish: { return "Vill du specificera typ av jobb?"; }
                    case AvailableLanguages.Danish: { return "Ønsker du at specificere type arbejde?"; }
                    case AvailableLanguages.Dutch: { return "Graafinstelling invoeren?"; }
                    case AvailableLanguages.Suomi:    {return "Aseta kaivuuasetukset?";} 
                    case AvailableLanguages.Czech:    {return "Nastavit kopací nastavení?";} 
                    case AvailableLanguages.Espanol:    {return "¿Establecer ajustes de excavación?";} 
                    case AvailableLanguages.French:    {return "Définissez paramètres de travail?";} 
                    case AvailableLanguages.Italian:    {return "seleziona settaggi di scavo";} 
                    case AvailableLanguages.Russian:    {return "Установить настройки копания?";} 
                    case AvailableLanguages.Turkish:    {return "kazı ayarları ayarlansınmı?";} 
                    case AvailableLanguages.Polish:    {return "U¿yæ ustawieñ kopania?";} 
                    case AvailableLanguages.Korean:    {return "굴착 세팅을 설정 할 까요";} 
                }  return "Set digging settings?";} }

        // ********************************************************************
        public string Digging_QuestionUseOldDiggingSetFirstPart { get { switch (SelectedLanguage)
                {
                    // First part of the prompt about reusing earlier settings. Its English text
                    // matches Digging_QuestionUseOldDiggingSettings below, yet the Norwegian,
                    // German, Swedish and Danish texts differ: here they ask about earlier
                    // settings, there about settings from the previous job. A caller that swaps
                    // one property for the other sees no change in English but a different prompt
                    // in those four languages.
                    case AvailableLanguages.Norwegian:  { return "Bruk tidligere innstillinger?"; } 
                    case AvailableLanguages.English:   { return "Use previous settings?"; } 
                    case AvailableLanguages.Deutsch: { return "Frühere Einstellungen verwenden?"; }
                    case AvailableLanguages.Swedish: { return "Använd föregående inställningar?"; }
                    case AvailableLanguages.Danish: { return "Brug tidligere indstillinger?"; }
                    case AvailableLanguages.Dutch: { return "Vorige instellingen gebruiken?"; }
                    case AvailableLanguages.Suomi:    {return "Käytä aikaisempia asetuksia?";} 
                    case AvailableLanguages.Czech:    {return "Použit předchazející nastavení?";} 
                    case AvailableLanguages.Espanol:    {return "¿Usar ajustes anteriores?";} 
                    case AvailableLanguages.French:    {return "Utilisez paramètres précédents?";} 
                    case AvailableLanguages.Italian:    {return "Uso i settaggi precedenti?";} 
                    case AvailableLanguages.Russian:    {return "Использовать предыдущие настройки?";} 
                    case AvailableLanguages.Turkish:    {return "oncekı ayarlar kullanılsınmı?";} 
                    case AvailableLanguages.Polish:    {return "Czy u¿yæ wczeœniejszych ustawieñ?";} 
                    case AvailableLanguages.Korean:    {return "이전 세팅을 사용 할 까요?";} 
                }  return "Use previous settings?";} }

        // ********************************************************************
        public string Digging_QuestionUseOldDiggingSettings { get { switch (SelectedLanguage)
                {
                    // Prompt about reusing the settings of the previous job. All fifteen listed
                    // languages return a literal, so the English fallback after the switch serves
                    // only a SelectedLanguage value outside these labels. Dutch, Suomi, Czech,
                    // Spanish and Korean return the same text as
                    // Digging_QuestionUseOldDiggingSetFirstPart above.
                    case AvailableLanguages.Norwegian:  { return "Bruk innstillinger fra forrige jobb?"; } 
                    case AvailableLanguages.English:   { return "Use previous settings?"; } 
                    case AvailableLanguages.Deutsch: { return "Einstellungen von letztem Job verwenden?"; }
                    case AvailableLanguages.Swedish: { return "Använd inställningarna från föregående jobb?"; }
                    case AvailableLanguages.Danish: { return "Brug indstillingen fra forrige job?"; }
                    case AvailableLanguages.Dutch: { return "Vorige instellingen gebruiken?"; }
                    case AvailableLanguages.Suomi:    {return "Käytä aikaisempia asetuksia?";} 
                    case AvailableLanguages.Czech:    {return "Použit předchazející nastavení?";} 
                    case AvailableLanguages.Espanol:    {return "¿Usar ajustes anteriores?";} 
                    case AvailableLanguages.French:    {return "Utilisez les paramètres précédents";} 
                    case AvailableLanguages.Italian:    {return "usa precedenti settaggi ?";} 
                    case AvailableLanguages.Russian:    {return "Использовать предыдущие установки?";} 
                    case AvailableLanguages.Turkish:    {return "onceki ayarlar kullanılsınmı?";} 
                    case AvailableLanguages.Polish:    {return "Czy u¿yæ poprzednich ustawieñ?";} 
                    case AvailableLanguages.Korean:    {return "이전 세팅을 사용 할 까요?";} 
                }  return "Use previous settings?";} }

        // ********************************************************************
        public string Digging_Reference { get { switch (SelectedLanguage)
                {
                    // Short reference label. French, Polish and Korean have no case here, so for
                    // them the switch matches nothing and the English fallback is returned; the
                    // same happens for any value not listed. Norwegian and Danish return an
                    // identical literal. With Suomi or Czech selected, this property shows the
                    // same text as Digging_ReferenceMode further down.
                    case AvailableLanguages.Norwegian:  { return "Referer"; } 
                    case AvailableLanguages.English:   { return "Reference"; } 
                    case AvailableLanguages.Deutsch:  { return "Bezug"; }
                    case AvailableLanguages.Swedish: { return "Referera"; }
                    case AvailableLanguages.Danish: { return "Referer"; }
                    case AvailableLanguages.Dutch: { return "Referentie"; }
                    case AvailableLanguages.Suomi:    {return "Referenssi";} 
                    case AvailableLanguages.Czech:    {return "Referenční";} 
                    case AvailableLanguages.Espanol:    {return "Referencia";} 
                    case AvailableLanguages.Italian:    {return "riferimen";} 
                    case AvailableLanguages.Russian:    {return "Репер";} 
                    case AvailableLanguages.Turkish:    {return "Referans";} 
                }  return "Reference";} }

        // ********************************************************************
        public string Digging_ReferenceBucket { get { switch (SelectedLanguage)
                {
                    // Label for the reference point used with the bucket. Its English text is
                    // longer than that of Digging_ReferencePoint, which returns the single English
                    // word. Norwegian, German, Swedish and Danish return identical literals in
                    // both properties, so choosing between the two changes the screen mainly in
                    // English and the languages whose texts differ. All fifteen listed languages
                    // return here.
                    case AvailableLanguages.Norwegian:  { return "Fastmerke"; } 
                    case AvailableLanguages.English:   { return "Point of reference"; } 
                    case AvailableLanguages.Deutsch:  { return "Vermessungspunkt"; }
                    case AvailableLanguages.Swedish: { return "Fixpunkt"; }
                    case AvailableLanguages.Danish: { return "Fastmærke"; }
                    case AvailableLanguages.Dutch: { return "Referentiepunt"; }
                    case AvailableLanguages.Suomi:    {return "Referenssipiste";} 
                    case AvailableLanguages.Czech:    {return "Referenční bod";} 
                    case AvailableLanguages.Espanol:    {return "Pto. de referencia";} 
                    case AvailableLanguages.French:    {return "Point de référence";} 
                    case AvailableLanguages.Italian:    {return "punto di riferimento";} 
                    case AvailableLanguages.Russian:    {return "Точка опоры";} 
                    case AvailableLanguages.Turkish:    {return "referans noktası";} 
                    case AvailableLanguages.Polish:    {return "Punkt referencyjny";} 
                    case AvailableLanguages.Korean:    {return "기준 포인트";} 
                }  return "Point of reference";} }

        // ********************************************************************
        public string Digging_referenceHeightBucket { get { switch (SelectedLanguage)
                {
                    // Label for the elevation of the bench or fixed mark. Thirteen listed
                    // languages return their own text.
                    case AvailableLanguages.Norwegian:  { return "Kotehøyde fastmerke"; } 
                    case AvailableLanguages.English:   { return "Bench elevation"; } 
                    case AvailableLanguages.Deutsch:  { return "Höhenreferenz Punkt"; }
                    case AvailableLanguages.Swedish: { return "Plushöjd fixpunkt"; }
                    // Danish breaks here, and Polish does further down, so both reach the English
                    // return after the switch. A break case gives the same result as a language
                    // with no case at all; only a return placed in its block changes what that
                    // language shows.
                    case AvailableLanguages.Danish: break;
                    case AvailableLanguages.Dutch: { return "Hoogte (Z) in NAP of TAW"; }
                    case AvailableLanguages.Suomi:    {return "Korkeuden referenssipiste";} 
                    case AvailableLanguages.Czech:    {return "Výška lavičky";} 
                    case AvailableLanguages.Espanol:    {return "Altitud ref.vertical";} 
                    case AvailableLanguages.French:    {return "hauteur de banc";} 
                    case AvailableLanguages.Italian:    {return "elevazione del banco";} 
                    case AvailableLanguages.Russian:    {return "Высота стола";} 
                    case AvailableLanguages.Turkish:    {return "banket yuksekligi";} 
                    case AvailableLanguages.Polish:    break;
                    case AvailableLanguages.Korean:    {return "BM 표고";} 
                }  return "Bench elevation";} }

        // ********************************************************************
        public string Digging_ReferenceHeightGround { get { switch (SelectedLanguage)
                {
                    // Label for the reference height of the digging depth. Case labels in a C#
                    // switch are matched by value, not by position, so Russian sitting last has no
                    // effect on which text is chosen. Reordering these lines changes nothing as
                    // long as no label repeats.
                    case AvailableLanguages.Norwegian:  { return "Kotehøyde gravedybde"; } 
                    case AvailableLanguages.English:   { return "Reference height digging depth"; } 
                    case AvailableLanguages.Deutsch:  { return "Höhenreferenz Grabtiefe"; }
                    case AvailableLanguages.Swedish: { return "Plushöjd färdig botten"; }
                    case AvailableLanguages.Danish: break;
                    case AvailableLanguages.Dutch: { return "Referentiehoogte graafdiepte"; }
                    case AvailableLanguages.Suomi:    {return "Kaivuusyvyyden referenssipiste";} 
                    case AvailableLanguages.Czech:    {return "Referenční výška kopací hloubky";} 
                    case AvailableLanguages.Espanol:    {return "Profundidad excavación altura ref.";} 
                    case AvailableLanguages.French:    {return "Hauteur de réference à creuser";} 
                    case AvailableLanguages.Italian:    {return "riferimento altezza dello scavo";} 
                    case AvailableLanguages.Turkish:    {return "kazı derinlik referans uzunlugu";} 
                    case AvailableLanguages.Polish:    {return "Referencja";} 
                    case AvailableLanguages.Korean:    {return "기준";} 
                    // Russian breaks, so selecting it yields the English text from the return
                    // after the switch, as Danish does above.
                    case AvailableLanguages.Russian:    break;
                }  return "Reference height digging depth";} }

        // ********************************************************************
        public string Digging_referenceHeightlaser { get { switch (SelectedLanguage)
                {
                    // Label for the laser's reference height. Danish and Polish break and receive
                    // the English text; the other thirteen listed languages return their own
                    // literal.
                    case AvailableLanguages.Norwegian:  { return "Kotehøyde laser"; } 
                    case AvailableLanguages.English:   { return "Reference height laser"; } 
                    case AvailableLanguages.Deutsch:  { return "Höhenreferenz Laser"; }
                    case AvailableLanguages.Swedish: { return "Plushöjd laser"; }
                    case AvailableLanguages.Danish: break;
                    case AvailableLanguages.Dutch: { return "Referentiehoogte laserlijn"; }
                    case AvailableLanguages.Suomi:    {return "Laserin korkeuden referenssipiste";} 
                    case AvailableLanguages.Czech:    {return "Referencní výška laseru";} 
                    case AvailableLanguages.Espanol:    {return "Altura ref.láser";} 
                    case AvailableLanguages.French:    {return "Hauteur de référence du laser";} 
                    case AvailableLanguages.Italian:    {return "riferimento altezza del laser";} 
                    case AvailableLanguages.Russian:    {return "Опорная высота лазера";} 
                    case AvailableLanguages.Turkish:    {return "referans uzunluk lazeri";} 
                    case AvailableLanguages.Polish:    break;
                    case AvailableLanguages.Korean:    {return "기준 표고 레이저";} 
                }  return "Reference height laser";} }

        // ********************************************************************
        public string Digging_ReferenceHeightNotSet { get { switch (SelectedLanguage)
                {
                    // Message shown when no reference height is set. Every one of the fifteen
                    // listed languages returns here, so the English fallback applies only to an
                    // unlisted SelectedLanguage value.
                    case AvailableLanguages.Norwegian:  { return "Referansehøyde ikke satt"; } 
                    case AvailableLanguages.English:   { return "Reference height not set"; } 
                    case AvailableLanguages.Deutsch:  { return "Bezugshöhe nicht eingestellt"; }
                    case AvailableLanguages.Swedish: { return "Referenshöjd inte angiven"; }
                    case AvailableLanguages.Danish: { return "Referance højden er ikke indstillet"; }
                    case AvailableLanguages.Dutch: { return "Referentiehoogte niet ingevoerd"; }
                    case AvailableLanguages.Suomi:    {return "Referenssikorkeutta ei asetettu";} 
                    case AvailableLanguages.Czech:    {return "Referenční výška neuložena";} 
                    case AvailableLanguages.Espanol:    {return "Altura de referencia no establecida.";} 
                    case AvailableLanguages.French:    {return "Pas de hauteur de référence";} 
                    case AvailableLanguages.Italian:    {return "altezza di riferimento non settata";} 
                    case AvailableLanguages.Russian:    {return "Опорная высота не установлена";} 
                    case AvailableLanguages.Turkish:    {return "referans uzunlugu ayarlı degil";} 
                    case AvailableLanguages.Polish:    {return "Brak widoku wysokoœci od powierzchni";} 
                    case AvailableLanguages.Korean:    {return "기준 높이가 설정되지 않았습니다";} 
                }  return "Reference height not set";} }

        // ********************************************************************
        public string Digging_ReferenceLaser { get { switch (SelectedLanguage)
                {
                    // Short laser label. Only Spanish, Russian, Turkish and Korean have texts of
                    // their own. Norwegian, English, German and the other languages without a case
                    // receive the English word from the final return, as do the three that break
                    // below. Because that fallback doubles as the English text, there is no
                    // separate English case to keep in step with it.
                    case AvailableLanguages.Espanol:    {return "Láser";} 
                    case AvailableLanguages.Russian:    {return "Лазер";} 
                    case AvailableLanguages.Turkish:    {return "Lazer";} 
                    case AvailableLanguages.Korean:    {return "레이저";} 
                    // French, Italian and Polish break instead of returning, which gives the same
                    // result as leaving them out: the switch ends and the English return runs.
                    // Writing a return in place of break is enough to give any of them its own
                    // text.
                    case AvailableLanguages.French:    break;
                    case AvailableLanguages.Italian:    break;
                    case AvailableLanguages.Polish:    break;
                }  return "Laser";} }

        // ********************************************************************
        public string Digging_ReferenceLength { get { switch (SelectedLanguage)
                {
                    // Length label. Fifteen languages return here. The English case and the
                    // fallback return the same word, so the fallback is reached only for a value
                    // outside these labels.
                    case AvailableLanguages.Norwegian:  { return "Lengde"; } 
                    case AvailableLanguages.English:   { return "Length"; } 
                    case AvailableLanguages.Deutsch:  { return "Länge"; }
                    case AvailableLanguages.Swedish: { return "Längd"; }
                    case AvailableLanguages.Danish: { return "Længde"; }
                    case AvailableLanguages.Dutch: { return "Lengte"; }
                    case AvailableLanguages.Suomi:    {return "Pituus";} 
                    case AvailableLanguages.Czech:    {return "Délka";} 
                    case AvailableLanguages.Espanol:    {return "Longitud";} 
                    case AvailableLanguages.French:    {return "Longueur";} 
                    case AvailableLanguages.Italian:    {return "lunghezza";} 
                    case AvailableLanguages.Russian:    {return "Длина";} 
                    case AvailableLanguages.Turkish:    {return "uzunluk";} 
                    case AvailableLanguages.Polish:    {return "D³ugoœæ";} 
                    case AvailableLanguages.Korean:    {return "길이";} 
                }  return "Length";} }

        // ********************************************************************
        public string Digging_ReferenceMode { get { switch (SelectedLanguage)
                {
                    // Label for the reference mode. It differs from Digging_Reference above in two
                    // ways: French, Polish and Korean have their own texts here, and the
                    // Norwegian, Swedish and Danish texts are spelled differently. The two
                    // properties therefore show different words in those languages, even though
                    // both return the same English text.
                    case AvailableLanguages.Norwegian:  { return "Referanse"; } 
                    case AvailableLanguages.English:   { return "Reference"; } 
                    case AvailableLanguages.Deutsch:  { return "Bezug"; }
                    case AvailableLanguages.Swedish: { return "Referens"; }
                    case AvailableLanguages.Danish: { return "Referance"; }
                    case AvailableLanguages.Dutch: { return "Referentie"; }
                    case AvailableLanguages.Suomi:    {return "Referenssi";} 
                    case AvailableLanguages.Czech:    {return "Referenční";} 
                    case AvailableLanguages.Espanol:    {return "Referencia,";} 
                    case AvailableLanguages.French:    {return "Référence";} 
                    case AvailableLanguages.Italian:    {return "riferimento";} 
                    case AvailableLanguages.Russian:    {return "Репер";} 
                    case AvailableLanguages.Turkish:    {return "Referans";} 
                    case AvailableLanguages.Polish:    {return "Referencja";} 
                    case AvailableLanguages.Korean:    {return "기준";} 
                }  return "Reference";} }

        // ********************************************************************
        public string Digging_ReferencePoint { get { switch (SelectedLanguage)
                {
                    // Reference point label. French has its own case here, but Polish and Korean
                    // have none. Those two get the English text from the final return, which is
                    // the same word as the English case.
                    case AvailableLanguages.Norwegian:  { return "Fastmerke"; } 
                    case AvailableLanguages.English:   { return "Reference"; } 
                    case AvailableLanguages.Deutsch:  { return "Vermessungspunkt"; }
                    case AvailableLanguages.Swedish: { return "Fixpunkt"; }
                    case AvailableLanguages.Danish: { return "Fastmærke"; }
                    case AvailableLanguages.Dutch: { return "Referentie"; }
                    case AvailableLanguages.Suomi:    {return "Referenssipisteestä";} 
                    case AvailableLanguages.Czech:    {return "Referenční";} 
                    case AvailableLanguages.Espanol:    {return "Referencia.";} 
                    case AvailableLanguages.French:    {return "Référence";} 
                    case AvailableLanguages.Italian:    {return "riferimento";} 
                    case AvailableLanguages.Russian:    {return "Репер";} 
                    case AvailableLanguages.Turkish:    {return "Referans";} 
                }  return "Reference";} }

        // ********************************************************************
        public string Digging_ReferencePointToTargetLine { get { switch (SelectedLanguage)
                {
                    // Label for the height from the reference point to the plane. Russian breaks
                    // and receives the English text; the remaining fourteen listed languages
                    // return their own literal.
                    case AvailableLanguages.Norwegian:  { return "Fastmerke til planhøyde"; } 
                    case AvailableLanguages.English:   { return "Reference point to plane height"; } 
                    case AvailableLanguages.Deutsch:  { return "Vermessungspunkt für Höhe Ebene"; }
                    case AvailableLanguages.Swedish: { return "Fixpunkt till mark"; }
                    case AvailableLanguages.Danish: { return "Fastmærke til planhøjde"; }
                    case AvailableLanguages.Dutch: { return "Referentie punt tot vlakhoogte"; }
                    case AvailableLanguages.Suomi:    {return "Referenssipisteestä tason korkeuteen";} 
                    case AvailableLanguages.Czech:    {return "Referenční bod s výškou pro rovinu";} 
                    case AvailableLanguages.Espanol:    {return "Altura desde pto.referencia a plano.";} 
                    case AvailableLanguages.French:    {return "Point de réference à la hauteur du plan";} 
                    case AvailableLanguages.Italian:    {return "punto di riferimento per altezza del piano";} 
                    case AvailableLanguages.Russian:    break;
                    case AvailableLanguages.Turkish:    {return "duzlem yuksekligine referans noktası";} 
                    case AvailableLanguages.Polish:    {return "Referencja";} 
                    case AvailableLanguages.Korean:    {return "기준";} 
                }  return "Reference point to plane height";} }

        // ********************************************************************
        public string Digging_Refline { get { switch (SelectedLanguage)
                {
                    // Reference line label. Danish breaks and so shows the English text. Korean is
                    // listed before Turkish and Polish, which makes no difference because the
                    // switch matches by value, not by order.
                    case AvailableLanguages.Norwegian:  { return "Referanselinje"; } 
                    case AvailableLanguages.English:   { return "Reference line"; } 
                    case AvailableLanguages.Deutsch:  { return "Referenzlinie"; }
                    case AvailableLanguages.Swedish: { return "Referenslinje"; }
                    case AvailableLanguages.Danish: break;
                    case AvailableLanguages.Dutch: { return "Referentie lijn"; }
                    case AvailableLanguages.Suomi:    {return "Referenssilinja";} 
                    case AvailableLanguages.Czech:    {return "Referenční linka";} 
                    case AvailableLanguages.Espanol:    {return "Línea de referencia";} 
                    case AvailableLanguages.French:    {return "Ligne de référence";} 
                    case AvailableLanguages.Italian:    {return "linea di riferimento";} 
                    case AvailableLanguages.Russian:    {return "Опорная линия";} 
                    case AvailableLanguages.Korean:    {return "기준 라인";} 
                    case AvailableLanguages.Turkish:    {return "referans hattı";} 
                    case AvailableLanguages.Polish:    {return "Linia referencyjna";} 
                }  return "Reference line";} }
    }
}
