/*
 * Read-only string properties that return interface text in the language given by
 * SelectedLanguage. The texts cover Helmert transformation fields, hiding, excavator import,
 * single letters, licensing and localizations. Each getter runs a switch expression on
 * SelectedLanguage on every read, with no caching, so a language change shows on the next read.
 * Arms match AvailableLanguages values, and the closing discard arm returns English for any
 * language without its own arm. The properties share no state besides SelectedLanguage and need no
 * call order. Because every switch ends in a discard arm, each returns a non-null string literal
 * whatever value SelectedLanguage holds.
 */
using ZalriVia;
using System;

namespace TorlaLin.Text
{
	public partial class AllTextStrings
	{

		/// <summary>
		/// Label for the scale factor. Deutsch, Dutch, Espanol, Norwegian, Suomi and Swedish have
		/// their own words; any other language, French for example, gets the English default.
		/// </summary>
		public string Helmert_Scale
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Maßstabfaktor",
					AvailableLanguages.Dutch => "Schaalfactor",
					AvailableLanguages.Espanol => "Factor escala",
					AvailableLanguages.Norwegian => "Skaleringsfaktor",
					AvailableLanguages.Suomi => "Skaala",
					AvailableLanguages.Swedish => "Skalfaktor",
					_ => "Scale factor",
				};
			}
		}

		/// <summary>
		/// Title for the seven parameters. As with the other Helmert labels, a language with no arm
		/// gets the English text rather than an error, so adding an AvailableLanguages value needs
		/// no change here.
		/// </summary>
		public string Helmert_SevenPointParameters
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Sieben-Punkt-Parameter",
					AvailableLanguages.Dutch => "Zeven punt Parameter",
					AvailableLanguages.Espanol => "7 parámetros",
					AvailableLanguages.Norwegian => "Sju punkts parameter",
					AvailableLanguages.Suomi => "Seitsemän pisteen parametrit",
					AvailableLanguages.Swedish => "Sjupunkts parameter",
					_ => "Seven point parameter",
				};
			}
		}

		/// <summary>
		/// Label for the east translation. The Dutch and Espanol texts add an axis letter in
		/// brackets that the English default lacks, so they come out longer than the English text.
		/// </summary>
		public string Helmert_TransEast
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Übersetzung Rechtswert",
					AvailableLanguages.Dutch => "Verschuiving Oosten (X)",
					AvailableLanguages.Espanol => "Desplazamiento X(E)",
					AvailableLanguages.Norwegian => "Forflytning øst",
					AvailableLanguages.Suomi => "X käännös",
					AvailableLanguages.Swedish => "Förflyttning Öst",
					_ => "Translation east",
				};
			}
		}

		/// <summary>
		/// Height counterpart of Helmert_TransEast, with Z marking the axis in the Dutch and
		/// Espanol texts.
		/// </summary>
		public string Helmert_Transheight
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Übersetzung Höhe",
					AvailableLanguages.Dutch => "Verschuiving Hoogte (Z)",
					AvailableLanguages.Espanol => "Desplazamiento Z(U)",
					AvailableLanguages.Norwegian => "Forflytning høyde",
					AvailableLanguages.Suomi => "Korkeus käännös",
					AvailableLanguages.Swedish => "Förflyttning höjd",
					_ => "Translation height",
				};
			}
		}

		/// <summary>
		/// North counterpart of the two labels above. In Dutch the three show X, Y and Z for east,
		/// north and height; in Espanol they show X(E), Y(N) and Z(U).
		/// </summary>
		public string Helmert_TransNorth
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Übersetzung Hochwert",
					AvailableLanguages.Dutch => "Verschuiving Noord (Y)",
					AvailableLanguages.Espanol => "Desplazamiento Y(N)",
					AvailableLanguages.Norwegian => "Forflytning nord",
					AvailableLanguages.Suomi => "Y käännös",
					AvailableLanguages.Swedish => "Förflyttning norr",
					_ => "Translation northing",
				};
			}
		}

		/// <summary>
		/// Same six explicit languages as the other Helmert labels, so all the Helmert texts switch
		/// language together.
		/// </summary>
		public string Helmert_TypeOfLocalTransformation
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Art der lokalen Transformation",
					AvailableLanguages.Dutch => "Soort lokale transformatie",
					AvailableLanguages.Espanol => "Tipo de transformación local",
					AvailableLanguages.Norwegian => "Type lokal transformasjon",
					AvailableLanguages.Suomi => "Paikallisen muunnoksen luokka",
					AvailableLanguages.Swedish => "Lokal transformationstyp",
					_ => "Type of local transformation",
				};
			}
		}

		/// <summary>
		/// Only Dutch, Norwegian and Swedish have their own word here. Deutsch, which has arms in
		/// the Helmert labels, reads "Hide" because it falls through to the default.
		/// </summary>
		public string Hide
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Verberg",
					AvailableLanguages.Norwegian => "Gjem",
					AvailableLanguages.Swedish => "Dölj",
					_ => "Hide",
				};
			}
		}

		/// <summary>
		/// Thirteen languages have their own full-sentence message here. None of the texts holds a
		/// {0} placeholder, so the clashing name is never inserted and the result can be used as is
		/// without string.Format, unlike LocalizationAlreadyExists.
		/// </summary>
		public string ImportExcavator_ExcavatorExists
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Czech => "Bagr, který chcete importovat ma stejné jméno, změňte jméno nebo smažte nastavené jméno v programu.",
					AvailableLanguages.Danish => "En gravemaskine med samme navn som den du prøver at importere eksistere allerede. Ændre navnet på den eller slet den hvis du fortsat ønsker at importere gravemaskinen.",
					AvailableLanguages.Deutsch => "Ein Bagger mit gleichem Namen ist schon vorhanden. Den vorhandenen löschen oder einen anderen Namen eingeben.",
					AvailableLanguages.Dutch => "Een graafmachine met dezelfde naam als degene die u probeert te importeren bestaat reeds. Verander de naam vd machine of verwijderen deze als u toch deze stick wilt importeren.",
					AvailableLanguages.Espanol => "Ya existe una excavadora con el mismo nombre de la que desea importar. Cámbiele el nombre o bórrela si desea importar la excavadora.",
					AvailableLanguages.French => "Une pelle avec le même nom que celui que vous essayez d'importer existe déjà. Changer le nom  ou supprimer le si vous voulez continuer à importer la pelle.",
					AvailableLanguages.Italian => "Il nome dell'escavatore che stai importando esiste già. Cambia il nome a quello che stai importando o cancella quello all'interno del display.",
					AvailableLanguages.Korean => "불러오기 하는 굴삭기와 동일한 이름이 존재합니다. 불러오기를 하려면 이름을 변경하거나 삭제하세요.",
					AvailableLanguages.Norwegian => "En gravemaskin med det samme navnet som den du prøver å importere eksisterer allerede. Endre navnet på denne eller slett den hvis du fortsatt ønsker å importere gravemaskinen.",
					AvailableLanguages.Polish => "Koparka o tej samej nazwie, jak ten który próbujesz importowaæ ju¿ istnieje. Zmien nazwe lub usun jeœli nadal chcesz importowaæ.",
					AvailableLanguages.Suomi => "Kaivinkone jota yrität tuoda on jo järjestelmässä. Vaihda koneen nimi tai poista se järjestelmästä, jos viellä haluat tuoda tämän koneen järjestelmään.",
					AvailableLanguages.Swedish => "En grävmaskin med samma namn som du vill importera finns redan. Byt namn eller radera den befintliga grävmaskinen innan du fortsätter.",
					AvailableLanguages.Turkish => "import etmeye calıstıgın ekskavator adı zaten mevcut. Bunu degistirmek istermisin yada ekskavatoru yinede import etmek istersen bunu sil?",
					_ => "An excavator with the same name as the one you are trying to import exists already. Change the name of this or delete it if you still want to import the excavator.",
				};
			}
		}

		/// <summary>
		/// Ends in a colon in both arms. Only Norwegian differs from the English default.
		/// </summary>
		public string ImportFilesManually
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Norwegian => "Vennligst importer disse filene manuelt:",
					_ => "Please import these files manually:",
				};
			}
		}

		/// <summary>
		/// The Russian arm returns the Cyrillic letter А (U+0410). It looks like the Latin A but is
		/// a different character, so comparing the result with "A", or using it as a key, gives a
		/// different outcome when SelectedLanguage is Russian.
		/// </summary>
		public string Letter_A
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Russian => "А",
					_ => "A",
				};
			}
		}

		/// <summary>
		/// From here through Letter_Z each switch has only the discard arm, so every language gets
		/// the same Latin letter. The switch still reads SelectedLanguage, so a language arm can be
		/// added above the discard arm, as in Letter_A, without changing callers.
		/// </summary>
		public string Letter_B
		{
			get
			{
				return SelectedLanguage switch {
					_ => "B",
				};
			}
		}

		public string Letter_C
		{
			get
			{
				return SelectedLanguage switch {
					_ => "C",
				};
			}
		}

		public string Letter_D
		{
			get
			{
				return SelectedLanguage switch {
					_ => "D",
				};
			}
		}

		public string Letter_E
		{
			get
			{
				return SelectedLanguage switch {
					_ => "E",
				};
			}
		}

		public string Letter_F
		{
			get
			{
				return SelectedLanguage switch {
					_ => "F",
				};
			}
		}

		public string Letter_G
		{
			get
			{
				return SelectedLanguage switch {
					_ => "G",
				};
			}
		}

		public string Letter_H
		{
			get
			{
				return SelectedLanguage switch {
					_ => "H",
				};
			}
		}

		public string Letter_I
		{
			get
			{
				return SelectedLanguage switch {
					_ => "I",
				};
			}
		}

		public string Letter_J
		{
			get
			{
				return SelectedLanguage switch {
					_ => "J",
				};
			}
		}

		public string Letter_K
		{
			get
			{
				return SelectedLanguage switch {
					_ => "K",
				};
			}
		}

		public string Letter_L
		{
			get
			{
				return SelectedLanguage switch {
					_ => "L",
				};
			}
		}

		public string Letter_M
		{
			get
			{
				return SelectedLanguage switch {
					_ => "M",
				};
			}
		}

		public string Letter_N
		{
			get
			{
				return SelectedLanguage switch {
					_ => "N",
				};
			}
		}

		public string Letter_O
		{
			get
			{
				return SelectedLanguage switch {
					_ => "O",
				};
			}
		}

		public string Letter_P
		{
			get
			{
				return SelectedLanguage switch {
					_ => "P",
				};
			}
		}

		public string Letter_Q
		{
			get
			{
				return SelectedLanguage switch {
					_ => "Q",
				};
			}
		}

		public string Letter_R
		{
			get
			{
				return SelectedLanguage switch {
					_ => "R",
				};
			}
		}

		public string Letter_S
		{
			get
			{
				return SelectedLanguage switch {
					_ => "S",
				};
			}
		}

		public string Letter_T
		{
			get
			{
				return SelectedLanguage switch {
					_ => "T",
				};
			}
		}

		public string Letter_U
		{
			get
			{
				return SelectedLanguage switch {
					_ => "U",
				};
			}
		}

		public string Letter_V
		{
			get
			{
				return SelectedLanguage switch {
					_ => "V",
				};
			}
		}

		public string Letter_W
		{
			get
			{
				return SelectedLanguage switch {
					_ => "W",
				};
			}
		}

		public string Letter_X
		{
			get
			{
				return SelectedLanguage switch {
					_ => "X",
				};
			}
		}

		public string Letter_Y
		{
			get
			{
				return SelectedLanguage switch {
					_ => "Y",
				};
			}
		}

		public string Letter_Z
		{
			get
			{
				return SelectedLanguage switch {
					_ => "Z",
				};
			}
		}

		/// <summary>
		/// Deutsch, Suomi and Swedish get Ä in place of Æ, and every other language, Norwegian
		/// included, gets Æ. With Swedish selected, for example, the three extra letters read Ä, Ö,
		/// Å in that order.
		/// </summary>
		public string Letter_Æ
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Ä",
					AvailableLanguages.Suomi => "Ä",
					AvailableLanguages.Swedish => "Ä",
					_ => "Æ",
				};
			}
		}

		/// <summary>
		/// Remaps the same three languages as Letter_Æ: Ö for Deutsch, Suomi and Swedish, Ø
		/// otherwise. The two properties must keep the same arms for the letter pairs to stay
		/// consistent.
		/// </summary>
		public string Letter_Ø
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Ö",
					AvailableLanguages.Suomi => "Ö",
					AvailableLanguages.Swedish => "Ö",
					_ => "Ø",
				};
			}
		}

		/// <summary>
		/// Unlike the two above, only Deutsch is remapped here, to Ü; Suomi and Swedish keep Å.
		/// With Deutsch selected the three letters read Ä, Ö, Ü, and with Suomi they read Ä, Ö, Å.
		/// </summary>
		public string Letter_Å
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Ü",
					_ => "Å",
				};
			}
		}

		/// <summary>
		/// The Czech and Danish arms return the same English text as the default arm, so those two
		/// languages show the English wording. Changing only the default arm leaves their output
		/// unchanged.
		/// </summary>
		public string License_Contact_Dealer
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Czech => "Contact your dealer and give him code",
					AvailableLanguages.Danish => "Contact your dealer and give him code",
					AvailableLanguages.Deutsch => "Kontaktieren Sie Ihren Händler und geben Sie ihm den Code",
					AvailableLanguages.Dutch => "Neem contact op met Northwind Traders en geef ze deze code",
					AvailableLanguages.Espanol => "Contacte con su proveedor/comercial y envíele el código.",
					AvailableLanguages.French => "Contactez votre revendeur et donnez lui le code",
					AvailableLanguages.Italian => "Contatta la Northwind Traders con questo codice",
					AvailableLanguages.Korean => "구매처에 연락하세요",
					AvailableLanguages.Norwegian => "Kontakt forhandler og gi ham kode",
					AvailableLanguages.Polish => "Skontaktuj siê z sprzedawc¹",
					AvailableLanguages.Russian => "Свяжитесь с дилером и дайте ему код",
					AvailableLanguages.Suomi => "Ota yhteyttä jälleenmyyjään ja anna koodi",
					AvailableLanguages.Swedish => "Kontakta din återförsäljare och ange koden",
					AvailableLanguages.Turkish => "yetkili satıcınıza danısın ve ona kodu verin.",
					_ => "Contact your dealer and give him code",
				};
			}
		}

		/// <summary>
		/// Same fourteen explicit arms as License_Contact_Dealer, with Czech and Danish again
		/// repeating the English default text.
		/// </summary>
		public string License_EnterLicenseCode
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Czech => "Enter license code he returns to you",
					AvailableLanguages.Danish => "Enter license code he returns to you",
					AvailableLanguages.Deutsch => "Geben Sie den Lizenzcode ein, den er Ihnen zurückgibt",
					AvailableLanguages.Dutch => "Voer de code in die u van Northwind Traders krijgt",
					AvailableLanguages.Espanol => "Introduzca el código de licencia que le haya proporcionado.",
					AvailableLanguages.French => "Entrez votre code",
					AvailableLanguages.Italian => "Inserisci il codice licenza",
					AvailableLanguages.Korean => "발행된 라이센스 코드를 입력하세요",
					AvailableLanguages.Norwegian => "Skriv inn lisenskode du får tilbake",
					AvailableLanguages.Polish => "WprowadŸ kod licencji",
					AvailableLanguages.Russian => "Введите код лицензии, он вернется к Вам",
					AvailableLanguages.Suomi => "Kirjoita lisenssikoodi minkä jälleenmyyjäsi ilmoittaa",
					AvailableLanguages.Swedish => "Skriv in svarskoden",
					AvailableLanguages.Turkish => "size verdigi lisans kodunu girin.",
					_ => "Enter license code he returns to you",
				};
			}
		}

		/// <summary>
		/// Texts differ widely in length between languages; the Dutch one is a full sentence while
		/// the English default is two words. Any display of this value has to fit the longest text.
		/// </summary>
		public string License_InsertCoordinator
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Czech => "Insert coordinator",
					AvailableLanguages.Danish => "Insert coordinator",
					AvailableLanguages.Deutsch => "Koordinator eingeben",
					AvailableLanguages.Dutch => "Sluit het platte kastje achter op het beeldscherm aan (de sensorontvanger)",
					AvailableLanguages.Espanol => "Insertar coordinador.",
					AvailableLanguages.French => "Insérez coordinateur",
					AvailableLanguages.Italian => "Inser. modulo wireless",
					AvailableLanguages.Korean => "분배기 장착",
					AvailableLanguages.Norwegian => "Sett inn koordinator",
					AvailableLanguages.Polish => "WprowadŸ wspó³rzêdne",
					AvailableLanguages.Russian => "Вставить координатор",
					AvailableLanguages.Suomi => "Asenna koordinaatit",
					AvailableLanguages.Swedish => "Sätt i koordinatorn",
					AvailableLanguages.Turkish => "koordinator girisi",
					_ => "Insert coordinator",
				};
			}
		}

		/// <summary>
		/// Fourteen explicit arms, with Czech and Danish returning the English default text.
		/// </summary>
		public string License_LicenseCode
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Czech => "License code",
					AvailableLanguages.Danish => "License code",
					AvailableLanguages.Deutsch => "Lizenzcode",
					AvailableLanguages.Dutch => "Licentie code",
					AvailableLanguages.Espanol => "Código de licencia",
					AvailableLanguages.French => "Code de la licence",
					AvailableLanguages.Italian => "codice licenza",
					AvailableLanguages.Korean => "라이센스 코드",
					AvailableLanguages.Norwegian => "Lisenskode",
					AvailableLanguages.Polish => "Kod licencji",
					AvailableLanguages.Russian => "Код лицензии",
					AvailableLanguages.Suomi => "Lisenssikoodi",
					AvailableLanguages.Swedish => "Licenskod",
					AvailableLanguages.Turkish => "Lisans kodu",
					_ => "License code",
				};
			}
		}

		/// <summary>
		/// Has no Korean arm, unlike the license texts above, so with Korean selected it returns
		/// the English "not Valid".
		/// </summary>
		public string License_NotValid
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Czech => "not Valid",
					AvailableLanguages.Danish => "not Valid",
					AvailableLanguages.Deutsch => "nicht gültig",
					AvailableLanguages.Dutch => "ongeldig",
					AvailableLanguages.Espanol => "no-válido",
					AvailableLanguages.French => "Non valide",
					AvailableLanguages.Italian => "Non valido",
					AvailableLanguages.Norwegian => "ikke gyldig",
					AvailableLanguages.Polish => "Nie prawid³owy",
					AvailableLanguages.Russian => "не верно",
					AvailableLanguages.Suomi => "Ei validi",
					AvailableLanguages.Swedish => "ej giltig",
					AvailableLanguages.Turkish => "geçersiz",
					_ => "not Valid",
				};
			}
		}

		/// <summary>
		/// Also has no Korean arm, so Korean returns "Licensed". This property and License_NotValid
		/// have the same thirteen explicit arms, so the valid and invalid texts always come from
		/// the same language.
		/// </summary>
		public string License_Valid
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Czech => "Licensed",
					AvailableLanguages.Danish => "Licensed",
					AvailableLanguages.Deutsch => "Lizenziert",
					AvailableLanguages.Dutch => "Licentie verleend",
					AvailableLanguages.Espanol => "Activado",
					AvailableLanguages.French => "Sous licence",
					AvailableLanguages.Italian => "Licenziato",
					AvailableLanguages.Norwegian => "Lisensiert",
					AvailableLanguages.Polish => "Prawid³owy",
					AvailableLanguages.Russian => "Лицензионный",
					AvailableLanguages.Suomi => "Lisensoitu",
					AvailableLanguages.Swedish => "Licensierad",
					AvailableLanguages.Turkish => "Lisans",
					_ => "Licensed",
				};
			}
		}

		/// <summary>
		/// Six languages have their own word here. Only this property and Localization_Creating
		/// have a Deutsch arm; the localization texts after them have just Dutch and Norwegian
		/// arms, so every other language shows English.
		/// </summary>
		public string Localization
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Lokalisierung",
					AvailableLanguages.Dutch => "Lokalisatie",
					AvailableLanguages.Norwegian => "Lokalisering",
					AvailableLanguages.Polish => "Lokalizacja",
					AvailableLanguages.Suomi => "Paikannus",
					AvailableLanguages.Swedish => "Lokalisering",
					_ => "Localization",
				};
			}
		}

		/// <summary>
		/// Deutsch, Dutch and Norwegian have their own texts; any other language, Swedish included,
		/// gets "Creating localization".
		/// </summary>
		public string Localization_Creating
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Deutsch => "Erstellen Lokalisierung",
					AvailableLanguages.Dutch => "Lokalisatie aanmaken",
					AvailableLanguages.Norwegian => "Starter lokalisering",
					_ => "Creating localization",
				};
			}
		}

		public string Localization_Information
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Localisatie informatie",
					AvailableLanguages.Norwegian => "Lokaliseringsinformasjon",
					_ => "Localization information",
				};
			}
		}

		/// <summary>
		/// Full sentence ending in a period, unlike the bare label Localization_Information, so it
		/// is the one to use for a completion message.
		/// </summary>
		public string Localization_Information_Saved
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Localisatie informatie opgeslagen op USB-stick.",
					AvailableLanguages.Norwegian => "Lokaliseringsinformasjon lagret til USB minnepinne.",
					_ => "Localization information saved to USB flash drive.",
				};
			}
		}

		public string LocalizationAdd
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Voeg localisatie toe",
					AvailableLanguages.Norwegian => "Legg til lokalisering",
					_ => "Add localization",
				};
			}
		}

		/// <summary>
		/// Every arm yields a composite-format string with a {0} slot for the name. In the default
		/// arm the interpolation holes {'{'} and {'}'} emit the literal braces, so the result reads
		/// '{0}' just like the Dutch and Norwegian texts. Callers pass it to string.Format with one
		/// argument; with no argument string.Format throws FormatException.
		/// </summary>
		public string LocalizationAlreadyExists
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Een localisatie met de naam '{0}' bstaat al. Verwijder eerst de bestaande localisatie svp.",
					AvailableLanguages.Norwegian => "En lokalisering med navnet '{0}' finnes allerede. Vennligst slett den eksisterende lokaliseringen først.",
					_ => $"A localization with the name '{'{'}0{'}'}' already exists. Please the delete the existing localization first.",
				};
			}
		}

		/// <summary>
		/// Dutch adds (X), matching the X used for east in Helmert_TransEast.
		/// </summary>
		public string LocalizationEasting
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Oosten (X)",
					AvailableLanguages.Norwegian => "Øst",
					_ => "Easting",
				};
			}
		}

		/// <summary>
		/// Ends in a colon in every arm.
		/// </summary>
		public string LocalizationFiles
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Bestanden gebruikt in deze localisatie:",
					AvailableLanguages.Norwegian => "Filer i bruk med denne lokaliseringen:",
					_ => "Files used with this localization:",
				};
			}
		}

		/// <summary>
		/// Short form with no period. LocalizationNoFilesInUse is the full-sentence version of the
		/// same message.
		/// </summary>
		public string LocalizationNoFiles
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Geen bestanden",
					AvailableLanguages.Norwegian => "Ingen filer",
					_ => "No files",
				};
			}
		}

		public string LocalizationNoFilesInUse
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Geen bestanden gebruikt in deze localisatie.",
					AvailableLanguages.Norwegian => "Ingen filer i bruk med denne lokaliseringen.",
					_ => "No files used with this localization.",
				};
			}
		}

		/// <summary>
		/// Dutch adds (Y), matching the Y used for north in Helmert_TransNorth.
		/// </summary>
		public string LocalizationNorthing
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Noorden (Y)",
					AvailableLanguages.Norwegian => "Nord",
					_ => "Northing",
				};
			}
		}

		public string Localizations
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Localisaties",
					AvailableLanguages.Norwegian => "Lokaliseringer",
					_ => "Localizations",
				};
			}
		}

		/// <summary>
		/// Dutch and Norwegian have their own texts; every other language gets "Custom
		/// localizations".
		/// </summary>
		public string LocalizationsCustom
		{
			get
			{
				return SelectedLanguage switch {
					AvailableLanguages.Dutch => "Specifieke localisaties",
					AvailableLanguages.Norwegian => "Egendefinerte lokaliseringer",
					_ => "Custom localizations",
				};
			}
		}
	}
}
