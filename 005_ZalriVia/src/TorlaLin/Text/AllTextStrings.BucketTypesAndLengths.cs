/*
 * Supplies the display text for bucket setup, bucket measurement and calibration screens in the
 * language held by SelectedLanguage. Each getter switches over AvailableLanguages and returns a
 * fixed string for that language. A case whose block only breaks, or a language value that has no
 * case, leaves the switch and reaches the getter's closing return, which gives the English text.
 * English is therefore the fallback for every property here, so adding a translation means
 * replacing a break with a return or adding a missing case. The getters store nothing, so each
 * read reflects the language selected at that moment, and reading again after the language changes
 * yields the new text.
 */
using ZalriVia;

namespace TorlaLin.Text
{
	public partial class AllTextStrings
	{
		/// <summary>
		/// Label for the regular bucket type. All fifteen listed languages, English included, have
		/// their own return, so the closing return is reached only when SelectedLanguage holds a
		/// value with no case here.
		/// </summary>
		public string Bucket_BucketTypeRegular
		{
			get
			{
				// Danish, Espanol and Turkish all return "Normal", and Deutsch and Swedish both
				// return "Standard". Each is still a separate case, so changing one language's
				// text leaves the others unchanged.
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Vanlig";
						}
					case AvailableLanguages.English:
						{
							return "Regular";
						}
					case AvailableLanguages.Deutsch:
						{
							return "Standard";
						}
					case AvailableLanguages.Swedish:
						{
							return "Standard";
						}
					case AvailableLanguages.Danish:
						{
							return "Normal";
						}
					case AvailableLanguages.Dutch:
						{
							return "Normale bak";
						}
					case AvailableLanguages.Suomi:
						{
							return "Tavallinen";
						}
					case AvailableLanguages.Czech:
						{
							return "Bežná";
						}
					case AvailableLanguages.Espanol:
						{
							return "Normal";
						}
					case AvailableLanguages.French:
						{
							return "Classique";
						}
					case AvailableLanguages.Italian:
						{
							return "Normale";
						}
					case AvailableLanguages.Russian:
						{
							return "Регуляр";
						}
					case AvailableLanguages.Turkish:
						{
							return "Normal";
						}
					case AvailableLanguages.Polish:
						{
							return "Standardowa";
						}
					case AvailableLanguages.Korean:
						{
							return "일반형";
						}
				}
				// Reached only for a language value not listed above, because every listed case
				// returns before this point.
				return "Regular";
			}
		}

		/// <summary>
		/// Label for the tilt bucket type. Norwegian, English, Swedish, Danish, Italian and Turkish
		/// only break, so all of them show "Tilt". For example, Swedish yields "Tilt" while Deutsch
		/// yields "Schwenk".
		/// </summary>
		public string Bucket_BucketTypeTilt
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							// A break here ends the switch statement, not the getter. Execution
							// continues at the closing return, so this language gets the English
							// label instead of an empty result.
							break;
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Schwenk";
						}
					case AvailableLanguages.Swedish:
						{
							break;
						}
					case AvailableLanguages.Danish:
						{
							break;
						}
					case AvailableLanguages.Dutch:
						{
							return "Kantelbak";
						}
					case AvailableLanguages.Suomi:
						{
							return "Kallistuva";
						}
					case AvailableLanguages.Czech:
						{
							return "Sklopná";
						}
					case AvailableLanguages.Espanol:
						{
							return "Oscilante";
						}
					case AvailableLanguages.French:
						{
							return "Inclinable";
						}
					case AvailableLanguages.Italian:
						{
							break;
						}
					case AvailableLanguages.Russian:
						{
							return "Наклон";
						}
					case AvailableLanguages.Turkish:
						{
							break;
						}
					case AvailableLanguages.Polish:
						{
							return "Skosowanie";
						}
					case AvailableLanguages.Korean:
						{
							return "틸트";
						}
				}
				// Shared result for the six break cases and for any language without a case.
				return "Tilt";
			}
		}

		/// <summary>
		/// Label for a single cutterhead. Only seven languages have cases: Norwegian, English,
		/// Deutsch, Swedish, Danish, Dutch and Suomi. Czech, Espanol, French, Italian, Russian,
		/// Turkish, Polish and Korean have no case, so like English, Deutsch and Danish they get
		/// "Cutterhead".
		/// </summary>
		public string Bucket_CutterHead
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Mudrehode";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							break;
						}
					case AvailableLanguages.Swedish:
						{
							// Swedish returns the same text as the Swedish case of
							// Bucket_CutterHeads. The singular and plural labels therefore read
							// identically in Swedish, while the other translated languages use
							// distinct singular and plural forms.
							return "Muddringsverktyg";
						}
					case AvailableLanguages.Danish:
						{
							break;
						}
					case AvailableLanguages.Dutch:
						{
							return "Cutterkop";
						}
					case AvailableLanguages.Suomi:
						{
							return "Hammas";
						}
				}
				// Result for English, Deutsch, Danish and the eight languages that have no case in
				// this switch.
				return "Cutterhead";
			}
		}

		/// <summary>
		/// Instruction for the cutterhead levelling step. It has the same seven cases as
		/// Bucket_CutterHead, and only Norwegian, Swedish, Dutch and Suomi are translated. Each
		/// translated sentence names the calibrate action in its own language, for example
		/// 'Kalibrer' in Norwegian and 'Kalibreer' in Dutch. If that action's wording changes for a
		/// language, this sentence has to change with it to keep the instruction consistent.
		/// </summary>
		public string Bucket_CutterHeadLevel
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Sett mudringshodet vannrett som vist nedenfor. Trykk 'Kalibrer'.";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							break;
						}
					case AvailableLanguages.Swedish:
						{
							return "Placera muddringsverktyget i våg som bilden visar. Tryck kalibrera";
						}
					case AvailableLanguages.Danish:
						{
							break;
						}
					case AvailableLanguages.Dutch:
						{
							return "Positineer de cutterkop als weergegeven. Druk dan op 'Kalibreer'.";
						}
					case AvailableLanguages.Suomi:
						{
							return "Aseta leikkuupää kuten kuvassa alhaalla. Paina 'Kalibroi'";
						}
				}
				// English instruction, used for English, Deutsch, Danish and every language
				// without a case here.
				return "Position the cutterhead level as shown below. Press 'Calibrate'.";
			}
		}

		/// <summary>
		/// Plural of the cutterhead label, with the same seven-language coverage as the singular
		/// property. For example, Dutch gives "Cutterkoppen" here against "Cutterkop" there, and
		/// Suomi gives "Hampaat" against "Hammas".
		/// </summary>
		public string Bucket_CutterHeads
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Mudrehoder";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							break;
						}
					case AvailableLanguages.Swedish:
						{
							return "Muddringsverktyg";
						}
					case AvailableLanguages.Danish:
						{
							break;
						}
					case AvailableLanguages.Dutch:
						{
							return "Cutterkoppen";
						}
					case AvailableLanguages.Suomi:
						{
							return "Hampaat";
						}
				}
				return "Cutterheads";
			}
		}

		/// <summary>
		/// Confirmation text for the drill pitch calibration. English, Russian and Polish only
		/// break, so all three show "Drill pitch calibrated". The other twelve listed languages
		/// return their own wording.
		/// </summary>
		public string Bucket_DrillStraightDownCalibrated
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Drill pitch kalibrert";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Bor pitch kalibriert";
						}
					case AvailableLanguages.Swedish:
						{
							return "Borr pitch kalibrerad";
						}
					case AvailableLanguages.Danish:
						{
							return "Bor pitch kalibreret";
						}
					case AvailableLanguages.Dutch:
						{
							return "Boor pitch (voorwaarts) gekalibreerd";
						}
					case AvailableLanguages.Suomi:
						{
							return "Poran kaltevuus kalibroitu";
						}
					case AvailableLanguages.Czech:
						{
							return "Sensor otáčení kalibrovano";
						}
					case AvailableLanguages.Espanol:
						{
							return "Calibrado cabeceo/taladro";
						}
					case AvailableLanguages.French:
						{
							return "Tangage de travail étaloné";
						}
					case AvailableLanguages.Italian:
						{
							return "Pitch trivella calibrato";
						}
					case AvailableLanguages.Russian:
						{
							break;
						}
					case AvailableLanguages.Turkish:
						{
							return "drill pitch kalibre edildi.";
						}
					case AvailableLanguages.Polish:
						{
							break;
						}
					case AvailableLanguages.Korean:
						{
							return "해머 피치 켈리브레이션";
						}
				}
				// Shared result for English, Russian, Polish and any unlisted language.
				return "Drill pitch calibrated";
			}
		}

		/// <summary>
		/// Label for the distance from the bucket bolt to the tilt axis. Every listed language
		/// except English returns its own text, and English reaches the closing return. This
		/// property is paired with Bucket_LengthBucketTiltToBucketTipWLength below, which measures
		/// to the bucket tip instead and has the same case layout.
		/// </summary>
		public string Bucket_LengthBucketTiltToBucketBoltWLength
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Skuffebolt til tilt-akse";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Löffelbolzen zur Schwenkachse";
						}
					case AvailableLanguages.Swedish:
						{
							return "Skoptapp till Tiltaxel";
						}
					case AvailableLanguages.Danish:
						{
							return "Skovlbolt til tilt-aksen";
						}
					case AvailableLanguages.Dutch:
						{
							return "BakBout->kantel-as";
						}
					case AvailableLanguages.Suomi:
						{
							return "Kauhan pultista tiltin akseliin";
						}
					case AvailableLanguages.Czech:
						{
							return "Vzdálenost čepu lžice a osy sensoru";
						}
					case AvailableLanguages.Espanol:
						{
							return "Perno/cazo a eje/oscilante";
						}
					case AvailableLanguages.French:
						{
							return "Boulon du godet à l'axe du tilt";
						}
					case AvailableLanguages.Italian:
						{
							return "Perno benna a tilt assi";
						}
					case AvailableLanguages.Russian:
						{
							return "Болт ковша к оси наклона";
						}
					case AvailableLanguages.Turkish:
						{
							return "Kova dan tilt eksenine";
						}
					case AvailableLanguages.Polish:
						{
							return "Odleg³oœæ od swo¿nia obrotu ³y¿ki do swo¿nia skosowania";
						}
					case AvailableLanguages.Korean:
						{
							return "버켓 볼트에서 틸트 축";
						}
				}
				// English text, reached by the English break and by unlisted languages.
				return "Bucketbolt to tilt-axis";
			}
		}

		/// <summary>
		/// Label for the distance from the bucket tip to the tilt axis. It has the same fifteen
		/// cases as the bucket-bolt label above, with English falling through to the closing
		/// return.
		/// </summary>
		public string Bucket_LengthBucketTiltToBucketTipWLength
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Skuffetipp til tiltakse";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Löffelspitze zur Schwenkachse";
						}
					case AvailableLanguages.Swedish:
						{
							return "Skopskär till Tiltaxel";
						}
					case AvailableLanguages.Danish:
						{
							return "Skovlspids til tiltaksen";
						}
					case AvailableLanguages.Dutch:
						{
							return "BakPunt->kantel-as";
						}
					case AvailableLanguages.Suomi:
						{
							return "Kauhan karjesta tiltin akseliin";
						}
					case AvailableLanguages.Czech:
						{
							return "Vzdalenost lžice od osy sensoru";
						}
					case AvailableLanguages.Espanol:
						{
							return "Punta/cazo a eje/oscilante";
						}
					case AvailableLanguages.French:
						{
							return "Extrémité du godet à l'axe du tilt";
						}
					case AvailableLanguages.Italian:
						{
							return "Punta benna a tilt assi";
						}
					case AvailableLanguages.Russian:
						{
							return "Край ковша к оси наклона";
						}
					case AvailableLanguages.Turkish:
						{
							return "Kovadan tilt eksenine";
						}
					case AvailableLanguages.Polish:
						{
							return "Od swo¿nia skosowania do krawêdzi zêbów";
						}
					case AvailableLanguages.Korean:
						{
							return "버켓 팁에서 틸트 축";
						}
				}
				// English text for this label, used by the English break and by any language not
				// listed.
				return "Buckettip to tilt-axis";
			}
		}

		/// <summary>
		/// Plain front-length label. Polish and Korean have no case here, so they show "Length
		/// front" just as English does. The separate WLength property below does have a Korean
		/// case, so the two labels can differ for the same language.
		/// </summary>
		public string Bucket_LengthFront
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Skufferadie";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Löffelradius";
						}
					case AvailableLanguages.Swedish:
						{
							return "Skopradie";
						}
					case AvailableLanguages.Danish:
						{
							return "Skovlbagkant";
						}
					case AvailableLanguages.Dutch:
						{
							return "Bak voorzijde (L)";
						}
					case AvailableLanguages.Suomi:
						{
							return "Huulilevyn etäisyys";
						}
					case AvailableLanguages.Czech:
						{
							return "Vzdálenost čepu lžice k zubům";
						}
					case AvailableLanguages.Espanol:
						{
							return "Longitud frente";
						}
					case AvailableLanguages.French:
						{
							return "Longueur avant";
						}
					case AvailableLanguages.Italian:
						{
							return "altezza benna";
						}
					case AvailableLanguages.Russian:
						{
							return "Длина перед";
						}
					case AvailableLanguages.Turkish:
						{
							return "on uzunluk";
						}
				}
				// Reached by English, Polish, Korean and any other language without a case.
				return "Length front";
			}
		}

		/// <summary>
		/// WLength variant of the front-length label. It adds a Korean case but, like the plain
		/// label, has no Polish case, so Polish still falls back to English. Some texts differ from
		/// the plain label: Norwegian gives "Lengde skufferadie" against "Skufferadie", and Italian
		/// gives "Lungh. fronte" against "altezza benna".
		/// </summary>
		public string Bucket_LengthFrontWLength
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Lengde skufferadie";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Länge Löffelradius";
						}
					case AvailableLanguages.Swedish:
						{
							return "Skopradie";
						}
					case AvailableLanguages.Danish:
						{
							return "Længden skovlbagkant";
						}
					case AvailableLanguages.Dutch:
						{
							return "Bak voorzijde (L)";
						}
					case AvailableLanguages.Suomi:
						{
							return "Pituus edestä";
						}
					case AvailableLanguages.Czech:
						{
							return "Vzdálenost čepu lžice k zubům";
						}
					case AvailableLanguages.Espanol:
						{
							return "Longitud frente";
						}
					case AvailableLanguages.French:
						{
							return "Longueur avant";
						}
					case AvailableLanguages.Italian:
						{
							return "Lungh. fronte";
						}
					case AvailableLanguages.Russian:
						{
							return "Длина перед";
						}
					case AvailableLanguages.Turkish:
						{
							return "On uzunluk";
						}
					case AvailableLanguages.Korean:
						{
							return "팁까지 길이";
						}
				}
				return "Length front";
			}
		}

		/// <summary>
		/// Plain web-length label. Russian only breaks, and Polish and Korean have no case, so all
		/// three show "Length web" like English. Norwegian, Deutsch and Swedish all return the bare
		/// text "Web".
		/// </summary>
		public string Bucket_LengthWeb
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Web";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Web";
						}
					case AvailableLanguages.Swedish:
						{
							return "Web";
						}
					case AvailableLanguages.Danish:
						{
							return "Skovlbolt-H-link";
						}
					case AvailableLanguages.Dutch:
						{
							return "Web (L)";
						}
					case AvailableLanguages.Suomi:
						{
							return "Istukan pituus";
						}
					case AvailableLanguages.Czech:
						{
							return "Délka čepu lžíce";
						}
					case AvailableLanguages.Espanol:
						{
							return "Dist. web";
						}
					case AvailableLanguages.French:
						{
							return "Longueur WEB";
						}
					case AvailableLanguages.Italian:
						{
							return "interasse benna";
						}
					case AvailableLanguages.Russian:
						{
							break;
						}
					case AvailableLanguages.Turkish:
						{
							return "Web uzunluk";
						}
				}
				// Result for English, Russian, Polish, Korean and unlisted languages.
				return "Length web";
			}
		}

		/// <summary>
		/// WLength variant of the web-length label. It adds Polish and Korean cases, but Russian
		/// still only breaks and so shows "Length web". Its strings are written separately from
		/// Bucket_LengthWeb, so editing one label does not update the other.
		/// </summary>
		public string Bucket_LengthWebWLength
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Lengde web";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Länge Web";
						}
					case AvailableLanguages.Swedish:
						{
							return "Längd web";
						}
					case AvailableLanguages.Danish:
						{
							return "Længde skovlbolt-H-link";
						}
					case AvailableLanguages.Dutch:
						{
							return "Web (L)";
						}
					case AvailableLanguages.Suomi:
						{
							return "Istukan pituus";
						}
					case AvailableLanguages.Czech:
						{
							return "Délka čepu lžice";
						}
					case AvailableLanguages.Espanol:
						{
							return "Dist. web";
						}
					case AvailableLanguages.French:
						{
							return "Longueur WEB";
						}
					case AvailableLanguages.Italian:
						{
							return "interasse benna";
						}
					case AvailableLanguages.Russian:
						{
							break;
						}
					case AvailableLanguages.Turkish:
						{
							return "WEB uzunlugu";
						}
					case AvailableLanguages.Polish:
						{
							return "Odleg³oœæ pomiêdzy swo¿niami ³y¿ki";
						}
					case AvailableLanguages.Korean:
						{
							return "웹 길이";
						}
				}
				// Reached by English, Russian and any unlisted language.
				return "Length web";
			}
		}

		/// <summary>
		/// Plain bucket-width label, with no Polish or Korean case, so both of those languages show
		/// "Bucket width".
		/// </summary>
		public string Bucket_LengthWidth
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Bredde";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Breite";
						}
					case AvailableLanguages.Swedish:
						{
							return "Bredd";
						}
					case AvailableLanguages.Danish:
						{
							return "Bredde";
						}
					case AvailableLanguages.Dutch:
						{
							return "Bak breedte (B)";
						}
					case AvailableLanguages.Suomi:
						{
							return "Kauhan leveys";
						}
					case AvailableLanguages.Czech:
						{
							return "širka lžice";
						}
					case AvailableLanguages.Espanol:
						{
							return "Anchura cazo";
						}
					case AvailableLanguages.French:
						{
							return "Largeur du godet";
						}
					case AvailableLanguages.Italian:
						{
							return "Largh. benna";
						}
					case AvailableLanguages.Russian:
						{
							return "Ширина ковша";
						}
					case AvailableLanguages.Turkish:
						{
							return "kova eni";
						}
				}
				return "Bucket width";
			}
		}

		/// <summary>
		/// WLength variant of the width label. It adds Polish and Korean cases, and Turkish returns
		/// different wording from the plain label. Czech is also spelled separately in each
		/// property, so each string has to be kept up to date on its own.
		/// </summary>
		public string Bucket_LengthWidthWLength
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Bredde";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Breite";
						}
					case AvailableLanguages.Swedish:
						{
							return "Bredd";
						}
					case AvailableLanguages.Danish:
						{
							return "Bredde";
						}
					case AvailableLanguages.Dutch:
						{
							return "Bak breedte (B)";
						}
					case AvailableLanguages.Suomi:
						{
							return "Kauhan leveys";
						}
					case AvailableLanguages.Czech:
						{
							return "šířka lžice";
						}
					case AvailableLanguages.Espanol:
						{
							return "Anchura cazo";
						}
					case AvailableLanguages.French:
						{
							return "Largeur du godet";
						}
					case AvailableLanguages.Italian:
						{
							return "Largh. benna";
						}
					case AvailableLanguages.Russian:
						{
							return "Ширина ковша";
						}
					case AvailableLanguages.Turkish:
						{
							return "kova genisligi";
						}
					case AvailableLanguages.Polish:
						{
							return "Szerokoœæ ³y¿ki";
						}
					case AvailableLanguages.Korean:
						{
							return "버켓 폭";
						}
				}
				// English text for English and any language without a case here.
				return "Bucket width";
			}
		}

		/// <summary>
		/// Heading text for creating a new bucket. All fourteen non-English languages have their
		/// own text. Most end with a colon, but Swedish, Danish, Suomi and French do not, so the
		/// heading's trailing punctuation varies with the selected language.
		/// </summary>
		public string Bucket_NewBucket
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Ny skuffe:";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Neue Löffel:";
						}
					case AvailableLanguages.Swedish:
						{
							return "Ny skopa";
						}
					case AvailableLanguages.Danish:
						{
							return "Ny skovl";
						}
					case AvailableLanguages.Dutch:
						{
							return "Nieuwe bak:";
						}
					case AvailableLanguages.Suomi:
						{
							return "Uusi kauha";
						}
					case AvailableLanguages.Czech:
						{
							return "Nová lžice:";
						}
					case AvailableLanguages.Espanol:
						{
							return "Nuevo cazo:";
						}
					case AvailableLanguages.French:
						{
							return "Nouveau godet";
						}
					case AvailableLanguages.Italian:
						{
							return "Nuova benna:";
						}
					case AvailableLanguages.Russian:
						{
							return "Новый ковш:";
						}
					case AvailableLanguages.Turkish:
						{
							return "Yeni kova:";
						}
					case AvailableLanguages.Polish:
						{
							return "Nowa ³y¿ka:";
						}
					case AvailableLanguages.Korean:
						{
							return "신규 버켓:";
						}
				}
				// Reached by the English break and any unlisted language.
				return "New bucket:";
			}
		}

		/// <summary>
		/// Hint shown in place of an empty bucket list, telling the user to press the "new" action.
		/// Each translation quotes that action's label in its own language, for example 'Ny' in
		/// Norwegian and 'Nuevo' in Espanol. Every listed language except English returns its own
		/// sentence.
		/// </summary>
		public string Bucket_NoBucketsText
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Trykk 'Ny' for å legge til en ny skuffe.";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "'Neu' drücken, um eine neue Löffel hinzuzufügen.";
						}
					case AvailableLanguages.Swedish:
						{
							return "Tryck 'Ny' för att lägga till ny skopa.";
						}
					case AvailableLanguages.Danish:
						{
							return "Tryk 'ny' for at tilføje en ny skovl";
						}
					case AvailableLanguages.Dutch:
						{
							return "Druk op 'Nieuw' om een bak toe te voegen.";
						}
					case AvailableLanguages.Suomi:
						{
							return "Paina 'Uusi' lisätäksesi uuden kauhan.";
						}
					case AvailableLanguages.Czech:
						{
							return "Stalc 'Novy' pro přidání lžice";
						}
					case AvailableLanguages.Espanol:
						{
							return "Pulse 'Nuevo' para añadir un cazo.";
						}
					case AvailableLanguages.French:
						{
							return "Presse  'Nouveau' pour ajouter un godet.";
						}
					case AvailableLanguages.Italian:
						{
							return "Premi 'Nuovo' per aggiungere una benna.";
						}
					case AvailableLanguages.Russian:
						{
							return "Нажмите 'Новый' для добавления ковша.";
						}
					case AvailableLanguages.Turkish:
						{
							return "kova eklemek icin 'yeni'ye basın.";
						}
					case AvailableLanguages.Polish:
						{
							return "Naciœnij 'Nowy' by dodaæ now¹ ³y¿kê.";
						}
					case AvailableLanguages.Korean:
						{
							return "버켓을 추가하려면 '신규'를 누르세요.";
						}
				}
				// English hint, used for English and any language without a case.
				return "Press 'New' to add a bucket.";
			}
		}

		/// <summary>
		/// Instruction to set the bucket bottom level. English and Danish only break, so Danish
		/// shows the English sentence. The other thirteen listed languages return their own text.
		/// </summary>
		public string Bucket_SetBucketBottomLevel
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Sett skuffebunn i vater";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Löffelunterseite eben stellen";
						}
					case AvailableLanguages.Swedish:
						{
							return "Placera skopbotten plant";
						}
					case AvailableLanguages.Danish:
						{
							break;
						}
					case AvailableLanguages.Dutch:
						{
							return "Zet bakbodem vlak op de grond";
						}
					case AvailableLanguages.Suomi:
						{
							return "Aseta kauha tasaisesti alas";
						}
					case AvailableLanguages.Czech:
						{
							return "Nastav dno lžice do vodorovna";
						}
					case AvailableLanguages.Espanol:
						{
							return "Establecer fondo/cazo";
						}
					case AvailableLanguages.French:
						{
							return "Régler au niveau le fond du godet";
						}
					case AvailableLanguages.Italian:
						{
							return "Imposta fondo benna";
						}
					case AvailableLanguages.Russian:
						{
							return "Задать уровень низа ковша";
						}
					case AvailableLanguages.Turkish:
						{
							return "kova taban seviye ayarı";
						}
					case AvailableLanguages.Polish:
						{
							return "Ustaw ³y zk ê dnem poziomo na pod³o¿u";
						}
					case AvailableLanguages.Korean:
						{
							return "버켓 바닥면을 수평으로 하세요.";
						}
				}
				// Shared result for English, Danish and any unlisted language.
				return "Set bucket bottom level";
			}
		}

		/// <summary>
		/// Message stating that a bucket must be the one chosen for use before it can be
		/// calibrated. Every listed language except English has its own text. Whether and when the
		/// message is shown is decided by the code that reads this property.
		/// </summary>
		public string Bucket_TellBucketMustBeSelectedBeforeCalibrating
		{
			get
			{
				switch (this.SelectedLanguage)
				{
					case AvailableLanguages.Norwegian:
						{
							return "Skuffen må være valgt til å være i bruk før den kan kaibreres.";
						}
					case AvailableLanguages.English:
						{
							break;
						}
					case AvailableLanguages.Deutsch:
						{
							return "Löffel auswählen bevor Kalibrierung durchgeführt werden kann";
						}
					case AvailableLanguages.Swedish:
						{
							return "Skopan måste vara vald innan den kan kalibreras";
						}
					case AvailableLanguages.Danish:
						{
							return "Skovlen skal være valgt til at være i brug før den kan kalibreres.";
						}
					case AvailableLanguages.Dutch:
						{
							return "Selecteer de juiste bak alvorens u deze gaat kalibreren.";
						}
					case AvailableLanguages.Suomi:
						{
							return "Kauha pitää valita, ennen kuin se voidaan kalibroida";
						}
					case AvailableLanguages.Czech:
						{
							return "Jedna lžice musí být vybraná před kalibrací.";
						}
					case AvailableLanguages.Espanol:
						{
							return "Debe haber seleccionado el cazo a utilizar antes de poder calibrarlo.";
						}
					case AvailableLanguages.French:
						{
							return "Le godet doit être choisi avant de pouvoir le calibré.";
						}
					case AvailableLanguages.Italian:
						{
							return "Selez. il tipo di benna prima di calibrarla.";
						}
					case AvailableLanguages.Russian:
						{
							return "Должен быть выбран один ковш для использования до тех пор, как он может быть откалиброван.";
						}
					case AvailableLanguages.Turkish:
						{
							return "Kalibre edilmeden once kova kullanım icin secilmis olmalıdır.";
						}
					case AvailableLanguages.Polish:
						{
							return "Musi byæ wybrana jedna ³y¿ka, by móc przeprowadziæ kalibracje.";
						}
					case AvailableLanguages.Korean:
						{
							return "버켓은 켈리브레이션 되기 전에 반드시 선택되어야 합니다.";
						}
				}
				// English message, reached only by the English break or by a language value with
				// no case.
				return "The bucket must be the one chosen to use before it can be calibrated.";
			}
		}
	}
}
