/*
 * Supplies the localized display text for the excavator list, the new-machine wizard and two
 * bucket labels. Each read-only property switches on the one language field and returns a string
 * literal for that language, so every property depends on that single piece of state and all of
 * them change together when it changes. No text is cached or loaded from resources; each get
 * evaluates its switch again. A language without its own case in a property, or any value outside
 * the listed ones, reaches the default label that shares a section with English and gets the
 * English text.
 */
namespace ZalriVia.LanguageTextStrings
{
	
	/// <summary>
	/// Holds one instance-level language choice and exposes each UI phrase as a getter. Callers
	/// read a property at the moment the text is needed, so after the language field changes, the
	/// next read already returns the new wording.
	/// </summary>
	internal class AllTextStrings
	{

        /// <summary>
        /// The only state the class has. Every getter reads it on each call, so the value held at
        /// that instant decides the returned language. Any enum value that none of a property's
        /// cases names is handled by that property's default section.
        /// </summary>
        private AvailableLanguages enumAvailableLanguages;

        /// <summary>
        /// Long, sentence-style label for the distance from the arm axis to the control-arm bolt.
        /// It names the same measurement as the short label in Machine_UpperArmBoltToCtrlArm, so
        /// the two must be edited together when a wording changes.
        /// </summary>
        internal string Machine_LengthUpperArmBoltToCtrlArm
        {
            get
            {
                
				// In C#, default is only taken when no case label matches, so placing it first
				// does not hide the cases below. For example, Swedish still matches its own case
				// and returns the Swedish text rather than the English one.
				switch (this.enumAvailableLanguages) 
				{
					// Sharing this section with English means the English literal is the fallback
					// for every unmatched language in this switch.
					default:
					case AvailableLanguages.English:
						return "Length arm axis to control arm bolt";
					case AvailableLanguages.Norwegian:
						return "Lengde stikkeakse til kontrollarmbolt";
					case AvailableLanguages.Swedish:
						return "Avstånd sticktaxel till kontrollänkstapp";					
					case AvailableLanguages.Danish:
						return "Længde fra graveakse til gravearmsledbolt";
                    case AvailableLanguages.Deutsch:
						return "Länge Stielachse zu Kontrollarmbolzen";
					case AvailableLanguages.Suomi:
						return "Pituus kaivuupuimin akseli välilevyn pulttiin";
					case AvailableLanguages.Dutch:
						return "Lijn pen-pen->lummelstukpen";
					case AvailableLanguages.French:
						return "Longueur de l'axe du bras à l'axe du balancier ";
					case AvailableLanguages.Italian:
						return "Dist. asse stick perno leveraggio";
					case AvailableLanguages.Russian:
						return "Длина от оси рукояти до болта телескоп. рукояти";
					case AvailableLanguages.Turkish:
						return "Kol pim kontrolu icin kol eksen uzunlu";
					case AvailableLanguages.Polish:
						return "Odleg³oœæ swo¿nia control Arm od osi swo¿ni ramienia";
					case AvailableLanguages.Czech:
						return "Vzdálenost čepu kosti od osy násady";
					case AvailableLanguages.Espanol:
						return "Dist. eje/brazo a perno/control/brazo";
					case AvailableLanguages.Korean:
						return "스틱 축에서 가이드링크 볼트까지 길이";					
				}
            }
        }
        
		/// <summary>
		/// Plural form of the machine name, used where a collection of excavators is meant. The
		/// singular form is the separate Machine_Excavator property, and in some languages (Danish
		/// here: "Gravemaskine" against "Gravemaskin") the two literals differ only slightly. Keep
		/// them in step when editing.
		/// </summary>
		internal string Machine_Excavators
        {
            get
            {
                
				// Every case returns directly, so no break statements are needed and control never
				// falls from one language into another.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Excavators";
					case AvailableLanguages.Norwegian:
						return "Gravemaskiner";
					case AvailableLanguages.Swedish:
						return "Grävmaskiner";					
					case AvailableLanguages.Danish:
						return "Gravemaskine";
                    case AvailableLanguages.Deutsch:
						return "Bagger";
					case AvailableLanguages.Dutch:
						return "Graafmachine";
					case AvailableLanguages.Suomi:
						return "Kaivinkoneet";
					case AvailableLanguages.French:
						return "Pelles";
					case AvailableLanguages.Italian:
						return "Escavatori";
					case AvailableLanguages.Russian:
						return "Экскаваторы";
					case AvailableLanguages.Turkish:
						return "Ekskavatorler";
					case AvailableLanguages.Polish:
						return "Koparka";
					case AvailableLanguages.Czech:
						return "Bagry";
					case AvailableLanguages.Espanol:
						return "Excavadoras";
					case AvailableLanguages.Korean:
						return "굴삭기";
				}
            }
        }
        
		/// <summary>
		/// Singular machine name. This switch has no Polish or Korean case, so for those two
		/// languages control reaches default and the English "Excavator" is returned. Adding a case
		/// here is the only way to change that, since the default section decides what every
		/// unlisted language shows.
		/// </summary>
		internal string Machine_Excavator
        {
            get
            {
                
				// Cases may appear in any order; matching is by value, not position. That is why
				// Dutch before Suomi here, and the reverse order in other properties, gives the
				// same results.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Excavator";
					case AvailableLanguages.Norwegian:
						return "Gravemaskin";
					case AvailableLanguages.Swedish:
						return "Grävmaskin";					
					case AvailableLanguages.Danish:
						return "Gravemaskin";
                    case AvailableLanguages.Deutsch:
						return "Bagger";
					case AvailableLanguages.Dutch:
						return "Graafmachine";
					case AvailableLanguages.Suomi:
						return "Kaivinkone";
					case AvailableLanguages.French:
						return "Pelle";
					case AvailableLanguages.Italian:
						return "Escavatore";
					case AvailableLanguages.Russian:
						return "Экскаватор";
					case AvailableLanguages.Turkish:
						return "Ekskavator";
					case AvailableLanguages.Czech:
						return "Bagr";
					case AvailableLanguages.Espanol:
						return "Excavadora";
				}
            }
        }                
        
		/// <summary>
		/// Empty-list hint. The quoted button word ('New', 'Ny', 'Neu' and so on) is part of each
		/// literal and is not built from another property, so renaming that button's text means
		/// editing every language in this switch by hand.
		/// </summary>
		internal string Machine_NoExcavatorsText
        {
            get
            {
                
				// The whole hint is a single literal per language, so word order can follow each
				// language's grammar. The Turkish text, for example, puts the quoted word near the
				// end.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Press 'New' to add excavator";
					case AvailableLanguages.Norwegian:
						return "Trykk 'Ny' for å installere en ny gravemaskin";
					case AvailableLanguages.Swedish:
						return "Tryck 'Ny' för att installera en ny grävmaskin";					
					case AvailableLanguages.Danish:
						return "Tryk 'ny' for at installere en ny gravemaskine";
                    case AvailableLanguages.Deutsch:
						return "'Neu' drücken, um neuen Bagger zu installieren";
					case AvailableLanguages.Dutch:
						return "Druk 'Nieuw' om een graafmachine toe te voegen";
					case AvailableLanguages.Suomi:
						return "Paina 'Uusi' lisätäksesi kaivinkoneen";
					case AvailableLanguages.French:
						return "Presser 'Nouveau' pour ajouter une pelle";
					case AvailableLanguages.Italian:
						return "premi 'nuovo' per aggiungere un'escavatore";
					case AvailableLanguages.Russian:
						return "Нажмите 'Новый', чтобы добавить экскаватор";
					case AvailableLanguages.Turkish:
						return "Ekskavator eklemek icin 'yeni' bas";
					case AvailableLanguages.Polish:
						return "Naciœnij 'Nowy' by dodaæ now¹ koparkê";
					case AvailableLanguages.Czech:
						return "Stalc 'Nový' pro přidání bagru";
					case AvailableLanguages.Espanol:
						return "Pulse 'Nueva' para añadir una excavadora";
					case AvailableLanguages.Korean:
						return "굴삭기를 추가하려면 '신규'를 누르세요";					
                }
            }
        }
        
		
		/// <summary>
		/// Heading for creating a machine. Trailing punctuation is stored inside each literal and
		/// differs by language: English ends with a colon, Swedish "Ny maskin" has none and Danish
		/// ends with a period. A caller that joins this with other text gets whatever punctuation
		/// the chosen language carries.
		/// </summary>
		internal string Machine_NewMachine
        {
            get
            {
                
				// Each of the fifteen listed languages has its own case here, so only enum values
				// outside that set reach the English fallback.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "New excavator:";
					case AvailableLanguages.Norwegian:
						return "Ny maskin:";
					case AvailableLanguages.Swedish:
						return "Ny maskin";					
					case AvailableLanguages.Danish:
						return "Ny maskine.";
                    case AvailableLanguages.Deutsch:
						return "Neue Maschine";
					case AvailableLanguages.Dutch:
						return "Nieuwe graafmachine";
					case AvailableLanguages.Suomi:
						return "Uusi kaivinkone";
					case AvailableLanguages.French:
						return "Nouvelle Pelle";
					case AvailableLanguages.Italian:
						return "Nuovo escavatore:";
					case AvailableLanguages.Russian:
						return "Новый экскаватор";
					case AvailableLanguages.Turkish:
						return "Yeni ekskavator:";
					case AvailableLanguages.Polish:
						return "Nowa koparka:";
					case AvailableLanguages.Czech:
						return "Nový bagr:";
					case AvailableLanguages.Espanol:
						return "Nueva excavadora:";
					case AvailableLanguages.Korean:
						return "신규 굴삭기:";
                }
            }
        }

        /// <summary>
        /// Section heading for a machine's details. As with the new-machine heading, the colon
        /// belongs to the literal where present. Dutch returns the English-looking "Machine
        /// details" as its own case, so changing the English text does not change the Dutch one.
        /// </summary>
        internal string Machine_MachineDetails
        {
            get
            {
                
				// Because every case returns a constant, each read of this property produces no
				// side effects. It can be called as often as needed without any effect on the
				// language field.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Machine details:";
					case AvailableLanguages.Norwegian:
						return "Detaljer maskin:";
					case AvailableLanguages.Swedish:
						return "Maskindetaljer";					
					case AvailableLanguages.Danish:
						return "Detaljer maskine";
                    case AvailableLanguages.Deutsch:
						return "Einzelheiten Maschine:";
					case AvailableLanguages.Dutch:
						return "Machine details";
					case AvailableLanguages.Suomi:
						return "Koneen tiedot";
					case AvailableLanguages.French:
						return "Détails de la machine";
					case AvailableLanguages.Italian:
						return "Dettagli macchina:";
					case AvailableLanguages.Russian:
						return "Детали машины";
					case AvailableLanguages.Turkish:
						return "Makine bilgileri:";
					case AvailableLanguages.Polish:
						return "Szczegó³y maszyny:";
					case AvailableLanguages.Czech:
						return "Detaily stroje:";
					case AvailableLanguages.Espanol:
						return "Detalles máquina:";
					case AvailableLanguages.Korean:
						return "중기 상세히:";					
                }
            }
        }

		/// <summary>
		/// Wizard question that asks whether the boom is articulated or solid. Some languages
		/// shorten it to a two-option phrase (Norwegian "Delt bom eller hel bom?"), so the literal
		/// length varies widely. Any layout that shows it has to allow for the longest form, which
		/// here is the English or French sentence.
		/// </summary>
		internal string MachineWizard_QuestionArticBoom
        {
            get
            {
                
				// Switch on the shared language field; unlisted values return the English
				// question.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Does the machine have an articulated or solid boom?";
					case AvailableLanguages.Norwegian:
						return "Delt bom eller hel bom?";
					case AvailableLanguages.Swedish:
						return "Hel eller delad bom?";					
					case AvailableLanguages.Danish:
						return "Delt bom eller hel bom?";
                    case AvailableLanguages.Deutsch:
						return "Verstellausleger oder Standardausleger?";
					case AvailableLanguages.Dutch:
						return "Heeft de machine een knikgiek of een monogiek?";
					case AvailableLanguages.Suomi:
						return "Onko koneen pääpuomi taittuva tai suora?";
					case AvailableLanguages.French:
						return " Est ce que la machine a une fléche fixe ou articulée?";
					case AvailableLanguages.Italian:
						return "Il boom è fisso o articolato?";
					case AvailableLanguages.Russian:
						return "Машина имеет сочлененную или цельную стрелу?";
					case AvailableLanguages.Turkish:
						return "Makinanın bomu ilaveli mi yoksa bütün mü?";
					case AvailableLanguages.Polish:
						return "Czy maszyna posiada przegubowy lub sta³y wysiêgnik?";
					case AvailableLanguages.Czech:
						return "Má váš bagr dvě nebo jen jendo rameno?";
					case AvailableLanguages.Espanol:
						return "¿La pluma de la máquina es articulada o fija?";
					case AvailableLanguages.Korean:
						return "관절식 붐 또는 단일 붐을 선택하세요.";					
                }
            }
        }

		/// <summary>
		/// Wizard question for the arm rather than the boom. It is a separate property with its own
		/// literals, so editing the boom question above leaves this one unchanged even where the
		/// two read alike.
		/// </summary>
		internal string MachineWizard_QuestionArticArm
        {
            get
            {
                
				// Same dispatch as every other property: one case per language, default merged
				// with English.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Does the machine have an articulated or standard arm?";
					case AvailableLanguages.Norwegian:
						return "Har maskina delt stikke eller standard stikke?";
					case AvailableLanguages.Swedish:						
						return "Standard eller delad sticka?";
					case AvailableLanguages.Danish:
						return "Har maskinen delt gravearm eller standard gravearm?";
                    case AvailableLanguages.Deutsch:
						return "Hat Maschine geteilten Stiel oder Standardstiel?";
					case AvailableLanguages.Dutch:
						return "Heeft de machine een 2-delige arm of een standaard arm?";
					case AvailableLanguages.Suomi:
						return "Onko koneen kaivuupuomi taittuva vai suora?";
					case AvailableLanguages.French:
						return "Est ce que la machine a un bras articulé ou standard?";
					case AvailableLanguages.Italian:
						return "lo stick è fisso o articolato?";
					case AvailableLanguages.Russian:
						return "Машина имеет сочлененную или стандартную рукоять?";
					case AvailableLanguages.Turkish:
						return "Makinanın bomu ilaveli mi yoksa bütün m";
					case AvailableLanguages.Polish:
						return "Czy maszyna posiada przegubowe lub standardowe ramiê?";
					case AvailableLanguages.Czech:
						return "Má vás bagr dvě nebo jednu násadu?";
					case AvailableLanguages.Espanol:
						return "¿El brazo de la máquina es articulado o fijo?";
					case AvailableLanguages.Korean:
						return "관절식 스틱 또는 표준 스틱을 선택하세요.";					
                }
            }
        }

		/// <summary>
		/// Prompt for the machine's name. The wording ranges from a polite request (English,
		/// Spanish) to a bare label (Swedish "Maskinnamn"), because each language's literal is
		/// independent.
		/// </summary>
		internal string MachineWizard_TypeMachineName
        {
            get
            {
                
				// Unmatched languages fall back to "Please type machine name".
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Please type machine name";
					case AvailableLanguages.Norwegian:
						return "Navn på maskina";
					case AvailableLanguages.Swedish:
						return "Maskinnamn";
					case AvailableLanguages.Danish:
						return "Navn på maskinen";
                    case AvailableLanguages.Deutsch:
						return "Name Maschine";
					case AvailableLanguages.Dutch:
						return "Voer type machine in";
					case AvailableLanguages.Suomi:
						return "Kirjoita koneen nimi";
					case AvailableLanguages.French:
						return "Nom du type de machime SVP";
					case AvailableLanguages.Italian:
						return "Prego inserire il nome";
					case AvailableLanguages.Russian:
						return "Введите тип машины";
					case AvailableLanguages.Turkish:
						return "Ltf.makina adini yazin";
					case AvailableLanguages.Polish:
						return "Proszê wpisz nazwê maszyny";
					case AvailableLanguages.Czech:
						return "Vyplň název bagru";
					case AvailableLanguages.Espanol:
						return "Por favor, introduzca nombre de máquina";
					case AvailableLanguages.Korean:
						return "중기 이름을 입력하세요.";					
                }
            }
        }

		/// <summary>
		/// First half of a duplicate-name message. The English forms of this property and
		/// MachineWizard_alreadyExists read as a sentence with a name between them, "A machine
		/// named" … "already exists.". Neither literal carries a space at the joining edge, except
		/// the Dutch one here, which starts with a space. Whatever joins them decides the spacing.
		/// </summary>
		internal string MachineWizard_AMachineNamed
        {
            get
            {
                
				// Default and English share a section, so any language missing from this list
				// would produce "A machine named".
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "A machine named";
					case AvailableLanguages.Norwegian:
						return "En maskin med navnet";
					case AvailableLanguages.Swedish:
						return "En maskin med det namnet";
					case AvailableLanguages.Danish:
						return "En maskine med navnet";
                    case AvailableLanguages.Deutsch:
						return "Eine Maschine mit dem Namen";
					case AvailableLanguages.Dutch:
						return " Een machine genaamd";
					case AvailableLanguages.Suomi:
						return "Koneen nimi";
					case AvailableLanguages.French:
						return "Le nom de la machine";
					case AvailableLanguages.Italian:
						return "Nome macchina";
					case AvailableLanguages.Russian:
						return "Названная машина";
					case AvailableLanguages.Turkish:
						return "makina adı";
					case AvailableLanguages.Polish:
						return "Nazwa maszyny";
					case AvailableLanguages.Czech:
						return "Název bagru";
					case AvailableLanguages.Espanol:
						return "Una máquina llamada";
					case AvailableLanguages.Korean:
						return "입력된 중기 이름이";					
                }
            }
        }

		/// <summary>
		/// Second half of the duplicate-name message, starting in lower case in most languages
		/// because it continues a sentence. Czech "Již existuje" is capitalised, so a caller that
		/// expects lower-case continuation gets mixed case for Czech.
		/// </summary>
		internal string MachineWizard_alreadyExists
        {
            get
            {
                
				// Every listed language returns here; the blank line before the closing brace has
				// no effect.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "already exists.";
					case AvailableLanguages.Norwegian:
						return "eksisterer allerede.";
					case AvailableLanguages.Swedish:
						return "finns redan";
					case AvailableLanguages.Danish:
						return "eksistere allerede.";
                    case AvailableLanguages.Deutsch:
						return "ist schon vorhanden.";
					case AvailableLanguages.Dutch:
						return "bestaat al.";
					case AvailableLanguages.Suomi:
						return "jo olemassa.";
					case AvailableLanguages.French:
						return "existe déjà";
					case AvailableLanguages.Italian:
						return "esiste già.";
					case AvailableLanguages.Russian:
						return "уже существует";
					case AvailableLanguages.Turkish:
						return "bu mevcut.";
					case AvailableLanguages.Polish:
						return "ju¿ istnieje.";
					case AvailableLanguages.Czech:
						return "Již existuje";
					case AvailableLanguages.Espanol:
						return "ya existe.";
					case AvailableLanguages.Korean:
						return "이미 존재합니다.";
					
                }
            }
        }

		/// <summary>
		/// Short label for an articulated boom. MachineWizard_ArticulatedBoom returns the same text
		/// in most languages but not all: English "Artic boom" against "Articulated boom", and
		/// Finnish "Taittuva puomi" against "Taittuvapuominen". The two properties are therefore
		/// not interchangeable.
		/// </summary>
		internal string Machine_ArticBoom
        {
            get
            {
                
				// Plain language dispatch; English is also the fallback.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Artic boom";
					case AvailableLanguages.Norwegian:
						return "Delt bom";
					case AvailableLanguages.Swedish:
						return "Delad bom";					
					case AvailableLanguages.Danish:
						return "delt bom";
                    case AvailableLanguages.Deutsch:
						return "Verstellausleger";
					case AvailableLanguages.Dutch:
						return "knikgiek";
					case AvailableLanguages.Suomi:
						return "Taittuva puomi";
					case AvailableLanguages.French:
						return "fléche articulée";
					case AvailableLanguages.Italian:
						return "Boom articolato";
					case AvailableLanguages.Russian:
						return "Сочлененная стрела";
					case AvailableLanguages.Turkish:
						return "ilave bom";
					case AvailableLanguages.Polish:
						return "Dzielony wysiêgnik";
					case AvailableLanguages.Czech:
						return "Pomocné rameno";
					case AvailableLanguages.Espanol:
						return "Pluma articulada";
					case AvailableLanguages.Korean:
						return "관절식 붐";
                }
            }
        }

		/// <summary>
		/// Name of the main boom part. Several languages share the literal "Bom", and Italian keeps
		/// the English word "Boom". Each is still its own case, so changing one language never
		/// touches another.
		/// </summary>
		internal string Machine_Boom
        {
            get
            {
                
				// Default merged with English returns "Boom" for any value not listed.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Boom";
					case AvailableLanguages.Norwegian:
						return "Bom";
					case AvailableLanguages.Swedish:
						return "Bom";					
					case AvailableLanguages.Danish:
						return "Bom";
                    case AvailableLanguages.Deutsch:
						return "Ausleger";
					case AvailableLanguages.Dutch:
						return "Giek";
					case AvailableLanguages.Suomi:
						return "Pääpuomi";
					case AvailableLanguages.French:
						return "Flèche";
					case AvailableLanguages.Italian:
						return "Boom";
					case AvailableLanguages.Russian:
						return "Стрела";
					case AvailableLanguages.Turkish:
						return "Bom";
					case AvailableLanguages.Polish:
						return "Wysiêgnik";
					case AvailableLanguages.Czech:
						return "Rameno";
					case AvailableLanguages.Espanol:
						return "Pluma";
					case AvailableLanguages.Korean:
						return "붐";
                }
            }
        }

		/// <summary>
		/// Name of the arm part. French " Bras" and others keep their exact spacing and case as
		/// written, since the literal is returned unchanged.
		/// </summary>
		internal string Machine_Arm
        {
            get
            {
                
				// Each case returns its literal directly; no formatting or trimming is applied in
				// this getter.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Arm";
					case AvailableLanguages.Norwegian:
                        return "Stikke";
					case AvailableLanguages.Swedish:
                        return "Sticka";					
					case AvailableLanguages.Danish:
						return "Gravearm";
                    case AvailableLanguages.Deutsch:
						return "Stiel";
					case AvailableLanguages.Dutch:
						return "Arm";
					case AvailableLanguages.Suomi:
						return "Kaivuupuomi";
					case AvailableLanguages.French:
						return " Bras";
					case AvailableLanguages.Italian:
						return "stick";
					case AvailableLanguages.Russian:
						return "Рукоять";
					case AvailableLanguages.Turkish:
						return "Kol";
					case AvailableLanguages.Polish:
						return "Ramiê";
					case AvailableLanguages.Czech:
						return "Násada";
					case AvailableLanguages.Espanol:
						return "Brazo";
					case AvailableLanguages.Korean:
						return "스틱";
                }
            }
        }

		/// <summary>
		/// Name of the link part. Dutch, Turkish and Polish return "Link" as their own cases,
		/// identical to English. Changing the English text therefore alters only English and
		/// unmatched languages, not those three.
		/// </summary>
		internal string Machine_Link
        {
            get
            {
                
				// The fallback for unlisted languages is the English "Link".
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Link";
					case AvailableLanguages.Norwegian:
						return "Kraftoverføringsarm";
					case AvailableLanguages.Swedish:
						return "Kraftöverföringslänk";					
					case AvailableLanguages.Danish:
						return "H-link arm";
                    case AvailableLanguages.Deutsch:
						return "Kraftübertragungsarm";
					case AvailableLanguages.Dutch:
						return "Link";
					case AvailableLanguages.Suomi:
						return "Linkki";
					case AvailableLanguages.French:
						return "Lien";
					case AvailableLanguages.Italian:
						return "leveraggio benna";
					case AvailableLanguages.Russian:
						return "Звено";
					case AvailableLanguages.Turkish:
						return "Link";
					case AvailableLanguages.Polish:
						return "Link";
					case AvailableLanguages.Czech:
						return "Zvedak";
					case AvailableLanguages.Espanol:
						return "Conexión";
					case AvailableLanguages.Korean:
						return "링크";
					
                }
            }
        }
        
		/// <summary>
		/// Name of the control-arm part, the same part that the bolt-distance labels refer to.
		/// Polish returns the English "Control arm" through its own case, so it does not follow
		/// later English edits.
		/// </summary>
		internal string Machine_ControlArm
        {
            get
            {
                
				// Same one-field dispatch as every other property in this class.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Control arm";
					case AvailableLanguages.Norwegian:
						return "Kontrollarm";
					case AvailableLanguages.Swedish:
						return "Kontrollänk";					
					case AvailableLanguages.Danish:
						return "Gravearmsled";
                    case AvailableLanguages.Deutsch:
						return "Kontrollarm";
					case AvailableLanguages.Dutch:
						return "Lummelstuk";
					case AvailableLanguages.Suomi:
						return "Kauha kallistaja";
					case AvailableLanguages.French:
						return "Bras de control";
					case AvailableLanguages.Italian:
						return "leveraggio";
					case AvailableLanguages.Russian:
						return "Телескопическая рукоять";
					case AvailableLanguages.Turkish:
						return "Kontrol kolu";
					case AvailableLanguages.Polish:
						return "Control arm";
					case AvailableLanguages.Czech:
						return "Kost";
					case AvailableLanguages.Espanol:
						return "Control/brazo";
					case AvailableLanguages.Korean:
						return "가이드링크";					
                }
            }
        }
        
		/// <summary>
		/// Compact abbreviation label for a bolt-to-bolt distance, in the same style as
		/// Machine_UpperArmBoltToCtrlArm. English and Polish return the identical literal
		/// "BucketB-CtrlB" through separate cases, and Russian mixes a Cyrillic prefix with the
		/// Latin "CtrlB".
		/// </summary>
		internal string Machine_LowerArmBoltToCtrlArm
        {
            get
            {
                
				// Unmatched languages receive the English abbreviation.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "BucketB-CtrlB";
					case AvailableLanguages.Norwegian:
						return "SkuffeB-KontB";
					case AvailableLanguages.Swedish:
						return "SkopaB-KontB";					
					case AvailableLanguages.Danish:
						return "SkovlB-GraveB";
                    case AvailableLanguages.Deutsch:
						return "LöffelB-KontB";
					case AvailableLanguages.Dutch:
						return "Bakpen->lummelstukpen";
					case AvailableLanguages.Suomi:
						return "KauhanP-Välil.P.";
					case AvailableLanguages.French:
						return "GodetB-CtrlB";
					case AvailableLanguages.Italian:
						return "perno benna/perno lever.";
					case AvailableLanguages.Russian:
						return "КовшВ-CtrlB";
					case AvailableLanguages.Turkish:
						return "KovaB-CtrlB";
					case AvailableLanguages.Polish:
						return "BucketB-CtrlB";
					case AvailableLanguages.Czech:
						return "Čepy N-L";
					case AvailableLanguages.Espanol:
						return "Cazo-CtrlC";
					case AvailableLanguages.Korean:
						return "버켓 B-가이드링크 B";
					
                }
            }
        }

        /// <summary>
        /// Short counterpart of Machine_LengthUpperArmBoltToCtrlArm. Both name the distance between
        /// the control-arm bolt and the arm axis, so a change to one label's meaning should be
        /// reflected in the other. Polish again returns the English text through its own case.
        /// </summary>
        internal string Machine_UpperArmBoltToCtrlArm
        {
            get
            {
                
				// In this switch Suomi is listed before Dutch. Order has no effect, because a C#
				// switch on a constant matches by value.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "CtrlB-Arm axis";
					case AvailableLanguages.Norwegian:
						return "KontB-Stikkeakse";
					case AvailableLanguages.Swedish:
						return "KontB-Stickaxel";					
					case AvailableLanguages.Danish:
						return "GraveB-Gravearmakse";
                    case AvailableLanguages.Deutsch:
						return "KontB-Stielachse";
					case AvailableLanguages.Suomi:
						return "Välil.p-Kaivakseli";
					case AvailableLanguages.Dutch:
						return "lummelstukpen<>lijn pen-pen";
					case AvailableLanguages.French:
						return "CtrlB-Axe du bras";
					case AvailableLanguages.Italian:
						return "perno lever.\asse stick";
					case AvailableLanguages.Russian:
						return "CtrlB-Ось рукояти";
					case AvailableLanguages.Turkish:
						return "CtrlB-kol ekseni";
					case AvailableLanguages.Polish:
						return "CtrlB-Arm axis";
					case AvailableLanguages.Czech:
						return "Čep do osy";
					case AvailableLanguages.Espanol:
						return "CtrlC-eje/brazo";
					case AvailableLanguages.Korean:
						return "가이드링크 B-스틱 축";
					
                }
            }
        }
        
		/// <summary>
		/// Message shown when the machine limit is reached. Each literal states the condition in
		/// its own words and no count is formatted in from code. The Dutch text contains a fixed
		/// number and a backup hint that the English text does not have, so a change to any limit
		/// elsewhere leaves these strings as they are.
		/// </summary>
		internal string Machine_TooManyMachines
        {
            get
            {
                
				// The English message is also returned for any language without its own case.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "The maximum number of machines has been reached. An existing machine must be deleted before adding a new one.";
					case AvailableLanguages.Norwegian:
						return "Maksimalt antall maskiner er nådd. En eksisterende maskin må slettes før en ny kan lagres.";
					case AvailableLanguages.Swedish:
						return "Max antal maskiner uppnått. Radera en maskin för att lagra ny.";					
					case AvailableLanguages.Danish:
						return "Det maksimale antal maskiner er nået. En eksisterende maskine må slettes før en ny kan gemmes.";
                    case AvailableLanguages.Deutsch:
						return "Höchstanzahl Maschinen erreicht. Eine vorhandene Maschine löschen, um neue Speicherung vornehmen zu können.";
					case AvailableLanguages.Dutch:
						return "Het maximum aantal van 20 in te voeren machines is bereikt. Verplaats e.e.a. via backup naar USB.";
					case AvailableLanguages.Suomi:
						return "Suurin määrä koneita asennettu. Lisätäksesi uuden koneen pitää jokin vanha kone poistaa.";
					case AvailableLanguages.French:
						return "Le nombre maximum de machine a étè atteint. Une machine existante doir être éffacé avant d'en créé une nouvelle.";
					case AvailableLanguages.Italian:
						return "Raggiunto il numero massimo di macchine. Eliminare una macchina esistente.";
					case AvailableLanguages.Russian:
						return "Максимальное число машин ограничено. Существующая машина должна быть удалена перед добавлением новой.";
					case AvailableLanguages.Turkish:
						return "Max.makina sayisina ulasildi.Yeni bir makina eklemeden once mevcut bir taneyi silin.";
					case AvailableLanguages.Polish:
						return "Maksymalna liczba konfiguracji maszyn zosta³¹ wyczerpana. Istniej¹ce konfiguracje musz¹ zostaæ skasowane przed dodaniem nowych.";
					case AvailableLanguages.Czech:
						return "Maximální počet definovaných bagrů je vyčerpán nějaký smažte před zadání nového";
					case AvailableLanguages.Espanol:
						return "Se ha alcanzado el máximo número permitido de máquinas. Debe eliminar una máquina existente antes de añadir una nueva.";
					case AvailableLanguages.Korean:
						return "중기 등록 수 초과입니다. 신규 추가를 위해 기존 중기를 삭제하세요.";
					
                }
            }
        }
        
		/// <summary>
		/// Heading for the boom-type choice. It pairs with the answer labels
		/// MachineWizard_ArticulatedBoom and MachineWizard_StandardBoom in wording, but nothing in
		/// this class ties them together.
		/// </summary>
		internal string MachineWizard_TypeOfBoom
        {
            get
            {
                
				// Default shares the English section, so unlisted languages see "Type of boom".
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Type of boom";
					case AvailableLanguages.Norwegian:
						return "Type bom";
					case AvailableLanguages.Swedish:
						return "Typ av bom";					
					case AvailableLanguages.Danish:
						return "Type bom";
                    case AvailableLanguages.Deutsch:
						return "Auslegertyp";
					case AvailableLanguages.Dutch:
						return "Type giek";
					case AvailableLanguages.Suomi:
						return "Puomin tyyppi";
					case AvailableLanguages.French:
						return "Type de fléche";
					case AvailableLanguages.Italian:
						return "Tipo di boom";
					case AvailableLanguages.Russian:
						return "Тип стрелы";
					case AvailableLanguages.Turkish:
						return "Bom tipi";
					case AvailableLanguages.Polish:
						return "Rodzaj wysiêgnika";
					case AvailableLanguages.Czech:
						return "Typ ramen";
					case AvailableLanguages.Espanol:
						return "Tipo de pluma";
					case AvailableLanguages.Korean:
						return "붐 타입";
					
                }
            }
        }
        
		/// <summary>
		/// Label for the non-articulated option. Eight languages return the literal "Standard" as
		/// their own case. Removing one of those cases would still yield "Standard", through the
		/// default English section.
		/// </summary>
		internal string MachineWizard_Standard
        {
            get
            {
                
				// Only Dutch, Suomi, Russian, Turkish, Czech, Spanish and Korean return wording
				// that differs from the English literal here.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Standard";
					case AvailableLanguages.Norwegian:
						return "Standard";
					case AvailableLanguages.Swedish:
						return "Standard";					
					case AvailableLanguages.Danish:
						return "Standard";
                    case AvailableLanguages.Deutsch:
						return "Standard";
					case AvailableLanguages.Dutch:
						return "Standaard";
					case AvailableLanguages.Suomi:
						return "Standardi";
					case AvailableLanguages.French:
						return "Standard";
					case AvailableLanguages.Italian:
						return "Standard";
					case AvailableLanguages.Russian:
						return "Стандарт";
					case AvailableLanguages.Turkish:
						return "Standart";
					case AvailableLanguages.Polish:
						return "Standard";
					case AvailableLanguages.Czech:
						return "Stadardni";
					case AvailableLanguages.Espanol:
						return "Estándar";
					case AvailableLanguages.Korean:
						return "표준";
					
                }
            }
        }
        
		/// <summary>
		/// Short "articulated" option label. Turkish returns the English "Artic" through its own
		/// case, and French " Articulée" keeps the space at its start exactly as written.
		/// </summary>
		internal string MachineWizard_Artic
        {
            get
            {
                
				// The English "Artic" is also the result for any language with no case.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Artic";
					case AvailableLanguages.Norwegian:
						return "Delt";
					case AvailableLanguages.Swedish:
						return "Delad";					
					case AvailableLanguages.Danish:
						return "Delt";
                    case AvailableLanguages.Deutsch:
						return "Geteilt";
					case AvailableLanguages.Dutch:
						return "Knik";
					case AvailableLanguages.Suomi:
						return "Taittuva";
					case AvailableLanguages.French:
						return " Articulée";
					case AvailableLanguages.Italian:
						return "Articolato";
					case AvailableLanguages.Russian:
						return "Сочлененная";
					case AvailableLanguages.Turkish:
						return "Artic";
					case AvailableLanguages.Polish:
						return "Dzielony";
					case AvailableLanguages.Czech:
						return "Pomoc";
					case AvailableLanguages.Espanol:
						return "Articulado";
					case AvailableLanguages.Korean:
						return "관절식";
					
                }
            }
        }
        
		/// <summary>
		/// Long-form articulated boom label, used next to MachineWizard_StandardBoom as the second
		/// choice. See Machine_ArticBoom for the languages where the two boom labels differ.
		/// </summary>
		internal string MachineWizard_ArticulatedBoom
        {
            get
            {
                
				// Same dispatch pattern; English is the fallback.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Articulated boom";
					case AvailableLanguages.Norwegian:
						return "Delt bom";
					case AvailableLanguages.Swedish:
						return "Delad bom";					
					case AvailableLanguages.Danish:
						return "Delt bom";
                    case AvailableLanguages.Deutsch:
						return "Verstellausleger";
					case AvailableLanguages.Dutch:
						return "Knikgiek";
					case AvailableLanguages.Suomi:
						return "Taittuvapuominen";
					case AvailableLanguages.French:
						return "Fléche articulée";
					case AvailableLanguages.Italian:
						return "Boom articolato";
					case AvailableLanguages.Russian:
						return "Сочлененная стрела";
					case AvailableLanguages.Turkish:
						return "ilave bom";
					case AvailableLanguages.Polish:
						return "Dzielony wysiêgnik";
					case AvailableLanguages.Czech:
						return "Pomocné rameno";
					case AvailableLanguages.Espanol:
						return "Pluma articulada";
					case AvailableLanguages.Korean:
						return "관절식 붐";
					
                }
            }
        }
        
		/// <summary>
		/// Label for the solid-boom choice. Despite its name, the English text is "Solid boom", not
		/// "Standard", and it differs from MachineWizard_Standard in every language. Keep this in
		/// mind when choosing which property to show.
		/// </summary>
		internal string MachineWizard_StandardBoom
        {
            get
            {
                
				// The English "Solid boom" is the result for unmatched languages.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Solid boom";
					case AvailableLanguages.Norwegian:
						return "Hel bom";
					case AvailableLanguages.Swedish:
						return "Hel bom";					
					case AvailableLanguages.Danish:
						return "Hel bom";
                    case AvailableLanguages.Deutsch:
						return "Standardausleger";
					case AvailableLanguages.Dutch:
						return "Giek";
					case AvailableLanguages.Suomi:
						return "Suorapuominen";
					case AvailableLanguages.French:
						return "Fléche fixe";
					case AvailableLanguages.Italian:
						return "Boom fisso";
					case AvailableLanguages.Russian:
						return "Цельная стрела";
					case AvailableLanguages.Turkish:
						return "Bütün bom";
					case AvailableLanguages.Polish:
						return "Jednolity Wysiêgnik";
					case AvailableLanguages.Czech:
						return "Hlavní rameno";
					case AvailableLanguages.Espanol:
						return "Pluma rígida";
					case AvailableLanguages.Korean:
						return "단일 붐";
					
                }
            }
        }

        /// <summary>
        /// Bucket orientation label with only six cases: English, Norwegian, Swedish, German, Dutch
        /// and Finnish. Danish, French, Italian, Russian, Turkish, Polish, Czech, Spanish and
        /// Korean reach default and get "Turned 180 degrees". The German case returns that same
        /// English literal.
        /// </summary>
        internal string Bucket_Turned180
        {
            get
            {
                
				// With so few cases, the default section decides the text for most of the
				// supported languages.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Turned 180 degrees";
					case AvailableLanguages.Norwegian:
						return "Snudd 180 grader";
					case AvailableLanguages.Swedish:
						return "Vänd 180 grader";					
                    case AvailableLanguages.Deutsch:
						return "Turned 180 degrees";
					case AvailableLanguages.Dutch:
						return "180 graden gedraaid";
					case AvailableLanguages.Suomi:
						return "Käännetty 180 astetta";
                }
            }
        }
        /// <summary>
        /// Label for cutterheads, with the same six cases as Bucket_Turned180. Every other language
        /// falls back to "Cutterheads", and the German case returns that English literal as well.
        /// </summary>
        internal string Bucket_CutterHeads
        {
            get
            {
                
				// Unlisted languages, including Danish and French, take this default and return
				// the English text.
				switch (this.enumAvailableLanguages) 
				{
					default:
					case AvailableLanguages.English:
						return "Cutterheads";
					case AvailableLanguages.Norwegian:
						return "Mudrehoder";
					case AvailableLanguages.Swedish:
						return "Muddringsverktyg";					
                    case AvailableLanguages.Deutsch:
						return "Cutterheads";
					case AvailableLanguages.Dutch:
						return "Cutterkoppen";
					case AvailableLanguages.Suomi:
						return "Hampaat";
                }
            }
        }
	}
}
