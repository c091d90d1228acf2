/*
 * Returns display text about machines in the language held by SelectedLanguage: new-excavator
 * prompts, machine-limit and duplicate-name messages, boom and arm type choices, GNSS antenna
 * placement, and port and name labels. Every property is a getter-only string that switches on
 * SelectedLanguage on each read and returns a literal. Changing the language therefore takes
 * effect on the next read, with no cache to clear. Languages without a case, and any enum value
 * that no case names, leave the switch and get the English text from a final return. The
 * properties share no state besides SelectedLanguage and can be read in any order.
 */
using ZalriVia;
using System;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {

        /// <summary>
        /// Heading text for a new excavator entry. All fifteen languages named in this file have a
        /// case here, so the final return runs only when SelectedLanguage holds a value that no
        /// case names.
        /// </summary>
        public string Machine_NewMachine
        {
            // The text is worked out again on every read, with no backing field. Two reads made on
            // either side of a change to SelectedLanguage can return different text.
            get
            {
                // Each case returns at once, so no break is needed and no case falls through.
                // There is no default label, which is how control reaches the return after the
                // switch when nothing matches.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: 
                        // Punctuation belongs to each literal: some entries end in a colon or full
                        // stop and others do not. Nothing here adds or strips one, so a caller
                        // gets exactly the characters written.
                        return "Nový bagr:";
         
                    case AvailableLanguages.Danish: 
                        return "Ny maskine.";

                    case AvailableLanguages.Deutsch: 
                        return "Neue Maschine";

                    case AvailableLanguages.Dutch: 
                        return "Nieuwe graafmachine:";

                    case AvailableLanguages.English: 
                        return "New excavator:";

                    case AvailableLanguages.Espanol: 
                        return "Nueva excavadora:";

                    case AvailableLanguages.French: 
                        return "Nouvelle Pelle";

                    case AvailableLanguages.Italian: 
                        return "Nuovo escavatore:";

                    case AvailableLanguages.Korean: 
                        // The Korean and Russian literals hold non-Latin characters directly in
                        // the source. Saving this file in an encoding that cannot represent them
                        // would change the text these getters return.
                        return "신규 굴삭기:";

                    case AvailableLanguages.Norwegian: 
                        return "Ny maskin:";

                    case AvailableLanguages.Polish: 
                        return "Nowa koparka:";

                    case AvailableLanguages.Russian: 
                        return "Новый экскаватор";

                    case AvailableLanguages.Suomi: 
                        return "Uusi kaivinkone";

                    case AvailableLanguages.Swedish: 
                        return "Ny maskin";

                    case AvailableLanguages.Turkish: 
                        return "Yeni ekskavator:";
                }

                // This is the same text as the English case. Keep the two equal when editing,
                // because this line serves every language without a case and any enum value that
                // no case names.
                return "New excavator:";
            }
        }

        /// <summary>
        /// Prompt telling the user to press 'New' to add an excavator. In each translation the
        /// quoted word is plain text inside the literal. It is not read from Machine_NewMachine or
        /// any other property, so it keeps its wording whatever other labels say.
        /// </summary>
        public string Machine_NoExcavatorsText
        {
            get
            {
                // Case order has no effect, because each label matches exactly one enum value and
                // the compiler rejects a duplicate label. Adding a language means adding one case
                // here and in each sibling property that should translate it.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: 
                        return "Stalc 'Nový' pro přidání bagru";
        
                    case AvailableLanguages.Danish: 
                        return "Tryk 'ny' for at installere en ny gravemaskine";

                    case AvailableLanguages.Deutsch: 
                        return "'Neu' drücken, um neuen Bagger zu installieren";

                    case AvailableLanguages.Dutch: 
                        return "Druk 'Nieuw' om een graafmachine toe te voegen";

                    case AvailableLanguages.English: 
                        return "Press 'New' to add excavator";

                    case AvailableLanguages.Espanol: 
                        return "Pulse 'Nueva' para añadir una excavadora";

                    case AvailableLanguages.French: 
                        return "Presser 'Nouveau' pour ajouter une pelle";

                    case AvailableLanguages.Italian: 
                        return "premi 'nuovo' per aggiungere un'escavatore";

                    case AvailableLanguages.Korean: 
                        return "굴삭기를 추가하려면 '신규'를 누르세요";

                    case AvailableLanguages.Norwegian: 
                        return "Trykk 'Ny' for å installere en ny gravemaskin";

                    case AvailableLanguages.Polish: 
                        return "Naciœnij 'Nowy' by dodaæ now¹ koparkê";

                    case AvailableLanguages.Russian: 
                        return "Нажмите 'Новый', чтобы добавить экскаватор";

                    case AvailableLanguages.Suomi: 
                        return "Paina 'Uusi' lisätäksesi kaivinkoneen";

                    case AvailableLanguages.Swedish: 
                        return "Tryck 'Ny' för att installera en ny grävmaskin";

                    case AvailableLanguages.Turkish: 
						return "Ekskavator eklemek icin 'yeni' bas";
				}

                // With SelectedLanguage set to Korean, the Korean case returns first. This line
                // runs only for a value with no case, such as an integer cast to the enum outside
                // its named members.
                return "Press 'New' to add excavator";
            }
        }

        /// <summary>
        /// Message for when no more machines can be added. No limit value is read or formatted into
        /// the text; each sentence is fixed, so it stays as written whatever limit is enforced
        /// elsewhere.
        /// </summary>
        public string Machine_TooManyMachines
        {
            get
            {
                // The match is exact on the enum value. There is no notion of a related language,
                // so a language missing from a switch never borrows a neighbouring language's
                // text.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: 
                        return "Maximální počet definovaných bagrů je vyčerpán nějaký smažte před zadání nového";
        
                    case AvailableLanguages.Danish: 
                        return "Det maksimale antal maskiner er nået. En eksisterende maskine må slettes før en ny kan gemmes.";

                    case AvailableLanguages.Deutsch: 
                        return "Höchstanzahl Maschinen erreicht. Eine vorhandene Maschine löschen, um neue Speicherung vornehmen zu können.";

                    case AvailableLanguages.Dutch: 
                        return "Het maximum aantal van 20 in te voeren machines is bereikt. Verplaats e.e.a. via backup naar USB.";

                    case AvailableLanguages.English: 
                        return "The maximum number of machines has been reached. An existing machine must be deleted before adding a new one.";

                    case AvailableLanguages.Espanol: 
                        return "Se ha alcanzado el máximo número permitido de máquinas. Debe eliminar una máquina existente antes de añadir una nueva.";

                    case AvailableLanguages.French: 
                        return "Le nombre maximum de machine a étè atteint. Une machine existante doir être éffacé avant d'en créé une nouvelle.";

                    case AvailableLanguages.Italian: 
                        return "Raggiunto il numero massimo di macchine. Eliminare una macchina esistente.";

                    case AvailableLanguages.Korean: 
                        return "중기 등록 수 초과입니다. 신규 추가를 위해 기존 중기를 삭제하세요.";

                    case AvailableLanguages.Norwegian: 
                        return "Maksimalt antall maskiner er nådd. En eksisterende maskin må slettes før en ny kan lagres.";

                    case AvailableLanguages.Polish: 
                        return "Maksymalna liczba konfiguracji maszyn zosta³¹ wyczerpana. Istniej¹ce konfiguracje musz¹ zostaæ skasowane przed dodaniem nowych.";

                    case AvailableLanguages.Russian: 
                        return "Максимальное число машин ограничено. Существующая машина должна быть удалена перед добавлением новой.";

                    case AvailableLanguages.Suomi: 
                        return "Suurin määrä koneita asennettu. Lisätäksesi uuden koneen pitää jokin vanha kone poistaa.";

                    case AvailableLanguages.Swedish: 
                        return "Max antal maskiner uppnått. Radera en maskin för att lagra ny.";

                    case AvailableLanguages.Turkish: 
						return "Max.makina sayisina ulasildi.Yeni bir makina eklemeden once mevcut bir taneyi silin.";
				}

                // The long sentence comes back as one string with no inserted line breaks, so any
                // wrapping depends on whatever displays it.
                return "The maximum number of machines has been reached. An existing machine must be deleted before adding a new one.";
            }
        }

        /// <summary>
        /// Compact label whose English form is 'CtrlB-Arm axis'. Each language keeps its own
        /// abbreviations exactly as written, and the Polish case returns the same text as English.
        /// </summary>
        public string Machine_UpperArmBoltToCtrlArm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech: 
                        return "Čep do osy";
        
                    case AvailableLanguages.Danish: 
                        return "GraveB-Gravearmakse";

                    case AvailableLanguages.Deutsch: 
                        return "KontB-Stielachse";

                    case AvailableLanguages.Dutch: 
                        return "Tuimelstukpen<>lijn pen-pen";

                    case AvailableLanguages.English: 
                        return "CtrlB-Arm axis";

                    case AvailableLanguages.Espanol: 
                        return "CtrlC-eje/brazo";

                    case AvailableLanguages.French: 
                        return "CtrlB-Axe du bras";

                    case AvailableLanguages.Italian: 
                        return "perno lever.\u0007sse stick";

                    case AvailableLanguages.Korean: 
                        return "가이드링크 B-스틱 축";

                    case AvailableLanguages.Norwegian: 
                        return "KontB-Stikkeakse";

                    case AvailableLanguages.Polish: 
                        return "CtrlB-Arm axis";

                    case AvailableLanguages.Russian: 
                        return "CtrlB-Ось рукояти";

                    case AvailableLanguages.Suomi: 
                        return "Välil.p-Kaivakseli";

                    case AvailableLanguages.Swedish: 
                        return "KontB-Stickaxel";

                    case AvailableLanguages.Turkish: 
						return "CtrlB-kol ekseni";
				}

                // The English text is returned for any value without a case, matching the English
                // and Polish cases above.
                return "CtrlB-Arm axis";
            }
        }

        /// <summary>
        /// Machine-type label with cases for only seven languages: Dutch, English, Deutsch, Suomi,
        /// Norwegian, Swedish and Polish. With SelectedLanguage set to French, for example, no case
        /// matches and the getter returns 'Wheelloader' from the final line.
        /// </summary>
        public string Machine_WheelLoader
        {
            get
            {
                // The cases here are listed in a different order from most of the other
                // properties. The order does not change which text is returned.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch: 
                        return "Wiellader";

                    case AvailableLanguages.English: 
                        return "Wheelloader";

                    case AvailableLanguages.Deutsch:
                        return "Radlader";

                    case AvailableLanguages.Suomi:
                        return "Kauhakuormaaja";

                    case AvailableLanguages.Norwegian:
                        return "Hjullaster";

                    case AvailableLanguages.Swedish:
                        return "Hjullastare";

                    case AvailableLanguages.Polish:
                        return "£adowarka ko³owa";
                }

                return "Wheelloader";
            }
        }

        /// <summary>
        /// Tail of a duplicate-name message. The English text starts in lower case and has no
        /// subject, so it reads only after a name. This getter adds no name and no leading space.
        /// </summary>
        public string MachineWizard_alreadyExists
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Již existuje";

                    case AvailableLanguages.Danish:
                        return "eksistere allerede.";

                    case AvailableLanguages.Deutsch:
                        return "ist schon vorhanden.";

                    case AvailableLanguages.Dutch:
                        return "bestaat al.";

                    case AvailableLanguages.English:
                        return "already exists.";

                    case AvailableLanguages.Espanol:
                        return "ya existe.";

                    case AvailableLanguages.French:
                        return "existe déjà";

                    case AvailableLanguages.Italian:
                        return "esiste già.";

                    case AvailableLanguages.Korean:
                        return "이미 존재합니다.";

                    case AvailableLanguages.Norwegian:
                        return "eksisterer allerede.";

                    case AvailableLanguages.Polish:
                        return "ju¿ istnieje.";

                    case AvailableLanguages.Russian:
                        return "уже существует";

                    case AvailableLanguages.Suomi:
                        return "jo olemassa.";

                    case AvailableLanguages.Swedish:
                        return "finns redan";

                    case AvailableLanguages.Turkish:
                        return "bu mevcut.";
                }

                return "already exists.";
            }
        }

        /// <summary>
        /// Opening words of the same kind of message. The English 'A machine named' needs a name
        /// after it, and no literal here ends with a trailing space, so spacing must come from
        /// wherever the pieces are joined.
        /// </summary>
        public string MachineWizard_AMachineNamed
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Název bagru";

                    case AvailableLanguages.Danish:
                        return "En maskine med navnet";

                    case AvailableLanguages.Deutsch:
                        return "Eine Maschine mit dem Namen";

                    case AvailableLanguages.Dutch:
                        return "Een machine genaamd";

                    case AvailableLanguages.English:
                        return "A machine named";

                    case AvailableLanguages.Espanol:
                        return "Una máquina llamada";

                    case AvailableLanguages.French:
                        return "Le nom de la machine";

                    case AvailableLanguages.Italian:
                        return "Nome macchina";

                    case AvailableLanguages.Korean:
                        return "입력된 중기 이름이";

                    case AvailableLanguages.Norwegian:
                        return "En maskin med navnet";

                    case AvailableLanguages.Polish:
                        return "Nazwa maszyny";

                    case AvailableLanguages.Russian:
                        return "Названная машина";

                    case AvailableLanguages.Suomi:
                        return "Koneen nimi";

                    case AvailableLanguages.Swedish:
                        return "En maskin med det namnet";

                    case AvailableLanguages.Turkish:
                        return "makina adı";
                }

                return "A machine named";
            }
        }

        /// <summary>
        /// Short option label. There is no Turkish case, so Turkish gets 'Artic' from the final
        /// return, while MachineWizard_ArticulatedBoom does give Turkish its own text.
        /// </summary>
        public string MachineWizard_Artic
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Pomoc";

                    case AvailableLanguages.Danish:
                        return "Delt";

                    case AvailableLanguages.Deutsch:
                        return "Geteilt";

                    case AvailableLanguages.Dutch:
                        return "Knik";

                    case AvailableLanguages.English:
                        return "Artic";

                    case AvailableLanguages.Espanol:
                        return "Articulado";

                    case AvailableLanguages.French:
                        return "Articulée";

                    case AvailableLanguages.Italian:
                        return "Articolato";

                    case AvailableLanguages.Korean:
                        return "관절식";

                    case AvailableLanguages.Norwegian:
                        return "Delt";

                    case AvailableLanguages.Polish:
                        return "Dzielony";

                    case AvailableLanguages.Russian:
                        return "Сочлененная";

                    case AvailableLanguages.Suomi:
                        return "Taittuva";

                    case AvailableLanguages.Swedish:
                        return "Delad";
                }

                // This line is reached for Turkish as well as for any value that no case names.
                return "Artic";
            }
        }

        /// <summary>
        /// Boom option label. Its English text matches the first choice named in
        /// MachineWizard_QuestionArticBoom, and the English text of MachineWizard_StandardBoom
        /// matches the second.
        /// </summary>
        public string MachineWizard_ArticulatedBoom
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Pomocné rameno";

                    case AvailableLanguages.Danish:
                        return "Delt bom";

                    case AvailableLanguages.Deutsch:
                        return "Verstellausleger";

                    case AvailableLanguages.Dutch:
                        return "Knikgiek";

                    case AvailableLanguages.English:
                        return "Articulated boom";

                    case AvailableLanguages.Espanol:
                        return "Pluma articulada";

                    case AvailableLanguages.French:
                        return "Fléche articulée";

                    case AvailableLanguages.Italian:
                        return "Boom articolato";

                    case AvailableLanguages.Korean:
                        return "관절식 붐";

                    case AvailableLanguages.Norwegian:
                        return "Delt bom";

                    case AvailableLanguages.Polish:
                        return "Dzielony wysiêgnik";

                    case AvailableLanguages.Russian:
                        return "Сочлененная стрела";

                    case AvailableLanguages.Suomi:
                        return "Taittuvapuominen";

                    case AvailableLanguages.Swedish:
                        return "Delad bom";

                    case AvailableLanguages.Turkish:
						return "ilave bom";
				}

                return "Articulated boom";
            }
        }

        /// <summary>
        /// Question about the arm. Its English wording offers 'articulated or standard', the same
        /// words as the short labels MachineWizard_Artic and MachineWizard_Standard.
        /// </summary>
        public string MachineWizard_QuestionArticArm
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Má vás bagr dvě nebo jednu násadu?";

                    case AvailableLanguages.Danish:
                        return "Har maskinen delt gravearm eller standard gravearm?";

                    case AvailableLanguages.Deutsch:
                        return "Hat Maschine geteilten Stiel oder Standardstiel?";

                    case AvailableLanguages.Dutch:
                        return "Heeft de machine een 2-delige lepelsteel of een standaard lepelsteel?";

                    case AvailableLanguages.English:
                        return "Does the machine have an articulated or standard arm?";

                    case AvailableLanguages.Espanol:
                        return "¿El brazo de la máquina es articulado o fijo?";

                    case AvailableLanguages.French:
                        return "Est ce que la machine a un bras articulé ou standard?";

                    case AvailableLanguages.Italian:
                        return "lo stick è fisso o articolato?";

                    case AvailableLanguages.Korean:
                        return "관절식 스틱 또는 표준 스틱을 선택하세요.";

                    case AvailableLanguages.Norwegian:
                        return "Har maskina delt stikke eller standard stikke?";

                    case AvailableLanguages.Polish:
                        return "Czy maszyna posiada przegubowe lub standardowe ramiê?";

                    case AvailableLanguages.Russian:
                        return "Машина имеет сочлененную или стандартную рукоять?";

                    case AvailableLanguages.Suomi:
                        return "Onko koneen kaivuupuomi taittuva vai suora?";

                    case AvailableLanguages.Swedish:
                        return "Standard eller delad sticka?";

                    case AvailableLanguages.Turkish:
						return "Makinanın bomu ilaveli mi yoksa bütün m";
				}

                return "Does the machine have an articulated or standard arm?";
            }
        }

        /// <summary>
        /// Boom counterpart of MachineWizard_QuestionArticArm, with a case for each of the fifteen
        /// languages in this file, so only a value that no case names reaches the final return.
        /// </summary>
        public string MachineWizard_QuestionArticBoom
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Má váš bagr dvě nebo jen jendo rameno?";

                    case AvailableLanguages.Danish:
                        return "Delt bom eller hel bom?";

                    case AvailableLanguages.Deutsch:
                        return "Verstellausleger oder Standardausleger?";

                    case AvailableLanguages.Dutch:
                        return "Heeft de machine een knikgiek of een monogiek?";

                    case AvailableLanguages.English:
                        return "Does the machine have an articulated or solid boom?";

                    case AvailableLanguages.Espanol:
                        return "¿La pluma de la máquina es articulada o fija?";

                    case AvailableLanguages.French:
                        return "Est ce que la machine a une fléche fixe ou articulée?";

                    case AvailableLanguages.Italian:
                        return "Il boom è fisso o articolato?";

                    case AvailableLanguages.Korean:
                        return "관절식 붐 또는 단일 붐을 선택하세요.";

                    case AvailableLanguages.Norwegian:
                        return "Delt bom eller hel bom?";

                    case AvailableLanguages.Polish:
                        return "Czy maszyna posiada przegubowy lub sta³y wysiêgnik?";

                    case AvailableLanguages.Russian:
                        return "Машина имеет сочлененную или цельную стрелу?";

                    case AvailableLanguages.Suomi:
                        return "Onko koneen pääpuomi taittuva tai suora?";

                    case AvailableLanguages.Swedish:
                        return "Hel eller delad bom?";

                    case AvailableLanguages.Turkish:
						return "Makinanın bomu ilaveli mi yoksa bütün mü?";
				}

                return "Does the machine have an articulated or solid boom?";
            }
        }

        /// <summary>
        /// Short option label with no English, Deutsch, Danish, Norwegian or Swedish case. Those
        /// five get 'Standard' from the final return, which is also the literal that the French,
        /// Polish and Italian cases return.
        /// </summary>
        public string MachineWizard_Standard
        {
            get
            {
                // Only the Czech, Korean, Russian, Espanol, Dutch, Turkish and Suomi cases produce
                // text that differs from the final return. The French, Polish and Italian results
                // equal what the fallback would give.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Stadardni";

                    case AvailableLanguages.French:
                        return "Standard";

                    case AvailableLanguages.Korean:
                        return "표준";

                    case AvailableLanguages.Russian:
                        return "Стандарт";

                    case AvailableLanguages.Espanol:
                        return "Estándar";

                    case AvailableLanguages.Dutch:
                        return "Standaard";

                    case AvailableLanguages.Turkish:
						return "Standart";

                    case AvailableLanguages.Polish:
						return "Standard";

                    case AvailableLanguages.Suomi:
						return "Standardi";

                    case AvailableLanguages.Italian:
						return "Standard";

				}

                // English relies on this line, because there is no English case above. Editing
                // this text changes the English label as well as the label for every language
                // without a case.
                return "Standard";
            }
        }

        /// <summary>
        /// Has a case for all fifteen languages. Its English fallback is 'Solid boom', not
        /// 'Standard', so it differs from MachineWizard_Standard even though both name the plain
        /// counterpart of an articulated choice.
        /// </summary>
        public string MachineWizard_StandardBoom
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Hlavní rameno";

                    case AvailableLanguages.Danish:
                        return "Hel bom";

                    case AvailableLanguages.Deutsch:
                        return "Standardausleger";

                    case AvailableLanguages.Dutch:
                        return "Giek";

                    case AvailableLanguages.English:
                        return "Solid boom";

                    case AvailableLanguages.Espanol:
                        return "Pluma rígida";

                    case AvailableLanguages.French:
                        return "Fléche fixe";

                    case AvailableLanguages.Italian:
                        return "Boom fisso";

                    case AvailableLanguages.Korean:
                        return "단일 붐";

                    case AvailableLanguages.Norwegian:
                        return "Hel bom";

                    case AvailableLanguages.Polish:
                        return "Jednolity Wysiêgnik";

                    case AvailableLanguages.Russian:
                        return "Цельная стрела";

                    case AvailableLanguages.Suomi:
                        return "Suorapuominen";

                    case AvailableLanguages.Swedish:
                        return "Hel bom";

                    case AvailableLanguages.Turkish:
						return "Bütün bom";
				}

                return "Solid boom";
            }
        }

        /// <summary>
        /// Prompt for entering a machine name. The literal is returned as is; nothing here checks
        /// an entered name or compares it with existing machines, which MachineWizard_AMachineNamed
        /// and MachineWizard_alreadyExists only put into words.
        /// </summary>
        public string MachineWizard_TypeMachineName
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Vyplň název bagru";

                    case AvailableLanguages.Danish:
                        return "Navn på maskinen";

                    case AvailableLanguages.Deutsch:
                        return "Name Maschine";

                    case AvailableLanguages.Dutch:
                        return "Voer type machine in";

                    case AvailableLanguages.English:
                        return "Please type machine name";

                    case AvailableLanguages.Espanol:
                        return "Por favor, introduzca nombre de máquina";

                    case AvailableLanguages.French:
                        return "Nom du type de machime SVP";

                    case AvailableLanguages.Italian:
                        return "Prego inserire il nome";

                    case AvailableLanguages.Korean:
                        return "중기 이름을 입력하세요.";

                    case AvailableLanguages.Norwegian:
                        return "Navn på maskina";

                    case AvailableLanguages.Polish:
                        return "Proszê wpisz nazwê maszyny";

                    case AvailableLanguages.Russian:
                        return "Введите тип машины";

                    case AvailableLanguages.Suomi:
                        return "Kirjoita koneen nimi";

                    case AvailableLanguages.Swedish:
                        return "Maskinnamn";

                    case AvailableLanguages.Turkish:
						return "Ltf.makina adini yazin";
				}

                return "Please type machine name";
            }
        }

        /// <summary>
        /// Heading for the boom type choice. Every one of the fifteen languages in this file has a
        /// case.
        /// </summary>
        public string MachineWizard_TypeOfBoom
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Czech:
                        return "Typ ramen";

                    case AvailableLanguages.Danish:
                        return "Type bom";

                    case AvailableLanguages.Deutsch:
                        return "Auslegertyp";

                    case AvailableLanguages.Dutch:
                        return "Type giek";

                    case AvailableLanguages.English:
                        return "Type of boom";

                    case AvailableLanguages.Espanol:
                        return "Tipo de pluma";

                    case AvailableLanguages.French:
                        return "Type de fléche";

                    case AvailableLanguages.Italian:
                        return "Tipo di boom";

                    case AvailableLanguages.Korean:
                        return "붐 타입";

                    case AvailableLanguages.Norwegian:
                        return "Type bom";

                    case AvailableLanguages.Polish:
                        return "Rodzaj wysiêgnika";

                    case AvailableLanguages.Russian:
                        return "Тип стрелы";

                    case AvailableLanguages.Suomi:
                        return "Puomin tyyppi";

                    case AvailableLanguages.Swedish:
                        return "Typ av bom";

                    case AvailableLanguages.Turkish:
						return "Bom tipi";
				}

                return "Type of boom";
            }
        }

        /// <summary>
        /// Question about where the antennas are fitted, with cases for only five languages:
        /// English, Dutch, Norwegian, Suomi and Swedish. Danish, for one, has no case and gets the
        /// English sentence from the final return.
        /// </summary>
        public string MachineWizard_WhereAreGPSFastened
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.English:
                        return "Where are GNSS antennas fastened?";

                    case AvailableLanguages.Dutch:
                        return "Waar zijn de GNSS-antennes gemonteerd?";

                    case AvailableLanguages.Norwegian:
                        return "Hvor sitter GNSS antennene?";

                    case AvailableLanguages.Suomi:
                        return "Mihin GNSS antennit kiinnitetty?";

                    case AvailableLanguages.Swedish:
                        return "Var är GPS antennerna monterade?";
                }

                return "Where are GNSS antennas fastened?";
            }
        }

        /// <summary>
        /// Port label with cases for six languages: Dutch, English, Espanol, Italian, Russian and
        /// Suomi. Every other language reads 'Port'.
        /// </summary>
        public string Zaltetro_Port
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Poort";

                    case AvailableLanguages.English:
                        return "Port";

                    case AvailableLanguages.Espanol:
                        return "Puerto";

                    case AvailableLanguages.Italian:
                        return "Porta";

                    case AvailableLanguages.Russian:
                        return "Порт";

                    case AvailableLanguages.Suomi:
                        return "Portti";
                }

                return "Port";
            }
        }

        /// <summary>
        /// Generic name label with cases for five languages: Deutsch, English, Dutch, Swedish and
        /// Norwegian. Czech, for example, has no case, so the getter falls through to 'Name'.
        /// </summary>
        public string Name
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "Naam";

                    case AvailableLanguages.English:
                        return "Name";

                    case AvailableLanguages.Dutch:
                        return "Naam";

                    case AvailableLanguages.Swedish:
                        return "namn";

                    case AvailableLanguages.Norwegian:
                        return "Navn";
                }

                // This line serves every language except the five listed above, and it returns the
                // same text as the English case.
                return "Name";
            }
        }
    }
}
