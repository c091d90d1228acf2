/*
 * Supplies the user-facing texts that say why digging cannot start yet: missing excavator or
 * bucket data, unset laser, boom, arm and height-alarm values, and sensors still to be calibrated.
 * Every property is a read-only getter that switches on the current enumAvailableLanguages value
 * and returns a string literal in that language, with the English text on the default branch.
 * Nothing is cached, so each read reflects the language value at the moment of the call, and a
 * language change shows up on the next read. The properties share no state beyond that language
 * value and can be read in any order.
 */
namespace ZalriVia.LanguageTextStrings
{
	internal partial class AllTextStrings
	{
		/// <summary>
		/// Reports that the second laser sensor length has not been set. The switch has fourteen
		/// named language cases plus a default, so Czech, for example, returns the Czech sentence,
		/// while any value without a case of its own returns the English sentence.
		/// </summary>
		internal string StartDiggingErrorMessage_SecondArmLaserLengthNotSet
		{
			get
			{
				// Every switch section ends in a return, which C# requires because one section may
				// not fall through into the next. Together with the default label, this means
				// control never reaches the end of the getter, so no trailing return is needed and
				// the result is never null.
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Nastav druhou vzdálenost laserového senzoru";

					// The default label is placed second here but is taken only after every named
					// case fails to match. C# selects by value, not by where default sits, so
					// moving it would not change any returned text.
					default:
						return "Set second laser sensor length";

					// Each language value may appear only once per switch, because a duplicate
					// case label is a compile error. Supporting a new language therefore means
					// adding one case to every property that should be translated.
					case AvailableLanguages.Norwegian:
						return "Sette andre avstand lasersensor";

					case AvailableLanguages.Swedish:
						return "Ange andra längd lasersensor";

					case AvailableLanguages.Danish:
						return "Sæt andre afstand lasersensor";

					case AvailableLanguages.Deutsch:
						return "Zweiten Abstand Lasersensor einstellen";

					case AvailableLanguages.Dutch:
						return "2e L lasersensor invoeren";

					case AvailableLanguages.Suomi:
						return "Aseta toinen laseranturin pituus";

					case AvailableLanguages.Espanol:
						return "Establecer longitud 2º sensor láser";

					case AvailableLanguages.French:
						return "Définir la longueur du second capteur laser";

					case AvailableLanguages.Italian:
						return "Imposta la lungh del secondo sensore laser";

					case AvailableLanguages.Russian:
						return "Задать длину второго лазера";

					case AvailableLanguages.Turkish:
						return "ikinci lazer sensor uzunlugunu ayarla";

					case AvailableLanguages.Polish:
						return "Ustaw drug¹ d³ugoœæ do czujnika laserowego";

					case AvailableLanguages.Korean:
						return "두 번째 레이저 센서 길이 설정";
				}
			}
		}

		/// <summary>
		/// Message for a laser position that has not been set, the general counterpart of the
		/// second-length message above. With Swedish selected, a caller gets "Ange laserposition",
		/// and an unmatched value falls through to the English default.
		/// </summary>
		internal string StartDiggingErrorMessage_ArmLaserLengthsNotSet
		{
			get
			{
				// The lookup is re-evaluated on every property read, so a language switch at
				// runtime changes the next returned text without any reset.
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Nastav laserovou pozici";

					default:
						return "Set laser position";

					case AvailableLanguages.Norwegian:
						return "Sette posisjon laser";

					case AvailableLanguages.Swedish:
						return "Ange laserposition";

					case AvailableLanguages.Danish:
						return "Sæt position laser";

					case AvailableLanguages.Deutsch:
						return "Laserposition einstellen";

					case AvailableLanguages.Dutch:
						return "Positie laser invoeren";

					case AvailableLanguages.Suomi:
						return "Aseta laserin asento";

					case AvailableLanguages.Espanol:
						return "Establecer posic. sensor láser";

					case AvailableLanguages.French:
						return "Définir la position du laser";

					case AvailableLanguages.Italian:
						return "Imposta la posiz del laser";

					case AvailableLanguages.Russian:
						return "Задать положение лазера";

					case AvailableLanguages.Turkish:
						return "lazer pozisyonunu ayarla";

					case AvailableLanguages.Polish:
						return "Ustaw pozycje lasera";

					case AvailableLanguages.Korean:
						return "레이저 위치 설정";
				}
			}
		}

		/// <summary>
		/// Asks the user to set the tilt sensor's orientation. The case order here differs from the
		/// previous two properties (Deutsch comes before Swedish). That has no effect, because a
		/// switch on an enum value matches by equality, not by position.
		/// </summary>
		internal string StartDiggingErrorMessage_TiltBucketSensorPlacementNotSet
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Nastav orientací senzoru náklonu";

					// The English fallback also covers any enum value added later that lacks a
					// case here. Such a language silently shows English until a case is written
					// for it.
					default:
						return "Set tiltsensor orientation";

					case AvailableLanguages.Norwegian:
						return "Sette plassering tiltsensor";

					case AvailableLanguages.Deutsch:
						return "Schwenksensor-Ausrichtung eingeben";

					case AvailableLanguages.Swedish:
						return "Ange placering tiltsensor";

					case AvailableLanguages.Suomi:
						return "Aseta tiltanturin suuntaus";

					case AvailableLanguages.Danish:
						return "Sæt placering tiltsensor";

					case AvailableLanguages.Dutch:
						return "Kantelbaksensor oriëntatie invoeren";

					case AvailableLanguages.Espanol:
						return "Establecer orientación sensor oscilante";

					case AvailableLanguages.French:
						return "Définir l'orientation du capteur de tilt";

					case AvailableLanguages.Italian:
						return "Imposta l'orientamento del sensore del tilt";

					case AvailableLanguages.Russian:
						return "Установить ориентацию датчика наклона";

					case AvailableLanguages.Turkish:
						return "tilt sensor oryantasyon ayarı";

					case AvailableLanguages.Polish:
						return "Ustaw kierunek czujnika pochy³u";

					case AvailableLanguages.Korean:
						return "틸트 센서 방향 설정";
				}
			}
		}

		/// <summary>
		/// Text used when no excavator has been added. The lookup works like the others: Russian
		/// returns the Russian literal, and any value without a case returns "Add excavator".
		/// </summary>
		internal string StartDiggingErrorMessage_NoExcavatorInstalled
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Vložit bagr";

					default:
						return "Add excavator";

					case AvailableLanguages.Norwegian:
						return "Legge til gravemaskin";

					case AvailableLanguages.Swedish:
						return "Lägg till grävmaskin";

					case AvailableLanguages.Danish:
						return "Læg gravemaskinen til";

					case AvailableLanguages.Deutsch:
						return "Bagger hinzufügen";

					case AvailableLanguages.Dutch:
						return "Voeg graafmachine toe";

					case AvailableLanguages.Suomi:
						return "Lisää kaivinkone";

					case AvailableLanguages.Espanol:
						return "Añadir excavadora";

					case AvailableLanguages.French:
						return "Ajouter Pelle";

					case AvailableLanguages.Italian:
						return "Agg. escavatore";

					case AvailableLanguages.Russian:
						return "Добавить экскаватор";

					case AvailableLanguages.Turkish:
						return "ekskavator ekle";

					case AvailableLanguages.Polish:
						return "Dodaj koparkê";

					case AvailableLanguages.Korean:
						return "굴삭기 추가";
				}
			}
		}

		/// <summary>
		/// Calibration prompt for the bucket itself. It is a separate property with its own wording
		/// from the bucket sensor calibration text near the end, so editing one leaves the other
		/// unchanged.
		/// </summary>
		internal string StartDiggingErrorMessage_sBucketNotCalibrated
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Kalibrace lžíce";

					// Returned for every language value that has no case of its own, so this
					// English text is the one most likely to be seen when the language setting is
					// missing a translation.
					default:
						return "Calibrate bucket";

					case AvailableLanguages.Norwegian:
						return "Kalibrere skuffe";

					case AvailableLanguages.Swedish:
						return "Kalibrera skopa";

					case AvailableLanguages.Danish:
						return "Kalibrer skovl";

					case AvailableLanguages.Deutsch:
						return "Löffel kalibrieren";

					case AvailableLanguages.Dutch:
						return "Kalibreer bak";

					case AvailableLanguages.Suomi:
						return "Kalibroi kauha";

					case AvailableLanguages.Espanol:
						return "Calibrar cazo";

					case AvailableLanguages.French:
						return "Calibrer Godet";

					case AvailableLanguages.Italian:
						return "Calibra la benna";

					case AvailableLanguages.Russian:
						return "Калибровать ковш";

					case AvailableLanguages.Turkish:
						return "kovayı kalibre et.";

					case AvailableLanguages.Polish:
						return "Skalibruj ³y¿kê";

					case AvailableLanguages.Korean:
						return "버켓 켈리브레이션";
				}
			}
		}

		/// <summary>
		/// Message for when no excavator measurements exist at all. The result depends only on the
		/// language value at the moment of the call, because nothing is stored between reads.
		/// </summary>
		internal string StartDiggingErrorMessage_NoExcavatorDataExists
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Schazeji vsechny měřeni bagru ";

					default:
						return "All excavator measurements missing";

					case AvailableLanguages.Norwegian:
						return "Alle maskinmål mangler";

					case AvailableLanguages.Swedish:
						return "Samtliga maskinmått saknas";

					case AvailableLanguages.Danish:
						return "Alle maskinmål mangler";

					case AvailableLanguages.Deutsch:
						return "Alle Maschinenmaße fehlen";

					case AvailableLanguages.Dutch:
						return "Er zijn geen graafmachine maten ingevoerd";

					case AvailableLanguages.Suomi:
						return "Kaikki kaivinkoneen mitat hävinneet";

					case AvailableLanguages.Espanol:
						return "Perdida todas las medidas de excavadora";

					case AvailableLanguages.French:
						return "Aucune mesure de la pelle";

					case AvailableLanguages.Italian:
						return "Misure dell'escavatore mancanti";

					case AvailableLanguages.Russian:
						return "Все измерения экскаватора пропущены";

					case AvailableLanguages.Turkish:
						return "butun ekskavator olcumleri kayıp";

					case AvailableLanguages.Polish:
						return "Kopark niezwymiarowana";

					case AvailableLanguages.Korean:
						return "모든 굴삭기 측정 손실";
				}
			}
		}

		/// <summary>
		/// Bucket counterpart of the excavator-measurements message above, with parallel wording in
		/// each language. A wording change to one of them in some language usually calls for the
		/// matching change in the other to keep the pair consistent.
		/// </summary>
		internal string StartDiggingErrorMessage_NoBucketDataExists
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Schazejí všechny měřeni lžice";

					default:
						return "All bucket measurements missing";

					case AvailableLanguages.Norwegian:
						return "Alle skuffemål mangler";

					case AvailableLanguages.Swedish:
						return "Samtliga skopmått saknas";

					case AvailableLanguages.Danish:
						return "Alle skovlmål mangler";

					case AvailableLanguages.Deutsch:
						return "Alle Löffelmaße fehlen";

					case AvailableLanguages.Dutch:
						return "Er zijn geen bakmaten ingevoerd";

					case AvailableLanguages.Suomi:
						return "Kaikki kauhan mitat hävinneet";

					case AvailableLanguages.Espanol:
						return "Perdida todas las medidas de cazo";

					case AvailableLanguages.French:
						return "Pas de mesure du godet";

					case AvailableLanguages.Italian:
						return "Misure delle benne mancanti";

					case AvailableLanguages.Russian:
						return "Все измерения ковша пропущены";

					case AvailableLanguages.Turkish:
						return "butun kova olcumleri kayıp";

					case AvailableLanguages.Polish:
						return "£y¿ka niezwymiarowana";

					case AvailableLanguages.Korean:
						return "모든 버켓 측정 손실";
				}
			}
		}

		/// <summary>
		/// Prompt used when no bucket exists, parallel to the add-excavator text. Unmatched
		/// language values return "Add bucket".
		/// </summary>
		internal string StartDiggingErrorMessage_NoBucketExists
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Pridat lzici";

					default:
						return "Add bucket";

					case AvailableLanguages.Norwegian:
						return "Legge til skuffe";

					case AvailableLanguages.Swedish:
						return "Lägg till skopa";

					case AvailableLanguages.Danish:
						return "Læg skovlen til";

					case AvailableLanguages.Deutsch:
						return "Löffel hinzufügen";

					case AvailableLanguages.Dutch:
						return "Voeg bak toe";

					case AvailableLanguages.Suomi:
						return "Lisää kauha";

					case AvailableLanguages.Espanol:
						return "Añadir cazo";

					case AvailableLanguages.French:
						return "Ajoutez godet";

					case AvailableLanguages.Italian:
						return "Agg. benna";

					case AvailableLanguages.Russian:
						return "Добавить ковш";

					case AvailableLanguages.Turkish:
						return "kova ekle";

					case AvailableLanguages.Polish:
						return "Dodaj ³y¿kê";

					case AvailableLanguages.Korean:
						return "버켓 추가";
				}
			}
		}

		/// <summary>
		/// The English default begins with "or", so this text reads as an alternative to follow
		/// another prompt rather than as a standalone message. The literals carry no leading space,
		/// so appending one directly after another text would run the words together unless a
		/// separator is added.
		/// </summary>
		internal string StartDiggingErrorMessage_TurnHeightAlarmOff
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "nebo vypnout výškový alarm";

					// As in every property here, the fallback is English rather than an empty
					// string or null, so a caller always gets displayable text.
					default:
						return "or turn off height alarm";

					case AvailableLanguages.Norwegian:
						return "eller skru av høydealarm";

					case AvailableLanguages.Deutsch:
						return "Höhenalarm abschalten 'Höhenalarm abgeschaltet'";

					case AvailableLanguages.Danish:
						return "eller sluk for højdealarmen";

					case AvailableLanguages.Suomi:
						return "tai sammuta korkeusvaroitus";

					case AvailableLanguages.Swedish:
						return "eller stäng av höjdvarningen";

					case AvailableLanguages.Dutch:
						return "of zet hoogtealarm uit";

					case AvailableLanguages.Espanol:
						return "o desactive alarma de altura";

					case AvailableLanguages.French:
						return "ou éteindre l'alarme de hauteur";

					case AvailableLanguages.Italian:
						return "o spegni l'allarme di altezza";

					case AvailableLanguages.Russian:
						return "или выключить аварийную высоту";

					case AvailableLanguages.Turkish:
						return "yada yukseklik alarmını kapat.";

					case AvailableLanguages.Polish:
						return "lub wy³¹cz alarm wysokoœci";

					case AvailableLanguages.Korean:
						return "또는 표고 알람을 끄세요";
				}
			}
		}

		/// <summary>
		/// Prompt to enter a distance measured from the bucket. The returned literal is chosen by
		/// the same language switch, with English as the fallback.
		/// </summary>
		internal string StartDiggingErrorMessage_SetDistanceFromBucketBack
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Nastav délku z lžice dopředu";

					default:
						return "Set distance from bucket front";

					case AvailableLanguages.Norwegian:
						return "Sette distanse skufferadie";

					case AvailableLanguages.Deutsch:
						return "Distanz zum Löffelradius eingeben";

					case AvailableLanguages.Danish:
						return "Sæt distanse bagkant skovl";

					case AvailableLanguages.Suomi:
						return "Aseta etäisyys kauhan edestä";

					case AvailableLanguages.Swedish:
						return "Ange avstånd skopradie";

					case AvailableLanguages.Dutch:
						return "L tov bak-voorzijde invoeren";

					case AvailableLanguages.Espanol:
						return "Establecer distancia desde frente/cazo";

					case AvailableLanguages.French:
						return "Définir la distance depuis le godet";

					case AvailableLanguages.Italian:
						return "Imposta la distanza dal fronte benna";

					case AvailableLanguages.Russian:
						return "Задать расстояние от переда ковша";

					case AvailableLanguages.Turkish:
						return "kova onunden uzaklık ayarla.";

					case AvailableLanguages.Polish:
						return "Ustaw d³ugoœæ ³y¿ki";

					case AvailableLanguages.Korean:
						return "버켓 팁에서 거리 설정";
				}
			}
		}

		/// <summary>
		/// Prompt for the height measured from the arm bolt, one of the prompts whose names end in
		/// HeightAlarm. Literal lengths vary widely between languages; for instance, the Dutch text
		/// is much shorter than the Spanish one, so any space reserved for showing it must fit the
		/// longest.
		/// </summary>
		internal string StartDiggingErrorMessage_SetHeightFromArmHeightAlarm
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Nastav výšku z pomocné násady";

					default:
						return "Set height from armbolt";

					case AvailableLanguages.Norwegian:
						return "Sette høyde fra stikkebolt";

					case AvailableLanguages.Deutsch:
						return "Höhe des Stielbolzen eingeben";

					case AvailableLanguages.Danish:
						return "Sæt højden fra armbolten";

					case AvailableLanguages.Suomi:
						return "Aseta korkeus kaivuupuomin pultista";

					case AvailableLanguages.Swedish:
						return "Ange höjd över sticktapp";

					case AvailableLanguages.Dutch:
						return "H tov armbout invoeren";

					case AvailableLanguages.Espanol:
						return "Establecer altura desde perno/brazo";

					case AvailableLanguages.French:
						return "Définir la heuteur depuis la vis du bras";

					case AvailableLanguages.Italian:
						return "Imposta l'altezza del perno dello stick";

					case AvailableLanguages.Russian:
						return "Задать высоту от болта рукояти";

					case AvailableLanguages.Turkish:
						return "kol dan yukseklık ayarla";

					case AvailableLanguages.Polish:
						return "Ustaw wysokoœæ od swo¿nia";

					case AvailableLanguages.Korean:
						return "스틱 볼트에서 높이 설정";
				}
			}
		}

		/// <summary>
		/// Prompt for the second boom length. It is kept as a separate property from the first boom
		/// length below, so a caller can report each missing value on its own.
		/// </summary>
		internal string StartDiggingErrorMessage_SetSecondBoomLengthHeightAlarm
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Nastav druhou délku ramene";

					default:
						return "Set second boom length";

					case AvailableLanguages.Norwegian:
						return "Sette andre bomlengde";

					case AvailableLanguages.Deutsch:
						return "Verstellauslegerlänge eingeben";

					case AvailableLanguages.Danish:
						return "Sæt anden bomlængde";

					case AvailableLanguages.Suomi:
						return "Aseta toisen puomin pituus";

					case AvailableLanguages.Swedish:
						return "Ange andra bomlängd";

					case AvailableLanguages.Dutch:
						return "L knikgiek invoeren";

					case AvailableLanguages.Espanol:
						return "Establecer longitud segunda pluma";

					case AvailableLanguages.French:
						return "Définir la longueur de la deuxième flèche";

					case AvailableLanguages.Italian:
						return "Imposta la lunghezza del secondo boom";

					case AvailableLanguages.Russian:
						return "Задать длину второй стрелы";

					case AvailableLanguages.Turkish:
						return "ikinci bom uzunluğu ayarla";

					case AvailableLanguages.Polish:
						return "Ustaw d³ugoœæ wysiêgnika";

					case AvailableLanguages.Korean:
						return "2차 붐 길이 설정";
				}
			}
		}

		/// <summary>
		/// Prompt for the first boom length, the companion of the second-boom property above. Both
		/// use an identical switch shape, so a new language case added to one should normally be
		/// added to the other as well.
		/// </summary>
		internal string StartDiggingErrorMessage_SetFirstBoomLengthHeightAlarm
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Nastav prvni délku ramene";

					default:
						return "Set first boom length";

					case AvailableLanguages.Norwegian:
						return "Sette første bomlengde";

					case AvailableLanguages.Deutsch:
						return "Auslegerlänge eingeben";

					case AvailableLanguages.Danish:
						return "Sæt første bomlængde";

					case AvailableLanguages.Suomi:
						return "Aseta ensimmäinen puomin pituus";

					case AvailableLanguages.Swedish:
						return "Ange första bomlängd";

					case AvailableLanguages.Dutch:
						return "L giek invoeren";

					case AvailableLanguages.Espanol:
						return "Establecer longitud primera pluma";

					case AvailableLanguages.French:
						return "Définir la longueur de la premiére fléche";

					case AvailableLanguages.Italian:
						return "Imposta la lunghezza del primo boom";

					case AvailableLanguages.Russian:
						return "Задать длину первой стрелы";

					case AvailableLanguages.Turkish:
						return "ilk bom uzunluğu ayarla";

					case AvailableLanguages.Polish:
						return "Ustaw d³ugoœæ wysiêgnika";

					case AvailableLanguages.Korean:
						return "1차 붐 길이 설정";
				}
			}
		}

		/// <summary>
		/// Prompt for the height measured from the artic boom bolt, the boom-side counterpart of
		/// the arm-bolt height prompt.
		/// </summary>
		internal string StartDiggingErrorMessage_SetHeightFromArticBoomHeightAlarm
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Nastav výsku z čepu pomocného ramene";

					// The English fallback keeps the compound word exactly as written, and it is
					// what every uncovered language value displays.
					default:
						return "Set height from articboombolt";

					case AvailableLanguages.Norwegian:
						return "Sette høyde fra bolt delt bom";

					case AvailableLanguages.Deutsch:
						return "Höhe des Verstellauslegerbolzens";

					case AvailableLanguages.Danish:
						return "Sæt højden fra bolt delt bom";

					case AvailableLanguages.Suomi:
						return "Aseta korkeus taittuvan puomin pultista";

					case AvailableLanguages.Swedish:
						return "Ange höjd delad bomtapp";

					case AvailableLanguages.Dutch:
						return "H tov knikgiek invoeren";

					case AvailableLanguages.Espanol:
						return "Establecer altura desde perno/pluma articulada";

					case AvailableLanguages.French:
						return "Définir la hauteur de la vis du bras articulé";

					case AvailableLanguages.Italian:
						return "Imposta l'altezza dal perno dell'artic boom";

					case AvailableLanguages.Russian:
						return "Задать высоту от болта сочлененной стрелы";

					case AvailableLanguages.Turkish:
						return "bom dan yukseklik ayarla";

					case AvailableLanguages.Polish:
						return "Ustaw odleg³oœæ od swo¿nia";

					case AvailableLanguages.Korean:
						return "관절식 붐 볼트에서 높이 설정";
				}
			}
		}

		/// <summary>
		/// Prompt for the height value of the height alarm itself, as distinct from the
		/// bolt-relative heights asked for by the neighbouring properties.
		/// </summary>
		internal string StartDiggingErrorMessage_SetHeightHeightAlarm
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Nastav výsku alarmu";

					default:
						return "Set height height alarm";

					case AvailableLanguages.Norwegian:
						return "Sette høyde høydealarm";

					case AvailableLanguages.Deutsch:
						return "Höhe für Höhenalarm";

					case AvailableLanguages.Danish:
						return "Sæt højde højdealarm";

					case AvailableLanguages.Suomi:
						return "Aseta korkeus korkeusvaroitukselle";

					case AvailableLanguages.Swedish:
						return "Ange maxhöjdvarning";

					case AvailableLanguages.Dutch:
						return "H van hoogte-alarm invoeren";

					case AvailableLanguages.Espanol:
						return "Establecer alturas de alarma";

					case AvailableLanguages.French:
						return "Définir la hauteur de l'alarme";

					case AvailableLanguages.Italian:
						return "Imposta l'altezza dell'allarme altezza";

					case AvailableLanguages.Russian:
						return "Установить аварийную высоту";

					case AvailableLanguages.Turkish:
						return "yukseklik alarmını ayarla";

					case AvailableLanguages.Polish:
						return "Ustaw alarm wysokoœci";

					case AvailableLanguages.Korean:
						return "표고 알람 높이 설정";
				}
			}
		}

		/// <summary>
		/// Calibration prompt for the pitch and roll sensor. It begins the run of sensor
		/// calibration texts that follows, each with the same switch layout.
		/// </summary>
		internal string StartDiggingErrorMessage_PitchRollSensorNotCalibrated
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Kalibrace pričného a podelného senzoru";

					default:
						return "Calibrate pitch and roll sensor";

					case AvailableLanguages.Norwegian:
						return "Kalibrer pitch og rull sensor";

					case AvailableLanguages.Swedish:
						return "Kalibrera pitch/roll sensorn";

					case AvailableLanguages.Danish:
						return "Kalibrer pitch og rull sensoren";

					case AvailableLanguages.Deutsch:
						return "Pitch u. Roll-Sensor kalibrieren";

					case AvailableLanguages.Dutch:
						return "Kalibreer helling+kantel-sensor";

					case AvailableLanguages.Suomi:
						return "Kalibroi koneen anturi";

					case AvailableLanguages.Espanol:
						return "Calibrar sensores cabeceo y alabeo";

					case AvailableLanguages.French:
						return "Calibrer le tangage et le roulis du capteur";

					case AvailableLanguages.Italian:
						return "Calibraz sensore pitch e roll";

					case AvailableLanguages.Russian:
						return "Калибровать датчик Тангаж и Крен";

					case AvailableLanguages.Turkish:
						return "pitch ve roll sensorlerini kalibre et";

					case AvailableLanguages.Polish:
						// The blank line with trailing whitespace before the next case has no
						// effect on matching, since the switch only compares case labels.
						return "Skalibruj pitch and roll sensor";
					
					case AvailableLanguages.Korean:
						return "피치 & 롤 센서 켈리브레이션";
				}
			}
		}

		/// <summary>
		/// Calibration prompt for the tilt sensor. It is a separate property from the tilt sensor
		/// orientation message near the top, so a caller can report calibration and placement
		/// independently.
		/// </summary>
		internal string StartDiggingErrorMessage_TiltBucketSensorNotCalibrated
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Kalibrace senzoru náklonu";

					default:
						return "Calibrate tilt sensor";

					case AvailableLanguages.Norwegian:
						return "Kalibrere tiltsensor";

					case AvailableLanguages.Swedish:
						return "Kalibrera tiltsensorn";

					case AvailableLanguages.Deutsch:
						return "Schwenklöffelsensor kalibrieren";

					case AvailableLanguages.Suomi:
						return "Kalibroi kauhan kallistusanturi";

					case AvailableLanguages.Danish:
						return "Kalibrer tiltsensor";

					case AvailableLanguages.Dutch:
						return "Kalibreer kantelbaksensor";

					case AvailableLanguages.Espanol:
						return "Calibrar sensor inclinación";

					case AvailableLanguages.French:
						return "Calibrer le capteur de tilt";

					case AvailableLanguages.Italian:
						return "Calibraz sensore del tilt";

					case AvailableLanguages.Russian:
						return "Калибровать датчик наклона";

					case AvailableLanguages.Turkish:
						return "tilt sensoru kalibre et.";

					case AvailableLanguages.Polish:
						return "Skalibruj czujnik pochylenia ³y¿ki";

					case AvailableLanguages.Korean:
						return "틸트 센서 켈리브레이션";
				}
			}
		}

		/// <summary>
		/// Calibration prompt for the boom sensor. With German selected, it returns the German
		/// literal; anything unmatched returns the English default.
		/// </summary>
		internal string StartDiggingErrorMessage_BoomSensorNotCalibrated
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Kalibrace senzoru ramene";

					default:
						return "Calibrate boom sensor";

					case AvailableLanguages.Norwegian:
						return "Kalibrere bomsensor";

					case AvailableLanguages.Swedish:
						return "Kalibrera bomsensorn";

					case AvailableLanguages.Danish:
						return "Kalibrer bomsensor";

					case AvailableLanguages.Deutsch:
						return "Auslegersensor kalibrieren";

					case AvailableLanguages.Dutch:
						return "Kalibreer gieksensor";

					case AvailableLanguages.Suomi:
						return "Kalibroi pääpuomin anturi";

					case AvailableLanguages.Espanol:
						return "Calibrar sensor pluma";

					case AvailableLanguages.French:
						return "Calibrer le capteur de fléche";

					case AvailableLanguages.Italian:
						return "Calibraz sensore boom";

					case AvailableLanguages.Russian:
						return "Калибровать датчик стрелы";

					case AvailableLanguages.Turkish:
						return "bom sensoru kalibre et.";

					case AvailableLanguages.Polish:
						return "Skalibruj czujnik na wysiêgniku";

					case AvailableLanguages.Korean:
						return "붐 센서 켈리브레이션";
				}
			}
		}

		/// <summary>
		/// Calibration prompt for the artic boom sensor. The lookup is the same, so a new language
		/// needs a case here too before it stops showing English.
		/// </summary>
		internal string StartDiggingErrorMessage_ArticBoomSensorNotCalibrated
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Kalibrace senzoru pomocného ramene";

					default:
						return "Calibrate artic boom sensor";

					case AvailableLanguages.Norwegian:
						return "Kalibrere sensor for delt bom";

					case AvailableLanguages.Swedish:
						return "Kalibrera sensorn för delad bom";

					case AvailableLanguages.Danish:
						return "Kalibrer sensor for delt bom";

					case AvailableLanguages.Deutsch:
						return "Sensor für Verstellausleger kalibrieren";

					case AvailableLanguages.Dutch:
						return "Kalibreer knikgieksensor";

					case AvailableLanguages.Suomi:
						return "Kalibroi taittuvan pääpuomin anturi";

					case AvailableLanguages.Espanol:
						return "Calibrar sensor pluma articulada";

					case AvailableLanguages.French:
						return "Calibrer le capteur de fléche articulée";

					case AvailableLanguages.Italian:
						return "Calibraz. sensore artic boom";

					case AvailableLanguages.Russian:
						return "Калибровать датчик сочлененной стрелы";

					case AvailableLanguages.Turkish:
						return "ilave bom sensorunu kalibre et.";

					case AvailableLanguages.Polish:
						return "Skalibruj czujnik wysiêgnika poziomego";

					case AvailableLanguages.Korean:
						return "관절식 붐 센서 켈리브레이션";
				}
			}
		}

		/// <summary>
		/// Calibration prompt for the arm sensor. Like every getter in this class, it only reads
		/// the language value and changes no state, so it can be called repeatedly or from several
		/// screens without side effects.
		/// </summary>
		internal string StartDiggingErrorMessage_ArmSensorNotCalibrated
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Kalibrace senzoru násady";

					default:
						return "Calibrate arm sensor";

					case AvailableLanguages.Norwegian:
						return "Kalibrere stikkesensor";

					case AvailableLanguages.Swedish:
						return "Kalibrera sticksensorn";

					case AvailableLanguages.Danish:
						return "Kalibrer gravearmsensor";

					case AvailableLanguages.Deutsch:
						return "Stielsensor kalibrieren";

					case AvailableLanguages.Dutch:
						return "Kalibreer armsensor";

					case AvailableLanguages.Suomi:
						return "Kalibroi kaivuupuomin anturi";

					case AvailableLanguages.Espanol:
						return "Calibrar sensor brazo";

					case AvailableLanguages.French:
						return "Calibrer le capteur de bras";

					case AvailableLanguages.Italian:
						return "Calibraz. sensore stick";

					case AvailableLanguages.Russian:
						return "Калибровать датчик рукояти";

					case AvailableLanguages.Turkish:
						return "kol sensorunu kalibre et.";

					case AvailableLanguages.Polish:
						return "Skalibruj czujnik na ramieniu";

					case AvailableLanguages.Korean:
						return "스틱 센서 켈리브레이션";
				}
			}
		}

		/// <summary>
		/// Calibration prompt for the artic arm sensor, the arm-side counterpart of the artic boom
		/// sensor text.
		/// </summary>
		internal string StartDiggingErrorMessage_ArticArmSensorNotCalibrated
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Kalibrace senzoru pomocné násady";

					default:
						return "Calibrate artic arm sensor";

					case AvailableLanguages.Norwegian:
						return "Kalibrere sensor for delt stikke";

					case AvailableLanguages.Swedish:
						return "Kalibrera sensorn för delad sticka";

					case AvailableLanguages.Danish:
						return "Kalibrer sensor til delt gravearm";

					case AvailableLanguages.Deutsch:
						return "Sensor für geteilten Stiel kalibrieren";

					case AvailableLanguages.Suomi:
						return "Kalibroi taittuvan kaivuupuomin anturi";

					case AvailableLanguages.Dutch:
						return "Kalibreer de verstelbare-armsensor";

					case AvailableLanguages.Espanol:
						return "Calibrar sensor brazo articulado";

					case AvailableLanguages.French:
						// Each literal is returned exactly as written, so any spelling in these
						// strings appears verbatim on screen; changing it here changes what users
						// see for that language only.
						return "Calirer le capteur de bras articulé";

					case AvailableLanguages.Italian:
						return "Calibraz. sensore artic stick";

					case AvailableLanguages.Russian:
						return "Калибровать датчик сочлененной рукояти";

					case AvailableLanguages.Turkish:
						return "ilave kol sensorunu kalibre et.";

					case AvailableLanguages.Polish:
						return "Skalibruj czujnik wysiêgnika pionowego";

					case AvailableLanguages.Korean:
						return "관절식 스틱 센서 켈리브레이션";
				}
			}
		}

		/// <summary>
		/// Calibration prompt for the bucket sensor, the last of the sensor calibration texts. It
		/// is separate from the bucket calibration property, so the two return different wording.
		/// </summary>
		internal string StartDiggingErrorMessage_BucketSensorNotCalibrated
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Czech:
						return "Kalibrace senzoru lžíce";

					// As with the other properties, this default is reached only when the language
					// value matches none of the named cases listed in this switch.
					default:
						return "Calibrate bucket sensor";

					case AvailableLanguages.Norwegian:
						return "Kalibrere skuffesensor";

					case AvailableLanguages.Swedish:
						return "Kalibrera skopsensorn";

					case AvailableLanguages.Danish:
						return "Kalibrer skovlsensor";

					case AvailableLanguages.Deutsch:
						return "Löffelsensor kalibrieren";

					case AvailableLanguages.Dutch:
						return "Kalibreer baksensor";

					case AvailableLanguages.Suomi:
						return "Kalibroi kauhan anturi";

					case AvailableLanguages.Espanol:
						return "Calibrar sensor cazo";

					case AvailableLanguages.French:
						return "Calibrer le capteur godet";

					case AvailableLanguages.Italian:
						return "Calibraz sensore benna";

					case AvailableLanguages.Russian:
						return "Калибровать датчик ковша";

					case AvailableLanguages.Turkish:
						return "kova sensorunu kalibre et.";

					case AvailableLanguages.Polish:
						return "Skalibruj czujnik na ³y¿ce";

					case AvailableLanguages.Korean:
						return "버켓 센서 켈리브레이션";
				}
			}
		}

	}
}
