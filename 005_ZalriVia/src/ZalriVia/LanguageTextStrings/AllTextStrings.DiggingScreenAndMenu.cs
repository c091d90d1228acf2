using System;

namespace ZalriVia.LanguageTextStrings
{
    /// <summary>
    /// Definerer tekst strenger som brugs ved sproskift og af langyage sprogsvalg
    /// </summary>
    partial class AllTextStrings
    {
        #region properties
        #region Digging_TellAngleBetween_0_and_360
        /// <summary>
        /// SPECIFIED: 
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_TellAngleBetween_0_and_360
        {
            // The getter builds nothing and stores nothing. Each read looks at the current
            // language again, so a language change shows up the next time a form reads this label.
            get
            {
                // The text only states a range of -360 to 360. This property checks no angle. Any
                // caller that validates input must apply its own limits and keep them matching
                // what this message says.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Uhel musi byt mezi -360 a 360";
                    case AvailableLanguages.Norwegian:
                        return "Vinkelen må være mellom -360 og 360";
                    // Only this entry and the Spanish and Italian ones write a degree sign. Keep
                    // that in mind if the message is ever compared or parsed, rather than just
                    // shown.
                    case AvailableLanguages.Swedish:
                        return "Vinkeln ska vara mellan -360 och 360°";
                    case AvailableLanguages.Danish:
                        return "Vinklen skal være mellem -360 og 360";
                    case AvailableLanguages.Deutsch:
                        return "Winkel muss zwischen -360 und 360 sein";
                    case AvailableLanguages.Dutch:
                        return "De hoek moet tussen de -360 en 360 zijn";
                    case AvailableLanguages.Suomi:
                        return "Kulman täytyy olla -360 ja 360 välissä";
                    case AvailableLanguages.Espanol:
                        return "El ángulo debe estar entre -360º y 360º.";
                    case AvailableLanguages.French:
                        return " L'angle doit être -360 et 360";
                    case AvailableLanguages.Italian:
                        return " l'angolo deve essere all'interno di -360° e 360°";
                    case AvailableLanguages.Russian:
                        return "Угол должен быть между -360 и 360";
                    case AvailableLanguages.Turkish:
                        return "bu acı -360 ile 360 arasında olmalıdır";
                    case AvailableLanguages.Polish:
                        return "k¹t musi byæ pomiêdzy -360 and 360";
                    case AvailableLanguages.Korean:
                        return "각도 범위는 -360 - 360";
                    // Any language value that has no case here, including one added to the enum
                    // later, falls through to the English text. A new language therefore never
                    // gets a null or an exception, only English.
                    default:
                        return "The angle must be between -360 and 360";
                }
            }
        }
        #endregion

        #region Digging_Sleep
        /// <summary>
        /// SPECIFIED:  ON
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_Sleep
        {
            get
            {
                // The case order in these switches does not matter, because each label is matched
                // exactly. Several properties list Suomi, Dutch or Swedish in a different
                // position, and that changes nothing.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Uspání";
                    case AvailableLanguages.Norwegian:
                        return "Strømsparing";
                    case AvailableLanguages.Swedish:
                        return "Batterisparläge";
                    case AvailableLanguages.Danish:
                        return "Strømsparre";
                    case AvailableLanguages.Deutsch:
                        return "Stromeinsparung";
                    case AvailableLanguages.Dutch:
                        return "Spaarstand";
                    case AvailableLanguages.Suomi:
                        return "Virran säästötila";
                    case AvailableLanguages.Espanol:
                        return "Ahorro energía";
                    case AvailableLanguages.French:
                        return "Economie d'énergie";
                    case AvailableLanguages.Italian:
                        return " risparmio energia";
                    case AvailableLanguages.Russian:
                        // The returned text includes its trailing space exactly as written. Layout
                        // code that measures or centres the label sees that space too.
                        return "Энергосбережение ";
                    case AvailableLanguages.Turkish:
                        return "guc koruma";
                    case AvailableLanguages.Polish:
                        return "Powersave";
                    case AvailableLanguages.Korean:
                        return "절전 모드";
                    default:
                        return "Powersave";
                }
            }
        }
        #endregion

        #region Digging_LowBattery
        /// <summary>
        /// SPECIFIED:  Low battery
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: after start
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_LowBattery
        {
            // The text is picked fresh on every read. A status line that caches the string keeps
            // the old language until it reads the property again.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Slabé baterie";
                    case AvailableLanguages.Norwegian:
                        return "Lite batteri";
                    case AvailableLanguages.Swedish:
                        return "Låg batterispänning";
                    case AvailableLanguages.Danish:
                        return "Lav batteri";
                    case AvailableLanguages.Deutsch:
                        return "Kleine Batterie";
                    case AvailableLanguages.Dutch:
                        return "Batterij(en) bijna leeg";
                    case AvailableLanguages.Suomi:
                        return "Akkujen virta vähissä";
                    case AvailableLanguages.Espanol:
                        return "Batería baja";
                    case AvailableLanguages.French:
                        return "Batterie faible";
                    case AvailableLanguages.Italian:
                        return " livelo batteria basso ";
                    case AvailableLanguages.Russian:
                        return "Низкий ";
                    case AvailableLanguages.Turkish:
                        return "zayıf batarya";
                    case AvailableLanguages.Polish:
                        return "Niski poziom baterii";
                    case AvailableLanguages.Korean:
                        return "배터리 부족";
                    default:
                        return "Low battery";
                }
            }
        }
        #endregion

        #region Digging_On
        /// <summary>
        /// SPECIFIED: On
        /// No. of characters AT MOST:0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_On
        {
            // Digging_On and Digging_Off are kept as separate lookups. Each switch must list the
            // same languages so that the two states of a toggle always appear in one language.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zapínání";
                    case AvailableLanguages.Norwegian:
                        return "På";
                    case AvailableLanguages.Swedish:
                        return "På";
                    case AvailableLanguages.Danish:
                        return "Til";
                    case AvailableLanguages.Deutsch:
                        return "An";
                    case AvailableLanguages.Dutch:
                        return "Aan";
                    case AvailableLanguages.Suomi:
                        return "Päällä";
                    case AvailableLanguages.Espanol:
                        return "Act.";
                    case AvailableLanguages.French:
                        return "On";
                    case AvailableLanguages.Italian:
                        return " acceso ";
                    case AvailableLanguages.Russian:
                        return "Вкл";
                    case AvailableLanguages.Turkish:
                        return "uzerınde";
                    case AvailableLanguages.Polish:
                        return "On";
                    case AvailableLanguages.Korean:
                        return "On";
                    default:
                        return "On";
                }
            }
        }
        #endregion

        #region Digging_ShortDistanceToTarget
        /// <summary>
        /// SPECIFIED: TD
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_ShortDistanceToTarget
        {
            // This label is a short code in most languages, but Suomi and Italian return full
            // phrases. The button or field showing it must have room for the longest entry, not
            // just two letters.
            get
            {
                // Suomi is listed before Dutch here, unlike most properties. The order has no
                // effect on which text is returned.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "SD";
                    case AvailableLanguages.Norwegian:
                        return "TD";
                    case AvailableLanguages.Swedish:
                        return "TD";
                    case AvailableLanguages.Danish:
                        return "TD";
                    case AvailableLanguages.Deutsch:
                        return "TD";
                    case AvailableLanguages.Suomi:
                        return "Matka kohteeseen";
                    case AvailableLanguages.Dutch:
                        return "TD";
                    case AvailableLanguages.Espanol:
                        return "DO";
                    case AvailableLanguages.French:
                        return "TD";
                    case AvailableLanguages.Italian:
                        return " distanza dal targhet ";
                    case AvailableLanguages.Russian:
                        return "";
                    case AvailableLanguages.Turkish:
                        return "TD";
                    case AvailableLanguages.Polish:
                        return "TD";
                    case AvailableLanguages.Korean:
                        return "TD";
                    default:
                        return "TD";
                }
            }
        }
        #endregion

        #region Digging_ShowTopView
        /// <summary>
        /// SPECIFIED: Top view
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_ShowTopView
        {
            // Several languages describe the view as the machine seen from above, while others
            // just say top view. Changing one entry does not affect the rest.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zobrazeni";
                    case AvailableLanguages.Norwegian:
                        return "Maskin ovenfra";
                    case AvailableLanguages.Swedish:
                        return "Maskin från ovan";
                    case AvailableLanguages.Danish:
                        return "Maskinen ovenfra";
                    case AvailableLanguages.Deutsch:
                        return "Draufsicht Maschine";
                    case AvailableLanguages.Dutch:
                        return "Bovenaanzicht";
                    case AvailableLanguages.Suomi:
                        return "Ylänäyttö";
                    case AvailableLanguages.Espanol:
                        return "Proy.vertical";
                    case AvailableLanguages.French:
                        return "Vue de dessus";
                    case AvailableLanguages.Italian:
                        return " vista dall'alto ";
                    case AvailableLanguages.Russian:
                        return "Вид сверху";
                    case AvailableLanguages.Turkish:
                        return "yukarıdan gorunum";
                    case AvailableLanguages.Polish:
                        return "Widok z góry";
                    case AvailableLanguages.Korean:
                        return "상단 보기";
                    default:
                        return "Top view";
                }
            }
        }
        #endregion

        #region Digging_ShowBucketView
        /// <summary>
        /// SPECIFIED: Bucket
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_ShowBucketView
        {
            // The same bucket wording also appears in Digging_FocusBucket and
            // Digging_ChangeColorBucket. Each property holds its own copy, so editing the word
            // here leaves those two unchanged.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Norwegian:
                        return "Skuffe";
                    case AvailableLanguages.Swedish:
                        return "Skopa";
                    case AvailableLanguages.Danish:
                        return "Skovl";
                    case AvailableLanguages.Deutsch:
                        return "Löffel";
                    case AvailableLanguages.Dutch:
                        return "Bak";
                    case AvailableLanguages.Suomi:
                        return "Kauha";
                    case AvailableLanguages.Espanol:
                        return "Cazo";
                    case AvailableLanguages.French:
                        return "Godet";
                    case AvailableLanguages.Italian:
                        return "benna";
                    case AvailableLanguages.Russian:
                        return "Ковш";
                    case AvailableLanguages.Turkish:
                        return "kova";
                    case AvailableLanguages.Polish:
                        return "³y¿ka";
                    case AvailableLanguages.Korean:
                        return "버켓";
                    default:
                        return "Bucket";
                }
            }
        }
        #endregion

        #region Digging_DiggingHeight
        /// <summary>
        /// SPECIFIED: Reference height
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_DiggingHeight
        {
            // The header marks this text for a pop-up window. The longer entries here decide how
            // wide that window's caption has to be.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Referenční výška";
                    case AvailableLanguages.Norwegian:
                        return "Referansehøyde";
                    case AvailableLanguages.Swedish:
                        return "Referenshöjd";
                    case AvailableLanguages.Danish:
                        return "Referance højde";
                    case AvailableLanguages.Deutsch:
                        return "Bezugshöhe";
                    case AvailableLanguages.Dutch:
                        return "Referentie hoogte";
                    case AvailableLanguages.Suomi:
                        return "Referenssikorkeus";
                    case AvailableLanguages.Espanol:
                        return "Altura de referencia";
                    case AvailableLanguages.French:
                        return "Hauteur de référence";
                    case AvailableLanguages.Italian:
                        return "altezza di riferimento ";
                    case AvailableLanguages.Russian:
                        return "Опорная высота";
                    case AvailableLanguages.Turkish:
                        return "referans uzunlugu";
                    case AvailableLanguages.Polish:
                        return "Wysokoœæ referencji";
                    case AvailableLanguages.Korean:
                        return "기준 높이";
                    default:
                        return "Reference height";
                }
            }
        }
        #endregion

        #region Digging_DiggingMode
        /// <summary>
        /// SPECIFIED: Digging mode
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_DiggingMode
        {
            // Several languages phrase this as "type of work" and others as "digging mode". Both
            // map to the same label, and no other code branches on the wording.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kopací mod";
                    case AvailableLanguages.Norwegian:
                        return "Type arbeid";
                    case AvailableLanguages.Swedish:
                        return "Typ av jobb";
                    case AvailableLanguages.Danish:
                        return "Type arbejde";
                    case AvailableLanguages.Deutsch:
                        return "Typ Arbeit";
                    case AvailableLanguages.Dutch:
                        return "Graaf modus";
                    case AvailableLanguages.Suomi:
                        return "Kaivuutapa";
                    case AvailableLanguages.Espanol:
                        return "Modo excavación";
                    case AvailableLanguages.French:
                        return "Mode travail";
                    case AvailableLanguages.Italian:
                        return " modalità di scavo ";
                    case AvailableLanguages.Russian:
                        return "Режим копания";
                    case AvailableLanguages.Turkish:
                        return "kazı modu";
                    case AvailableLanguages.Polish:
                        return "Tryb kopania";
                    case AvailableLanguages.Korean:
                        return "굴착 모드";
                    default:
                        return "Digging mode";
                }
            }
        }
        #endregion

        #region Digging_Off
        /// <summary>
        /// SPECIFIED: Off
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_Off
        {
            // Every entry must keep its partner in Digging_On. If a language is added to one
            // switch and not the other, a toggle would mix that language with English.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vypnutí";
                    case AvailableLanguages.Norwegian:
                        return "Av";
                    case AvailableLanguages.Swedish:
                        return "Av";
                    case AvailableLanguages.Danish:
                        return "Af";
                    case AvailableLanguages.Deutsch:
                        return "Aus";
                    case AvailableLanguages.Dutch:
                        return "Uit";
                    case AvailableLanguages.Suomi:
                        return "Pois";
                    case AvailableLanguages.Espanol:
                        return "Desact.";
                    case AvailableLanguages.French:
                        return "Off";
                    case AvailableLanguages.Italian:
                        return " spento ";
                    case AvailableLanguages.Russian:
                        return "Выкл";
                    case AvailableLanguages.Turkish:
                        return "off";
                    case AvailableLanguages.Polish:
                        return "Off";
                    case AvailableLanguages.Korean:
                        return "OFF";
                    default:
                        return "Off";
                }
            }
        }
        #endregion

        #region Digging_ShowTargetArrow
        /// <summary>
        /// SPECIFIED: Target ball
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_ShowTargetArrow
        {
            // The property name says arrow, but every entry describes a target ball or marker. Go
            // by the returned texts, not the name, when deciding where this label is used.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kulový terč";
                    case AvailableLanguages.Norwegian:
                        return "Målball";
                    case AvailableLanguages.Swedish:
                        return "Mätprick";
                    case AvailableLanguages.Danish:
                        return "Målbold";
                    case AvailableLanguages.Deutsch:
                        return "Zielpfeil";
                    case AvailableLanguages.Dutch:
                        return "Scherm-libelle";
                    case AvailableLanguages.Suomi:
                        return "Tavoite pallo";
                    case AvailableLanguages.Espanol:
                        return "Bola objetivo";
                    case AvailableLanguages.French:
                        return "Cible Boule";
                    case AvailableLanguages.Italian:
                        return " riferimento ";
                    case AvailableLanguages.Russian:
                        return "Индикат. шар";
                    case AvailableLanguages.Turkish:
                        return "hedef top";
                    case AvailableLanguages.Polish:
                        return "Target ball";
                    case AvailableLanguages.Korean:
                        return "타겟 볼";
                    default:
                        return "Target ball";
                }
            }
        }
        #endregion

        #region Digging_ScreenSettings
        /// <summary>
        /// SPECIFIED: Screen settings
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_ScreenSettings
        {
            // The entries read as "graphics" in each language, not "screen settings". Keep the
            // texts consistent with each other rather than with the member name.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Grafika";
                    case AvailableLanguages.Norwegian:
                        return "Grafikk";
                    case AvailableLanguages.Swedish:
                        return "Grafik";
                    case AvailableLanguages.Danish:
                        return "Grafik";
                    case AvailableLanguages.Deutsch:
                        return "Grafik";
                    case AvailableLanguages.Dutch:
                        return "Afbeeldingen";
                    case AvailableLanguages.Suomi:
                        return "Grafiikka";
                    case AvailableLanguages.Espanol:
                        return "Gráficos";
                    case AvailableLanguages.French:
                        return "Graphiques";
                    case AvailableLanguages.Italian:
                        return " grafica";
                    case AvailableLanguages.Russian:
                        return "Графика";
                    case AvailableLanguages.Turkish:
                        return "Grafik";
                    case AvailableLanguages.Polish:
                        return "Grafika";
                    case AvailableLanguages.Korean:
                        return "그래픽";
                    default:
                        return "Graphics";
                }
            }
        }
        #endregion

        #region Digging_MainMenu
        /// <summary>
        /// SPECIFIED: Main menu
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_MainMenu
        {
            // This is a heading in a pop-up window. Its longest entries set the space the heading
            // needs.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Hlavní menu";
                    case AvailableLanguages.Norwegian:
                        return "Hovedmeny";
                    case AvailableLanguages.Swedish:
                        return "Huvudmeny";
                    case AvailableLanguages.Danish:
                        return "Hovedmenu";
                    case AvailableLanguages.Deutsch:
                        return "Hauptmenü";
                    case AvailableLanguages.Dutch:
                        return "Hoofd Menu";
                    case AvailableLanguages.Suomi:
                        return "Päävalikko";
                    case AvailableLanguages.Espanol:
                        return "Menú principal";
                    case AvailableLanguages.French:
                        return "Menu principal";
                    case AvailableLanguages.Italian:
                        return " menu principale";
                    case AvailableLanguages.Russian:
                        return "Главное меню";
                    case AvailableLanguages.Turkish:
                        return "ana menu";
                    case AvailableLanguages.Polish:
                        return "G³ówne Menu";
                    case AvailableLanguages.Korean:
                        return "메인 메뉴";
                    default:
                        return "Main Menu";
                }
            }
        }
        #endregion

        #region Digging_Reference
        /// <summary>
        /// SPECIFIED: Ref.
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_Reference
        {
            // Polish and Korean have no case in this switch. Operators with either language see
            // the English default for this label, while most other labels appear in their
            // language.
            get
            {
                // Adding a Polish or Korean case here changes only this label. The fallback for
                // other languages stays with the default branch.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Referenční";
                    case AvailableLanguages.Norwegian:
                        return "Referer";
                    case AvailableLanguages.Swedish:
                        return "Referera";
                    case AvailableLanguages.Danish:
                        return "Referer";
                    case AvailableLanguages.Deutsch:
                        return "Bezug";
                    case AvailableLanguages.Dutch:
                        return "Referentie";
                    case AvailableLanguages.Suomi:
                        return "Referenssi";
                    case AvailableLanguages.Espanol:
                        return "Referencia";
                    case AvailableLanguages.French:
                        return "Reference";
                    case AvailableLanguages.Italian:
                        return " riferimen";
                    case AvailableLanguages.Russian:
                        return "Репер";
                    case AvailableLanguages.Turkish:
                        return "Referans";
                    default:
                        return "Reference";
                }
            }
        }
        #endregion

        #region Digging_Menu
        /// <summary>
        /// SPECIFIED: Menu
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_Menu
        {
            // Most entries are the same word spelled the same way. They are still listed one by
            // one, so a single language can be changed without touching the rest.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Menu";
                    case AvailableLanguages.Norwegian:
                        return "Meny";
                    case AvailableLanguages.Swedish:
                        return "Meny";
                    case AvailableLanguages.Danish:
                        return "Menu";
                    case AvailableLanguages.Deutsch:
                        return "Menü";
                    case AvailableLanguages.Dutch:
                        return "Menu";
                    case AvailableLanguages.Suomi:
                        return "Valikko";
                    case AvailableLanguages.Espanol:
                        return "Menú";
                    case AvailableLanguages.French:
                        return "Menu";
                    case AvailableLanguages.Italian:
                        return " menu ";
                    case AvailableLanguages.Russian:
                        return "Меню";
                    case AvailableLanguages.Turkish:
                        return "Menu";
                    case AvailableLanguages.Polish:
                        return "Menu";
                    case AvailableLanguages.Korean:
                        return "메뉴";
                    default:
                        return "Menu";
                }
            }
        }
        #endregion

        #region Digging_Measure
        /// <summary>
        /// SPECIFIED: Measure
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_Measure
        {
            // Polish and Korean are not listed here either. Both fall through to the English
            // "Measure".
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Měření";
                    case AvailableLanguages.Norwegian:
                        return "Mål";
                    case AvailableLanguages.Swedish:
                        return "Mått";
                    case AvailableLanguages.Danish:
                        return "Mål";
                    case AvailableLanguages.Deutsch:
                        return "Maß";
                    case AvailableLanguages.Dutch:
                        return "Meet/meten";
                    case AvailableLanguages.Suomi:
                        return "Mittaa";
                    case AvailableLanguages.Espanol:
                        return "Lecturas";
                    case AvailableLanguages.French:
                        return "Mesure";
                    case AvailableLanguages.Italian:
                        return "misure ";
                    case AvailableLanguages.Russian:
                        return "Измерить";
                    case AvailableLanguages.Turkish:
                        return "olc";
                    default:
                        return "Measure";
                }
            }
        }
        #endregion

        #region Digging_ChangingPoint
        /// <summary>
        /// SPECIFIED: Track
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_ChangingPoint
        {
            // The property is named for a changing point, but the header and the English default
            // say "Track". Some languages describe moving the machine instead, so the texts are
            // not one literal word across languages.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Pasek";
                    case AvailableLanguages.Norwegian:
                        return "Belte";
                    case AvailableLanguages.Swedish:
                        return "Flytta maskin";
                    case AvailableLanguages.Danish:
                        return "Bælte";
                    case AvailableLanguages.Deutsch:
                        return "Umziehen";
                    case AvailableLanguages.Dutch:
                        return "Geheugen";
                    case AvailableLanguages.Suomi:
                        return "Tela";
                    case AvailableLanguages.Espanol:
                        return "Pto.paso";
                    case AvailableLanguages.French:
                        return "Zone";
                    case AvailableLanguages.Italian:
                        return "cingolo  ";
                    case AvailableLanguages.Russian:
                        return "Пояс";
                    case AvailableLanguages.Turkish:
                        return "kemer";
                    case AvailableLanguages.Polish:
                        return "G¹sienica";
                    case AvailableLanguages.Korean:
                        return "연결";
                    default:
                        return "Track";
                }
            }
        }
        #endregion

        #region Digging_FocusExcavator
        /// <summary>
        /// SPECIFIED: Excavator
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_FocusExcavator
        {
            // The Polish and Korean entries read as "focus" rather than "excavator". They are
            // returned as written, and this getter applies no translation or check of its own.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Bagr";
                    case AvailableLanguages.Norwegian:
                        return "Gravemaskin";
                    case AvailableLanguages.Swedish:
                        return "Grävmaskin";
                    case AvailableLanguages.Danish:
                        return "Gravemaskinen";
                    case AvailableLanguages.Deutsch:
                        return "Bagger";
                    case AvailableLanguages.Dutch:
                        return "Graafmachine";
                    case AvailableLanguages.Suomi:
                        return "Kaivinkone";
                    case AvailableLanguages.Espanol:
                        return "Excavadora";
                    case AvailableLanguages.French:
                        return "Pelle";
                    case AvailableLanguages.Italian:
                        return " escavatore ";
                    case AvailableLanguages.Russian:
                        return "Экскаватор";
                    case AvailableLanguages.Turkish:
                        return "Ekskavator";
                    case AvailableLanguages.Polish:
                        return "Focus";
                    case AvailableLanguages.Korean:
                        return "포커스";
                    default:
                        return "Excavator";
                }
            }
        }
        #endregion

        #region Digging_FocusBucket
        /// <summary>
        /// SPECIFIED: Bucket
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_FocusBucket
        {
            // This switch returns the same words as Digging_ShowBucketView, but as a separate
            // copy. Keep the three bucket labels in step by hand if one of them is edited.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Norwegian:
                        return "Skuffe";
                    case AvailableLanguages.Swedish:
                        return "Skopa";
                    case AvailableLanguages.Danish:
                        return "Skovl";
                    case AvailableLanguages.Deutsch:
                        return "Löffel";
                    case AvailableLanguages.Dutch:
                        return "Bak";
                    case AvailableLanguages.Suomi:
                        return "Kauha";
                    case AvailableLanguages.Espanol:
                        return "Cazo";
                    case AvailableLanguages.French:
                        return "Godet";
                    case AvailableLanguages.Italian:
                        return " benna";
                    case AvailableLanguages.Russian:
                        return "Ковш";
                    case AvailableLanguages.Turkish:
                        return "kova";
                    case AvailableLanguages.Polish:
                        return "£y¿ka";
                    case AvailableLanguages.Korean:
                        return "버켓";
                    default:
                        return "Bucket";
                }
            }
        }
        #endregion

        #region Digging_GraphicSettingsHeading
        /// <summary>
        /// SPECIFIED: Graphic settings
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_GraphicSettingsHeading
        {
            // This heading is meant for a pop-up window. Long entries, such as the Norwegian and
            // Danish ones, set the width that window needs.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Graficke nastavení";
                    case AvailableLanguages.Norwegian:
                        return "Grafiske innstillinger";
                    case AvailableLanguages.Swedish:
                        return "Grafikinställningar";
                    case AvailableLanguages.Danish:
                        return "Grafiske indstillinger";
                    case AvailableLanguages.Deutsch:
                        return "Grafikeinstellungen";
                    case AvailableLanguages.Dutch:
                        return "Grafische instellingen";
                    case AvailableLanguages.Suomi:
                        return "Grafiikka asetukset";
                    case AvailableLanguages.Espanol:
                        return "Ajustes gráficos";
                    case AvailableLanguages.French:
                        return "Parmètres graphiques";
                    case AvailableLanguages.Italian:
                        return " settaggi grafica";
                    case AvailableLanguages.Russian:
                        return "Настройки графики";
                    case AvailableLanguages.Turkish:
                        return "grafik ayarları";
                    case AvailableLanguages.Polish:
                        return "Ustawienia grafiki";
                    case AvailableLanguages.Korean:
                        return "그래픽 세팅";
                    default:
                        return "Graphic settings";
                }
            }
        }
        #endregion

        #region Digging_SoundSettingsHeading
        /// <summary>
        /// SPECIFIED: Sound settings
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_SoundSettingsHeading
        {
            // Dutch is the only entry that adds a qualifier in brackets. That makes it far longer
            // than the others, so it sets the space the heading needs.
            get
            {
                // Deutsch, Danish and Suomi appear in a different order here than in most
                // properties. Lookup works the same either way.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nastavení zvuku";
                    case AvailableLanguages.Norwegian:
                        return "Lyd innstillinger";
                    case AvailableLanguages.Deutsch:
                        return "Audio-Einstellungen";
                    case AvailableLanguages.Danish:
                        return "Lyd indstillinger";
                    case AvailableLanguages.Suomi:
                        return "Ääniasetukset";
                    case AvailableLanguages.Swedish:
                        return "Ljudinställningar";
                    case AvailableLanguages.Dutch:
                        return "Geluidsinstellingen (alleen met externe pieper)";
                    case AvailableLanguages.Espanol:
                        return "Ajustes sonidos";
                    case AvailableLanguages.French:
                        return "Paramètres de son";
                    case AvailableLanguages.Italian:
                        return " settaggio del suono ";
                    case AvailableLanguages.Russian:
                        return "Настройки звука";
                    case AvailableLanguages.Turkish:
                        return "ses ayarları";
                    case AvailableLanguages.Polish:
                        return "Ustawienia dzwieków";
                    case AvailableLanguages.Korean:
                        return "음향 세팅";
                    default:
                        return "Sound settings";
                }
            }
        }
        #endregion

        #region Digging_ChangeColorExcavator
        /// <summary>
        /// SPECIFIED: Whole excavator
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_ChangeColorExcavator
        {
            // The Dutch, Polish and Korean entries read as "change colour" rather than "whole
            // excavator". Each language's text is returned unchanged, so any rewording belongs in
            // that one case.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Celý bagr";
                    case AvailableLanguages.Norwegian:
                        return "Hele maskina";
                    case AvailableLanguages.Swedish:
                        return "Hela maskinen";
                    case AvailableLanguages.Danish:
                        return "Hele maskinen";
                    case AvailableLanguages.Deutsch:
                        return "Gesamte Maschine";
                    case AvailableLanguages.Dutch:
                        return "Verander kleur";
                    case AvailableLanguages.Suomi:
                        return "Koko kaivinkone";
                    case AvailableLanguages.Espanol:
                        return "Toda la excavadora";
                    case AvailableLanguages.French:
                        return "Pelle entière";
                    case AvailableLanguages.Italian:
                        return " escavatore completato ";
                    case AvailableLanguages.Russian:
                        return "Целый экскаватор";
                    case AvailableLanguages.Turkish:
                        return "bütün ekskavator";
                    case AvailableLanguages.Polish:
                        return "Zmiana koloru";
                    case AvailableLanguages.Korean:
                        return "색상 변경";
                    default:
                        return "Whole excavator";
                }
            }
        }
        #endregion

        #region Digging_ChangeColorBucket
        /// <summary>
        /// SPECIFIED: Bucket
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_ChangeColorBucket
        {
            // This is the third copy of the bucket wording. It is used for the colour choice and
            // does not share storage with the other two copies.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Lžice";
                    case AvailableLanguages.Norwegian:
                        return "Skuffe";
                    case AvailableLanguages.Swedish:
                        return "Skopa";
                    case AvailableLanguages.Danish:
                        return "Skovl";
                    case AvailableLanguages.Deutsch:
                        return "Löffel";
                    case AvailableLanguages.Dutch:
                        return "Bak";
                    case AvailableLanguages.Suomi:
                        return "Kauha";
                    case AvailableLanguages.Espanol:
                        return "Cazo";
                    case AvailableLanguages.French:
                        return "Godet";
                    case AvailableLanguages.Italian:
                        return "  benna";
                    case AvailableLanguages.Russian:
                        return "Ковш";
                    case AvailableLanguages.Turkish:
                        return "kova";
                    case AvailableLanguages.Polish:
                        return "£y¿ka";
                    case AvailableLanguages.Korean:
                        return "버켓";
                    default:
                        return "Bucket";
                }
            }
        }
        #endregion

        #region Digging_DoNotChangeColor
        /// <summary>
        /// SPECIFIED: None
        /// No. of characters AT MOST: 0
        /// Displayed in: Pop-up window
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_DoNotChangeColor
        {
            // The header says None, and most entries mean none. The Polish entry reads as cancel,
            // so it differs in meaning. Check that entry if this option's meaning changes.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nic";
                    case AvailableLanguages.Norwegian:
                        return "Ingen";
                    case AvailableLanguages.Swedish:
                        return "Ingen";
                    case AvailableLanguages.Danish:
                        return "Ingen";
                    case AvailableLanguages.Deutsch:
                        return "Keine";
                    case AvailableLanguages.Dutch:
                        return "Geen";
                    case AvailableLanguages.Suomi:
                        return "Ei mitään";
                    case AvailableLanguages.Espanol:
                        return "Nada";
                    case AvailableLanguages.French:
                        return "Sans";
                    case AvailableLanguages.Italian:
                        return " nessuno ";
                    case AvailableLanguages.Russian:
                        return "Нет";
                    case AvailableLanguages.Turkish:
                        return "hicbiri";
                    case AvailableLanguages.Polish:
                        return "Anuluj";
                    case AvailableLanguages.Korean:
                        return "없음";
                    default:
                        return "None";
                }
            }
        }
        #endregion

        #region Digging_Tolerance
        /// <summary>
        /// SPECIFIED: Tolerance
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_Tolerance
        {
            // Some languages say working area and others say tolerance or accuracy. All of them
            // return through this one property, so the field it labels is the same whatever the
            // wording.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Tolerance";
                    case AvailableLanguages.Norwegian:
                        return "Arbeidsområde";
                    case AvailableLanguages.Swedish:
                        return "Noggrannhet";
                    case AvailableLanguages.Danish:
                        return "Arbejdsområde";
                    case AvailableLanguages.Deutsch:
                        return "Arbeitsbereich";
                    case AvailableLanguages.Dutch:
                        return "Graaftolerantie";
                    case AvailableLanguages.Suomi:
                        return "Toleranssi";
                    case AvailableLanguages.Espanol:
                        return "Tolerancia";
                    case AvailableLanguages.French:
                        return "Tolerance";
                    case AvailableLanguages.Italian:
                        return "tolleranza";
                    case AvailableLanguages.Russian:
                        return "Рабочая зона";
                    case AvailableLanguages.Turkish:
                        return "Tolerans";
                    case AvailableLanguages.Polish:
                        return "Tolerancja";
                    case AvailableLanguages.Korean:
                        return "제한값";
                    default:
                        return "Tolerance";
                }
            }
        }
        #endregion

        #region Digging_Focus
        /// <summary>
        /// SPECIFIED: Focus
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_Focus
        {
            // Polish and Korean have no case here, so they get the English "Focus". The Spanish
            // entry is one of the longest labels in the file and needs room wherever this caption
            // sits.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Zvětšení";
                    case AvailableLanguages.Norwegian:
                        return "Fokus";
                    case AvailableLanguages.Swedish:
                        return "Fokus";
                    case AvailableLanguages.Danish:
                        return "Fokus";
                    case AvailableLanguages.Deutsch:
                        return "Fokus";
                    case AvailableLanguages.Dutch:
                        return "Focus";
                    case AvailableLanguages.Suomi:
                        return "Tarkkuus";
                    case AvailableLanguages.Espanol:
                        return "Objetivo(Pto.vista)";
                    case AvailableLanguages.French:
                        return "Zoom";
                    case AvailableLanguages.Italian:
                        return " focatura";
                    case AvailableLanguages.Russian:
                        return "Фокус";
                    case AvailableLanguages.Turkish:
                        return "odaklan";
                    default:
                        return "Focus";
                }
            }
        }
        #endregion

        #region Digging_BucketHeight
        /// <summary>
        /// SPECIFIED: Bucket height
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_BucketHeight
        {
            // The Polish text here is longer than the English one, and the sizing rule in the
            // header applies to it too.
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Výška lžice";
                    case AvailableLanguages.Norwegian:
                        return "Skuffehøyde";
                    case AvailableLanguages.Swedish:
                        return "Skophöjd";
                    case AvailableLanguages.Danish:
                        return "Skovl højde";
                    case AvailableLanguages.Deutsch:
                        return "Löffelhöhe";
                    case AvailableLanguages.Dutch:
                        return "Bak hoogte";
                    case AvailableLanguages.Suomi:
                        return "Kauhan korkeus";
                    case AvailableLanguages.Espanol:
                        return "Altura cazo";
                    case AvailableLanguages.French:
                        return "Hauteur de godet";
                    case AvailableLanguages.Italian:
                        return " altezza della benna";
                    case AvailableLanguages.Russian:
                        return "Высота ковша";
                    case AvailableLanguages.Turkish:
                        return "kova uzunlugu";
                    case AvailableLanguages.Polish:
                        return "Wysokoœæ do powierczni";
                    case AvailableLanguages.Korean:
                        return "버켓 높이";
                    default:
                        return "Bucket height";
                }
            }
        }
        #endregion

        #region Digging_BucketLength
        /// <summary>
        /// SPECIFIED: Bucket distance
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_BucketLength
        {
            // The Polish entry is by far the longest in this switch. The control showing this
            // label must fit it, or the text will be cut off.
            get
            {
                // Suomi comes before Danish in this switch. The order does not change the result.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vzdálenost lžice";
                    case AvailableLanguages.Norwegian:
                        return "Skuffe avstand";
                    case AvailableLanguages.Swedish:
                        return "Avstånd skopa";
                    case AvailableLanguages.Suomi:
                        return "Kauhan etäisyys";
                    case AvailableLanguages.Danish:
                        return "Skovl afstand";
                    case AvailableLanguages.Deutsch:
                        return "Löffelabstand";
                    case AvailableLanguages.Dutch:
                        return "Bak (afstand)";
                    case AvailableLanguages.Espanol:
                        return "Distancia cazo";
                    case AvailableLanguages.French:
                        return "Longueur du godet";
                    case AvailableLanguages.Italian:
                        return " distanza della benna";
                    case AvailableLanguages.Russian:
                        return "Ковш расстояние";
                    case AvailableLanguages.Turkish:
                        return "kova uzaklıgı";
                    case AvailableLanguages.Polish:
                        return "Odleg³oœæ od punktu referencyjnego";
                    case AvailableLanguages.Korean:
                        return "버켓 거리";
                    default:
                        return "Bucket distance";
                }
            }
        }
        #endregion

        #region Digging_ChangeBackgroundColor
        /// <summary>
        /// SPECIFIED: Background colour
        /// No. of characters AT MOST: 0
        /// Displayed in: 
        /// Display color: Black
        /// Char format: Dræbefont 
        /// Orientation: 
        /// Position: 
        /// Display starting at time: 
        /// After time(s): 
        /// Can refresh: 
        /// Comment: text on SPECIFIED can't be longer than buttons by default
        /// </summary>
        internal string Digging_ChangeBackgroundColor
        {
            // The French and Italian entries are the longest here. The label's space must allow
            // for them, not just for the English "Background colour".
            get
            {
                // An operator whose language is not among the listed cases sees "Background
                // colour" with British spelling. That is the text of the default branch.
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Barvy pozadí";
                    case AvailableLanguages.Norwegian:
                        return "Bakgrunnsfarge";
                    case AvailableLanguages.Swedish:
                        return "Bakgrundsfärg";
                    case AvailableLanguages.Danish:
                        return "Baggrunds farve";
                    case AvailableLanguages.Deutsch:
                        return "Hintergrundfarbe";
                    case AvailableLanguages.Dutch:
                        return "Achtergrond kleur";
                    case AvailableLanguages.Suomi:
                        return "Taustaväri";
                    case AvailableLanguages.Espanol:
                        return "Color de fondo";
                    case AvailableLanguages.French:
                        return "Couleur de fond d'écran";
                    case AvailableLanguages.Italian:
                        return " colore dello schermo ";
                    case AvailableLanguages.Russian:
                        return "Цвет фона";
                    case AvailableLanguages.Turkish:
                        return "arka plan rengi";
                    case AvailableLanguages.Polish:
                        return "Kolor t³a";
                    case AvailableLanguages.Korean:
                        return "배경 색상";
                    default:
                        return "Background colour";
                }
            }
        }
        #endregion

        #endregion

    }
}
