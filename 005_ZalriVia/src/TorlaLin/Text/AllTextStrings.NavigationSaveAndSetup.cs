/*
 * Supplies the user-facing text for navigation, saving, setup and related prompts in whichever
 * language SelectedLanguage currently names, as read-only properties on the partial AllTextStrings
 * class. Every getter runs a switch over SelectedLanguage and returns a literal. Nothing is cached
 * or stored here, so each read reflects the language in effect at that moment. Languages a
 * property has no case for, and any value outside the listed members, fall through to the default
 * branch and get the English text. Callers that keep a returned string must read the property
 * again after the language changes.
 */
using ZalriVia;

namespace TorlaLin.Text
{
	public partial class AllTextStrings
	{
		/// <summary>
		/// Heading text for one-touch referencing. Danish and Russian have no case here, so both
		/// show the English default.
		/// </summary>
		public string Navigation_OneTouchReferencing
		{
			get
			{
				// The switch is evaluated on each get, so a change to SelectedLanguage between two
				// reads yields two different strings from the same property. There is no separate
				// lookup table to keep in step with these cases.
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Stlačit pro referencování"; }
					case AvailableLanguages.Deutsch: { return "Sofortreferenz"; }
					case AvailableLanguages.Dutch: { return "Snel-refereren"; }
					case AvailableLanguages.Espanol: { return "Referencia un toque"; }
					case AvailableLanguages.French: { return "Une touche de référence"; }
					case AvailableLanguages.Italian: { return "pulsanti Riferimento rapidi"; }
					case AvailableLanguages.Korean: { return "원터치 계획면"; }
					case AvailableLanguages.Norwegian: { return "Hurtigreferering"; }
					case AvailableLanguages.Polish: { return "One touch ref"; }
					case AvailableLanguages.Suomi: { return "Yhden kosketuksen referenssi"; }
					case AvailableLanguages.Swedish: { return "Snabb referens"; }
					case AvailableLanguages.Turkish: { return "Tek dokunus referans"; }

					// The default branch is the only fallback. An AvailableLanguages member with
					// no case in this switch shows English rather than failing, and the same holds
					// for every property in this file.
					default: { return "One touch referencing"; }
				}
			}
		}

		/// <summary>
		/// Single connective word with no surrounding spaces, for example "or" in English or "lub"
		/// in Polish, so text built around it has to supply its own separators. It has a case for
		/// each of the fourteen languages this file names.
		/// </summary>
		public string Navigation_Or
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "nebo"; }
					case AvailableLanguages.Danish: { return "eller"; }
					case AvailableLanguages.Deutsch: { return "oder"; }
					case AvailableLanguages.Dutch: { return "of"; }
					case AvailableLanguages.Espanol: { return "o"; }
					case AvailableLanguages.French: { return "ou"; }
					case AvailableLanguages.Italian: { return "o"; }
					case AvailableLanguages.Korean: { return "또는"; }
					case AvailableLanguages.Norwegian: { return "eller"; }
					case AvailableLanguages.Polish: { return "lub"; }
					case AvailableLanguages.Russian: { return "или"; }
					case AvailableLanguages.Suomi: { return "tai"; }
					case AvailableLanguages.Swedish: { return "eller"; }
					case AvailableLanguages.Turkish: { return "yada"; }

					// Reached only by a language outside the fourteen handled above, since every
					// named language has its own case in this property.
					default: { return "or"; }
				}
			}
		}

		/// <summary>
		/// Label text for a password. Danish and Italian have no case and fall through to the
		/// English "Password".
		/// </summary>
		public string Navigation_Password
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Heslo"; }
					case AvailableLanguages.Deutsch: { return "Passwort"; }
					case AvailableLanguages.Dutch: { return "Wachtwoord"; }
					case AvailableLanguages.Espanol: { return "Clave/Contraseña"; }
					case AvailableLanguages.French: { return "mot de passe"; }
					case AvailableLanguages.Korean: { return "비밀번호"; }
					case AvailableLanguages.Norwegian: { return "Passord"; }
					case AvailableLanguages.Polish: { return "Has³o"; }
					case AvailableLanguages.Russian: { return "Пароль"; }
					case AvailableLanguages.Suomi: { return "Salasana"; }
					case AvailableLanguages.Swedish: { return "Lösen"; }
					case AvailableLanguages.Turkish: { return "Sifre"; }

					default: { return "Password"; }
				}
			}
		}

		/// <summary>
		/// Covers all fourteen named languages, so the default is reached only for a language
		/// outside that set.
		/// </summary>
		public string Navigation_RegionalSettings
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Regionální nastavení"; }
					case AvailableLanguages.Danish: { return "Regional indstilling"; }
					case AvailableLanguages.Deutsch: { return "Regionale Einstellungen"; }
					case AvailableLanguages.Dutch: { return "Lokale instellingen"; }
					case AvailableLanguages.Espanol: { return "Ajustes regionales"; }
					case AvailableLanguages.French: { return "Paramétres regionnaux"; }
					case AvailableLanguages.Italian: { return "Settaggi locali"; }
					case AvailableLanguages.Korean: { return "사용자 세팅"; }
					case AvailableLanguages.Norwegian: { return "Regionale innstillinger"; }
					case AvailableLanguages.Polish: { return "Ustawienia regionalne"; }
					case AvailableLanguages.Russian: { return "Региональные установки"; }
					case AvailableLanguages.Suomi: { return "Maa-asetukset"; }
					case AvailableLanguages.Swedish: { return "Lokala inställningar"; }
					case AvailableLanguages.Turkish: { return "Bolgesel ayarlar"; }

					default: { return "Regional settings"; }
				}
			}
		}

		/// <summary>
		/// Short save command. Its question form is Navigation_SaveChanges just below, and the two
		/// are independent switches, so a translation edited in one is not carried to the other.
		/// </summary>
		public string Navigation_Save
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Ulož"; }
					case AvailableLanguages.Danish: { return "Gem"; }
					case AvailableLanguages.Deutsch: { return "Speichern"; }
					case AvailableLanguages.Dutch: { return "Opslaan"; }
					case AvailableLanguages.Espanol: { return "Guardar"; }
					case AvailableLanguages.French: { return "Sauvegarder"; }
					case AvailableLanguages.Italian: { return "Salva"; }
					case AvailableLanguages.Korean: { return "저장"; }
					case AvailableLanguages.Norwegian: { return "Lagre"; }
					case AvailableLanguages.Polish: { return "Zapisz"; }
					case AvailableLanguages.Russian: { return "Сохранить"; }
					case AvailableLanguages.Suomi: { return "Tallenna"; }
					case AvailableLanguages.Swedish: { return "Spara"; }
					case AvailableLanguages.Turkish: { return "Hafizaya al"; }

					default: { return "Save"; }
				}
			}
		}

		/// <summary>
		/// Question prompt before saving. Danish has no case and gets "Save changes?". The Spanish
		/// text starts with an inverted question mark and is returned exactly as written.
		/// </summary>
		public string Navigation_SaveChanges
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Uložit nastavení?"; }
					case AvailableLanguages.Deutsch: { return "Änderungen speichern?"; }
					case AvailableLanguages.Dutch: { return "Wijzigingen opslaan?"; }
					case AvailableLanguages.Espanol: { return "¿Guardar cambios?"; }
					case AvailableLanguages.French: { return "SAuvegarder les changements?"; }
					case AvailableLanguages.Italian: { return "salvare le modifiche?"; }
					case AvailableLanguages.Korean: { return "변경 저장?"; }
					case AvailableLanguages.Norwegian: { return "Lagre endringer?"; }
					case AvailableLanguages.Polish: { return "Zapisaæ zmiany?"; }
					case AvailableLanguages.Russian: { return "Сохр. изменения?"; }
					case AvailableLanguages.Suomi: { return "Tallenna muutokset"; }
					case AvailableLanguages.Swedish: { return "Spara ändringar"; }
					case AvailableLanguages.Turkish: { return "degisiklikler hafızaya alinsinmi?"; }

					default: { return "Save changes?"; }
				}
			}
		}

		/// <summary>
		/// Apart from Norwegian, every case returns the same "Select" as the default, so removing
		/// those cases would not change what any language displays. A new translation goes into the
		/// matching case.
		/// </summary>
		public string Navigation_Select
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Select"; }
					case AvailableLanguages.Deutsch: { return "Select"; }
					case AvailableLanguages.Dutch: { return "Select"; }
					case AvailableLanguages.Espanol: { return "Select"; }
					case AvailableLanguages.French: { return "Select"; }
					case AvailableLanguages.Italian: { return "Select"; }
					case AvailableLanguages.Korean: { return "Select"; }
					case AvailableLanguages.Norwegian: { return "Velg"; }
					case AvailableLanguages.Polish: { return "Select"; }
					case AvailableLanguages.Russian: { return "Select"; }
					case AvailableLanguages.Suomi: { return "Select"; }
					case AvailableLanguages.Swedish: { return "Select"; }
					case AvailableLanguages.Turkish: { return "Select"; }

					// Reached by Danish, which has no case here, and by any language outside the
					// listed set.
					default: { return "Select"; }
				}
			}
		}

		/// <summary>
		/// Settings label with a case for all fourteen named languages. Czech returns the same word
		/// here as Navigation_Setup does, so the two labels read alike in that language.
		/// </summary>
		public string Navigation_Settings
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Nastavení"; }
					case AvailableLanguages.Danish: { return "Indstillinger"; }
					case AvailableLanguages.Deutsch: { return "Einstellungen"; }
					case AvailableLanguages.Dutch: { return "Instellingen"; }
					case AvailableLanguages.Espanol: { return "Ajustes"; }
					case AvailableLanguages.French: { return "Paramètres"; }
					case AvailableLanguages.Italian: { return "Settaggi"; }
					case AvailableLanguages.Korean: { return "세팅"; }
					case AvailableLanguages.Norwegian: { return "Innstillinger"; }
					case AvailableLanguages.Polish: { return "Ustawienia"; }
					case AvailableLanguages.Russian: { return "Настройки"; }
					case AvailableLanguages.Suomi: { return "Asetukset"; }
					case AvailableLanguages.Swedish: { return "Inställningar"; }
					case AvailableLanguages.Turkish: { return "Ayarlar"; }

					default: { return "Settings"; }
				}
			}
		}

		/// <summary>
		/// Deutsch and Dutch have no case and get the English "Setup". Swedish returns the same
		/// text that Navigation_Settings returns for Swedish.
		/// </summary>
		public string Navigation_Setup
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Nastavení"; }
					case AvailableLanguages.Danish: { return "Opsætning"; }
					case AvailableLanguages.Espanol: { return "Configuración"; }
					case AvailableLanguages.French: { return "Paramétrer"; }
					case AvailableLanguages.Italian: { return "Configurazione"; }
					case AvailableLanguages.Korean: { return "셋업"; }
					case AvailableLanguages.Norwegian: { return "Oppsett"; }
					case AvailableLanguages.Polish: { return "konfiguracja"; }
					case AvailableLanguages.Russian: { return "Установка"; }
					case AvailableLanguages.Suomi: { return "Laitteisto"; }
					case AvailableLanguages.Swedish: { return "Inställningar"; }
					case AvailableLanguages.Turkish: { return "Konfigurasyon"; }

					default: { return "Setup"; }
				}
			}
		}

		/// <summary>
		/// Only Dutch and Norwegian are translated. All other languages, including Deutsch and
		/// French, show "Size".
		/// </summary>
		public string Navigation_Size
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Dutch: { return "Grootte"; }
					case AvailableLanguages.Norwegian: { return "Størrelse"; }

					// The English fallback for the twelve other named languages as well as for any
					// unlisted value.
					default: { return "Size"; }
				}
			}
		}

		/// <summary>
		/// Danish, Dutch, Norwegian and Polish lack cases and fall back to "Start backup". The
		/// Spanish text is abbreviated and the Turkish one ends with a period, and both are
		/// returned exactly as written.
		/// </summary>
		public string Navigation_StartBackup
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Začni zálohovat"; }
					case AvailableLanguages.Deutsch: { return "Backup beginnen"; }
					case AvailableLanguages.Espanol: { return "Iniciar copia seg."; }
					case AvailableLanguages.French: { return "Demarrer sauvegarde"; }
					case AvailableLanguages.Italian: { return "Inizio backup"; }
					case AvailableLanguages.Korean: { return "백업 시작"; }
					case AvailableLanguages.Russian: { return "Начать резерв"; }
					case AvailableLanguages.Suomi: { return "Aloita varmuuskopionti"; }
					case AvailableLanguages.Swedish: { return "Starta backup"; }
					case AvailableLanguages.Turkish: { return "Yedeklemeye basla."; }

					default: { return "Start backup"; }
				}
			}
		}

		/// <summary>
		/// Command label for starting digging, translated for all fourteen named languages.
		/// </summary>
		public string Navigation_StartDigging
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Začni hrabání"; }
					case AvailableLanguages.Danish: { return "Start gravning"; }
					case AvailableLanguages.Deutsch: { return "Graben beginnen"; }
					case AvailableLanguages.Dutch: { return "Begin graven"; }
					case AvailableLanguages.Espanol: { return "A excavar..."; }
					case AvailableLanguages.French: { return "Démarrer travail"; }
					case AvailableLanguages.Italian: { return "Inizia scavo"; }
					case AvailableLanguages.Korean: { return "굴착 개시"; }
					case AvailableLanguages.Norwegian: { return "Start graving"; }
					case AvailableLanguages.Polish: { return "Zacznij kopaæ"; }
					case AvailableLanguages.Russian: { return "Начать копание"; }
					case AvailableLanguages.Suomi: { return "Aloita kaivaminen"; }
					case AvailableLanguages.Swedish: { return "Påbörja grävning"; }
					case AvailableLanguages.Turkish: { return "Kaziya basla"; }

					default: { return "Start digging"; }
				}
			}
		}

		/// <summary>
		/// Returns a plural label ("Subjects" in English) and has cases only for Dutch, Norwegian
		/// and Swedish. Every other language reads the English default.
		/// </summary>
		public string Navigation_Subject
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Dutch: { return "Onderwerpen"; }
					case AvailableLanguages.Norwegian: { return "Meldinger"; }
					case AvailableLanguages.Swedish: { return "Meddelanden"; }

					default: { return "Subjects"; }
				}
			}
		}

		/// <summary>
		/// Another bare connective word without padding, so callers add any spaces around it.
		/// Korean is the only named language without a case here, so it gets the English "to".
		/// </summary>
		public string Navigation_To
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "k"; }
					case AvailableLanguages.Danish: { return "Til"; }
					case AvailableLanguages.Deutsch: { return "zu"; }
					case AvailableLanguages.Dutch: { return "in"; }
					case AvailableLanguages.Espanol: { return "a"; }
					case AvailableLanguages.French: { return "à"; }
					case AvailableLanguages.Italian: { return "a"; }
					case AvailableLanguages.Norwegian: { return "til"; }
					case AvailableLanguages.Polish: { return "do"; }
					case AvailableLanguages.Russian: { return "в"; }
					case AvailableLanguages.Suomi: { return "jonnekkin"; }
					case AvailableLanguages.Swedish: { return "Till"; }
					case AvailableLanguages.Turkish: { return "a"; }

					default: { return "to"; }
				}
			}
		}

		/// <summary>
		/// First half of a two-part message. Each half is a separate property switching on the same
		/// SelectedLanguage, so reading both yields a matching pair unless the language changes
		/// between the reads. Neither half carries a leading or trailing space, so joining "The
		/// number is" and "too big", or placing anything between them, needs separators added by
		/// the caller.
		/// </summary>
		public string Navigation_TooBigFirstPart
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Čislo je"; }
					case AvailableLanguages.Danish: { return "Tallet er"; }
					case AvailableLanguages.Deutsch: { return "Die Nummer ist"; }
					case AvailableLanguages.Dutch: { return "Het getal is"; }
					case AvailableLanguages.Espanol: { return "El número es"; }
					case AvailableLanguages.French: { return "Le nombre est"; }
					case AvailableLanguages.Italian: { return "Il numero è"; }
					case AvailableLanguages.Korean: { return "숫자가 너무"; }
					case AvailableLanguages.Norwegian: { return "Tallet er"; }
					case AvailableLanguages.Polish: { return "Numer jest"; }
					case AvailableLanguages.Russian: { return "Номер"; }
					case AvailableLanguages.Suomi: { return "Numero on"; }
					case AvailableLanguages.Swedish: { return "Värdet är"; }
					case AvailableLanguages.Turkish: { return "Numara"; }

					default: { return "The number is"; }
				}
			}
		}

		/// <summary>
		/// Second half of the message begun by Navigation_TooBigFirstPart. Its cases list the same
		/// fourteen languages, so each language with a first half also has a second half rather
		/// than pairing a translation with English.
		/// </summary>
		public string Navigation_TooBigSecondPart
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "príliš velké"; }
					case AvailableLanguages.Danish: { return "for stort"; }
					case AvailableLanguages.Deutsch: { return "zu groß"; }
					case AvailableLanguages.Dutch: { return "te groot"; }
					case AvailableLanguages.Espanol: { return "demasiado grande"; }
					case AvailableLanguages.French: { return "trop gros"; }
					case AvailableLanguages.Italian: { return "Troppo grande"; }
					case AvailableLanguages.Korean: { return "큽니다"; }
					case AvailableLanguages.Norwegian: { return "for stort"; }
					case AvailableLanguages.Polish: { return "za du¿y"; }
					case AvailableLanguages.Russian: { return "слишком большой"; }
					case AvailableLanguages.Suomi: { return "liian suuri"; }
					case AvailableLanguages.Swedish: { return "för stort"; }
					case AvailableLanguages.Turkish: { return "cok büyük"; }

					default: { return "too big"; }
				}
			}
		}

		/// <summary>
		/// Undo label. Danish is the only one of the named languages without a case here and gets
		/// "Undo".
		/// </summary>
		public string Navigation_Undo
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Zpět"; }
					case AvailableLanguages.Deutsch: { return "Rückgängig"; }
					case AvailableLanguages.Dutch: { return "Herstel"; }
					case AvailableLanguages.Espanol: { return "Deshacer"; }
					case AvailableLanguages.French: { return "Défaire"; }
					case AvailableLanguages.Italian: { return "cancella"; }
					case AvailableLanguages.Korean: { return "취소"; }
					case AvailableLanguages.Norwegian: { return "Angre"; }
					case AvailableLanguages.Polish: { return "Cofnij"; }
					case AvailableLanguages.Russian: { return "Возврат"; }
					case AvailableLanguages.Suomi: { return "Kumoa"; }
					case AvailableLanguages.Swedish: { return "Ångra"; }
					case AvailableLanguages.Turkish: { return "Geri"; }

					default: { return "Undo"; }
				}
			}
		}

		/// <summary>
		/// Label for updating the program, present for all fourteen named languages.
		/// </summary>
		public string Navigation_UpdateProgram
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Update programu"; }
					case AvailableLanguages.Danish: { return "Opdater program"; }
					case AvailableLanguages.Deutsch: { return "Programm aktualisieren"; }
					case AvailableLanguages.Dutch: { return "Update programma"; }
					case AvailableLanguages.Espanol: { return "Actualizar programa"; }
					case AvailableLanguages.French: { return "Mise à jour du programme"; }
					case AvailableLanguages.Italian: { return "Aggiorna il programma"; }
					case AvailableLanguages.Korean: { return "프로그램 업데이트"; }
					case AvailableLanguages.Norwegian: { return "Oppdater program"; }
					case AvailableLanguages.Polish: { return "Aktualizuj oprogramowanie"; }
					case AvailableLanguages.Russian: { return "Обновить программу"; }
					case AvailableLanguages.Suomi: { return "Päivitä ohjelmisto"; }
					case AvailableLanguages.Swedish: { return "Uppdatera programvaran"; }
					case AvailableLanguages.Turkish: { return "Guncelleme programi"; }

					default: { return "Update program"; }
				}
			}
		}

		/// <summary>
		/// Apply or use command text, translated for all fourteen named languages.
		/// </summary>
		public string Navigation_Use
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Použij"; }
					case AvailableLanguages.Danish: { return "Brug"; }
					case AvailableLanguages.Deutsch: { return "Anwenden"; }
					case AvailableLanguages.Dutch: { return "Gebruik"; }
					case AvailableLanguages.Espanol: { return "Usar"; }
					case AvailableLanguages.French: { return "Utiliser"; }
					case AvailableLanguages.Italian: { return "Usa"; }
					case AvailableLanguages.Korean: { return "사용"; }
					case AvailableLanguages.Norwegian: { return "Bruk"; }
					case AvailableLanguages.Polish: { return "U¿yj"; }
					case AvailableLanguages.Russian: { return "Использовать"; }
					case AvailableLanguages.Suomi: { return "Käytä"; }
					case AvailableLanguages.Swedish: { return "Använd"; }
					case AvailableLanguages.Turkish: { return "Kullan"; }

					default: { return "Use"; }
				}
			}
		}

		/// <summary>
		/// Unit name with cases only for Suomi and Swedish. The Suomi text keeps the English unit
		/// name and adds a parenthesised note, and every other language shows "US Survey Feet"
		/// unchanged.
		/// </summary>
		public string Navigation_USSurveyFeet
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Suomi: { return "US Survey Feet (mittayksikkö)"; }
					case AvailableLanguages.Swedish: { return "US fot"; }

					// English text shared by all other named languages and any unlisted value.
					default: { return "US Survey Feet"; }
				}
			}
		}

		/// <summary>
		/// Every branch returns a prompt to enter a password, for example "Write password" in
		/// English and "Passwort eingeben" in Deutsch. Danish has no case and falls back to the
		/// English prompt.
		/// </summary>
		public string Navigation_WriteActivationCode
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Czech: { return "Napiš heslo"; }
					case AvailableLanguages.Deutsch: { return "Passwort eingeben"; }
					case AvailableLanguages.Dutch: { return "Bevestig wachtwoord"; }
					case AvailableLanguages.Espanol: { return "Escriba clave/contraseña"; }
					case AvailableLanguages.French: { return "Ecrire mot de passe"; }
					case AvailableLanguages.Italian: { return "Scrivi la password"; }
					case AvailableLanguages.Korean: { return "비밀번호 입력"; }
					case AvailableLanguages.Norwegian: { return "Skriv passord"; }
					case AvailableLanguages.Polish: { return "Wpisz has³o"; }
					case AvailableLanguages.Russian: { return "Напишите пароль"; }
					case AvailableLanguages.Suomi: { return "Kirjoita salasana"; }
					case AvailableLanguages.Swedish: { return "Ange lösen"; }
					case AvailableLanguages.Turkish: { return "Sifre girin"; }

					default: { return "Write password"; }
				}
			}
		}

		/// <summary>
		/// Message-writing prompt with cases only for Dutch, Norwegian and Swedish, the same three
		/// languages Navigation_Subject covers. Other languages get "Write message".
		/// </summary>
		public string Navigation_WriteMessage
		{
			get
			{
				switch (SelectedLanguage)
				{
					case AvailableLanguages.Dutch: { return "Schrijf bericht"; }
					case AvailableLanguages.Norwegian: { return "Skriv melding"; }
					case AvailableLanguages.Swedish: { return "Skriv meddelande"; }

					default: { return "Write message"; }
				}
			}
		}
	}
}
