/*
 * Supplies the user-interface labels and one message for GNSS settings, such as grid coordinates,
 * latitude and longitude, geoid and Helmert files, horizontal and vertical adjustment, projection,
 * and position or heading quality. Each property is a read-only getter. It switches on the class's
 * enumAvailableLanguages value at the moment it is read and returns a string literal for that
 * language. Nothing is cached, so changing the language alters the text from the next read onward
 * without any reset call. A language with no case in a property gets that property's English text,
 * so the set of translated languages differs from property to property and a missing case never
 * throws.
 */
namespace ZalriVia.LanguageTextStrings
{
	internal partial class AllTextStrings
	{
		/// <summary>
		/// Label for the ground term, with six translated languages; any other enum value falls
		/// through to the English text after the switch.
		/// </summary>
		internal string GPS_Ground
		{
			get
			{
				// Each case returns and leaves the getter at once, so no break is needed; a
				// language with no case leaves the switch and reaches the trailing return.
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Grunnriss";
					case AvailableLanguages.Swedish:
						return "Ground";
					case AvailableLanguages.Espanol:
						return "Terreno";
					case AvailableLanguages.Dutch:
						return "Grond";
					case AvailableLanguages.Deutsch:
						return "Boden";
					case AvailableLanguages.Suomi:
						return "Pohja";

				}
				// English fallback for every language not matched above, including enum values
				// added later without a case here.
				return "Ground";
			}
		}

		/// <summary>
		/// Label for the reach setting, with the same six translated languages as GPS_Ground and
		/// English for the rest.
		/// </summary>
		internal string GPS_Reach
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Rekkevidde";
					case AvailableLanguages.Swedish:
						return "Räckvidd";
					case AvailableLanguages.Espanol:
						return "Serie";
					case AvailableLanguages.Dutch:
						return "Bereik";
					case AvailableLanguages.Deutsch:
						return "Reichweite";
					case AvailableLanguages.Suomi:
						return "Kantautua";
				}
				return "Reach";
			}
		}

		/// <summary>
		/// Label for the automatic-connection option; the Dutch and German cases return identical
		/// text.
		/// </summary>
		internal string GPS_AutoDial
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Automatisk tilkobling";
					case AvailableLanguages.Swedish:
						return "Automatisk uppkoppling";
					case AvailableLanguages.Espanol:
						return "Auto-conectar";
					case AvailableLanguages.Dutch:
						return "Automatisch verbinden";
					case AvailableLanguages.Deutsch:
						return "Automatisch verbinden";
					case AvailableLanguages.Suomi:
						return "Yhdistyy automaattisesti";
				}
				return "Auto connect";
			}
		}

		/// <summary>
		/// Stand-alone unit label. Compare GPS_ArcSecond below, whose texts in most languages are a
		/// phrase beginning with "in" and suit following a caption or value.
		/// </summary>
		internal string GPS_ArcSeconds
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Buesekunder";
					case AvailableLanguages.Swedish:
						return "i arcsekunder";
					case AvailableLanguages.Espanol:
						return "Arcosegundos";
					case AvailableLanguages.Dutch:
						return "Arc seconden";
					case AvailableLanguages.Deutsch:
						return "Winkelsekunden";
					case AvailableLanguages.Suomi:
						return "kulmasekunnissa";
				}
				return "Arcseconds";
			}
		}

		/// <summary>
		/// Phrase form of the arcsecond unit. Suomi has no case here, so a Finnish selection gets
		/// the English "in arcseconds", while GPS_ArcSeconds does return a Finnish text.
		/// </summary>
		internal string GPS_ArcSecond
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "i buesekunder";
					case AvailableLanguages.Swedish:
						return "i arcsekunder";
					case AvailableLanguages.Espanol:
						return "en arcosegundos";
					case AvailableLanguages.Dutch:
						return "in arc seconden";
					case AvailableLanguages.Deutsch:
						return "in Winkelsekunden";
				}
				return "in arcseconds";
			}
		}

		/// <summary>
		/// Label for the X grid coordinate. The Dutch text ties X to east (E), which matches the
		/// Dutch "(X)" on GPS_SlopeEast further down.
		/// </summary>
		internal string GPS_GridX
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Rutenett X";
					case AvailableLanguages.Swedish:
						return "Rutnät X";
					case AvailableLanguages.Espanol:
						return "X Cuadrícula";
					case AvailableLanguages.Dutch:
						return "X Coördinaat (E)";
					case AvailableLanguages.Deutsch:
						return "Grid X";
					case AvailableLanguages.Suomi:
						return "X";
				}
				return "Grid X";
			}
		}

		/// <summary>
		/// Label for the Y grid coordinate. The Dutch text ties Y to north (N), which matches the
		/// Dutch "(Y)" on GPS_SlopeNorth.
		/// </summary>
		internal string GPS_GridY
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Rutenett Y";
					case AvailableLanguages.Swedish:
						return "Rutnät Y";
					case AvailableLanguages.Espanol:
						return "Y Cuadrícula";
					case AvailableLanguages.Dutch:
						return "Y Coördinaat (N)";
					case AvailableLanguages.Deutsch:
						return "Grid Y";
					case AvailableLanguages.Suomi:
						return "Y";
				}
				return "Grid Y";
			}
		}

		/// <summary>
		/// Label for latitude; the Swedish and Spanish cases return the same word.
		/// </summary>
		internal string GPS_Latitude
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Breddegrad";
					case AvailableLanguages.Swedish:
						return "Latitud";
					case AvailableLanguages.Espanol:
						return "Latitud";
					case AvailableLanguages.Dutch:
						return "Latitude";
					case AvailableLanguages.Deutsch:
						return "Breite";
					case AvailableLanguages.Suomi:
						return "Leveysaste";
				}
				return "Latitude";
			}
		}

		/// <summary>
		/// Label for longitude; paired with GPS_Latitude, with the same seven languages covered.
		/// </summary>
		internal string GPS_Longitude
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Lengdegrad";
					case AvailableLanguages.Swedish:
						return "Longitud";
					case AvailableLanguages.Espanol:
						return "Longitud";
					case AvailableLanguages.Dutch:
						return "Longitude";
					case AvailableLanguages.Deutsch:
						return "Länge";
					case AvailableLanguages.Suomi:
						return "Pituusaste";
				}
				return "Longitude";
			}
		}

		/// <summary>
		/// The only full-sentence text in this group: it says that an NMEA sentence giving latitude
		/// and longitude must be chosen before this setting can be set. Keep the translations as
		/// complete sentences, because callers get the whole message from this one property.
		/// </summary>
		internal string GPS_THEGPSMustGiveLatLong
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Du må velge en NMEA streng som gir lengde og breddegrad før du kan sette denne";
					case AvailableLanguages.Swedish:
						return "Du måste välja en NMEA sträng som anger longitud och latitud innan du kan ange denna";
					case AvailableLanguages.Espanol:
						return "Antes de establecer esto, debe seleccionar una cadena NMEA que proporcione Latitud y Longitud.";
					case AvailableLanguages.Dutch:
						return "U moet een NMEA-boodschap selecteren met latitude- en longitude-informatie voor u dit kunt instellen";
					case AvailableLanguages.Deutsch:
						return "Sie müssen einen NMEA string auswählen, der Breite und Länge ausgibt, bevor Sie das einstellen können";
					case AvailableLanguages.Suomi:
						return "Valitse NMEA merkkijono, joka antaa pituus- ja leveysasteen, ennenkuin voit asentaa tämän";
				}
				return "You must choose a NMEA string that gives latitude and longitude before you can set this";
			}
		}

		/// <summary>
		/// The default and most translations say GNSS, while the Polish case returns "In GPS".
		/// Polish has a case here but not in most neighbouring properties.
		/// </summary>
		internal string GPS_InGPS
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "I GNSSen";
					case AvailableLanguages.Swedish:
						return "I GNSS:n";
					case AvailableLanguages.Espanol:
						return "En GNSS";
					case AvailableLanguages.Dutch:
						return "In GNSS";
					case AvailableLanguages.Deutsch:
						return "Im GNSS";
					case AvailableLanguages.Polish:
						return "In GPS";
					case AvailableLanguages.Suomi:
						return "GNSS:ssä";
				}
				return "In GNSS";
			}
		}

		/// <summary>
		/// Geoid label with the widest coverage in the file, twelve language cases; several
		/// languages return the same spelling.
		/// </summary>
		internal string GPS_Geoide
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Geoide";
					case AvailableLanguages.Turkish:
						return "Geoid";
					case AvailableLanguages.Russian:
						return "Геоид";
					case AvailableLanguages.Italian:
						return "Geoide";
					case AvailableLanguages.Espanol:
						return "Geoide";
					case AvailableLanguages.Swedish:
						return "Geoid";
					case AvailableLanguages.Deutsch:
						return "Geoid";
					case AvailableLanguages.Dutch:
						return "Geoïde";
					case AvailableLanguages.French:
						return "Geoide";
					case AvailableLanguages.Polish:
						return "Geoid";
					case AvailableLanguages.Korean:
						return "지오이드";
					case AvailableLanguages.Suomi:
						return "Geoidi";
				}
				return "Geoid";
			}
		}

		/// <summary>
		/// Label for the Helmert transformation, covering the six languages used by most labels
		/// here.
		/// </summary>
		internal string GPS_Helmert
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Helmert transformasjon";
					case AvailableLanguages.Swedish:
						return "Helmert transformation";
					case AvailableLanguages.Espanol:
						return "Transformación Helmert";
					case AvailableLanguages.Dutch:
						return "Helmert transformatie";
					case AvailableLanguages.Deutsch:
						return "Helmert-Transformation";
					case AvailableLanguages.Suomi:
						return "Helmert muunnos";
				}
				return "Helmert transformation";
			}
		}

		/// <summary>
		/// Plural file label for geoids, with the same twelve languages as GPS_Geoide, so the two
		/// stay matched in every covered language.
		/// </summary>
		internal string GPS_GeoideFiles
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Geoide filer";
					case AvailableLanguages.Turkish:
						return "geoid dosyası";
					case AvailableLanguages.Russian:
						return "Файлы геоида";
					case AvailableLanguages.Italian:
						return "file geoide";
					case AvailableLanguages.Espanol:
						return "Ficheros geoide";
					case AvailableLanguages.Swedish:
						return "Geoidfiler";
					case AvailableLanguages.Deutsch:
						return "Geoid-Datei";
					case AvailableLanguages.Dutch:
						return "Geoïde bestanden";
					case AvailableLanguages.French:
						return "Fichier Geoides";
					case AvailableLanguages.Polish:
						return "Geoid files";
					case AvailableLanguages.Korean:
						return "지오이드 파일";
					case AvailableLanguages.Suomi:
						return "Geoidi tiedostot";
				}
				return "Geoid files";
			}
		}

		/// <summary>
		/// File label for horizontal adjustment, with only four translated languages; Spanish,
		/// German and the others receive the English text.
		/// </summary>
		internal string GPS_HorizontalAdjustmentFiles
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Horisontale justeringsfiler";
					case AvailableLanguages.Swedish:
						return "Horisontell korrigeringsfil";
					case AvailableLanguages.Dutch:
						return "Horizontale aanpassing";
					case AvailableLanguages.Suomi:
						return "Horisontaalisen säädön tiedostot";
				}
				return "Horizontal adjustment files";
			}
		}

		/// <summary>
		/// Vertical counterpart of GPS_HorizontalAdjustmentFiles, covering the same four languages.
		/// </summary>
		internal string GPS_VerticalAdjustmentFiles
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Vertikal justeringsfiler";
					case AvailableLanguages.Swedish:
						return "Vertikal korrigeringsfil";
					case AvailableLanguages.Dutch:
						return "Verticale aanpassing";
					case AvailableLanguages.Suomi:
						return "Vertikaalisen säädön tiedostot";
				}
				return "Vertical adjustment files";
			}
		}

		/// <summary>
		/// Label for the north coordinate of an origin; it pairs with GPS_OriginEast and
		/// GPS_RotationAboutOrigin, which cover the same four languages.
		/// </summary>
		internal string GPS_OriginNorth
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Nullpunkt nord";
					case AvailableLanguages.Swedish:
						return "Ursprunglig Norr";
					case AvailableLanguages.Dutch:
						return "Oorsprong noord";
					case AvailableLanguages.Suomi:
						return "Pohjoinen alkupiste";
				}
				return "Origin north";
			}
		}

		/// <summary>
		/// Label for a constant height value, translated for Norwegian, Swedish, Dutch and Suomi
		/// only.
		/// </summary>
		internal string GPS_HeightConstant
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Konstant høyde";
					case AvailableLanguages.Swedish:
						return "Höjd konstant";
					case AvailableLanguages.Dutch:
						return "Hoogte constante";
					case AvailableLanguages.Suomi:
						return "Vakio korkeus";
				}
				return "Height constant";
			}
		}

		/// <summary>
		/// Label for the northward slope; the Dutch text marks it as the Y direction.
		/// </summary>
		internal string GPS_SlopeNorth
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Fall nord";
					case AvailableLanguages.Swedish:
						return "Fall Norr";
					case AvailableLanguages.Dutch:
						return "Hellingshoek noord (Y)";
					case AvailableLanguages.Suomi:
						return "Pohjoinen kaltevuus";
				}
				return "Slope north";
			}
		}

		/// <summary>
		/// Label for the eastward slope; the Dutch text marks it as the X direction, matching
		/// GPS_GridX.
		/// </summary>
		internal string GPS_SlopeEast
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Fall øst";
					case AvailableLanguages.Swedish:
						return "Fall Öst";
					case AvailableLanguages.Dutch:
						return "Hellingshoek Oost (X)";
					case AvailableLanguages.Suomi:
						return "Itäinen kaltevuus";
				}
				return "Slope east";
			}
		}

		/// <summary>
		/// Only three languages have cases here; Dutch, which is translated in
		/// GPS_HorizontalAdjustmentFiles, gets the English text.
		/// </summary>
		internal string GPS_HorizontalAdjustment
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Horisontal justering";
					case AvailableLanguages.Swedish:
						return "Horisontell justering";
					case AvailableLanguages.Suomi:
						return "Horisontaalinen säätö";
				}
				return "Horizontal adjustment";
			}
		}

		/// <summary>
		/// Same three-language coverage as GPS_HorizontalAdjustment, so the horizontal and vertical
		/// labels appear together in the same language.
		/// </summary>
		internal string GPS_VerticalAdjustment
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Vertikal justering";
					case AvailableLanguages.Swedish:
						return "Vertikal Justering";
					case AvailableLanguages.Suomi:
						return "Vertikaalinen säätö";
				}
				return "Vertical adjustment";
			}
		}

		/// <summary>
		/// East counterpart of GPS_OriginNorth, covering the same four languages.
		/// </summary>
		internal string GPS_OriginEast
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Nullpunkt øst";
					case AvailableLanguages.Swedish:
						return "Ursprunglig Öst";
					case AvailableLanguages.Dutch:
						return "Oorsprong oost";
					case AvailableLanguages.Suomi:
						return "Itäinen alkupiste";
				}
				return "Origin east";
			}
		}

		/// <summary>
		/// Label for a rotation about the origin given by GPS_OriginNorth and GPS_OriginEast.
		/// </summary>
		internal string GPS_RotationAboutOrigin
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Rotasjon rundt nullpunkt";
					case AvailableLanguages.Swedish:
						return "Rotation kring urspunglig";
					case AvailableLanguages.Dutch:
						return "Rotatie rond oorsprong";
					case AvailableLanguages.Suomi:
						return "Rotaatio alkupisteen ympäri";
				}
				return "Rotation around origin";
			}
		}

		/// <summary>
		/// Plural file label for Helmert data, covering the same six languages as GPS_Helmert.
		/// </summary>
		internal string GPS_HelmertFiles
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Helmert filer";
					case AvailableLanguages.Swedish:
						return "Helmertfiler";
					case AvailableLanguages.Espanol:
						return "Archivos Helmert";
					case AvailableLanguages.Dutch:
						return "Helmert bestanden";
					case AvailableLanguages.Deutsch:
						return "Helmert-Dateien";
					case AvailableLanguages.Suomi:
						return "Helmert tiedostot";
				}
				return "Helmert files";
			}
		}

		/// <summary>
		/// Projection label with twelve language cases, the same set as GPS_Geoide but in a
		/// different case order; the order does not affect the result.
		/// </summary>
		internal string GPS_Projection
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Projeksjon";
					case AvailableLanguages.Swedish:
						return "Projektion";
					case AvailableLanguages.Espanol:
						return "Proyección";
					case AvailableLanguages.Dutch:
						return "Projectie";
					case AvailableLanguages.Russian:
						return "Проекция";
					case AvailableLanguages.Italian:
						return "proiezione";
					case AvailableLanguages.Turkish:
						return "Projeksiyon";
					case AvailableLanguages.Deutsch:
						return "Projektion";
					case AvailableLanguages.French:
						return "Projection";
					case AvailableLanguages.Polish:
						return "Projection";
					case AvailableLanguages.Korean:
						return "투영";
					case AvailableLanguages.Suomi:
						return "Projektio";
				}
				return "Projection";
			}
		}

		/// <summary>
		/// From here the getters put the English text in a default branch inside the switch rather
		/// than after it. The effect is the same, and this is the first getter in the file to
		/// include a Czech case.
		/// </summary>
		internal string GPS_PositionQuality
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Posisjonskvalitet";
					case AvailableLanguages.Czech:
						return "Kvalitní pozice";
					case AvailableLanguages.Swedish:
						return "Positionskvalitet";
					case AvailableLanguages.Dutch:
						return "Positie kwaliteit";
					case AvailableLanguages.Espanol:
						return "Calidad posición";
					case AvailableLanguages.French:
						return "Qualité de position";
					case AvailableLanguages.Italian:
						return "quealità della posizione";
					case AvailableLanguages.Russian:
						return "";
					case AvailableLanguages.Turkish:
						return "pozisyon kalitesi";
					case AvailableLanguages.Deutsch:
						return "Lagequalität";
					case AvailableLanguages.Polish:
						return "Position quality";
					case AvailableLanguages.Korean:
						return "위치 정확도";
					case AvailableLanguages.Suomi:
						return "Korjauksen laatu";
					// Because every path now returns inside the switch, any statement placed after
					// it would be unreachable; add new languages as cases above this branch.
					default:
						return "Position quality";
				}
			}
		}
		/// <summary>
		/// Label for heading quality. The Dutch case returns the same word as the Dutch case of
		/// GPS_Heading, so Dutch users see identical text for both.
		/// </summary>
		internal string GPS_HeadingQuality
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Retningskvalitet";
					case AvailableLanguages.Czech:
						return "Kvalitní kurz";
					case AvailableLanguages.Swedish:
						return "Riktningskvalitet";
					case AvailableLanguages.Dutch:
						return "Richting";
					case AvailableLanguages.Espanol:
						return "Calidad rumbo";
					case AvailableLanguages.French:
						return "position de la qualité";
					case AvailableLanguages.Italian:
						return "titolo qualità";
					case AvailableLanguages.Russian:
						return "";
					case AvailableLanguages.Turkish:
						return "on kalite";
					case AvailableLanguages.Deutsch:
						return "Peilungsgenauigkeit";
					case AvailableLanguages.Polish:
						return "Heading";
					case AvailableLanguages.Korean:
						return "방향 정확도";
					case AvailableLanguages.Suomi:
						return "Suunnan tarkkuus";
					default:
						return "Heading quality";
				}
			}
		}
		/// <summary>
		/// Turkish, Polish and Korean have no case here, unlike the two quality labels above, so
		/// they receive "Heading" through the default branch.
		/// </summary>
		internal string GPS_Heading
		{
			get
			{
				switch (enumAvailableLanguages)
				{
					case AvailableLanguages.Norwegian:
						return "Retning";
					case AvailableLanguages.Czech:
						return "Kurz";
					case AvailableLanguages.Swedish:
						return "Riktning";
					case AvailableLanguages.Dutch:
						return "Richting";
					case AvailableLanguages.Espanol:
						return "Rumbo";
					case AvailableLanguages.French:
						return "Position";
					case AvailableLanguages.Italian:
						return "Titolo qualità";
					case AvailableLanguages.Russian:
						return "";
					case AvailableLanguages.Deutsch:
						return "Peilung";
					case AvailableLanguages.Suomi:
						return "Suunta";
					default:
						return "Heading";
				}
			}
		}
	}
}
