/*
 * Maps the current SelectedLanguage to fixed prompt and label text for the digging screens. The
 * texts cover heights from a reference point or laser plane to profile, trench and wall features,
 * plus tolerance, canal and wall floor lengths and trench wall grade. Every property is a
 * read-only getter that walks an if/else-if chain of equality tests against AvailableLanguages
 * values and returns the literal of the first match. Nothing is stored here, and each read checks
 * SelectedLanguage again, so the text follows a language change on the next read. When no branch
 * matches, each getter returns an English literal identical to its English branch.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterDiggingHeight_Profile_Bucket
            {
            // Returns one of sixteen string literals: fifteen per-language texts or the final
            // fallback. Nothing is cached, so the same instance yields different text once
            // SelectedLanguage changes.
            get
            {
                // Each test compares against a single value, so at most one branch can match, and
                // the order only decides how many comparisons run. For example, Swedish fails the
                // Norwegian, English and Deutsch tests and matches on the fourth.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Høyde fra fastmerke til start profil";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Vertical distance from reference point to profile bottom";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Höhe von Vermessungspunkt bis Profilanfang";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Höjd fixpunkt till profilkant";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Højde fra fastmærke til profil start";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Afstand refpunt tot voet talud";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Korkeus referenssipisteestä profiilin reunalle";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Svislá vzdálenost z referenčního bodu do dna profilu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Dist.vertical desde punto de ref. a fondo de perfil";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Distance verticale du point de référence au profil bas";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "distanza verticale dal profilo di scavo";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "기준 포인트에서 프로파일 바닥까지 연직 높이";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "referans noktasından profil altına dikey uzaklık";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Pionowa odległość od punktu odniesienia do dna profilu";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Вертикальное расстояние от опорной точки до нижней части профиля";

                // Reached for any SelectedLanguage without a branch above, and it repeats the
                // English text, so an unlisted language shows English. Because this return ends
                // the getter, a new language needs its branch added before this line.
                return "Vertical distance from reference point to profile bottom";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterDiggingHeight_Profile_Laser
        {
            // Has the same structure and the same fifteen languages as
            // Digging_EnterDiggingHeight_Profile_Bucket. The English text names the laser plane,
            // rather than the reference point, as the level the distance starts from.
            get
            {
                // Trace for Dutch: the Norwegian, English, Deutsch, Swedish and Danish tests fail
                // and the sixth returns the Dutch text. Russian, the last branch, needs fifteen
                // comparisons.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Høyde fra laserplan til profilbunn";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Vertical distance from laser plane to profile bottom";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Höhe von Laserebene bis Profilboden";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Laserhöjd över profilbotten";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Højde fra rotationslaser til profilbund";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Afstand laserlijn tot voet talud";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Korkeus lasertasosta profiilin reunalle";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Svislá vzdálenost z laserové výšky do dna profilu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Dist.vertical desde plano láser a fondo de perfil";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Distance verticale du laser au profil bas";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "distanza verticale del laser dal profilo di scavo";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "레이저 평면부터 프로파일 바닥까지 연직 높이";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "lazer duzlemden profil altına dikey uzaklık";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Pionowa odległość od lasera odniesienia do dna profilu";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Вертикальное расстояние от лазерной плоскости до дна профиля";

                // This literal equals the English branch text. Editing only one of them would give
                // English users and unlisted languages different wording for the same prompt.
                return "Vertical distance from laser plane to profile bottom";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterDiggingHeight_Trench_Bucket
        {
            // Covers fourteen languages. Turkish has no branch in this chain, unlike the profile
            // and wall height prompts, so Turkish users receive the English text from the final
            // return.
            get
            {
                // Korean is followed directly by Polish here. With SelectedLanguage set to Polish,
                // twelve comparisons fail and the thirteenth returns the Polish text.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Høyde fra fastmerke til grøftebunn";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Vertical distance from reference point to trench bottom";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Höhe von Vermessungspunkt bis Grabenboden";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Höjd fixpunkt till rörschaktsbotten";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Højde fra fastmærke til grøftbund";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Afstand refpunt tot voet sleuf";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Korkeus referenssipisteestä ojan pohjalle";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Svislá vzdálenost z referenčního bodu do dna výkopu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Dist.vertical desde punto de ref. al fondo de zanja";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Distance verticale du point de référence au fond de la tranchée";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "distanza verticale dal fondo dello scavo";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "기준 포인트에서 트렌치 바닥까지 연직 높이";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Pionowa odległość od punktu odniesienia do dna rowu";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Вертикальное расстояние от опорной точки до дна траншеи";

                // Reached by Turkish and by any other value without a branch; the text is the same
                // as the English branch.
                return "Vertical distance from reference point to trench bottom";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterDiggingHeight_Trench_Laser
        {
            // Has the same fourteen languages as Digging_EnterDiggingHeight_Trench_Bucket, also
            // without Turkish. The English text measures from the laser plane to the trench
            // bottom.
            get
            {
                // The order matches the other height prompts. Russian is the fourteenth and last
                // test, so a language without a branch costs fourteen failed comparisons before
                // the fallback.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Høyde fra laserplan til grøftebunn";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Vertical distance from laser plane to trench bottom";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Höhe von Laserebene bis Grabenboden";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Laserhöjd över rörschaktsbotten";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Højde fra rotationslaser til grøftbund";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Afstand laserlijn tot voet sleuf";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Korkeus lasertasosta ojan pohjalle";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Svislá vzdálenost z laserové výšky do dna výkopu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Dist.vertical desde plano láser a fondo de zanja";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Distance vertical du laser au fond de la tranchée";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "distanza verticale del laser dal fondo dello scavo";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "레이저 평면부터 트렌치 바닥까지 연직 높이";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Pionowa odległość od lasera odniesienia do dna rowu";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Вертикальное расстояние от лазерной плоскости до дна траншеи";

                // Returned for Turkish as well as for unlisted values, since this chain has no
                // Turkish branch. The wording is the English branch text.
                return "Vertical distance from laser plane to trench bottom";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterDiggingHeight_Wall_Bucket
        {
            // Covers fifteen languages including Turkish. The English text here names the wall
            // top, while the laser counterpart's English text names the wall start, so the two
            // properties hold separate wording rather than one sentence with a swapped start
            // level.
            get
            {
                // With SelectedLanguage set to Turkish, twelve tests fail and the thirteenth
                // returns the Turkish text. Polish and Russian follow it in the chain.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Høyde fra fastmerke til start voll";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Vertical distance from reference point to wall top";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Höhe von Vermessungspunkt bis Wallanfang";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Höjd fixpunkt till vallfot";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Højde fra fastmærke til vold start";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Afstand refpunt tot top dijk";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Korkeus referenssipisteestä seinämän alempaan aloituskohtaan";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Svislá vzdálenost z referenčního bodu do stropu válu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Dist.vertical desde punto de ref. a coronación muro";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Distance verticale du point de reference au haut du mur";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "distanza verticale dal punto di riferimento alla sommità del muro";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "기준 포인트에서 측벽 상단까지 연직 높이";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "referans noktasından duvar ustune dikey uzaklık";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Pionowa odległość od punktu odniesienia do początku wału";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Вертикальное расстояние от опорной точки до верха стены";

                // Fallback for values without a branch; it matches the English text word for word,
                // so the two must change together to stay consistent.
                return "Vertical distance from reference point to wall top";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterDiggingHeight_Wall_Laser
        {
            // The expression SelectedLanguage is evaluated again in every test, up to fifteen
            // times per call, rather than being read once into a local.
            get
            {
                // Example: Espanol fails eight tests, Norwegian through Czech, and returns on the
                // ninth. Unlisted values pass all fifteen tests and reach the fallback.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Høyde fra laserplan til starten av vollen";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Vertical distance from laser plane to wall start";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Höhe von Laserebene bis Wallanfang";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Laserhöjd över vallfot";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Højde fra rotationslaser til vold start";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Afstand laserlijn tot voet dijk";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Korkeus lasertasosta seinämän aloitukseen";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Svisla vzdálenost z laserové výšky do stropu válu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Dist.vertical desde plano láser a inicio muro";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Distance verticale du laser au début du mur";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "distanza verticale dal laser al punto di partenza del muro";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "레이저 평면부터 측벽 시작부까지 연직 높이";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "lazer duzlemden duvar baslangıcına dikey uzaklık";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Pionowa odległość od lasera odniesienia do początku wału";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Вертикальное расстояние от лазерной плоскости до начала стены";

                // The English wall-start text is returned for any value that none of the fifteen
                // branches matched.
                return "Vertical distance from laser plane to wall start";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterDiggingTolerance
        {
            // Returns a short label instead of a sentence-length prompt. Fourteen languages have
            // branches and Czech is absent, so Czech falls through to the English fallback.
            get
            {
                // Turkish is tested after Russian here, which differs from the order in the
                // reference-point and laser-plane prompts. Because each test is an exact equality,
                // moving a branch changes only the comparison count, never the result.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Arbeidsområde";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Tolerance";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Arbeitsbereich";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Arbetsområde";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Arbejdsområde";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Graaftolerantie (Hulplijnen libelle)";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Tolerenassi";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Tolerancia";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Tolérance";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "tolleranze";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "제한값";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Tolerancja";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Рабочая зона";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "Tolerans";

                // Reached for Czech and for any other unlisted value; the result equals the
                // English branch text.
                return "Tolerance";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterHeightCanalFloor
        {
            // Has fifteen branches including Czech and Turkish, with Turkish tested last. Unlike
            // the reference-point and laser-plane prompts, the English text names no starting
            // level, only the canal floor.
            get
            {
                // Trace for Turkish: all fourteen earlier tests fail and the fifteenth, the final
                // else-if before the fallback, returns the Turkish text.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Høyde til kanalbunn";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Vertical distance to canal floor";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Höhe bis Kanalboden";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Höjd till dikesbotten";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Højden til kanal bund";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Afstand tot bodem kanaal";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Korkeus kanaalin pohjalle";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Svislá vzdálenost k patru svahu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Dist.vertical al fondo del canal.";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Distance vertical au canal";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "distanza verticale dal piano del canale";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "수로 바닥까지 깊이";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Odległość pionowa do dna kanału";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Вертикальное расстояние до низа канала";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "kanal tabanına dikey uzaklık";

                // Any language missing from the fifteen branches above receives this English text,
                // identical to the English branch.
                return "Vertical distance to canal floor";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterHeightProfileBottom
        {
            // Uses the same fifteen-language chain as Digging_EnterHeightCanalFloor, with Turkish
            // also tested last. Only the returned texts differ.
            get
            {
                // Espanol is the ninth test. Its text ends with a period that the English text
                // lacks, as do the Spanish entries of the canal, profile top and wall height
                // prompts, so punctuation differs by language.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Høyde fra start profil til profilbunn";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Vertical distance to profile floor";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Höhe von Profilanfang bis Profilboden";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Höjd profilkrön till profilbotten";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Højden fra profil start til profil bund";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Afstand tot bodem talud";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Korkeus profiilin pohjalle";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Svislá vzdálenost k patru profilu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Dist.vertical al fondo del perfil.";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Distance verticale du talus au sol";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "distanza averticale dal profilo del piano";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "프로파일 바닥까지 깊이";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Odległość pionowa do dna profilu";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Вертикальное расстояние до низа профиля";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "profil tabanına dikey uzaklık";

                // The English profile-floor text serves as the default when SelectedLanguage
                // matches none of the branches.
                return "Vertical distance to profile floor";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterHeightProfileTop
        {
            // Paired with Digging_EnterHeightProfileBottom: it has the same branches in the same
            // order but returns text about the profile top instead of the profile floor.
            get
            {
                // With SelectedLanguage set to Korean, eleven tests fail and the twelfth returns
                // the Korean text. Polish, Russian and Turkish are checked after it.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Høyde fra start profil til profiltopp";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Vertical distance to profile top";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Höhe von Profilanfang bis Profilspitze";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Höjd profilbotten till profilkrön";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Højden fra profil start til profil top";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Afstand tot top talud";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Korkeus profiilin yläosaan";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Svislá vzdálenost na vrch profilu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Dist.vertical al inicio del perfil.";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Distance verticale au haut du talus";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "distanza verticale dal profilo superiore";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "프로파일 상단까지 높이";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Odległość pionowa do góry profilu";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Вертикальное расстояние до верха профиля";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "profil tavanına dikey uzaklık";

                // Unmatched values end here and get the English profile-top text, the same literal
                // the English branch returns.
                return "Vertical distance to profile top";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterHeightWallFloor
        {
            // Has fifteen branches with Turkish last, like the other EnterHeight properties. The
            // English branch and the fallback both refer to the wall top.
            get
            {
                // Example: Danish, the fifth test, returns its text after four failed comparisons.
                // Norwegian needs only one.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Høyde til toppen av vollen";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Vertical distance to wall top";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Höhe bis Wallspitze";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Höjd till vallkrön";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Højden til toppen af vold";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Hoogte vd dijk";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Korkeus seinämän yläosaan";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Svislá vzdálenost k vrchu válu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Dist.vertical a coronación muro.";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Distance verticale au haut du mur";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "distanza verticale dalla cima del muro";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "측벽 상단까지 높이";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Odległość pionowa do góry wału";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Вертикальное расстояние до верха насыпи";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "duvar ustune dikey uzaklık";

                // Default English wall-top text; any new language added as a branch must come
                // before this return to take effect.
                return "Vertical distance to wall top";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterLengthCanalFloor
        {
            // Returns a label for a length rather than a height. The English branch and the
            // fallback end with a colon, while the Swedish, Danish, Suomi, French, Italian,
            // Russian and Turkish texts have none, so the trailing punctuation depends on the
            // language.
            get
            {
                // Deutsch is the third test: Norwegian and English fail, and the German text is
                // returned with its colon.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Lengde av kanalbunn:";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Length canal floor:";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Länge des Kanalbodens:";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Längd dikesbotten";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Længden af kanalbund";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Bodembreedte van het kanaal:";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Kanaalin pohjan leveys";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Délka patra průplavu:";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Longitud fondo canal:";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Longueur de la canal au sol";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "lunghezza del piano del canale";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "수로 바닥 길이:";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Długość kanału:";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Длина низа канала";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "kanal tabanı uzunlugu";

                // Ends with a colon like the English branch, so unlisted languages get the
                // colon-terminated form.
                return "Length canal floor:";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterLengthWallFloor
        {
            // Follows Digging_EnterLengthCanalFloor branch for branch, and the same seven
            // languages lack a trailing colon. Its texts concern the length of the wall top.
            get
            {
                // Polish, the thirteenth test, returns after twelve failed comparisons; Russian
                // and Turkish follow it.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Lengde topp av voll:";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Length wall top:";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Länge Wallspitze:";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Längd valltopp";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Længden på toppen af vold";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Kruinbreedte van de dijk:";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Seinämän yläosan pituus";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Délka vrchu válu:";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Longitud coronación muro:";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "Longueur du haut du mur";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "lunghezza parte sup. del muro";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "측벽 상단 길이:";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Długość wału:";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Длина верха насыпи";
                else if (SelectedLanguage == AvailableLanguages.Turkish)
                    return "duvar ustu uzunlugu";

                // The English wall-top length label with its colon is returned whenever none of
                // the fifteen branches matched.
                return "Length wall top:";
            }
        }

        /// <summary>
        /// Text is returned based on selected language
        /// </summary>
        public string Digging_EnterTrenchWallGrade
        {
            // Has fourteen branches. Turkish has no entry in this chain, although the neighbouring
            // EnterHeight and EnterLength properties test for it, so Turkish gets the English
            // fallback here.
            get
            {
                // Czech is the eighth test and Russian the fourteenth and last. A value that fails
                // all fourteen tests reaches the fallback.
                if (SelectedLanguage == AvailableLanguages.Norwegian)
                    return "Fall på grøftevegger";
                else if (SelectedLanguage == AvailableLanguages.English)
                    return "Trench wall grade";
                else if (SelectedLanguage == AvailableLanguages.Deutsch)
                    return "Gefälle an Grabenwänden";
                else if (SelectedLanguage == AvailableLanguages.Swedish)
                    return "Fall på rörschaktskanter";
                else if (SelectedLanguage == AvailableLanguages.Danish)
                    return "Fald på grøftevæggene";
                else if (SelectedLanguage == AvailableLanguages.Dutch)
                    return "Hellingshoek wand van sleuf";
                else if (SelectedLanguage == AvailableLanguages.Suomi)
                    return "Ojan seinämän kaade";
                else if (SelectedLanguage == AvailableLanguages.Czech)
                    return "Uhel svahu vykopu";
                else if (SelectedLanguage == AvailableLanguages.Espanol)
                    return "Pendiente muro de zanja";
                else if (SelectedLanguage == AvailableLanguages.French)
                    return "pente de la paroi";
                else if (SelectedLanguage == AvailableLanguages.Italian)
                    return "pendenza parete trincea";
                else if (SelectedLanguage == AvailableLanguages.Korean)
                    return "트렌치 측벽 구배";
                else if (SelectedLanguage == AvailableLanguages.Polish)
                    return "Pochylenie ściany rowu";
                else if (SelectedLanguage == AvailableLanguages.Russian)
                    return "Уклон стены траншеи";

                // Returned for Turkish and for every other value without a branch; it is the same
                // text as the English branch.
                return "Trench wall grade";
            }
        }
    }
}
