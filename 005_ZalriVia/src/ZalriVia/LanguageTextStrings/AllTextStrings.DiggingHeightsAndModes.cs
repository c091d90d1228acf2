/*
 * Supplies the user-facing text for digging setup screens: warnings for values not yet entered,
 * prompts for the vertical distance to each kind of target, names of the job modes, and labels for
 * machine position, machine view and trench width. Each read-only property switches on the
 * instance's enumAvailableLanguages value and returns the literal for that language. Any language
 * without a case drops out of the switch to an English return placed after it. Nothing is stored
 * or cached and no getter writes state, so the properties can be read in any order, and reading
 * one again after the language value changes gives the text for the new language.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.LanguageTextStrings
{
    /// <summary>
    /// All translatable text strings of ZalriVia
    /// </summary>
    internal partial class AllTextStrings
    {
        /// <summary>
        /// Label for the colour-change action. Thirteen languages have a case here; Polish and
        /// Korean do not. For either of them the switch ends without a match and the English
        /// "Change colour" after it is returned, although most other getters in this class have
        /// their own Polish and Korean text.
        /// </summary>
        internal string Digging_ChangeColor
        {
            // The lookup runs on every read, so callers always get text for whatever language
            // value is current at that moment, with no refresh step needed after a language
            // switch.
            get
            {
                // Every case returns straight away, so no break statements are needed. Control
                // reaches the line after the switch only when the current language has no case.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Změnit barvy");
                    case AvailableLanguages.English:
                        return ("Change colour");

                    case AvailableLanguages.Norwegian:
                        return ("Fargevarsel");

                    case AvailableLanguages.Swedish:
                        return ("Färger");
                    case AvailableLanguages.Danish:
                        return ("Farvevarsel");
                    case AvailableLanguages.Deutsch:
                        return ("Farbhinweis");
                    case AvailableLanguages.Dutch:
                        return ("Verander kleur");
                    case AvailableLanguages.Suomi:
                        return ("Vaihda väri");
                    case AvailableLanguages.Espanol:
                        return ("Cambios de color");
                    case AvailableLanguages.French:
                        return ("Changer couleur");
                    case AvailableLanguages.Italian:
                        // The Italian literal begins with a space and is returned exactly as
                        // written. Nothing in this class trims it, so a caller that measures,
                        // aligns or compares this label gets that space as well.
                        return (" cambia colore");
                    case AvailableLanguages.Russian:
                        return ("Изменить цвет");
                    case AvailableLanguages.Turkish:
                        return ("renk degistir");

                }
                // Fallback for languages without a case. It repeats the English case text word for
                // word. A change to the English wording has to be made both here and in the
                // English case, or English and the unlisted languages will show different labels.
                return ("Change colour");
            }
        }

        /// <summary>
        /// Warning shown when no digging settings have been entered. Fifteen languages have a case,
        /// Polish and Korean among them, so only a language value outside those fifteen reaches the
        /// English line after the switch.
        /// </summary>
        internal string Digging_DiggingSettingsNotSet
        {
            get
            {
                // Same lookup pattern as the colour label: each case returns directly and there is
                // no default branch inside the switch.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Nastavení hrabání neuloženo");
                    case AvailableLanguages.English:
                        return ("Digging settings not set");

                    case AvailableLanguages.Norwegian:
                        return ("Graveinnstillinger ikke satt");

                    case AvailableLanguages.Swedish:
                        return ("Grävinställningar inte angivna");
                    case AvailableLanguages.Danish:
                        return ("Graveindstillingen er ikke indstillet");
                    case AvailableLanguages.Deutsch:
                        return ("Grabeinstellungen nicht eingestellt");
                    case AvailableLanguages.Dutch:
                        // The Dutch literal ends with a space, and the French and Italian literals
                        // below begin with one. All three are returned unchanged, so the string
                        // lengths differ from the visible words.
                        return ("Graafinstellingen niet ingevoerd ");
                    case AvailableLanguages.Suomi:
                        return ("Kaivuu asetuksia ei asetettu");
                    case AvailableLanguages.Espanol:
                        return ("Ajustes de excavación no establecidos.");
                    case AvailableLanguages.French:
                        return (" travail non paramétré");
                    case AvailableLanguages.Italian:
                        return (" modalità di scavo non settata");
                    case AvailableLanguages.Russian:
                        return ("Установки копания не установлены");
                    case AvailableLanguages.Turkish:
                        return ("Kazı ayarları ayarlı degil");
                    case AvailableLanguages.Polish:
                        return ("Brak ustawień trybu kopania");

                    case AvailableLanguages.Korean:
                        return ("굴착 세팅이 설정되지 않았습니다");
                }
                // Fallback for any language value without a case. It matches the English case, so
                // the two must be edited together to keep English and the fallback identical.
                return ("Digging settings not set");
            }
        }

        /// <summary>
        /// Warning shown when no reference height has been stored. The same fifteen languages as
        /// the settings warning have a case here.
        /// </summary>
        internal string Digging_ReferenceHeightNotSet
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Referenční výška neuložena");
                    case AvailableLanguages.English:
                        return ("Reference height not set");

                    case AvailableLanguages.Norwegian:
                        return ("Referansehøyde ikke satt");

                    case AvailableLanguages.Swedish:
                        return ("Referenshöjd inte angiven");
                    case AvailableLanguages.Danish:
                        return ("Referance højden er ikke indstillet");
                    case AvailableLanguages.Deutsch:
                        return ("Bezugshöhe nicht eingestellt");
                    case AvailableLanguages.Dutch:
                        return ("Refhoogte niet ingevoerd");
                    case AvailableLanguages.Suomi:
                        return ("Referenssikorkeutta ei asetettu");
                    case AvailableLanguages.Espanol:
                        return ("Altura de referencia no establecida.");
                    case AvailableLanguages.French:
                        return ("Pas de hauteur de référence");
                    case AvailableLanguages.Italian:
                        // The Italian literal has a leading space and a run of trailing spaces. It
                        // is returned as written, so any fixed-width layout or text comparison
                        // sees the full padded length.
                        return (" altezza di riferimento non settata           ");
                    case AvailableLanguages.Russian:
                        return ("Опорная высота не установлена");
                    case AvailableLanguages.Turkish:
                        return ("referans uzunlugu ayarlı degil");
                    case AvailableLanguages.Polish:
                        return ("Brak widoku wysokości od powierzchni");

                    case AvailableLanguages.Korean:
                        return ("기준 높이가 설정되지 않았습니다");
                }
                // Fallback equal to the English case. If the English wording changes, update both
                // lines.
                return ("Reference height not set");
            }
        }



        /// <summary>
        /// Prompt for the vertical distance from a reference point to the target line in the plane
        /// job, going by the English text. The property names pair each job shape (Plane, Trench,
        /// Profile, Canal, Wall) with a Bucket and a Laser variant. In every pair shown here the
        /// Bucket text measures from a reference point and the Laser text measures from the laser
        /// plane. Fifteen languages have a case here.
        /// </summary>
        internal string Digging_EnterDiggingHeight_Plane_Bucket
        {
            get
            {
                // This getter and the ones after it read enumAvailableLanguages without the this
                // qualifier. It is the same instance member the earlier getters read, so the
                // lookup behaves the same way.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Svislá vzdálenost z referenčniho bodu do cílové linie");
                    case AvailableLanguages.English:
                        return ("Vertical distance from reference point to targetline");

                    case AvailableLanguages.Norwegian:
                        return ("Høyde fra fastmerke til gravedybde");

                    case AvailableLanguages.Swedish:
                        return ("Höjd fixpunkt till färdig yta");
                    case AvailableLanguages.Danish:
                        return ("Højde fra fastmærke til gravebybden");
                    case AvailableLanguages.Deutsch:
                        return ("Höhe von Vermessungspunkt bis Grabtiefe");
                    case AvailableLanguages.Dutch:
                        return ("Refpunt->graafdiepte (hoogte)");
                    case AvailableLanguages.Suomi:
                        return ("Korkeus referenssipisteestä kohteeseen");
                    case AvailableLanguages.Espanol:
                        return ("Dist.vertical desde punto ref. a línea obj.");
                    case AvailableLanguages.French:
                        return ("Distance verticale du point de référence à la ligne");
                    case AvailableLanguages.Italian:
                        return (" distanza verticale dal punto di riferimento al targhet");
                    case AvailableLanguages.Russian:
                        return ("Вертикальное расстояние от опорной точки до линии профиля");
                    case AvailableLanguages.Turkish:
                        return ("referans noktasından hedef hatta dikey uzaklık.");
                    case AvailableLanguages.Polish:
                        return ("Pionowa odległość od punktu odniesienia do powierzcni");

                    case AvailableLanguages.Korean:
                        return ("기준 포인트에서 타겟 라인까지의 수직 높이");
                }
                // Fallback equal to the English case. Languages without a case get this English
                // prompt.
                return ("Vertical distance from reference point to targetline");
            }
        }

        /// <summary>
        /// Laser-plane counterpart of the plane prompt. It asks for the distance from the laser
        /// plane, not from a reference point, to the target line. It has cases for the same fifteen
        /// languages as the Bucket variant, so the two prompts fall back for the same languages.
        /// </summary>
        internal string Digging_EnterDiggingHeight_Plane_Laser
        {
            get
            {
                // Same direct-return switch; a language value not listed reaches the English
                // return below.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Svislá vzdálenost z laserové výšky do cilové linie");
                    case AvailableLanguages.English:
                        return ("Vertical distance from laser plane to targetline");

                    case AvailableLanguages.Norwegian:
                        return ("Høyde fra laserplan til gravedybde");

                    case AvailableLanguages.Swedish:
                        return ("Laserhöjd över färdig yta");
                    case AvailableLanguages.Danish:
                        return ("Højde fra rotationslaser til gravedybden");
                    case AvailableLanguages.Deutsch:
                        return ("Höhe von Laserebene bis Grabtiefe");
                    case AvailableLanguages.Dutch:
                        return ("Laserlijn->graafdiepte (hoogte)");
                    case AvailableLanguages.Suomi:
                        return ("Korkeus lasertasosta kohteeseen");
                    case AvailableLanguages.Espanol:
                        return ("Dist.vertical desde plano láser a línea obj.");
                    case AvailableLanguages.French:
                        return ("Distance verticale du laser à la ligne");
                    case AvailableLanguages.Italian:
                        return (" distanza verticale dal laser al targhet");
                    case AvailableLanguages.Russian:
                        // The Russian literal begins with a space, unlike the Russian text in the
                        // Bucket variant. It is returned unchanged.
                        return (" Вертикальное расстояние от лазерной плоскости до линии профиля");
                    case AvailableLanguages.Turkish:
                        return ("lazer duzlemden hedef hatta dikey uzaklık");
                    case AvailableLanguages.Polish:
                        return ("Pionowa odległość od lasera do powierzcni");

                    case AvailableLanguages.Korean:
                        return ("레이저에서 타겟 라인까지의 수직 높이");
                }
                // Fallback equal to the English case. Keep the two in step when editing.
                return ("Vertical distance from laser plane to targetline");
            }
        }

        /// <summary>
        /// Prompt for the vertical distance from a reference point to the bottom of a trench.
        /// Turkish has no case in this getter. A Turkish setting therefore gets the English prompt
        /// here, while the Plane, Profile, Canal and Wall prompts return Turkish text. Fourteen
        /// languages have a case.
        /// </summary>
        internal string Digging_EnterDiggingHeight_Trench_Bucket
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Svislá vzdálenost z referenčního bodu do dna výkopu");
                    case AvailableLanguages.English:
                        return ("Vertical distance from reference point to trench bottom");

                    case AvailableLanguages.Norwegian:
                        return ("Høyde fra fastmerke til grøftebunn");

                    case AvailableLanguages.Swedish:
                        return ("Höjd fixpunkt till rörschaktsbotten");
                    case AvailableLanguages.Danish:
                        return ("Højde fra fastmærke til grøftbund");
                    case AvailableLanguages.Deutsch:
                        return ("Höhe von Vermessungspunkt bis Grabenboden");
                    case AvailableLanguages.Dutch:
                        return ("Refpunt->sleufbodem (hoogte)");
                    case AvailableLanguages.Suomi:
                        // The Finnish literal ends with a space and is returned as written.
                        return ("Korkeus referenssipisteestä ojan pohjalle ");
                    case AvailableLanguages.Espanol:
                        return ("Dist.vertical desde punto de ref. al fondo de zanja");
                    case AvailableLanguages.French:
                        return ("Distance verticale du point de référence au fond de la tranchée");
                    case AvailableLanguages.Italian:
                        return (" distanza verticale dal fondo dello scavo ");
                    case AvailableLanguages.Russian:
                        return ("Вертикальное расстояние от опорной точки до дна траншеи");
                    case AvailableLanguages.Polish:
                        return ("Pionowa odległość od punktu odniesienia do dna rowu");

                    case AvailableLanguages.Korean:
                        return ("기준 포인트에서 트렌치 바닥까지 연직 높이");
                }
                // Fallback for languages without a case, Turkish included. It matches the English
                // case, so edits to one belong in the other.
                return ("Vertical distance from reference point to trench bottom");
            }
        }

        /// <summary>
        /// Laser-plane counterpart of the trench prompt: distance from the laser plane to the
        /// trench bottom. Like its Bucket pair it has no Turkish case, so Turkish also gets English
        /// here. Fourteen languages have a case.
        /// </summary>
        internal string Digging_EnterDiggingHeight_Trench_Laser
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Svislá vzdálenost z laserové výšky do dna výkopu");
                    case AvailableLanguages.English:
                        return ("Vertical distance from laser plane to trench bottom");

                    case AvailableLanguages.Norwegian:
                        return ("Høyde fra laserplan til grøftebunn");

                    case AvailableLanguages.Swedish:
                        return ("Laserhöjd över rörschaktsbotten");
                    case AvailableLanguages.Danish:
                        return ("Højde fra rotationslaser til grøftbund");
                    case AvailableLanguages.Deutsch:
                        return ("Höhe von Laserebene bis Grabenboden");
                    case AvailableLanguages.Dutch:
                        return ("Laserlijn->sleufbodem (hoogte)");
                    case AvailableLanguages.Suomi:
                        return ("Korkeus lasertasosta ojan pohjalle");
                    case AvailableLanguages.Espanol:
                        return ("Dist.vertical desde plano láser a fondo de zanja");
                    case AvailableLanguages.French:
                        return ("Distance vertical du laser au fond de la tranchée");
                    case AvailableLanguages.Italian:
                        // The Italian literal has leading and trailing spaces, returned without
                        // trimming.
                        return (" distanza verticale del laser dal fondo dello scavo ");
                    case AvailableLanguages.Russian:
                        return ("Вертикальное расстояние от лазерной плоскости до дна траншеи");
                    case AvailableLanguages.Polish:
                        return ("Pionowa odległość od lasera odniesienia do dna rowu");

                    case AvailableLanguages.Korean:
                        return ("레이저 평면부터 트렌치 바닥까지 연직 높이");
                }
                // Fallback equal to the English case. Turkish and any other unlisted language get
                // this text.
                return ("Vertical distance from laser plane to trench bottom");
            }
        }

        /// <summary>
        /// Prompt for the vertical distance from a reference point to the bottom of a profile. All
        /// fifteen languages used by the fuller getters have a case, Turkish included, so only
        /// values outside that set reach the English fallback.
        /// </summary>
        internal string Digging_EnterDiggingHeight_Profile_Bucket
        {
            get
            {
                // Same direct-return switch as the other distance prompts.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Svislá vzdálenost z referenčního bodu do dna profilu");
                    case AvailableLanguages.English:
                        return ("Vertical distance from reference point to profile bottom");

                    case AvailableLanguages.Norwegian:
                        return ("Høyde fra fastmerke til start profil");

                    case AvailableLanguages.Swedish:
                        return ("Höjd fixpunkt till profilkant");
                    case AvailableLanguages.Danish:
                        return ("Højde fra fastmærke til profil start");
                    case AvailableLanguages.Deutsch:
                        return ("Höhe von Vermessungspunkt bis Profilanfang");
                    case AvailableLanguages.Dutch:
                        return ("Refpunt->taludbodem (hoogte)");
                    case AvailableLanguages.Suomi:
                        return ("Korkeus referenssipisteestä profiilin reunalle");
                    case AvailableLanguages.Espanol:
                        return ("Dist.vertical desde punto de ref. a fondo de perfil");
                    case AvailableLanguages.French:
                        return ("Distance verticale du point de référence au profil bas");
                    case AvailableLanguages.Italian:
                        return (" distanza verticale dal profilo di scavo");
                    case AvailableLanguages.Russian:
                        return ("Вертикальное расстояние от опорной точки до нижней части профиля");
                    case AvailableLanguages.Turkish:
                        return ("referans noktasından profil altına dikey uzaklık");
                    case AvailableLanguages.Polish:
                        return ("Pionowa odległość od punktu odniesienia do dna profilu");

                    case AvailableLanguages.Korean:
                        return ("기준 포인트에서 프로파일 바닥까지 연직 높이");
                }
                // Fallback equal to the English case. Both lines need the same edit if the wording
                // changes.
                return ("Vertical distance from reference point to profile bottom");
            }
        }

        /// <summary>
        /// Laser-plane counterpart of the profile prompt, with the same fifteen language cases as
        /// its Bucket pair.
        /// </summary>
        internal string Digging_EnterDiggingHeight_Profile_Laser
        {
            get
            {
                // Each case returns at once; there is no shared code after the cases except the
                // fallback.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Svislá vzdálenost z laserové výšky do dna profilu");
                    case AvailableLanguages.English:
                        return ("Vertical distance from laser plane to profile bottom");

                    case AvailableLanguages.Norwegian:
                        return ("Høyde fra laserplan til profilbunn");

                    case AvailableLanguages.Swedish:
                        return ("Laserhöjd över profilbotten");
                    case AvailableLanguages.Danish:
                        return ("Højde fra rotationslaser til profilbund");
                    case AvailableLanguages.Deutsch:
                        return ("Höhe von Laserebene bis Profilboden");
                    case AvailableLanguages.Dutch:
                        return ("Laserlijn->taludbodem (hoogte)");
                    case AvailableLanguages.Suomi:
                        return ("Korkeus lasertasosta profiilin reunalle");
                    case AvailableLanguages.Espanol:
                        return ("Dist.vertical desde plano láser a fondo de perfil");
                    case AvailableLanguages.French:
                        return ("Distance verticale du laser au profil bas");
                    case AvailableLanguages.Italian:
                        return (" distanza verticale del laser dal profilo di scavo ");
                    case AvailableLanguages.Russian:
                        return ("Вертикальное расстояние от лазерной плоскости до дна профиля");
                    case AvailableLanguages.Turkish:
                        return ("lazer duzlemden profil altına dikey uzaklık");
                    case AvailableLanguages.Polish:
                        return ("Pionowa odległość od lasera odniesienia do dna profilu");

                    case AvailableLanguages.Korean:
                        return ("레이저 평면부터 프로파일 바닥까지 연직 높이");
                }
                // Fallback equal to the English case.
                return ("Vertical distance from laser plane to profile bottom");
            }
        }

        /// <summary>
        /// Prompt for the vertical distance from a reference point to the bottom of a canal, with
        /// fifteen language cases. Its laser-plane pair appears after the wall prompt below.
        /// Property order in the file has no effect, because each property is reached by name.
        /// </summary>
        internal string Digging_EnterDiggingHeight_Canal_Bucket
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Svislá vzdálenost z referenčního bodu do dna průplavu");
                    case AvailableLanguages.English:
                        return ("Vertical distance from reference point to canal bottom");

                    case AvailableLanguages.Norwegian:
                        return ("Høyde fra fastmerke til start kanal");

                    case AvailableLanguages.Swedish:
                        return ("Höjd fixpunkt till dikeskant");

                    case AvailableLanguages.Danish:
                        return ("Højde fra fastmærke til kanal start");
                    case AvailableLanguages.Deutsch:
                        return ("Höhe von Vermessungspunkt bis Kanalanfang");
                    case AvailableLanguages.Dutch:
                        return ("Refpunt->kanaalbodem (hoogte)");
                    case AvailableLanguages.Suomi:
                        return ("Korkeus referenssipisteestä kanaalin reunalle");
                    case AvailableLanguages.Espanol:
                        return ("Dist.vertical desde punto de ref. a fondo de canal");
                    case AvailableLanguages.French:
                        return ("Distance verticale du point de référence au canal bas");
                    case AvailableLanguages.Italian:
                        return (" distanza verticale dal punto di riferimento al fondo del canale");
                    case AvailableLanguages.Russian:
                        return ("Вертикальное расстояние от опорной точки до дна канала");
                    case AvailableLanguages.Turkish:
                        return ("referans noktasından kanal altına dikey uzaklık");
                    case AvailableLanguages.Polish:
                        return ("Pionowa odległość od punktu odniesienia do dna kanału");

                    case AvailableLanguages.Korean:
                        return ("기준 포인트에서 수로 바닥까지 연직 높이");
                }
                // Fallback equal to the English case. Keep them identical.
                return ("Vertical distance from reference point to canal bottom");
            }
        }

        /// <summary>
        /// Prompt for the vertical distance from a reference point to the top of a wall, per the
        /// English text. It has fifteen language cases, and its laser-plane pair is the last of the
        /// distance prompts.
        /// </summary>
        internal string Digging_EnterDiggingHeight_Wall_Bucket
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Svislá vzdálenost z referenčního bodu do stropu válu");
                    case AvailableLanguages.English:
                        return ("Vertical distance from reference point to wall top");

                    case AvailableLanguages.Norwegian:
                        return ("Høyde fra fastmerke til start voll");

                    case AvailableLanguages.Swedish:
                        return ("Höjd fixpunkt till vallfot");
                    case AvailableLanguages.Danish:
                        return ("Højde fra fastmærke til vold start");
                    case AvailableLanguages.Deutsch:
                        return ("Höhe von Vermessungspunkt bis Wallanfang");
                    case AvailableLanguages.Dutch:
                        return ("Refpunt->top wand (hoogte)");
                    case AvailableLanguages.Suomi:
                        return ("Korkeus referenssipisteestä seinämän alempaan aloituskohtaan");
                    case AvailableLanguages.Espanol:
                        return ("Dist.vertical desde punto de ref. a coronación muro ");
                    case AvailableLanguages.French:
                        return ("Distance verticale du point de reference au haut du mur");
                    case AvailableLanguages.Italian:
                        // The Italian literal is padded with spaces at both ends and is returned
                        // unchanged.
                        return (" distanza verticale dal punto di riferimento alla sommità del muro ");
                    case AvailableLanguages.Russian:
                        return ("Вертикальное расстояние от опорной точки до верха стены");
                    case AvailableLanguages.Turkish:
                        return ("referans noktasından duvar ustune dikey uzaklık");
                    case AvailableLanguages.Polish:
                        return ("Pionowa odległość od punktu odniesienia do początku wału");

                    case AvailableLanguages.Korean:
                        return ("기준 포인트에서 측벽 상단까지 연직 높이");
                }
                // Fallback equal to the English case. An edit to the English wording must be
                // repeated here.
                return ("Vertical distance from reference point to wall top");
            }
        }

        /// <summary>
        /// Laser-plane counterpart of the canal prompt. Italian has no case in this getter, so an
        /// Italian setting gets the English prompt here while the canal Bucket prompt returns
        /// Italian text. Fourteen languages have a case.
        /// </summary>
        internal string Digging_EnterDiggingHeight_Canal_Laser
        {
            get
            {
                // Same direct-return switch; Italian and any other unlisted value fall through to
                // the return below.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Svisla vzdálenost z laserové výšky do dna průplavu");
                    case AvailableLanguages.English:
                        return ("Vertical distance from laser plane to canal bottom");

                    case AvailableLanguages.Norwegian:
                        return ("Høyde fra laserplan til start kanal");

                    case AvailableLanguages.Swedish:
                        return ("Laserhöjd över dikeskant");

                    case AvailableLanguages.Danish:
                        return ("højde fra rotationslaser til kanal start");
                    case AvailableLanguages.Deutsch:
                        return ("Höhe von Laserebene bis Kanalanfang");
                    case AvailableLanguages.Dutch:
                        return ("Laserlijn->kanaalbodem (hoogte)");
                    case AvailableLanguages.Suomi:
                        return ("Korkeus lasertasosta kanaalin reunalle");
                    case AvailableLanguages.Espanol:
                        return ("Dist.vertical desde plano láser a fondo de canal");
                    case AvailableLanguages.French:
                        return ("Distance verticale du laser au canal bas");
                    case AvailableLanguages.Russian:
                        return ("Вертикальное расстояние от лазерной плоскости до дна канала");
                    case AvailableLanguages.Turkish:
                        return ("lazer duzlemden kanal altına dikey uzaklık");
                    case AvailableLanguages.Polish:
                        return ("Pionowa odległość od lasera odniesienia do dna kanału");

                    case AvailableLanguages.Korean:
                        return ("레이저 평면부터 추로 바닥까지 연직 높이");
                }
                // Fallback for languages without a case, Italian included. It matches the English
                // case.
                return ("Vertical distance from laser plane to canal bottom");
            }
        }

        /// <summary>
        /// Laser-plane prompt for the wall job. Its English text and fallback both end in "wall
        /// start", while the Bucket variant's English ends in "wall top". They are separate
        /// literals, so changing one pair does not change the other. Fifteen languages have a case.
        /// </summary>
        internal string Digging_EnterDiggingHeight_Wall_Laser
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Svisla vzdálenost z laserové výšky do stropu válu");
                    case AvailableLanguages.English:
                        return ("Vertical distance from laser plane to wall start");

                    case AvailableLanguages.Norwegian:
                        return ("Høyde fra laserplan til starten av vollen");

                    case AvailableLanguages.Swedish:
                        return ("Laserhöjd över vallfot");
                    case AvailableLanguages.Danish:
                        return ("Højde fra rotationslaser til vold start");
                    case AvailableLanguages.Deutsch:
                        // The German literal ends with a space and is returned as written.
                        return ("Höhe von Laserebene bis Wallanfang ");
                    case AvailableLanguages.Dutch:
                        return ("Laserlijn->beginpunt wand (hoogte)");
                    case AvailableLanguages.Suomi:
                        return ("Korkeus lasertasosta seinämän aloitukseen");
                    case AvailableLanguages.Espanol:
                        return ("Dist.vertical desde plano láser a inicio muro");
                    case AvailableLanguages.French:
                        return ("Distance verticale du laser au début du mur");
                    case AvailableLanguages.Italian:
                        return (" distanza verticale dal laser al punto di partenza del muro ");
                    case AvailableLanguages.Russian:
                        return ("Вертикальное расстояние от лазерной плоскости до начала стены");
                    case AvailableLanguages.Turkish:
                        return ("lazer duzlemden duvar baslangıcına dikey uzaklık");
                    case AvailableLanguages.Polish:
                        return ("Pionowa odległość od lasera odniesienia do początku wału");

                    case AvailableLanguages.Korean:
                        return ("레이저 평면부터 측벽 시작부까지 연직 높이");
                }
                // Fallback equal to the English case here, "wall start" wording included.
                return ("Vertical distance from laser plane to wall start");
            }
        }

        /// <summary>
        /// Prompt asking the user to pick a job type; the English text ends with a colon. Thirteen
        /// languages have a case. Polish and Korean do not, so they get the English prompt. The
        /// shorter mode label below does have Polish and Korean text.
        /// </summary>
        internal string Digging_Mode
        {
            get
            {
                // Direct-return switch; languages without a case reach the English return after
                // it.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Vyberte typ práce:");

                    case AvailableLanguages.English:
                        return ("Select type of job:");

                    case AvailableLanguages.Norwegian:
                        return ("Velg type arbeid");

                    case AvailableLanguages.Swedish:
                        return ("Välj typ av jobb");
                    case AvailableLanguages.Danish:
                        return ("Vælge type arbejde");
                    case AvailableLanguages.Deutsch:
                        return ("Typ der Arbeit wählen");
                    case AvailableLanguages.Dutch:
                        return ("Selecteer type werk:");
                    case AvailableLanguages.Suomi:
                        return ("Valitse työtyyppi");
                    case AvailableLanguages.Espanol:
                        return ("Seleccione tipo de trabajo:");
                    case AvailableLanguages.French:
                        return ("Selectionnez le type de travail:");
                    case AvailableLanguages.Italian:
                        // The Italian literal has spaces on both sides and no colon, and it is
                        // returned as written.
                        return (" seleziona tipo di lavoro ");
                    case AvailableLanguages.Russian:
                        return ("Выберите тип работы");
                    case AvailableLanguages.Turkish:
                        return ("Is tipi secimi");
                }
                // Fallback equal to the English case, colon included.
                return ("Select type of job:");
            }
        }

        /// <summary>
        /// Short label for the current digging mode. Fifteen languages have a case, Polish and
        /// Korean among them. Whether the text ends in a colon varies by language: English, Czech,
        /// Norwegian, German, Spanish, French, Polish and Korean have one, and the others do not.
        /// </summary>
        internal string Digging_JustMode
        {
            get
            {
                // Same direct-return switch; unlisted language values reach the English return.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Mod hrabání:");

                    case AvailableLanguages.English:
                        return ("Digging mode:");

                    case AvailableLanguages.Norwegian:
                        return ("Type arbeid:");

                    case AvailableLanguages.Swedish:
                        return ("Typ av jobb");
                    case AvailableLanguages.Danish:
                        return ("Type arbejde");
                    case AvailableLanguages.Deutsch:
                        return ("Typ der Arbeit:");
                    case AvailableLanguages.Dutch:
                        return ("Graaf modus");
                    case AvailableLanguages.Suomi:
                        return ("Kaivuutapa");
                    case AvailableLanguages.Espanol:
                        return ("Modo excavación:");
                    case AvailableLanguages.French:
                        return ("Mode travail:");
                    case AvailableLanguages.Italian:
                        return (" modalità di scavo ");
                    case AvailableLanguages.Russian:
                        return ("Режим копания");
                    case AvailableLanguages.Turkish:
                        return ("kazı modu");

                    case AvailableLanguages.Polish:
                        return ("Tryb kopania:");

                    case AvailableLanguages.Korean:
                        return ("굴착 모드:");
                }
                // Fallback equal to the English case. Keep the two identical when editing.
                return ("Digging mode:");
            }
        }

        /// <summary>
        /// Label for creating a new mode. Fifteen languages have a case here.
        /// </summary>
        internal string Digging_NewMode
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Nový mod");

                    case AvailableLanguages.English:
                        return ("New mode");

                    case AvailableLanguages.Norwegian:
                        return ("Ny type arbeid");

                    case AvailableLanguages.Swedish:
                        return ("Ny typ av jobb");

                    case AvailableLanguages.Danish:
                        return ("Ny type arbejde");
                    case AvailableLanguages.Deutsch:
                        return ("Neuer Typ Arbeit");
                    case AvailableLanguages.Dutch:
                        return ("Nieuwe modus");
                    case AvailableLanguages.Suomi:
                        return ("Uusi tapa");
                    case AvailableLanguages.Espanol:
                        return ("Nuevo modo");
                    case AvailableLanguages.French:
                        return ("Nouveau mode");
                    case AvailableLanguages.Italian:
                        return (" nuovo modo ");
                    case AvailableLanguages.Russian:
                        return ("Новый режим");
                    case AvailableLanguages.Turkish:
                        return ("yeni mod");
                    case AvailableLanguages.Polish:
                        // The Polish literal ends with a space and is returned unchanged.
                        return ("Nowa praca ");

                    case AvailableLanguages.Korean:
                        return ("신규 모드");
                }
                // Fallback equal to the English case.
                return ("New mode");
            }
        }

        /// <summary>
        /// Label for positioning the excavator. Fifteen languages have a case, so only language
        /// values outside that set reach the English return.
        /// </summary>
        internal string Digging_MoveMachine
        {
            get
            {
                // Direct-return switch like the others; no text is combined or formatted.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Pozice bagru");

                    case AvailableLanguages.English:
                        return ("Position excavator");

                    case AvailableLanguages.Norwegian:
                        return ("Posisjon gravemaskin");

                    case AvailableLanguages.Swedish:
                        return ("Placering grävmaskin");

                    case AvailableLanguages.Danish:
                        return ("Position gravemaskinen");
                    case AvailableLanguages.Deutsch:
                        return ("Position Bagger");
                    case AvailableLanguages.Dutch:
                        return ("Positie van de graafmachine");
                    case AvailableLanguages.Suomi:
                        return ("Kaivinkoneen sijainti");
                    case AvailableLanguages.Espanol:
                        return ("Posición excavadora");
                    case AvailableLanguages.French:
                        return ("Position pelle");
                    case AvailableLanguages.Italian:
                        return ("posizione escavatore ");
                    case AvailableLanguages.Russian:
                        return ("Положение экскаватора");
                    case AvailableLanguages.Turkish:
                        return ("ekskavatoru yerlestir");
                    case AvailableLanguages.Polish:
                        return ("Pozycja Koparki");

                    case AvailableLanguages.Korean:
                        return ("굴삭기 위치");

                }
                // Fallback equal to the English case. An edit to one should be repeated in the
                // other.
                return ("Position excavator");
            }
        }

        /// <summary>
        /// Label for the excavator's appearance or view choice, going by the English text. Fifteen
        /// languages have a case.
        /// </summary>
        internal string Digging_SelectMachine
        {
            get
            {
                // Each case returns its literal directly.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Vzhled bagru");

                    case AvailableLanguages.English:
                        return ("Excavator look");

                    case AvailableLanguages.Norwegian:
                        return ("Utseende gravemaskin");

                    case AvailableLanguages.Swedish:
                        return ("Utseende grävmaskin");

                    case AvailableLanguages.Danish:
                        return ("Udseende gravemaskinen");
                    case AvailableLanguages.Deutsch:
                        return ("Aussehen Bagger");
                    case AvailableLanguages.Dutch:
                        return ("Graafmachine aanzicht");
                    case AvailableLanguages.Suomi:
                        return ("Kaivinkoneen muoto");
                    case AvailableLanguages.Espanol:
                        return ("Aspecto excavadora");
                    case AvailableLanguages.French:
                        return ("Comparer pelle");
                    case AvailableLanguages.Italian:
                        // The Italian literal has leading and trailing spaces and is returned
                        // without trimming.
                        return (" vista escavatore ");
                    case AvailableLanguages.Russian:
                        return ("Вид экскаватора");
                    case AvailableLanguages.Turkish:
                        return ("ekskavator bakısı");
                    case AvailableLanguages.Polish:
                        return ("Widok koparki");

                    case AvailableLanguages.Korean:
                        return ("굴삭기 시야");
                }
                // Fallback equal to the English case.
                return ("Excavator look");
            }
        }

        /// <summary>
        /// Label for the trench width entry. Turkish has no case here, the same as in the two
        /// trench distance prompts. A Turkish setting therefore sees English for every
        /// trench-related text in this file while the mode names stay in Turkish. Fourteen
        /// languages have a case.
        /// </summary>
        internal string Digging_EnterTrenchWidth
        {
            get
            {
                // Direct-return switch; Turkish and any other unlisted value reach the return
                // below.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Šířka výkopu");

                    case AvailableLanguages.English:
                        return ("Trench Width");

                    case AvailableLanguages.Norwegian:
                        return ("Bredde på grøfta");

                    case AvailableLanguages.Swedish:
                        return ("Bredd på rörschakten");

                    case AvailableLanguages.Danish:
                        return ("Bredde på grøft");
                    case AvailableLanguages.Deutsch:
                        return ("Breite des Grabens");
                    case AvailableLanguages.Dutch:
                        return ("Sleuf breedte");
                    case AvailableLanguages.Suomi:
                        return ("Ojan leveys");
                    case AvailableLanguages.Espanol:
                        return ("Ancho zanja");
                    case AvailableLanguages.French:
                        return ("Largeur de tranchée");
                    case AvailableLanguages.Italian:
                        return (" larghezza di scavo ");
                    case AvailableLanguages.Russian:
                        return ("Ширина траншеи");
                    case AvailableLanguages.Polish:
                        return ("Szerokość wykopu");

                    case AvailableLanguages.Korean:
                        return ("트렌치 폭");
                }
                // Fallback for languages without a case, Turkish included. It matches the English
                // case.
                return ("Trench Width");
            }
        }

        /// <summary>
        /// Name of the level mode. Fifteen languages have a case. Norwegian and Swedish return the
        /// same word but keep separate cases, so either one can be reworded without affecting the
        /// other.
        /// </summary>
        internal string Digging_ModeLevel
        {
            get
            {
                // Same direct-return switch as the other mode names.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Rovina");

                    case AvailableLanguages.English:
                        return ("Level");

                    case AvailableLanguages.Norwegian:
                        return ("Plan");

                    case AvailableLanguages.Swedish:
                        return ("Plan");

                    case AvailableLanguages.Danish:
                        return ("Lige");
                    case AvailableLanguages.Deutsch:
                        return ("Ebene");
                    case AvailableLanguages.Dutch:
                        return ("Niveau");
                    case AvailableLanguages.Suomi:
                        return ("Taso");
                    case AvailableLanguages.Espanol:
                        return ("Nivelado");
                    case AvailableLanguages.French:
                        return ("Niveau");
                    case AvailableLanguages.Italian:
                        return (" livello ");
                    case AvailableLanguages.Russian:
                        return ("Ровная местность");
                    case AvailableLanguages.Turkish:
                        return ("seviye");
                    case AvailableLanguages.Polish:
                        return ("Płaszczyzna");

                    case AvailableLanguages.Korean:
                        return ("레벨링");
                }
                // Fallback equal to the English case.
                return ("Level");
            }
        }

        /// <summary>
        /// Name of the single-grade mode. Fifteen languages have a case, and Norwegian and Swedish
        /// again share identical text in separate cases.
        /// </summary>
        internal string Digging_ModeSingleGrade
        {
            get
            {
                // Each case returns directly; nothing is computed from the grade itself.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Nakloněná rovina");

                    case AvailableLanguages.English:
                        return ("Single grade");

                    case AvailableLanguages.Norwegian:
                        return ("Enfall");

                    case AvailableLanguages.Swedish:
                        return ("Enfall");

                    case AvailableLanguages.Danish:
                        return ("Etfald");
                    case AvailableLanguages.Deutsch:
                        return ("Einfachgefälle");
                    case AvailableLanguages.Dutch:
                        return ("Enkel-afschot");
                    case AvailableLanguages.Suomi:
                        return ("Yksi kaade");
                    case AvailableLanguages.Espanol:
                        return ("Pendiente simple");
                    case AvailableLanguages.French:
                        return ("Simple pente");
                    case AvailableLanguages.Italian:
                        return (" singolo piano ");
                    case AvailableLanguages.Russian:
                        return ("Одиночный уклон");
                    case AvailableLanguages.Turkish:
                        return ("tek tesviye");
                    case AvailableLanguages.Polish:
                        return ("Pojedyńczy Spadek");

                    case AvailableLanguages.Korean:
                        return ("단일 구배");
                }
                // Fallback equal to the English case. Keep both in step.
                return ("Single grade");
            }
        }

        /// <summary>
        /// Name of the dual-grade mode, with fifteen language cases.
        /// </summary>
        internal string Digging_ModeDualGrade
        {
            get
            {
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return ("Dvojte nakloněná rovina");

                    case AvailableLanguages.English:
                        return ("Dual grade");

                    case AvailableLanguages.Norwegian:
                        return ("Tofall");

                    case AvailableLanguages.Swedish:
                        return ("Tvåfall");

                    case AvailableLanguages.Danish:
                        // The Danish literal ends with a space and is returned as written.
                        return ("Tofald ");
                    case AvailableLanguages.Deutsch:
                        return ("Knickgefälle");
                    case AvailableLanguages.Dutch:
                        return ("Dubbel-afschot");
                    case AvailableLanguages.Suomi:
                        return ("Kaksoiskaade");
                    case AvailableLanguages.Espanol:
                        return ("Pendiente doble");
                    case AvailableLanguages.French:
                        return ("double pentes");
                    case AvailableLanguages.Italian:
                        return (" doppio piano ");
                    case AvailableLanguages.Russian:
                        return ("Двойной уклон");
                    case AvailableLanguages.Turkish:
                        return ("cift tesviye");
                    case AvailableLanguages.Polish:
                        return ("Pochylenie dwustronne");

                    case AvailableLanguages.Korean:
                        return ("이중 구배");
                }
                // Fallback equal to the English case.
                return ("Dual grade");
            }
        }

        /// <summary>
        /// Name of the trench-with-offset mode. Only four languages have a case: Norwegian, Dutch,
        /// Swedish and Suomi. Every other language, English included, reaches the return after the
        /// switch. These literals are written without the surrounding parentheses used elsewhere,
        /// which makes no difference to the value returned.
        /// </summary>
        internal string Digging_ModeTrenchWithOffset
        {
            get
            {
                // A German, Czech or any other setting outside the four listed cases gets the
                // English text from the line after this switch.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Grøft med offset";
                    case AvailableLanguages.Dutch:
                        return "Sleuf met offset";
                    case AvailableLanguages.Swedish:
                        return "Dike med offset";
                    case AvailableLanguages.Suomi:
                        return "Päälinjalta poikkeava oja";
                }
                // English has no case of its own here, so this line is both the English text and
                // the fallback. Changing it changes the label for English and for every language
                // without a case.
                return "Trench with offset";
            }
        }

        /// <summary>
        /// Name of the building-pit mode. Only Norwegian and Deutsch have a case, and every other
        /// language, English included, gets the English return after the switch.
        /// </summary>
        internal string Digging_ModeBaugrube
        {
            get
            {
                // Two-case switch; for example an Italian setting matches neither case and ends at
                // the English return below.
                switch (this.enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Byggegrop";
                    case AvailableLanguages.Deutsch:
                        return "Baugrube";
                }
                // English has no case here, so this single literal serves English and every
                // unlisted language. Editing it changes all of them together.
                return "Building pit";
            }
        }



    }
}
