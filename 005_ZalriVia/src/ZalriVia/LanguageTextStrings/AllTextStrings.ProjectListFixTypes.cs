/*
 * Supplies the on-screen texts for project lists, project fields and positioning fix states as
 * read-only internal properties of the partial class AllTextStrings. Every getter switches on
 * enumAvailableLanguages at the moment it is read and returns a fixed string literal for that
 * language. Nothing is cached, so a change to that member shows up on the next read of any
 * property, with nothing to reset. Each switch ends in a default that jumps to its English case,
 * so a language with no case of its own in a given property gets English text rather than null or
 * an exception. The properties share no state beyond that one member and need no order of calls.
 */
using System;

namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        /// <summary>
        /// Yes/no question shown when no project exists, offering to add one. The getter only
        /// returns the question text; it neither checks whether projects exist nor handles the
        /// reply.
        /// </summary>
        internal string Project_NoProjectAdded
        {
            get
            {
                // The switch reads enumAvailableLanguages on every access and stores nothing, so
                // after the language member changes, the very next read of this property returns
                // the new language's text.
                switch (enumAvailableLanguages)
                {
                    // This English case is the target of the default's goto case below. It must
                    // stay in this switch, since C# rejects a goto case whose label is not present
                    // in the same switch statement.
                    case AvailableLanguages.English:
                        // Each case ends in a return because C# forbids a non-empty case section
                        // from falling through to the next one; a case left without a return or
                        // goto would not compile.
                        return "No projects exist. Do you want to add one now?";

                    case AvailableLanguages.Czech:
                        return "Projekt neexistuje. Chcete ho nyní vložit?";

                    case AvailableLanguages.Norwegian:
                        return "Ingen prosjekter eksisterer. Vil du legge til et nå?";

                    case AvailableLanguages.Swedish:
                        return "Inga projekt existerar, vill du lägga till nu?";

                    case AvailableLanguages.Deutsch:
                        return "Es existiert kein Projekt. Soll eins hinzugefügt werden?";

                    case AvailableLanguages.Suomi:
                        return "Ei projekteja olemassa. Haluatko lisätä projektin?";

                    case AvailableLanguages.Dutch:
                        return "Er bestaat geen project. Nieuw project aanmaken?";

                    case AvailableLanguages.Espanol:
                        return "No hay proyectos. ¿Desea añadir uno ahora?";
                    case AvailableLanguages.French:
                        return "Pas de projet existant. Voulez vous en ajouter un maintenant?";

                    case AvailableLanguages.Italian:
                        return "Ness. progetto. vuoi crearne uno?";

                    case AvailableLanguages.Russian:
                        return "Проекты не существуют. Хотите добавить новый?";

                    case AvailableLanguages.Turkish:
                        return "var olan bir proje yok. Bira tane eklemek istermisin?";

                    case AvailableLanguages.Polish:
                        return "Brak projektu.Czy utworzyæ nowy?";

                    case AvailableLanguages.Korean:
                        return "투영이 없습니다. 지금 추가 할 까요?";

                    // Reached by any value with no case above, for example an AvailableLanguages
                    // member other than the fourteen listed. Control jumps to the English case,
                    // and the getter returns "No projects exist. Do you want to add one now?"
                    // instead of failing.
                    default:
                        goto case AvailableLanguages.English;

                }
            }
        }

        /// <summary>
        /// Prompt text asking for a documentation name. Like every getter in this file, it returns
        /// a literal for each listed case and for the default, so callers never receive null from
        /// it.
        /// </summary>
        internal string Project_EnterDocname
        {
            get
            {
                // Selects on the current language each time it is read; the result is one of the
                // literals below, or the English one through the default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Enter documentation name";

                    case AvailableLanguages.Czech:
                        return "Vlož jméno dokumentace";

                    case AvailableLanguages.Norwegian:
                        return "Skriv inn dokumentasjonsnavn";

                    case AvailableLanguages.Swedish:
                        return "Skriv in dokumentationsnamn";

                    case AvailableLanguages.Deutsch:
                        return "Eingabe Dokumentations-Name";

                    case AvailableLanguages.Suomi:
                        return "Anna dokumentille nimi";

                    case AvailableLanguages.Dutch:
                        return "Voer bestandsnaam in";

                    case AvailableLanguages.Espanol:
                        return "Introduzca nombre doc.";
                    case AvailableLanguages.French:
                        return "Entrez le nom de la documentation";

                    case AvailableLanguages.Italian:
                        return "Inserisci nome documentaz.";

                    case AvailableLanguages.Russian:
                        return "Введите имя документации";

                    case AvailableLanguages.Turkish:
                        return "Dokuman adı gir";

                    case AvailableLanguages.Polish:
                        return "Wprowadz nazwe";

                    // Korean has its own case but returns the same literal as English, so Korean
                    // and the default give identical text here. Removing this case would not
                    // change what Korean shows.
                    case AvailableLanguages.Korean:
                        return "Enter documentation name";

                    // Jumps to English. Every language named in this file has a case above, so
                    // only an unlisted value ever arrives here.
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// The text reads as "changed in the last ... days". The three dots are literal characters,
        /// not a {0} format item, so passing this value to string.Format inserts nothing into it.
        /// </summary>
        internal string Project_ChangedSelectedDays
        {
            get
            {
                // Thirteen of the cases below carry their own wording, while Polish and Korean
                // return the English literal.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Changed last ... days";

                    case AvailableLanguages.Czech:
                        return "Změněno posledních ... dnů";

                    case AvailableLanguages.Norwegian:
                        return "Endret de siste ... dager";

                    case AvailableLanguages.Swedish:
                        return "Ändrat de senaste ... dagarna";

                    case AvailableLanguages.Deutsch:
                        return "Geändert in den letzten ... Tagen";

                    case AvailableLanguages.Suomi:
                        return "Vaihda viime ... päivät";

                    case AvailableLanguages.Dutch:
                        return "Laatst gewijzigd sinds ... dagen";

                    case AvailableLanguages.Espanol:
                        return "Cambiado últimos ... días";
                    case AvailableLanguages.French:
                        return "Changé il y a ... jours";

                    case AvailableLanguages.Italian:
                        return "Cambiato l'ultimo.....giorno";

                    case AvailableLanguages.Russian:
                        return "Изменено последние ... дней";

                    case AvailableLanguages.Turkish:
                        return "son...... gunde degistirildi.";

                    // Polish and Korean both return "Changed last ... days", the same as English,
                    // so for these two languages this property gives exactly what the default
                    // would.
                    case AvailableLanguages.Polish:
                        return "Changed last ... days";

                    case AvailableLanguages.Korean:
                        return "Changed last ... days";

                    // Worked case: an unlisted value jumps to English and returns "Changed last
                    // ... days", with the dots included.
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Question asking whether to overwrite something that already exists. The English text
        /// starts with the lowercase verb "exists" and has no subject, so on its own it reads as
        /// the end of a sentence. Norwegian, Deutsch, Suomi, Dutch, Espanol, Russian and Turkish
        /// follow the same lowercase form, while Czech, Swedish, French, Italian and Polish start
        /// with a capital letter.
        /// </summary>
        internal string Project_AlreadyExistOverWrite
        {
            get
            {
                // All fourteen languages named in this file have a case here, so the default is
                // reached only by an unlisted value.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "exists already. Do you want to overwrite it?";

                    case AvailableLanguages.Czech:
                        return "Již existuje. Chcete jej přepsat?";

                    case AvailableLanguages.Norwegian:
                        return "eksisterer allerede. Vil du skrive over det?";

                    case AvailableLanguages.Swedish:
                        return "Finns redan, vill du skriva över?";

                    case AvailableLanguages.Deutsch:
                        return "existiert bereits. Soll es überschrieben werden?";

                    case AvailableLanguages.Suomi:
                        return "jo olemassa. Haluatko ylikirjoittaa sen?";

                    case AvailableLanguages.Dutch:
                        return "bestaat al. Overschrijven?";

                    case AvailableLanguages.Espanol:
                        return "ya existe. ¿Desea sobrescribirlo?";
                    case AvailableLanguages.French:
                        return "Existe déjà. Voulez vous l'écraser?";

                    case AvailableLanguages.Italian:
                        return "Esiste già. vuoi sovrascriverlo?";

                    case AvailableLanguages.Russian:
                        return "уже существует. Хотите переписать?";

                    case AvailableLanguages.Turkish:
                        return "zaten mevcut,üzerine yazdırmak istermisin?";

                    // Polish is the one text in this property that names its own subject, a file,
                    // so it reads as a whole sentence rather than a sentence ending.
                    case AvailableLanguages.Polish:
                        return "Dany plik juz istnieje.Czy chcesz go nadpisac?";

                    case AvailableLanguages.Korean:
                        return "이미 존재합니다. 덮어 쓸 까요?";

                    // Worked case: an unlisted value returns "exists already. Do you want to
                    // overwrite it?", lowercase start included.
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Single-word label for a layer. Deutsch returns "Layer", the same spelling as English,
        /// through its own case rather than through the default.
        /// </summary>
        internal string Project_Layer
        {
            get
            {
                // Each listed language has its own case, and the result does not depend on
                // anything but the language member.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Layer";

                    case AvailableLanguages.Czech:
                        return "Vrstva";

                    case AvailableLanguages.Norwegian:
                        return "Lag";

                    case AvailableLanguages.Swedish:
                        return "Lager";

                    case AvailableLanguages.Deutsch:
                        return "Layer";

                    case AvailableLanguages.Suomi:
                        return "Taso";

                    case AvailableLanguages.Dutch:
                        return "Laag";

                    case AvailableLanguages.Espanol:
                        return "Capa";
                    case AvailableLanguages.French:
                        return "Calque";

                    // The Italian literal starts in lowercase ("strato"), unlike the other
                    // Latin-script entries in this property, so the label's casing varies with the
                    // language.
                    case AvailableLanguages.Italian:
                        return "strato";

                    case AvailableLanguages.Russian:
                        return "Слой";

                    case AvailableLanguages.Turkish:
                        return "Tabaka";

                    case AvailableLanguages.Polish:
                        return "Warstwa";

                    case AvailableLanguages.Korean:
                        return "레이어";

                    // Worked case: an unlisted value jumps to English and returns "Layer".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for when there are no layers. Each listed language has a case, and no result here
        /// equals the matching Project_Layer text, so the two labels never coincide in any
        /// language.
        /// </summary>
        internal string Project_NoLayers
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "No layers";

                    case AvailableLanguages.Czech:
                        return "Bez vrstev";

                    case AvailableLanguages.Norwegian:
                        return "Ingen lag";

                    case AvailableLanguages.Swedish:
                        return "Inget lager";

                    case AvailableLanguages.Deutsch:
                        return "Keine Layer";

                    case AvailableLanguages.Suomi:
                        return "Ei tasoja";

                    case AvailableLanguages.Dutch:
                        return "Geen lagen";

                    // The Espanol literal ends with a full stop, so that character is part of its
                    // length and of any equality test against it.
                    case AvailableLanguages.Espanol:
                        return "Faltan capas.";
                    case AvailableLanguages.French:
                        return "Pas de calque";

                    case AvailableLanguages.Italian:
                        return "NO strati";

                    case AvailableLanguages.Russian:
                        return "Нет слоев";

                    case AvailableLanguages.Turkish:
                        return "tabaka yok";

                    case AvailableLanguages.Polish:
                        return "Brak warstwy";

                    case AvailableLanguages.Korean:
                        return "레이어 없음";


                    // Worked case: an unlisted value returns "No layers".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Every listed case and the default return the same "3D" literal, so the result never
        /// depends on enumAvailableLanguages. The switch still runs on each read and only chooses
        /// which identical literal to return.
        /// </summary>
        internal string Project_ThreeD
        {
            get
            {
                // Fourteen cases, all with equal text; a new language added here would only need a
                // case if its text were to differ from "3D".
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "3D";

                    case AvailableLanguages.Czech:
                        return "3D";

                    case AvailableLanguages.Norwegian:
                        return "3D";

                    case AvailableLanguages.Swedish:
                        return "3D";

                    case AvailableLanguages.Deutsch:
                        return "3D";

                    case AvailableLanguages.Suomi:
                        return "3D";

                    case AvailableLanguages.Dutch:
                        return "3D";

                    case AvailableLanguages.Espanol:
                        return "3D";
                    case AvailableLanguages.French:
                        return "3D";

                    case AvailableLanguages.Italian:
                        return "3D";

                    case AvailableLanguages.Russian:
                        return "3D";

                    case AvailableLanguages.Turkish:
                        return "3D";

                    case AvailableLanguages.Polish:
                        return "3D";

                    case AvailableLanguages.Korean:
                        return "3D";


                    // Worked case: an unlisted value jumps to English and also returns "3D".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for a height plane. Russian and Korean have cases of their own, but both return
        /// the English "Height plane" unchanged.
        /// </summary>
        internal string Project_HeightPlane
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Height plane";

                    case AvailableLanguages.Czech:
                        return "Výška roviny";

                    case AvailableLanguages.Norwegian:
                        return "Høyde plan";

                    case AvailableLanguages.Swedish:
                        return "Höjd plan";

                    case AvailableLanguages.Deutsch:
                        return "Höhenfläche";

                    case AvailableLanguages.Suomi:
                        return "Tason korkeus";

                    case AvailableLanguages.Dutch:
                        // The Dutch text adds the axis letter (Z) in parentheses, which makes it
                        // longer than the other entries.
                        return "Hoogte (Z) vlak";

                    case AvailableLanguages.Espanol:
                        return "Plano ref. vertical";
                    case AvailableLanguages.French:
                        return "Hauteur plane";

                    case AvailableLanguages.Italian:
                        return "Quota del piano";

                    // Russian returns the English literal here, so Russian shows English for this
                    // label while most other project labels in this file give it Cyrillic text.
                    case AvailableLanguages.Russian:
                        return "Height plane";

                    case AvailableLanguages.Turkish:
                        return "duzlem yuksekligi";

                    case AvailableLanguages.Polish:
                        return "Wysokoœæ powierzchni";

                    case AvailableLanguages.Korean:
                        return "Height plane";


                    // Worked case: an unlisted value returns "Height plane", the same text Russian
                    // and Korean already get.
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Singular label for a project. Polish and Korean have no case in this switch.
        /// </summary>
        internal string Project_Project
        {
            get
            {
                // Twelve languages have cases; the remaining two reach the default below.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Project";

                    case AvailableLanguages.Czech:
                        return "Projekt";

                    case AvailableLanguages.Norwegian:
                        return "Prosjekt";

                    case AvailableLanguages.Swedish:
                        return "Projekt";

                    case AvailableLanguages.Deutsch:
                        return "Projekt";

                    case AvailableLanguages.Suomi:
                        return "Projekti";

                    case AvailableLanguages.Dutch:
                        return "Project";

                    case AvailableLanguages.Espanol:
                        return "Proyecto";
                    case AvailableLanguages.French:
                        return "Projet";

                    case AvailableLanguages.Italian:
                        return "Progetto";

                    case AvailableLanguages.Russian:
                        return "Проект";

                    case AvailableLanguages.Turkish:
                        return "Proje";


                    // Worked case: with Polish selected no case matches, so control arrives here,
                    // jumps to English and the getter returns "Project", although Project_Projects
                    // gives Polish its own word.
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for an adjusted height. Turkish has no case and receives the English text through
        /// the default, while Korean has a case that returns "HeightAdjusted", a literal that
        /// differs from the English one by its missing space.
        /// </summary>
        internal string Project_HeightAdjusted
        {
            get
            {
                // Thirteen languages have cases here; Turkish is the one named language without
                // one.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Height adjusted";

                    case AvailableLanguages.Czech:
                        return "Seřizení výšky";

                    case AvailableLanguages.Norwegian:
                        return "Høydejustert";

                    case AvailableLanguages.Swedish:
                        return "Höjdjusterat";

                    case AvailableLanguages.Deutsch:
                        return "Höhe angepasst";

                    case AvailableLanguages.Suomi:
                        return "Korkeus säädetty";

                    case AvailableLanguages.Dutch:
                        return "Hoogte-offset tekening";

                    case AvailableLanguages.Espanol:
                        return "Altura ajustada";
                    case AvailableLanguages.French:
                        return "Hauteur ajusté";

                    case AvailableLanguages.Italian:
                        return "Correggi altezza";

                    case AvailableLanguages.Russian:
                        return "Высота отрегулирована";

                    case AvailableLanguages.Polish:
                        return "Kalibracja wysokosci";

                    case AvailableLanguages.Korean:
                        return "HeightAdjusted";


                    // Reached by Turkish and by any unlisted value; both get "Height adjusted".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Lead-in for choosing how the first coordinate is set. The English text ends on "by" and
        /// the Espanol one on a colon, so each reads as unfinished and expects something shown
        /// after it.
        /// </summary>
        internal string Project_GetFirstcoordinateBy
        {
            get
            {
                // Each listed language has a case; Korean's returns English text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Set first coordinate by";

                    case AvailableLanguages.Czech:
                        return "Nastav prvni souřadnici";

                    case AvailableLanguages.Norwegian:
                        return "Sett første koordinat med";

                    case AvailableLanguages.Swedish:
                        return "Ange första koordinat med";

                    case AvailableLanguages.Deutsch:
                        return "Setze erste Koordinate durch";

                    case AvailableLanguages.Suomi:
                        return "Aseta ensimmäinen kordinaatti";

                    case AvailableLanguages.Dutch:
                        return "Stel 1e coördinaat in";

                    case AvailableLanguages.Espanol:
                        return "Fijar 1ª coordenada mediante:";
                    case AvailableLanguages.French:
                        return "Définir la première coordonnée par";

                    case AvailableLanguages.Italian:
                        return "Setta la prima coordinata da";

                    case AvailableLanguages.Russian:
                        return "Задать первую координату";

                    case AvailableLanguages.Turkish:
                        return "ile ilk koordinatı ayarla";

                    case AvailableLanguages.Polish:
                        return "Wybierz pierszy punkt";

                    // Korean returns the English literal, which matches what the default would
                    // give.
                    case AvailableLanguages.Korean:
                        return "Set first coordinate by";

                    // Worked case: an unlisted value returns "Set first coordinate by".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Counterpart of Project_GetFirstcoordinateBy. For each language, the text differs from
        /// the first-coordinate text only in the ordinal, so a wording change in one property keeps
        /// the pair parallel only if it is made in both.
        /// </summary>
        internal string Project_GetSecondcoordinateBy
        {
            get
            {
                // Same language coverage as the first-coordinate property: fourteen cases, with
                // Korean in English.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Set second coordinate by";

                    case AvailableLanguages.Czech:
                        return "Nastav druhou souřadnici";

                    case AvailableLanguages.Norwegian:
                        return "Sett andre koordinat med";

                    case AvailableLanguages.Swedish:
                        return "Ange andra koordinat med";

                    case AvailableLanguages.Deutsch:
                        return "Setze zweite Koordinate durch";

                    case AvailableLanguages.Suomi:
                        return "Aseta toinen kordinaatti";

                    case AvailableLanguages.Dutch:
                        return "Stel 2e coördinaat in";

                    case AvailableLanguages.Espanol:
                        return "Fijar 2ª coordenada mediante:";
                    case AvailableLanguages.French:
                        return "Définir la deuxième coordonnée par";

                    case AvailableLanguages.Italian:
                        return "Setta la seconda coordinata da";

                    case AvailableLanguages.Russian:
                        return "Задать вторую координату";

                    case AvailableLanguages.Turkish:
                        return "ile ikinci koordinatı ayarla";

                    case AvailableLanguages.Polish:
                        return "Wybierz drugi punkt";

                    // Korean again returns the English literal, as it does in the first-coordinate
                    // property.
                    case AvailableLanguages.Korean:
                        return "Set second coordinate by";

                    // Worked case: an unlisted value returns "Set second coordinate by".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Prompt for a project name. The Polish literal is the same as Polish in
        /// Project_EnterDocname, so in Polish both prompts show the same text.
        /// </summary>
        internal string Project_EnterProjectName
        {
            get
            {
                // Every named language has a case, and the default serves only unlisted values.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Enter project name";

                    case AvailableLanguages.Czech:
                        return "Vložit jméno projektu";

                    case AvailableLanguages.Norwegian:
                        return "Skriv prosjektnavn";

                    case AvailableLanguages.Swedish:
                        return "Skriv projektnamn";

                    case AvailableLanguages.Deutsch:
                        return "Eingabe Projektname";

                    case AvailableLanguages.Suomi:
                        return "Anna projektille nimi";

                    case AvailableLanguages.Dutch:
                        return "Geef projectnaam";

                    case AvailableLanguages.Espanol:
                        return "Introduzca nombre proyecto";
                    case AvailableLanguages.French:
                        return "Entrez le nom du projet";

                    case AvailableLanguages.Italian:
                        return "Inser. nome progetto";

                    case AvailableLanguages.Russian:
                        return "Ввести имя проекта";

                    case AvailableLanguages.Turkish:
                        return "Proje ismi girişi";

                    case AvailableLanguages.Polish:
                        return "Wprowadz nazwe";

                    // Korean has its own wording here, unlike in the documentation-name prompt,
                    // where Korean returns English.
                    case AvailableLanguages.Korean:
                        return "프로젝트 이름 입력";

                    // Worked case: an unlisted value returns "Enter project name".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for a project name, separate from the Project_EnterProjectName prompt. Polish and
        /// Korean have no case and get the English "Project name" from the default.
        /// </summary>
        internal string Project_ProjectName
        {
            get
            {
                // Twelve cases; the two missing languages rely on the default below.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Project name";

                    case AvailableLanguages.Czech:
                        return "Jméno projektu";

                    case AvailableLanguages.Norwegian:
                        return "Prosjektnavn";

                    case AvailableLanguages.Swedish:
                        return "Projektnamn";

                    case AvailableLanguages.Deutsch:
                        return "Projektname";

                    case AvailableLanguages.Suomi:
                        return "Projektin nimi";

                    case AvailableLanguages.Dutch:
                        return "Projectnaam";

                    case AvailableLanguages.Espanol:
                        return "Nombre proyecto";
                    case AvailableLanguages.French:
                        return "Nom du projet";

                    case AvailableLanguages.Italian:
                        return "Nome progetto";

                    case AvailableLanguages.Russian:
                        return "Имя проекта";

                    case AvailableLanguages.Turkish:
                        return "Proje ismi";


                    // Worked case: Korean matches no case, arrives here and returns "Project
                    // name", while Project_EnterProjectName gives Korean its own text.
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for a project type. Norwegian and French share the English spelling "Type" through
        /// cases of their own.
        /// </summary>
        internal string Project_ProjectType
        {
            get
            {
                // All fourteen named languages have a case here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Type";

                    case AvailableLanguages.Czech:
                        return "Typ";

                    case AvailableLanguages.Norwegian:
                        return "Type";

                    case AvailableLanguages.Swedish:
                        return "Typ";

                    case AvailableLanguages.Deutsch:
                        return "Typ";

                    case AvailableLanguages.Suomi:
                        return "Tyyppi";

                    case AvailableLanguages.Dutch:
                        return "Type/soort";

                    case AvailableLanguages.Espanol:
                        return "Tipo,";
                    case AvailableLanguages.French:
                        return "Type";

                    case AvailableLanguages.Italian:
                        return "Tipo";

                    case AvailableLanguages.Russian:
                        return "Тип";

                    case AvailableLanguages.Turkish:
                        return "Tip";

                    case AvailableLanguages.Polish:
                        return "Typ";

                    case AvailableLanguages.Korean:
                        return "타입";


                    // Worked case: an unlisted value returns "Type".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// In English this returns "Type", the same literal as Project_ProjectType. Checked
        /// language by language, the two properties return equal strings for every listed language
        /// except Norwegian, Swedish, Dutch and Espanol, so code that tells them apart by displayed
        /// text can only do so in those four.
        /// </summary>
        internal string Project_ProjectPunch
        {
            get
            {
                // Fourteen cases, each returning its own literal, with no fallback used for the
                // named languages.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Type";

                    case AvailableLanguages.Czech:
                        return "Typ";

                    case AvailableLanguages.Norwegian:
                        return "Tast";

                    case AvailableLanguages.Swedish:
                        return "Skriv";

                    case AvailableLanguages.Deutsch:
                        return "Typ";

                    case AvailableLanguages.Suomi:
                        return "Tyyppi";

                    case AvailableLanguages.Dutch:
                        return "Voer in XYZ";

                    case AvailableLanguages.Espanol:
                        return "Teclear.";
                    case AvailableLanguages.French:
                        return "Type";

                    case AvailableLanguages.Italian:
                        return "Tipo";

                    case AvailableLanguages.Russian:
                        return "Тип";

                    case AvailableLanguages.Turkish:
                        return "Tip";

                    case AvailableLanguages.Polish:
                        return "Typ";

                    case AvailableLanguages.Korean:
                        return "타입";


                    // Worked case: an unlisted value returns "Type", which matches
                    // Project_ProjectType's default as well.
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for a file. Italian returns "File" with the English spelling, and Norwegian and
        /// Swedish share the literal "Fil".
        /// </summary>
        internal string Project_File
        {
            get
            {
                // Every named language has a case; the default only covers unlisted values.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "File";

                    case AvailableLanguages.Czech:
                        return "Soubor";

                    case AvailableLanguages.Norwegian:
                        return "Fil";

                    case AvailableLanguages.Swedish:
                        return "Fil";

                    case AvailableLanguages.Deutsch:
                        return "Datei";

                    case AvailableLanguages.Suomi:
                        return "Tiedosto";

                    case AvailableLanguages.Dutch:
                        return "Bestand";

                    case AvailableLanguages.Espanol:
                        return "Fichero";
                    case AvailableLanguages.French:
                        return "Fichier";

                    case AvailableLanguages.Italian:
                        return "File";

                    case AvailableLanguages.Russian:
                        return "Файл";

                    case AvailableLanguages.Turkish:
                        return "Dosya";

                    case AvailableLanguages.Polish:
                        return "Plik";

                    case AvailableLanguages.Korean:
                        return "파일";


                    // Worked case: an unlisted value returns "File".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for exporting files. All fourteen languages named in this file have a case, so the
        /// default is reached only by an unlisted value.
        /// </summary>
        internal string Project_ExportFiles
        {
            get
            {
                // The chosen literal depends only on the language member at the time of the read.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Export files";

                    case AvailableLanguages.Czech:
                        return "Exportovat soubory";

                    case AvailableLanguages.Norwegian:
                        return "Eksporter filer";

                    case AvailableLanguages.Swedish:
                        return "Exporterar fil";

                    case AvailableLanguages.Deutsch:
                        return "Exportiere Dateien";

                    case AvailableLanguages.Suomi:
                        return "Tuo tiedostot";

                    case AvailableLanguages.Dutch:
                        return "Bestanden expoteren";

                    case AvailableLanguages.Espanol:
                        return "Exportar ficheros";
                    case AvailableLanguages.French:
                        return "Export fichiers";

                    case AvailableLanguages.Italian:
                        return "Esporta i file";

                    case AvailableLanguages.Russian:
                        return "Экспорт файлов";

                    case AvailableLanguages.Turkish:
                        return "dosya exportu";

                    case AvailableLanguages.Polish:
                        return "Exportuj pliki";

                    case AvailableLanguages.Korean:
                        return "파일 내보내기";

                    // Worked case: an unlisted value returns "Export files".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Short label for when there is no project, distinct from the question in
        /// Project_NoProjectAdded. Polish and Korean have no case here.
        /// </summary>
        internal string Project_NoProject
        {
            get
            {
                // Twelve cases; Polish and Korean fall through to the default.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "No project";

                    case AvailableLanguages.Czech:
                        return "Bez projektu";

                    case AvailableLanguages.Norwegian:
                        return "Ingen prosjekt";

                    case AvailableLanguages.Swedish:
                        return "Inget projekt";

                    case AvailableLanguages.Deutsch:
                        return "Kein Projekt";

                    case AvailableLanguages.Suomi:
                        return "Ei projekteja";

                    case AvailableLanguages.Dutch:
                        return "Geen project";

                    case AvailableLanguages.Espanol:
                        return "Falta proyecto.";
                    case AvailableLanguages.French:
                        return "Pas de projet";

                    case AvailableLanguages.Italian:
                        return "Ness. progetto";

                    case AvailableLanguages.Russian:
                        return "Нет проекта";

                    case AvailableLanguages.Turkish:
                        return "proje yok";


                    // Worked case: Korean matches no case, comes here and returns "No project",
                    // although Project_NoProjectAdded gives Korean its own text.
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for a single file. Korean returns the English "One file" through its own case.
        /// </summary>
        internal string Project_SingleFiles
        {
            get
            {
                // Fourteen cases, so the default serves only values this file does not name.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "One file";

                    case AvailableLanguages.Czech:
                        return "Jeden soubor";

                    case AvailableLanguages.Norwegian:
                        return "En fil";

                    case AvailableLanguages.Swedish:
                        return "En fil";

                    case AvailableLanguages.Deutsch:
                        return "Eine Datei";

                    case AvailableLanguages.Suomi:
                        return "Yksi tiedosto";

                    case AvailableLanguages.Dutch:
                        return "Een bestand";

                    case AvailableLanguages.Espanol:
                        return "Un fichero";
                    case AvailableLanguages.French:
                        return "Un fichier";

                    case AvailableLanguages.Italian:
                        return "Un file";

                    case AvailableLanguages.Russian:
                        return "Один файл";

                    case AvailableLanguages.Turkish:
                        return "bir dosya";

                    case AvailableLanguages.Polish:
                        return "Pojedynczy plik";

                    case AvailableLanguages.Korean:
                        return "One file";


                    // Worked case: an unlisted value returns "One file".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for items changed today. Korean returns English, and the Russian literal ends with
        /// a space that is part of the returned value, so its length counts that character.
        /// </summary>
        internal string Project_Today
        {
            get
            {
                // All named languages have cases here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Changed today";

                    case AvailableLanguages.Czech:
                        return "Změněno dnes";

                    case AvailableLanguages.Norwegian:
                        return "Endret i dag";

                    case AvailableLanguages.Swedish:
                        return "Ändrad idag";

                    case AvailableLanguages.Deutsch:
                        return "Heute geändert";

                    case AvailableLanguages.Suomi:
                        return "Vaihdettu tänään";

                    case AvailableLanguages.Dutch:
                        return "vandaag gewijzigd";

                    case AvailableLanguages.Espanol:
                        return "Cambiado hoy";
                    case AvailableLanguages.French:
                        return "Changé aujourd'hui";

                    case AvailableLanguages.Italian:
                        return "Cambiato oggi";

                    case AvailableLanguages.Russian:
                        return "Изменен сегодня ";

                    case AvailableLanguages.Turkish:
                        return "bugun degisti.";

                    case AvailableLanguages.Polish:
                        return "Dzisiejsze zmiany";

                    case AvailableLanguages.Korean:
                        return "Changed today";


                    // Worked case: an unlisted value returns "Changed today".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Plural label for projects. In Swedish and Turkish this returns the same literal as
        /// Project_Project, so the singular and plural labels look alike in those two languages.
        /// </summary>
        internal string Project_Projects
        {
            get
            {
                // Every named language has a case, including Polish, which has none in
                // Project_Project.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Projects";

                    case AvailableLanguages.Czech:
                        return "Projekty";

                    case AvailableLanguages.Norwegian:
                        return "Prosjekter";

                    case AvailableLanguages.Swedish:
                        return "Projekt";

                    case AvailableLanguages.Deutsch:
                        return "Projekte";

                    case AvailableLanguages.Suomi:
                        return "Projektit";

                    case AvailableLanguages.Dutch:
                        return "Projecten";

                    case AvailableLanguages.Espanol:
                        return "Proyectos";
                    case AvailableLanguages.French:
                        return "Projets";

                    case AvailableLanguages.Italian:
                        return "Progetti";

                    case AvailableLanguages.Russian:
                        return "Проекты";

                    case AvailableLanguages.Turkish:
                        return "Proje";

                    case AvailableLanguages.Polish:
                        return "Projekt";

                    case AvailableLanguages.Korean:
                        return "프로젝트";


                    // Worked case: an unlisted value returns "Projects".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// The English text reads "Changed this week". Together with Project_Today and
        /// Project_ChangedSelectedDays, it makes up the change-period texts in this file.
        /// </summary>
        internal string Project_ChangedLastWeek
        {
            get
            {
                // Fourteen cases; Korean returns English text.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Changed this week";

                    case AvailableLanguages.Czech:
                        return "Změněno tento víkend";

                    case AvailableLanguages.Norwegian:
                        return "Endret denne uken";

                    case AvailableLanguages.Swedish:
                        return "Ändrat denna veckan";

                    case AvailableLanguages.Deutsch:
                        return "Diese Woche geändert";

                    case AvailableLanguages.Suomi:
                        return "Vaihdettu tällä viikolla";

                    case AvailableLanguages.Dutch:
                        return "deze week gewijzigd";

                    case AvailableLanguages.Espanol:
                        return "Cambiado esta semana";
                    case AvailableLanguages.French:
                        return "Changé cette semaine";

                    case AvailableLanguages.Italian:
                        return "Cambiato questa settimana";

                    case AvailableLanguages.Russian:
                        return "Изменен на этой неделе";

                    case AvailableLanguages.Turkish:
                        return "bu hafta degisti.";

                    case AvailableLanguages.Polish:
                        return "Zmiany w najbli¿szym tygodniu";

                    // Korean returns the English literal, matching the default.
                    case AvailableLanguages.Korean:
                        return "Changed this week";


                    // Worked case: an unlisted value returns "Changed this week".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Every case returns "LandXML" except Suomi, which returns "Land XML" with a space, so a
        /// text comparison against "LandXML" matches in every other language.
        /// </summary>
        internal string Project_LandXML
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "LandXML";

                    case AvailableLanguages.Czech:
                        return "LandXML";

                    case AvailableLanguages.Norwegian:
                        return "LandXML";

                    case AvailableLanguages.Swedish:
                        return "LandXML";

                    case AvailableLanguages.Deutsch:
                        return "LandXML";

                    case AvailableLanguages.Suomi:
                        // This is the only entry in the property that contains a space.
                        return "Land XML";

                    case AvailableLanguages.Dutch:
                        return "LandXML";

                    case AvailableLanguages.Espanol:
                        return "LandXML";
                    case AvailableLanguages.French:
                        return "LandXML";

                    case AvailableLanguages.Italian:
                        return "LandXML";

                    case AvailableLanguages.Russian:
                        return "LandXML";

                    case AvailableLanguages.Turkish:
                        return "LandXML";

                    case AvailableLanguages.Polish:
                        return "LandXML";

                    case AvailableLanguages.Korean:
                        return "LandXML";


                    // Worked case: an unlisted value returns "LandXML".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }


        /// <summary>
        /// Label for a receiver fix. Most languages name the system GNSS, but Polish and Korean
        /// return "GPS Fix", and GPS_DGPSFIX follows the same split.
        /// </summary>
        internal string GPS_GPSFIX
        {
            get
            {
                // All fourteen named languages have a case here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "GNSS Fix";

                    case AvailableLanguages.Czech:
                        return "GNSS Fixovano";

                    case AvailableLanguages.Norwegian:
                        return "GNSS Fix";

                    case AvailableLanguages.Swedish:
                        return "GNSS fix";

                    case AvailableLanguages.Deutsch:
                        return "GNSS Fix";

                    case AvailableLanguages.Suomi:
                        return "GNSS Fix";

                    case AvailableLanguages.Dutch:
                        return "GNSS Fix";

                    case AvailableLanguages.Espanol:
                        return "GNSS fijo";
                    case AvailableLanguages.French:
                        return "GNSS Fixe";

                    case AvailableLanguages.Italian:
                        return "Fix GNSS";

                    case AvailableLanguages.Russian:
                        return "GNSS Fix";

                    case AvailableLanguages.Turkish:
                        return "GNSS Fix";

                    case AvailableLanguages.Polish:
                        // Polish and Korean use the word GPS where the other languages use GNSS.
                        return "GPS Fix";

                    case AvailableLanguages.Korean:
                        return "GPS Fix";


                    // Worked case: an unlisted value returns "GNSS Fix".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }


        /// <summary>
        /// Label for a standalone fix. Only eight languages have cases here: English, Norwegian,
        /// Swedish, Deutsch, Suomi, Dutch, Espanol and Polish.
        /// </summary>
        internal string GPS_StandALone
        {
            get
            {
                // With six named languages missing, the default below does more work in this
                // switch than in any other in the file.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "Standalone";

                    case AvailableLanguages.Norwegian:
                        return "Ukorrigert";

                    case AvailableLanguages.Swedish:
                        return "Ingen korrigering";

                    case AvailableLanguages.Deutsch:
                        return "Standalone";

                    case AvailableLanguages.Suomi:
                        return "Erillinen";

                    case AvailableLanguages.Dutch:
                        // Dutch appends a remark in parentheses, as it also does in GPS_DGPSFIX,
                        // GPS_RTKFIX and GPS_FloatRTK, so the Dutch fix labels are longer than the
                        // others.
                        return "Standalone (Slecht)";

                    case AvailableLanguages.Espanol:
                        return "GNSS autónomo";

                    case AvailableLanguages.Polish:
                        return "Stand alone";


                    // Czech, French, Italian, Russian, Turkish and Korean all land here and show
                    // "Standalone", even though each of them has its own case in GPS_GPSFIX.
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for a differential fix. Every listed language except Dutch, Polish and Korean
        /// returns exactly "DGNSS", and Polish and Korean return "DGPS Fix".
        /// </summary>
        internal string GPS_DGPSFIX
        {
            get
            {
                // All fourteen named languages have a case.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "DGNSS";

                    case AvailableLanguages.Czech:
                        return "DGNSS";

                    case AvailableLanguages.Norwegian:
                        return "DGNSS";

                    case AvailableLanguages.Swedish:
                        return "DGNSS";

                    case AvailableLanguages.Deutsch:
                        return "DGNSS";

                    case AvailableLanguages.Suomi:
                        return "DGNSS";

                    case AvailableLanguages.Dutch:
                        // The Dutch literal adds a remark in parentheses after DGNSS, in line with
                        // its other fix labels.
                        return "DGNSS (Niet OK)";

                    case AvailableLanguages.Espanol:
                        return "DGNSS";
                    case AvailableLanguages.French:
                        return "DGNSS";

                    case AvailableLanguages.Italian:
                        return "DGNSS";

                    case AvailableLanguages.Russian:
                        return "DGNSS";

                    case AvailableLanguages.Turkish:
                        return "DGNSS";

                    case AvailableLanguages.Polish:
                        return "DGPS Fix";

                    case AvailableLanguages.Korean:
                        return "DGPS Fix";


                    // Worked case: an unlisted value returns "DGNSS".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }


        /// <summary>
        /// Label for an RTK fixed solution. Polish and Korean have no case and get the English "RTK
        /// fix" through the default.
        /// </summary>
        internal string GPS_RTKFIX
        {
            get
            {
                // Twelve cases; many repeat the English literal exactly.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "RTK fix";

                    case AvailableLanguages.Czech:
                        return "RTK fixovano";

                    case AvailableLanguages.Norwegian:
                        return "RTK fix";

                    case AvailableLanguages.Swedish:
                        return "RTK fix";

                    case AvailableLanguages.Deutsch:
                        return "RTK fix";

                    case AvailableLanguages.Suomi:
                        return "RTK fix";

                    case AvailableLanguages.Dutch:
                        return "RTK fix (OK! cm-nauwk)";

                    case AvailableLanguages.Espanol:
                        return "RTK fijo";
                    case AvailableLanguages.French:
                        return "RTK fixe";

                    case AvailableLanguages.Italian:
                        return "RTK fix";

                    case AvailableLanguages.Russian:
                        return "RTK fix";

                    case AvailableLanguages.Turkish:
                        return "RTK fix";


                    // Worked case: Polish arrives here, jumps to English and returns "RTK fix".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }

        /// <summary>
        /// Label for an RTK float solution. Polish and Korean reverse the word order to "Float
        /// RTK", while the other entries keep RTK first.
        /// </summary>
        internal string GPS_FloatRTK
        {
            get
            {
                // Every named language has a case here.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.English:
                        return "RTK float";

                    case AvailableLanguages.Czech:
                        return "RTK plovoucí";

                    case AvailableLanguages.Norwegian:
                        return "RTK float";

                    case AvailableLanguages.Swedish:
                        return "RTK float";

                    case AvailableLanguages.Deutsch:
                        return "RTK float";

                    case AvailableLanguages.Suomi:
                        return "RTK kuljeta";

                    case AvailableLanguages.Dutch:
                        return "RTK float (bijna OK)";

                    case AvailableLanguages.Espanol:
                        return "RTK flotante";
                    case AvailableLanguages.French:
                        return "RTK float";

                    case AvailableLanguages.Italian:
                        return "RTK float";

                    case AvailableLanguages.Russian:
                        return "RTK float";

                    case AvailableLanguages.Turkish:
                        return "RTK flot";

                    case AvailableLanguages.Polish:
                        return "Float RTK";

                    case AvailableLanguages.Korean:
                        return "Float RTK";


                    // Worked case: an unlisted value jumps to English and returns "RTK float".
                    default:
                        goto case AvailableLanguages.English;
                }
            }
        }
    }
}
