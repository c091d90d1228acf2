/*
 * Supplies localized UI text for excavator digging screens: prompts for a bucket-point procedure,
 * captions showing how angle and slope percentage are formed, tilt-setup messages, and trench and
 * tolerance captions. Every property has the same shape. Its getter switches on SelectedLanguage
 * and returns a literal for each listed AvailableLanguages member; anything else falls through to
 * an English literal after the switch. Nothing is cached or stored, so each read reflects the
 * language selected at that moment, and callers may read these properties in any order. Because
 * this is one part of the partial AllTextStrings class, SelectedLanguage is shared with the
 * class's other parts.
 */
using ZalriVia;

namespace TorlaLin.Text
{

	public partial class AllTextStrings
	{



		/// <summary>
		/// Prompt for the first step of a point-definition sequence: the operator rests the bucket
		/// on a first point and presses next. With Digging_TellToSetSecondChangePoint and
		/// Digging_TellToSetSecondDefineBucketPoint it reads as a series of instructions. These
		/// getters only supply text, though, so which screen shows which prompt, and in what order,
		/// is decided by the callers.
		/// </summary>
		public string Digging_TellToSetFirstDefineBucketPoint
		{
			get
			{
				// Each case returns directly, so no break statements are needed; a language not
				// listed here leaves the switch and reaches the return below.
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Nastav lžici na první bod";
					case AvailableLanguages.Danish: return "Placer skovlen på det første punkt, tryk næste.";
					case AvailableLanguages.Deutsch: return "Löffel auf ersten Höhenpunkt setzen, weiter drücken";
					case AvailableLanguages.Dutch: return "Plaats bak op 1e punt, Druk 'Volgende'";
					case AvailableLanguages.English: return "Place bucket on first point, push next";
					case AvailableLanguages.Espanol: return "Ponga el cazo en el 1er. punto, pulse 'Siguiente'.";
					case AvailableLanguages.French: return "Placez le godet sur le premier point, pressez suivant";
					case AvailableLanguages.Italian: return "posiziona la benna nel primo punto e premi next";
					case AvailableLanguages.Korean: return "첫 번째 포인트에 버켓을 위치하고 '다음'을 누르세요";
					case AvailableLanguages.Norwegian: return "Plasser skuffa på det første punktet, trykk neste";
					case AvailableLanguages.Polish: return "Po³ó¿ ³y¿ke na pierwszym punkcie, wciœnij nastepny";
					case AvailableLanguages.Russian: return "Поставьте ковш на первую точку, нажмите Далее";
					case AvailableLanguages.Suomi: return "Aseta kauha ensimmäiseen pisteeseen ja paina 'Seuraava'";
					case AvailableLanguages.Swedish: return "Placera skopan på punkt 1, tryck nästa.";
					case AvailableLanguages.Turkish: return "ilk noktaya kovayı yerlestir,ileri ye bas.";
					

				}

				// The fallback repeats the English case word for word, so an unlisted language and
				// English render the same text; keep the two in step when editing either.
				return "Place bucket on first point, push next";
			}
		}

		/// <summary>
		/// Tells the operator to move the machine, then put the left bucket tip back on the same
		/// point and press OK. The English text names the left tip specifically, and most
		/// translations carry that detail, so a change to the wording should be made in every
		/// language case and the default together.
		/// </summary>
		public string Digging_TellToSetSecondChangePoint
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Pohni s bagrem aby byla levá špička lžice na stejném bode a stiskni 'OK'";
					case AvailableLanguages.Danish: return "Flyt maskinen. Sæt skovlfronten på samme punkt og tryk 'OK'";
					case AvailableLanguages.Deutsch: return "Maschine bewegen. Löffelspitze dann am gleichen Punkt anordnen und 'OK' drücken";
					case AvailableLanguages.Dutch: return "Verplaats de graafmachine. Plaats dan de linker-bakpunt op hetzelfde punt. Druk 'OK'";
					case AvailableLanguages.English: return "Move excavator. Then place the left bucket tip on the same point and press 'OK'";
					case AvailableLanguages.Espanol: return "Mover/desplaz. la excavadora. Luego apoye punta izquierda del cazo sobre el mismo pto. y pulse OK.";
					case AvailableLanguages.French: return "Bougez la pelle.Placez l'extrémité gauche du godet sur le même point et pressez 'ok'.";
					case AvailableLanguages.Italian: return "Muovi l'escavatore.metti la punta sinistra della benna sullo stesso punto e premi ok";
					case AvailableLanguages.Korean: return "굴삭기를 이동하고, 동일한 포인트에 버켓 좌측 팁을 위치시키고 'OK'를 누르세요.";
					case AvailableLanguages.Norwegian: return "Flytt maskina. Plasser så skuffetippen på samme punkt og trykk 'OK'";
					case AvailableLanguages.Polish: return "Przemieœæ koparkê. Umieœæ lewy koniec ³y¿ki na tym samym punkcie i wciœnij OK";
					case AvailableLanguages.Russian: return "Переместите экскаватор. Затем расположите левый край ковша на той же точке и нажмите ОК.";
					case AvailableLanguages.Suomi: return "Liikuta kaivinkonetta ja aseta vasen kauhan kärki samaan pisteeseen ja paina 'OK'";
					case AvailableLanguages.Swedish: return "Flytta maskinen. Placera återigen skopskäret på samma punkt och tryck 'OK'";
					case AvailableLanguages.Turkish: return "ekskavatoru hareket ettir.Sonra aynı nota uzerınde sol kova ucunu yerlestir ve ok e bas.";
					

				}

				return "Move excavator. Then place the left bucket tip on the same point and press 'OK'";
			}
		}

		/// <summary>
		/// Counterpart of the first-point prompt for the second point. The wording in each language
		/// mirrors its first-point text so the two prompts read as a pair, and the default again
		/// repeats the English case.
		/// </summary>
		public string Digging_TellToSetSecondDefineBucketPoint
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Nastav lžici na druhý bod";
					case AvailableLanguages.Danish: return "Placer skovlen på det andet punkt, tryk næste.";
					case AvailableLanguages.Deutsch: return "Löffel Auf zweiten Höhenpunkt setzen, weiter drücken";
					case AvailableLanguages.Dutch: return "Plaats bak op 2e punt, Druk 'Volgende'";
					case AvailableLanguages.English: return "Place bucket on second point, push next";
					case AvailableLanguages.Espanol: return "Ponga el cazo en el 2º punto, pulse 'Siguiente'.";
					case AvailableLanguages.French: return "Placez le godet sur le deuxième point, pressez suivant";
					case AvailableLanguages.Italian: return "posiziona la benna nel secondo punto e premi next";
					case AvailableLanguages.Korean: return "두 번째 포인트에 버켓을 위치하고 '다음'을 누르세요";
					case AvailableLanguages.Norwegian: return "Plasser skuffa på det andre punktet, trykk neste";
					case AvailableLanguages.Polish: return "Po³ó¿ ³y¿ke na drugim punkcie, wciœnij nastepny";
					case AvailableLanguages.Russian: return "Поставьте ковш на вторую точку, нажмите Далее";
					case AvailableLanguages.Suomi: return "Aseta kauha toiseen pisteeseen ja paina 'Seuraava'";
					case AvailableLanguages.Swedish: return "Placera skopan på punkt 2, tryck nästa.";
					case AvailableLanguages.Turkish: return "ikinci noktaya kovayı yerlestir,ileri ye bas.";
					

				}

				return "Place bucket on second point, push next";
			}
		}

		/// <summary>
		/// Caption naming how an angle A is derived from a rise H and a run L. As an example of
		/// what the label describes, H = 1 and L = 20 give ArcTan(0.05), about 2.86 degrees. Some
		/// languages return only the formula, Italian and Korean return only the words for angle A,
		/// and the Spanish entry names the terms V and H instead of H and L.
		/// </summary>
		public string Digging_TellWhatAngleIs
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "ArcTan (H/L)";
					case AvailableLanguages.Danish: return "Vinkel A = ArcTan(H/L)";
					case AvailableLanguages.Deutsch: return "Winkel A = ArcTan(H/L)";
					case AvailableLanguages.Dutch: return "ArcTan(H/L)";
					case AvailableLanguages.English: return "Angle A = ArcTan(H/L)";
					case AvailableLanguages.Espanol: return "ArcTan(V/H)";
					case AvailableLanguages.French: return "ArcTan(H/L)";
					case AvailableLanguages.Italian: return "angolo A";
					case AvailableLanguages.Korean: return "각도 A";
					case AvailableLanguages.Norwegian: return "Vinkel A = ArcTan(H/L)";
					case AvailableLanguages.Polish: return "Angle A  ArcTan(H/L)";
					case AvailableLanguages.Russian: return "ArcTg(H/L)";
					case AvailableLanguages.Suomi: return "ArcTan(H/L)";
					case AvailableLanguages.Swedish: return "ArcTan(H/L)";
					case AvailableLanguages.Turkish: return "ArcTan(H/L)";
					

				}

				return "Angle A = ArcTan(H/L)";
			}
		}

		/// <summary>
		/// Companion caption for slope as a percentage, 100 * H / L. With the same numbers as the
		/// angle caption, H = 1 and L = 20 give 100 * 1 / 20 = 5 per cent, while the angle is about
		/// 2.86 degrees, so the two captions describe different measures of one slope. Several
		/// languages return the bare formula, and Italian and Korean only the words for slope in
		/// percent.
		/// </summary>
		public string Digging_TellWhatPercentIs
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Svah v procentech (100 x H / L)";
					case AvailableLanguages.Danish: return "Fal i procent=100 * H/L";
					case AvailableLanguages.Deutsch: return "Gefälle in Prozent = 100 * H/L";
					case AvailableLanguages.Dutch: return "Helling in % = 100 * H/L";
					case AvailableLanguages.English: return "Slope in per cent = 100 * H/L";
					case AvailableLanguages.Espanol: return "100* V/H";
					case AvailableLanguages.French: return "100*H/L";
					case AvailableLanguages.Italian: return "pendenza in %";
					case AvailableLanguages.Korean: return "퍼센트 경사";
					case AvailableLanguages.Norwegian: return "Fall i prosent er lik 100 * H/L";
					case AvailableLanguages.Polish: return "Spadek w per cent  100 * H/L";
					case AvailableLanguages.Russian: return "100 * H/L";
					case AvailableLanguages.Suomi: return "100 * H/L";
					case AvailableLanguages.Swedish: return "100 * H/L";
					case AvailableLanguages.Turkish: return "100 * H/L";
					

				}

				return "Slope in per cent = 100 * H/L";
			}
		}

		/// <summary>
		/// Message text for bucket tilt settings that are not valid. The getter performs no check
		/// and only supplies the wording; deciding when to show it is up to the caller.
		/// </summary>
		public string Digging_TiltCalculationsNotValid
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Hodnotu náklonu lžice nejsou korektní";
					case AvailableLanguages.Danish: return "Skovl tilt indstillingerne er ikke gyldige";
					case AvailableLanguages.Deutsch: return "Winkeleinstellung des Löffels ungültig";
					case AvailableLanguages.Dutch: return "Kantelbak-instellingen zijn niet geldig";
					case AvailableLanguages.English: return "Bucket tilt settings not valid";
					case AvailableLanguages.Espanol: return "Ajustes de cazo oscilante no válidos.";
					case AvailableLanguages.French: return "Paramètres du tilt bucket invalide";
					case AvailableLanguages.Italian: return "settaggio del tilt errato";
					case AvailableLanguages.Korean: return "버켓 틸트 세팅 무효";
					case AvailableLanguages.Norwegian: return "Skuffe tilt innstillinger ikke gyldige";
					case AvailableLanguages.Polish: return "B³êdne parametry czujnika pochylenia";
					case AvailableLanguages.Russian: return "Установки наклона ковша не верны";
					case AvailableLanguages.Suomi: return "Kauhan kallistajan asetukset eivät oikein";
					case AvailableLanguages.Swedish: return "Felaktiga tiltskopinställningar";
					case AvailableLanguages.Turkish: return "kova tilt ayarları gecerli degil";
					

				}

				return "Bucket tilt settings not valid";
			}
		}

		/// <summary>
		/// Title text for the tilt setup screen; each language returns its own literal, and the
		/// English default covers any language value without a case.
		/// </summary>
		public string Digging_TiltScreenSetup
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Nastavení náklonu obrazovky";
					case AvailableLanguages.Danish: return "Skærmopsætning tilt";
					case AvailableLanguages.Deutsch: return "Bildschirmsetup Schwenk";
					case AvailableLanguages.Dutch: return "Scherm kantel-instellingen";
					case AvailableLanguages.English: return "Screen tilt setup";
					case AvailableLanguages.Espanol: return "Ventanas en cascada";
					case AvailableLanguages.French: return "Ecran de configuration du tilt";
					case AvailableLanguages.Italian: return "settaggio del tilt";
					case AvailableLanguages.Korean: return "화면 틸트 셋업";
					case AvailableLanguages.Norwegian: return "Skjermoppsett tilt";
					case AvailableLanguages.Polish: return "Wyœwietlanie pochylenia";
					case AvailableLanguages.Russian: return "Задать наклон экрана";
					case AvailableLanguages.Suomi: return "Näyttö kauhakallistajan asetukset";
					case AvailableLanguages.Swedish: return "Skärminställning tilt";
					case AvailableLanguages.Turkish: return "ekran tilt kurulumu";
					

				}

				return "Screen tilt setup";
			}
		}

		/// <summary>
		/// Caption for the tolerance setting. Czech and French have no case here, so when either is
		/// selected the switch falls through and the English "Tolerance" is returned; the same
		/// fallback applies to any other unlisted language.
		/// </summary>
		public string Digging_Tolerance
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Danish: return "Arbejdsområde";
					case AvailableLanguages.Deutsch: return "Arbeitsbereich";
					case AvailableLanguages.Dutch: return "Graaftolerantie";
					case AvailableLanguages.English: return "Tolerance";
					case AvailableLanguages.Espanol: return "Tolerancia";
					case AvailableLanguages.Italian: return "tolleranza";
					case AvailableLanguages.Korean: return "제한값";
					case AvailableLanguages.Norwegian: return "Arbeidsområde";
					case AvailableLanguages.Polish: return "Tolerancja";
					case AvailableLanguages.Russian: return "Рабочая зона";
					case AvailableLanguages.Suomi: return "Toleranssi";
					case AvailableLanguages.Swedish: return "Noggrannhet";
					case AvailableLanguages.Turkish: return "Tolerans";


				}

				// Reached for every language missing from the switch above, including the two just
				// noted.
				return "Tolerance";
			}
		}

		/// <summary>
		/// Caption for the trench direction. Unlike the digging prompts above, Turkish has no case
		/// in this switch, so Turkish users see the English default.
		/// </summary>
		public string Digging_TrenchCompassDirection
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Směr výkopu";
					case AvailableLanguages.Danish: return "Retning grøft";
					case AvailableLanguages.Deutsch: return "Richtung Graben";
					case AvailableLanguages.Dutch: return "Sleuf kompasrichting";
					case AvailableLanguages.English: return "Trench direction";
					case AvailableLanguages.Espanol: return "Dirección zanja";
					case AvailableLanguages.French: return "Direction de la tranchée";
					case AvailableLanguages.Italian: return "direzione di scavo";
					case AvailableLanguages.Korean: return "트렌치 방향";
					case AvailableLanguages.Norwegian: return "Retning grøft";
					case AvailableLanguages.Polish: return "Kierunek rowu";
					case AvailableLanguages.Russian: return "Направление траншеи";
					case AvailableLanguages.Suomi: return "Ojan suunta";
					case AvailableLanguages.Swedish: return "Riktning rörschakt";


				}

				// Fallback equal to the English case, returned for Turkish and any other unlisted
				// language.
				return "Trench direction";
			}
		}

		/// <summary>
		/// Caption for the grade of the trench walls; as with the direction and width captions,
		/// Turkish is not listed and falls through to English.
		/// </summary>
		public string Digging_TrenchWallGrade
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Sklon svahu výkopu";
					case AvailableLanguages.Danish: return "Fald grøftvæggene";
					case AvailableLanguages.Deutsch: return "Gefälle Grabenwände";
					case AvailableLanguages.Dutch: return "Sleufwand helling";
					case AvailableLanguages.English: return "Trench wall grade";
					case AvailableLanguages.Espanol: return "Pendiente pared zanja";
					case AvailableLanguages.French: return "Pente de la paroi";
					case AvailableLanguages.Italian: return "piano dello scavo";
					case AvailableLanguages.Korean: return "트렌치 측벽 구배";
					case AvailableLanguages.Norwegian: return "Fall grøftevegger";
					case AvailableLanguages.Polish: return "Pochylenie œciany rowu";
					case AvailableLanguages.Russian: return "Уклон стены траншеи";
					case AvailableLanguages.Suomi: return "Ojan seinämän kaltevuus";
					case AvailableLanguages.Swedish: return "Fall rörschaktskanter";


				}

				return "Trench wall grade";
			}
		}

		/// <summary>
		/// Caption for trench width, with the same language coverage as the two trench captions
		/// before it.
		/// </summary>
		public string Digging_TrenchWidth
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "šíře výkopu";
					case AvailableLanguages.Danish: return "Bredde grøft";
					case AvailableLanguages.Deutsch: return "Breite Graben";
					case AvailableLanguages.Dutch: return "Sleuf breedte";
					case AvailableLanguages.English: return "Trench width";
					case AvailableLanguages.Espanol: return "Ancho zanja";
					case AvailableLanguages.French: return "Largeur de tranchée";
					case AvailableLanguages.Italian: return "larghezza dello scavo";
					case AvailableLanguages.Korean: return "트렌치 폭";
					case AvailableLanguages.Norwegian: return "Bredde grøft";
					case AvailableLanguages.Polish: return "Szerokoœæ rowu";
					case AvailableLanguages.Russian: return "Ширина траншеи";
					case AvailableLanguages.Suomi: return "Ojan leveys";
					case AvailableLanguages.Swedish: return "Bredd rörschakt";


				}

				return "Trench width";
			}
		}

		/// <summary>
		/// Caption for a trench with offset. Only Danish, Dutch, English, Norwegian, Suomi and
		/// Swedish have entries. Every other language receives the English text from the default,
		/// including Czech, Deutsch, Espanol, French, Italian, Korean, Polish, Russian and Turkish.
		/// </summary>
		public string Digging_TrenchWithOffset
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Danish: return "Grøft med offset";
					case AvailableLanguages.Dutch: return "Sleuf met offset";
					case AvailableLanguages.English: return "Trench with offset";
					case AvailableLanguages.Norwegian: return "Grøft med offset";
					case AvailableLanguages.Suomi: return "Päälinjalta poikkeava oja";
					case AvailableLanguages.Swedish: return "Dike med offset";


				}

				// Most languages reach this line for this property, so any change to this English
				// wording reaches them as well.
				return "Trench with offset";
			}
		}

		/// <summary>
		/// Every entry is a single word meaning verify in its language, e.g. English "Verify".
		/// Callers get that short label, whatever the property name suggests.
		/// </summary>
		public string Digging_TroubleShoot
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Ověření";
					case AvailableLanguages.Danish: return "Kontroler";
					case AvailableLanguages.Deutsch: return "Kontrollieren";
					case AvailableLanguages.Dutch: return "Controleer";
					case AvailableLanguages.English: return "Verify";
					case AvailableLanguages.Espanol: return "Verificar";
					case AvailableLanguages.French: return "Verifié";
					case AvailableLanguages.Italian: return "Verifica";
					case AvailableLanguages.Korean: return "확인";
					case AvailableLanguages.Norwegian: return "Kontrollere";
					case AvailableLanguages.Polish: return "Weryfikacja";
					case AvailableLanguages.Russian: return "Проверка";
					case AvailableLanguages.Suomi: return "Vahvista";
					case AvailableLanguages.Swedish: return "Kontrollera";
					case AvailableLanguages.Turkish: return "dogrula";
					

				}

				return "Verify";
			}
		}

		/// <summary>
		/// Instruction to swivel the excavator. All fifteen language cases are listed, so the
		/// default is used only for an AvailableLanguages value outside them.
		/// </summary>
		public string Digging_Turn
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Obracený bagr";
					case AvailableLanguages.Danish: return "Roter gravemaskinen";
					case AvailableLanguages.Deutsch: return "Drehe den Bagger";
					case AvailableLanguages.Dutch: return "Zwenk de bovenbouw";
					case AvailableLanguages.English: return "Swivel the excavator";
					case AvailableLanguages.Espanol: return "Gire la excavadora";
					case AvailableLanguages.French: return "Pivoter la pelle";
					case AvailableLanguages.Italian: return "girare l'escavatore";
					case AvailableLanguages.Korean: return "굴삭기 회전";
					case AvailableLanguages.Norwegian: return "Roter gravemaskina";
					case AvailableLanguages.Polish: return "Obrót koparki";
					case AvailableLanguages.Russian: return "Поворот экскаватора";
					case AvailableLanguages.Suomi: return "Pyöräytä kaivinkonetta";
					case AvailableLanguages.Swedish: return "Sväng grävmaskinen";
					case AvailableLanguages.Turkish: return "ekskavatoru dondur";
					

				}

				return "Swivel the excavator";
			}
		}

		/// <summary>
		/// Caption for the reference elevation used for heights; the English text reads "Bench
		/// elevation". Danish and Polish have no case, so they receive the English default.
		/// </summary>
		public string Digging_UseHeights
		{
			get
			{
				switch (SelectedLanguage)
				{
					
					case AvailableLanguages.Czech: return "Výška lavičky";
					case AvailableLanguages.Deutsch: return "Referenzhöhen";
					case AvailableLanguages.Dutch: return "Hoogte (Z)";
					case AvailableLanguages.English: return "Bench elevation";
					case AvailableLanguages.Espanol: return "Altitud ref.vertical";
					case AvailableLanguages.French: return "Hauteur du banc";
					case AvailableLanguages.Italian: return "elevazione del banco";
					case AvailableLanguages.Korean: return "BM 표고";
					case AvailableLanguages.Norwegian: return "Kotehøyder";
					case AvailableLanguages.Russian: return "Высота стола";
					case AvailableLanguages.Suomi: return "Referenssikorkeudet";
					case AvailableLanguages.Swedish: return "Plushöjder";
					case AvailableLanguages.Turkish: return "banket yuksekligi";


				}

				// Same English fallback pattern as every other property in this part of the class;
				// it repeats the English case exactly.
				return "Bench elevation";
			}
		}

	}
}
