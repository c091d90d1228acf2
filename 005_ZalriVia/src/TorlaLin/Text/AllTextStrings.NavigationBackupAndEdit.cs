/*
 * Supplies translated interface labels for navigation, backup, edit and similar screens. Each
 * read-only property switches on this instance's SelectedLanguage and returns a fixed string
 * literal for that language. Nothing is cached: every getter runs its switch on each access, so a
 * change to SelectedLanguage shows up on the next read with no refresh call. A language with no
 * case of its own in a property falls through to default, which in every property here returns the
 * same text as the English case. Coverage differs per property, from two languages to fifteen, so
 * adding a language means adding a case to each property separately.
 */
using ZalriVia;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        /// <summary>
        /// Returns the label for an active state. Only English, Norwegian, Dutch, Suomi and Swedish
        /// have cases, so Deutsch or Korean, for example, reach default and get "Active". Norwegian
        /// and Swedish return the same text but keep separate cases, so either can change without
        /// affecting the other.
        /// </summary>
        public System.String Navigation_Active
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Active";
                    case AvailableLanguages.Norwegian:
                        return "Aktiv";
                    case AvailableLanguages.Dutch:
                        return "Actief";
                    case AvailableLanguages.Suomi:
                        return "Aktiivinen";
                    case AvailableLanguages.Swedish:
                        return "Aktiv";
                    // Reached by every AvailableLanguages value without a case above. It is also
                    // reached by any numeric value outside the declared members, because a C#
                    // switch on an enum does not reject undefined values.
                    default:
                        return "Active";
                }

            }
        }

        /// <summary>
        /// Only English and Norwegian are translated; every other language, Dutch and Swedish
        /// included, gets the English "All" from default. The English case and default return the
        /// same literal, so removing the English case would not change any result.
        /// </summary>
        public System.String Navigation_All
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "All";
                    case AvailableLanguages.Norwegian:
                        return "Alle";
                    default:
                        return "All";
                }
            }
        }

        /// <summary>
        /// Heading shown before a list of languages, with cases for all fifteen languages named in
        /// this file. Trailing punctuation is not uniform: English, Norwegian, Dutch, Espanol,
        /// Korean and Polish end with a colon and the rest do not. A caller that appends its own
        /// colon would therefore show two for English.
        /// </summary>
        public System.String Navigation_AvailableLanguages
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Available languages:";
                    case AvailableLanguages.Norwegian:
                        return "Tilgjengelige språk:";
                    case AvailableLanguages.Dutch:
                        return "Beschikbare talen:";
                    case AvailableLanguages.Suomi:
                        return "Saatavilla olevat kielet";
                    case AvailableLanguages.Swedish:
                        return "Tillgängliga språk";
                    case AvailableLanguages.Deutsch:
                        return "Verfügbare Sprachen";
                    case AvailableLanguages.French:
                        return "Languages disponibles";
                    case AvailableLanguages.Espanol:
                        return "Idiomas disponibles:";
                    case AvailableLanguages.Turkish:
                        return "mevcut diller";
                    case AvailableLanguages.Italian:
                        return "Lingue disponibili";
                    case AvailableLanguages.Danish:
                        return "Tilgængeligt sprog";
                    case AvailableLanguages.Korean:
                        return "사용 언어:";
                    case AvailableLanguages.Polish:
                        return "Dostêpne jêzyki:";
                    case AvailableLanguages.Russian:
                        return "Доступные языки";
                    case AvailableLanguages.Czech:
                        return "Dostupné jazyky";
                    default:
                        return "Available languages:";
                }

            }
        }

        /// <summary>
        /// Label for returning to a previous view. Thirteen languages have cases; Korean and Polish
        /// have none and fall to default, so they show the English "Back". The case order differs
        /// from other properties, which has no effect because constant cases are matched by value,
        /// not by position.
        /// </summary>
        public System.String Navigation_Back
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Back";
                    case AvailableLanguages.Norwegian:
                        return "Tilbake";
                    case AvailableLanguages.Dutch:
                        return "Terug";
                    case AvailableLanguages.Suomi:
                        return "Takaisin";
                    case AvailableLanguages.French:
                        return "Retour";
                    case AvailableLanguages.Espanol:
                        return "Atrás";
                    case AvailableLanguages.Turkish:
                        return "Geri";
                    case AvailableLanguages.Italian:
                        return "Indietro";
                    case AvailableLanguages.Danish:
                        return "Tilbage";
                    case AvailableLanguages.Czech:
                        return "Zpět";
                    case AvailableLanguages.Russian:
                        return "Назад";
                    case AvailableLanguages.Swedish:
                        return "Tillbaka";
                    case AvailableLanguages.Deutsch:
                        return "Zurück";
                    default:
                        return "Back";
                }
            }
        }

        /// <summary>
        /// Eleven languages have cases. Swedish, Deutsch, Korean and Polish get "Backup" from
        /// default, even though Korean and Polish have their own entries in
        /// Navigation_BackupImport. For example, with Polish selected this property returns
        /// "Backup" while Navigation_BackupImport returns "Kopia zapasowa". Norwegian, Dutch,
        /// Italian and Danish return the English word itself.
        /// </summary>
        public System.String Navigation_Backup
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Backup";
                    case AvailableLanguages.Norwegian:
                        return "Backup";
                    case AvailableLanguages.Dutch:
                        return "Backup";
                    case AvailableLanguages.Suomi:
                        return "Varmuuskopio";
                    case AvailableLanguages.French:
                        return "Sauvegarde";
                    case AvailableLanguages.Espanol:
                        return "Copia seguridad";
                    case AvailableLanguages.Turkish:
                        return "Yedekleme";
                    case AvailableLanguages.Italian:
                        return "Backup";
                    case AvailableLanguages.Danish:
                        return "Backup";
                    case AvailableLanguages.Czech:
                        return "Zálohovat";
                    case AvailableLanguages.Russian:
                        return "Резерв";
                    default:
                        return "Backup";
                }
            }
        }

        /// <summary>
        /// Combined backup and import label, where most languages join two terms with a slash.
        /// Swedish and Deutsch have no case and receive "Backup/Import" from default. Any code that
        /// splits this text on "/" must allow a single part, since some entries contain no slash.
        /// </summary>
        public System.String Navigation_BackupImport
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Backup/Import";
                    case AvailableLanguages.Norwegian:
                        return "Backup/Import";
                    case AvailableLanguages.Dutch:
                        // Dutch returns "Backup" alone, the same text as its Navigation_Backup
                        // entry, so the two labels read the same under Dutch.
                        return "Backup";
                    case AvailableLanguages.Suomi:
                        return "Varmuuskopio/Tuo tiedot";
                    case AvailableLanguages.French:
                        return "Sauvegarde/Importer";
                    case AvailableLanguages.Espanol:
                        return "Copia seg./importar";
                    case AvailableLanguages.Turkish:
                        return "Yedekleme/import";
                    case AvailableLanguages.Italian:
                        return "Backup/Import";
                    case AvailableLanguages.Danish:
                        return "Backup/Import";
                    case AvailableLanguages.Korean:
                        return "백업";
                    case AvailableLanguages.Czech:
                        return "Záloha/Import";
                    case AvailableLanguages.Russian:
                        return "Резерв/Импорт";
                    case AvailableLanguages.Polish:
                        // Polish has a case here but none in Navigation_Backup, so under Polish
                        // only this label is translated.
                        return "Kopia zapasowa";
                    default:
                        return "Backup/Import";
                }
            }
        }

        /// <summary>
        /// Only English, Norwegian, Dutch and Suomi have cases; every other language receives
        /// "Breaker" from default.
        /// </summary>
        public System.String Navigation_Breaker
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Breaker";
                    case AvailableLanguages.Norwegian:
                        return "Pigghammer";
                    case AvailableLanguages.Dutch:
                        return "Schakelaar";
                    case AvailableLanguages.Suomi:
                        return "Murskain";
                    default:
                        return "Breaker";
                }
            }
        }

        /// <summary>
        /// Fourteen languages have cases. Dutch, which does have a case in Navigation_Cancel, has
        /// none here, so Dutch gets "Calculator" from default. Norwegian and Polish both return
        /// "Kalkulator" but remain separate cases.
        /// </summary>
        public System.String Navigation_Calculator
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Calculator";
                    case AvailableLanguages.Norwegian:
                        return "Kalkulator";
                    case AvailableLanguages.Danish:
                        return "beregner";
                    case AvailableLanguages.Deutsch:
                        return "Rechner";
                    case AvailableLanguages.Espanol:
                        return "Calculadora";
                    case AvailableLanguages.French:
                        return "Calculatrice";
                    case AvailableLanguages.Italian:
                        return "Calcolatrice";
                    case AvailableLanguages.Korean:
                        return "계산기";
                    case AvailableLanguages.Polish:
                        return "Kalkulator";
                    case AvailableLanguages.Russian:
                        return "Калькулятор";
                    case AvailableLanguages.Suomi:
                        return "Laskin";
                    case AvailableLanguages.Swedish:
                        return "Kalkylator";
                    case AvailableLanguages.Turkish:
                        return "hesaplayici";
                    case AvailableLanguages.Czech:
                        return "Kalkulačka";
                    default:
                        return "Calculator";
                }
            }
        }

        /// <summary>
        /// Label for abandoning an action. All fifteen languages named in this file have a case
        /// here, so default is reached only for enum values named nowhere in this file or for
        /// undefined numeric values.
        /// </summary>
        public System.String Navigation_Cancel
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Cancel";
                    case AvailableLanguages.Norwegian:
                        return "Avbryt";
                    case AvailableLanguages.Danish:
                        return "Afbryd";
                    case AvailableLanguages.Deutsch:
                        return "Abbrechen";
                    case AvailableLanguages.Dutch:
                        return "Annuleren";
                    case AvailableLanguages.Espanol:
                        return "Cancelar";
                    case AvailableLanguages.French:
                        return "Abandonner";
                    case AvailableLanguages.Italian:
                        return "Cancella";
                    case AvailableLanguages.Korean:
                        return "취소";
                    case AvailableLanguages.Polish:
                        return "Przerwij";
                    case AvailableLanguages.Suomi:
                        return "Peruuta";
                    case AvailableLanguages.Swedish:
                        return "Avbryt";
                    case AvailableLanguages.Turkish:
                        return "iptal";
                    case AvailableLanguages.Czech:
                        return "Zrušit";
                    case AvailableLanguages.Russian:
                        return "Отмена";
                    default:
                        return "Cancel";
                }
            }
        }

        /// <summary>
        /// Opening words of a two-part message; Navigation_CannotBeChangedSecondPart supplies the
        /// closing words. Both cover the same fifteen languages and both default to English, so one
        /// SelectedLanguage value yields a matched pair. No entry in either part has a leading or
        /// trailing space, so joining code must add the spacing itself, e.g. "Can not" + " " + "be
        /// changed" for English.
        /// </summary>
        public System.String Navigation_CannotBeChangedFirstPart
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Can not";
                    case AvailableLanguages.Norwegian:
                        return "Kan ikke";
                    case AvailableLanguages.Danish:
                        return "Kan ikke";
                    case AvailableLanguages.Deutsch:
                        return "Kann nicht";
                    case AvailableLanguages.Dutch:
                        return "Kan niet";
                    case AvailableLanguages.Espanol:
                        return "No se puede";
                    case AvailableLanguages.French:
                        return "ne peut pas";
                    case AvailableLanguages.Italian:
                        return "non possibile";
                    case AvailableLanguages.Korean:
                        return "변경 할 수";
                    case AvailableLanguages.Polish:
                        return "Nie mo¿na";
                    case AvailableLanguages.Russian:
                        return "Не может";
                    case AvailableLanguages.Suomi:
                        return "Ei voi";
                    case AvailableLanguages.Swedish:
                        return "Kan inte";
                    case AvailableLanguages.Turkish:
                        return "yapilamaz";
                    case AvailableLanguages.Czech:
                        return "Nemožné";
                    default:
                        return "Can not";
                }
            }
        }

        /// <summary>
        /// Closing words for the message begun by Navigation_CannotBeChangedFirstPart. Each part
        /// reads SelectedLanguage separately, so if the selection changes between the two reads,
        /// the halves come from different languages. Reading both in one step keeps them matched.
        /// </summary>
        public System.String Navigation_CannotBeChangedSecondPart
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "be changed";
                    case AvailableLanguages.Norwegian:
                        return "endres";
                    case AvailableLanguages.Danish:
                        return "ændres";
                    case AvailableLanguages.Deutsch:
                        return "ändern";
                    case AvailableLanguages.Dutch:
                        return "worden gewijzigd";
                    case AvailableLanguages.Espanol:
                        return "cambiar";
                    case AvailableLanguages.French:
                        return "Etre modifié";
                    case AvailableLanguages.Italian:
                        return "cambiato";
                    case AvailableLanguages.Korean:
                        return "없습니다";
                    case AvailableLanguages.Polish:
                        return "zmieniæ";
                    case AvailableLanguages.Russian:
                        return "быть изменен";
                    case AvailableLanguages.Suomi:
                        return "vaihtaa";
                    case AvailableLanguages.Swedish:
                        return "ändra";
                    case AvailableLanguages.Turkish:
                        return "Degistir";
                    case AvailableLanguages.Czech:
                        return "změněno";
                    default:
                        return "be changed";
                }
            }
        }

        /// <summary>
        /// Label for a channel setting, with cases for all fifteen languages named in this file.
        /// Norwegian, Danish, Deutsch and Swedish all return "Kanal", and Espanol and French both
        /// return "Canal", each through its own case.
        /// </summary>
        public System.String Navigation_Channel
        {
            get
            {
                // The entries are looked up directly, with nothing checked. The Turkish entry
                // returns "Kan".
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Channel";
                    case AvailableLanguages.Norwegian:
                        return "Kanal";
                    case AvailableLanguages.Danish:
                        return "Kanal";
                    case AvailableLanguages.Deutsch:
                        return "Kanal";
                    case AvailableLanguages.Dutch:
                        return "Kanaal";
                    case AvailableLanguages.Espanol:
                        return "Canal";
                    case AvailableLanguages.French:
                        return "Canal";
                    case AvailableLanguages.Italian:
                        return "Canale";
                    case AvailableLanguages.Korean:
                        return "채널";
                    case AvailableLanguages.Polish:
                        return "Kana³";
                    case AvailableLanguages.Russian:
                        return "Канал";
                    case AvailableLanguages.Suomi:
                        return "Kanava";
                    case AvailableLanguages.Swedish:
                        return "Kanal";
                    case AvailableLanguages.Turkish:
                        return "Kan";
                    case AvailableLanguages.Czech:
                        return "Kanál";
                    default:
                        return "Channel";
                }
            }
        }

        /// <summary>
        /// Returns a past-tense word, "chosen" in English, and the other entries follow that sense.
        /// Capitalisation is mixed: Italian and Suomi start with a capital letter while most others
        /// are lower case. Code that places this word at the start of a sentence must adjust the
        /// case itself.
        /// </summary>
        public System.String Navigation_Choose
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "chosen";
                    case AvailableLanguages.Norwegian:
                        return "valgt";
                    case AvailableLanguages.Danish:
                        return "valg";
                    case AvailableLanguages.Deutsch:
                        return "gewählt";
                    case AvailableLanguages.Dutch:
                        return "gekozen";
                    case AvailableLanguages.Espanol:
                        return "seleccionado";
                    case AvailableLanguages.French:
                        return "choisi";
                    case AvailableLanguages.Italian:
                        return "Selezionato";
                    case AvailableLanguages.Korean:
                        return "선택";
                    case AvailableLanguages.Polish:
                        return "wybierz";
                    case AvailableLanguages.Russian:
                        return "выбран";
                    case AvailableLanguages.Suomi:
                        return "Valittu";
                    case AvailableLanguages.Swedish:
                        return "vald";
                    case AvailableLanguages.Turkish:
                        return "secilmis";
                    case AvailableLanguages.Czech:
                        return "vybrán";
                    default:
                        return "chosen";
                }
            }
        }

        /// <summary>
        /// Covers all fifteen languages named in this file. Deutsch, Dutch and Italian return the
        /// same word as English, so under those selections the output matches the default text.
        /// </summary>
        public System.String Navigation_Computer
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Computer";
                    case AvailableLanguages.Norwegian:
                        return "Datamaskin";
                    case AvailableLanguages.Danish:
                        return "Datamaskine";
                    case AvailableLanguages.Deutsch:
                        return "Computer";
                    case AvailableLanguages.Dutch:
                        return "Computer";
                    case AvailableLanguages.Espanol:
                        return "Computadora";
                    case AvailableLanguages.French:
                        return "Ordinateur";
                    case AvailableLanguages.Italian:
                        return "Computer";
                    case AvailableLanguages.Korean:
                        return "컴퓨터";
                    case AvailableLanguages.Polish:
                        return "Komputer";
                    case AvailableLanguages.Russian:
                        return "Компьютер";
                    case AvailableLanguages.Suomi:
                        return "Tietokone";
                    case AvailableLanguages.Swedish:
                        return "Dator";
                    case AvailableLanguages.Turkish:
                        return "Bilgisayar";
                    case AvailableLanguages.Czech:
                        return "Počitač";
                    default:
                        return "Computer";
                }
            }
        }

        /// <summary>
        /// Seven languages have cases. The Danish case returns the English text "Correction setup",
        /// so Danish output is identical to that of a language with no case at all.
        /// </summary>
        public System.String Navigation_CorrectionSetup
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Correction setup";
                    case AvailableLanguages.Norwegian:
                        return "Korreksjonsoppsett";
                    case AvailableLanguages.Danish:
                        // Same literal as the English case and default.
                        return "Correction setup";
                    case AvailableLanguages.Deutsch:
                        return "Korretur-Setup";
                    case AvailableLanguages.Dutch:
                        return "Correctie setup";
                    case AvailableLanguages.Suomi:
                        return "Korjauksen asennus";
                    case AvailableLanguages.Swedish:
                        return "Korrektionsinställning";
                    default:
                        return "Correction setup";
                }
            }
        }

        /// <summary>
        /// Only English and Norwegian are translated; any other selection returns "Date".
        /// </summary>
        public System.String Navigation_Date
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Date";
                    case AvailableLanguages.Norwegian:
                        return "Dato";
                    default:
                        return "Date";
                }
            }
        }

        /// <summary>
        /// Covers all fifteen languages named in this file. Italian returns "Cancella", the same
        /// text as the Italian entry of Navigation_Cancel. Under Italian, code that tells these two
        /// actions apart by their label text cannot separate them.
        /// </summary>
        public System.String Navigation_Delete
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Delete";
                    case AvailableLanguages.Norwegian:
                        return "Slett";
                    case AvailableLanguages.Danish:
                        return "Slet";
                    case AvailableLanguages.Deutsch:
                        return "Löschen";
                    case AvailableLanguages.Dutch:
                        return "Verwijder";
                    case AvailableLanguages.Espanol:
                        return "Borrar";
                    case AvailableLanguages.French:
                        return "Effacer";
                    case AvailableLanguages.Italian:
                        return "Cancella";
                    case AvailableLanguages.Korean:
                        return "삭제";
                    case AvailableLanguages.Polish:
                        return "Usuñ";
                    case AvailableLanguages.Russian:
                        return "Удалить";
                    case AvailableLanguages.Suomi:
                        return "Poista";
                    case AvailableLanguages.Swedish:
                        return "Radera";
                    case AvailableLanguages.Turkish:
                        return "Sil";
                    case AvailableLanguages.Czech:
                        return "Smaž";
                    default:
                        return "Delete";
                }
            }
        }

        /// <summary>
        /// Fourteen languages have cases; Dutch has none and receives "Details" from default.
        /// </summary>
        public System.String Navigation_Details
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Details";
                    case AvailableLanguages.Norwegian:
                        return "Detaljer";
                    case AvailableLanguages.Danish:
                        return "Detaljer";
                    case AvailableLanguages.Deutsch:
                        return "Einzelheiten";
                    case AvailableLanguages.Espanol:
                        return "Detalles";
                    case AvailableLanguages.French:
                        return "Détails";
                    case AvailableLanguages.Italian:
                        return "Dettagli";
                    case AvailableLanguages.Korean:
                        return "상세히";
                    case AvailableLanguages.Polish:
                        return "Szczegó³y";
                    case AvailableLanguages.Russian:
                        return "Детали";
                    case AvailableLanguages.Suomi:
                        return "Lisätiedot";
                    case AvailableLanguages.Swedish:
                        return "Detaljer";
                    case AvailableLanguages.Turkish:
                        return "Detaylar";
                    case AvailableLanguages.Czech:
                        return "Detaily";
                    default:
                        return "Details";
                }
            }
        }

        /// <summary>
        /// Label marking an item as not in use, with a case for each of the fifteen languages named
        /// in this file. Danish, like English and default, returns "Not use", so only the other
        /// thirteen cases give distinct translated text.
        /// </summary>
        public System.String Navigation_DoNotUSe
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Not use";
                    case AvailableLanguages.Norwegian:
                        return "Ikke bruk";
                    case AvailableLanguages.Danish:
                        return "Not use";
                    case AvailableLanguages.Deutsch:
                        return "Nicht benutzen";
                    case AvailableLanguages.Dutch:
                        return "Niet gebruiken";
                    case AvailableLanguages.Espanol:
                        return "No usar";
                    case AvailableLanguages.French:
                        return "Non utilisé";
                    case AvailableLanguages.Italian:
                        return "Non usato";
                    case AvailableLanguages.Korean:
                        return "사용 안됨";
                    case AvailableLanguages.Polish:
                        return "Nie u¿ywaj";
                    case AvailableLanguages.Russian:
                        return "Не использован";
                    case AvailableLanguages.Suomi:
                        return "Ei käytä";
                    case AvailableLanguages.Swedish:
                        return "Använd inte";
                    case AvailableLanguages.Turkish:
                        return "kullanma";
                    case AvailableLanguages.Czech:
                        return "Nepoužito";
                    default:
                        return "Not use";
                }
            }
        }

        /// <summary>
        /// Covers all fifteen languages named in this file. Entry lengths range from the six-letter
        /// "Dredge" to the two-word Russian entry. Space sized for the English text may be too
        /// short for other selections.
        /// </summary>
        public System.String Navigation_Dredge
        {
            get
            {
                // The French, Italian, Korean and Turkish entries contain the word "ZalriVia",
                // which matches the namespace imported at the top of this file. Other languages
                // give a plain word for dredging.
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Dredge";
                    case AvailableLanguages.Norwegian:
                        return "Mudring";
                    case AvailableLanguages.Danish:
                        return "Vandgravning";
                    case AvailableLanguages.Deutsch:
                        return "Nassbaggerei";
                    case AvailableLanguages.Dutch:
                        return "Baggeren";
                    case AvailableLanguages.Espanol:
                        return "Dragado";
                    case AvailableLanguages.French:
                        return "Pelle ZalriVia";
                    case AvailableLanguages.Italian:
                        return "piattaforma ZalriVia";
                    case AvailableLanguages.Korean:
                        return "ZalriVia 준설";
                    case AvailableLanguages.Polish:
                        return "Czerpak";
                    case AvailableLanguages.Russian:
                        return "Землеройные работы";
                    case AvailableLanguages.Suomi:
                        return "Ruoppaus";
                    case AvailableLanguages.Swedish:
                        return "Muddring";
                    case AvailableLanguages.Turkish:
                        return "ZalriVia dredge";
                    case AvailableLanguages.Czech:
                        return "Bagruje";
                    default:
                        return "Dredge";
                }
            }
        }

        /// <summary>
        /// Label for starting an edit, with one case for each of the fifteen languages named in
        /// this file. This text is independent of Navigation_CannotBeChangedSecondPart even where a
        /// language uses a related word in both, such as Norwegian "Endre" and "endres".
        /// </summary>
        public System.String Navigation_Edit
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Edit";
                    case AvailableLanguages.Norwegian:
                        return "Endre";
                    case AvailableLanguages.Danish:
                        return "Ændre";
                    case AvailableLanguages.Deutsch:
                        return "Ändern";
                    case AvailableLanguages.Dutch:
                        return "Wijzig";
                    case AvailableLanguages.Espanol:
                        return "Editar";
                    case AvailableLanguages.French:
                        return "Editer";
                    case AvailableLanguages.Italian:
                        return "Edita";
                    case AvailableLanguages.Korean:
                        return "편집";
                    case AvailableLanguages.Polish:
                        return "Edytuj";
                    case AvailableLanguages.Russian:
                        return "Правка";
                    case AvailableLanguages.Suomi:
                        return "Muokkaa";
                    case AvailableLanguages.Swedish:
                        return "Ändra";
                    case AvailableLanguages.Turkish:
                        return "Düzeltme";
                    case AvailableLanguages.Czech:
                        return "Edituj";
                    default:
                        return "Edit";
                }
            }
        }

        /// <summary>
        /// Label for factory settings, covering the fifteen languages named in this file. The
        /// English text is written as one word, "Factorysettings", and default repeats that exact
        /// string for any value outside the cases.
        /// </summary>
        public System.String Navigation_Factory
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Factorysettings";
                    case AvailableLanguages.Norwegian:
                        return "Fabrikkinstillinger";
                    case AvailableLanguages.Danish:
                        return "Firmaindstillinger";
                    case AvailableLanguages.Deutsch:
                        return "Fabrikeinstellung";
                    case AvailableLanguages.Dutch:
                        return "Fabrieksinstellingen";
                    case AvailableLanguages.Espanol:
                        return "Aj.fábrica";
                    case AvailableLanguages.French:
                        return "Paramétres usine";
                    case AvailableLanguages.Italian:
                        return "Settaggi di fabbrica";
                    case AvailableLanguages.Korean:
                        return "공장 초기 세팅";
                    case AvailableLanguages.Polish:
                        return "Ustawienia fabryczne";
                    case AvailableLanguages.Russian:
                        return "Завод";
                    case AvailableLanguages.Suomi:
                        return "Tehdasasetukset";
                    case AvailableLanguages.Swedish:
                        return "Fabriksinställningar";
                    case AvailableLanguages.Turkish:
                        return "Fabrika ayarla";
                    case AvailableLanguages.Czech:
                        return "Výrobní nastavení";
                    default:
                        return "Factorysettings";
                }
            }
        }

        /// <summary>
        /// Name of the international foot unit, with cases only for English, Norwegian, Swedish and
        /// Suomi. Lengths range from the seven-character Swedish "Int fot" to the Suomi entry with
        /// its bracketed note. A field sized for one language may cut off another.
        /// </summary>
        public System.String Navigation_Feet
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "International feet";
                    case AvailableLanguages.Norwegian:
                        return "Internasjonale fot";
                    case AvailableLanguages.Swedish:
                        return "Int fot";
                    case AvailableLanguages.Suomi:
                        // Longest entry in this property, because it includes a bracketed note
                        // after the unit name.
                        return "Kansainvälinen jalka (mittayksikkö)";
                    default:
                        return "International feet";
                }
            }
        }

        /// <summary>
        /// Only English, Norwegian, Dutch and Swedish have cases. Norwegian and Swedish both return
        /// "Filer", and every other language gets "Files" from default.
        /// </summary>
        public System.String Navigation_Files
        {
            get
            {
                switch (this.SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Files";
                    case AvailableLanguages.Norwegian:
                        return "Filer";
                    case AvailableLanguages.Dutch:
                        return "Bestanden";
                    case AvailableLanguages.Swedish:
                        return "Filer";
                    default:
                        return "Files";
                }
            }
        }
    }
}
