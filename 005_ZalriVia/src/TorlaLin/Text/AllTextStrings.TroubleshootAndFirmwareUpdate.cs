/*
 * Supplies the localized text shown to the user in three areas: troubleshooting failed excavator
 * and bucket tests, confirming that measurements are accurate, and offering software or firmware
 * updates. Each member is a read-only string property. Its getter switches on the shared
 * SelectedLanguage value at the moment of the read, returns a fixed literal for each language it
 * lists, and falls back to English for every other value. Nothing is cached, so a change to
 * SelectedLanguage shows up on the very next read, and no call order is required. Each property
 * covers its own set of languages, from one besides English for the update notices up to fourteen
 * besides English for the test instructions.
 */
namespace TorlaLin.Text
{
	/// <summary>
	/// This class holds all text strings.
	/// </summary>
	public partial class AllTextStrings
    {
        /// <summary>
        /// Tells the user that a measurement or calibration value is wrong, most likely a control
        /// arm or web length. If the bucket test keeps failing after the values are changed, it
        /// says to start again from excavator test one. Twelve languages have their own text here.
        /// Russian and Polish have no case, so they get the English default.
        /// </summary>
        public string TroubleShoot_TellWhyDirectlyToCheckValues
		{
			get
			{
				// SelectedLanguage is read again on every access, so the returned sentence always
				// matches the language chosen at that instant. Reading the property twice across a
				// language change gives two different strings.
				switch (SelectedLanguage)
				{
					case ZalriVia.AvailableLanguages.Norwegian: return "Minst et av målene eller kalibreringsverdiene er feil. Sannsynligvis er det lengden på kraftoverføringsarmen eller weben. Hvis skuffetest en feiler gjentatte ganger selv om du endrer disse verdiene, start på nytt med gravemaskintest en.";
					case ZalriVia.AvailableLanguages.Suomi: return "Ainakin yksi mittaus tai kalibrointi on väärin, luultavasti välilevyn tai istukan pituus. Jos kauhtesti menee jatkuvasti väärin, vaikka vaihdat arvoja aloita kaivinkone testi yksi uudelleen.";
					case ZalriVia.AvailableLanguages.Dutch: return "Tenminste één maat of kalibratiewaarde is verkeerd, vermoedelijk de Lengte van lepelsteel of web. Als de baktest 1 herhaaldelijk misgaat, ondanks dat u de waardes wijzigt, begin dan geheel opnieuw met graafmachine test 1 of bel Voorbeeld Techniek voor support.";
					case ZalriVia.AvailableLanguages.French: return "Au moins une des mesures ou des valeurs d'étalonnage est erroné, probablement la longueur du bras de commande ou web. Si un test du godet échoue encore , même si vous modifiez les valeurs, recommencer avec un test pelle.";
					case ZalriVia.AvailableLanguages.Swedish: return "Minst ett mått eller kalibreringsvärde är felaktigt. Troligtvis kraftöverföringslänken eller weben. Om skoptesten fortfarande inte blir rätt efter att dessa värden ändrats, börja om med grävmaskintest 1.";
					case ZalriVia.AvailableLanguages.Espanol: return "Al menos una de las medidas o valores de calibración es erróneo, probablemente las longitudes de brazo, web o control. Si falla el test de cazo repetidamente incluso aunque cambie los valores, comience de nuevo con el 1er. test de excavadora.";
					case ZalriVia.AvailableLanguages.Deutsch: return "Mindestens eines der Maße oder Kalibrierwerte ist fehlerhaft, wahrscheinlich die Länge des Kraftübertragungsarms oder Webs. Falls der Löffeltest wiederholt fehlschlägt, auch wenn Sie diese Werte ändern, beginnen Sie noch einmal mit Baggertest eins.";
					case ZalriVia.AvailableLanguages.Italian: return "Una delle ultime misure è errata. Probabilmente la lungh. del leveraggio o dell'interasse benna. Se il test della benna fallisce anche cambiando i valori, fai ripartire il primo test dell'escavatore";
					case ZalriVia.AvailableLanguages.Korean: return "가이드링크 또는 웹의 측정값이 틀려 켈리브레이션 값이 올바르지 않습니다. 값을 변경하여도 테스트가 실패한다면 굴삭기 테스트를 다시 시작하세요.";
					case ZalriVia.AvailableLanguages.Turkish: return "en az bir olcum yada kalibrasyon degeri yanlıs,kontrol kolu yada web uzunlugu olabilir.Degerleri degistirmene ragmen,kova test 1 sürekli kalıyorsa,ekskavator test 1 ile yeniden basla.";
					case ZalriVia.AvailableLanguages.Danish: return "Minst et af målene eller kalibreringsværdierne er forkert. Sansynligvis er det længden på gravearmeled eller skovlbolt-H-link. Hvis skovltesten melder fejl selv om du ændre på disse værdier, start på ny med gravemaskine test 1.";
					case ZalriVia.AvailableLanguages.Czech: return "Nejmene jedno nebo vice mereni nebo kalibraci je chybnych. Přeměřte délky ramena, kosti, násady, ... Pak zkuste testovat bagr znovu.";
					// The default arm serves English and any language value without its own case
					// above. Every branch returns a string literal, so the getter never returns
					// null.
					default: return "At least one of the measurements or calibration values is wrong, probably the length of the control arm or web. If bucket test one fails repetedly, even though you change the values, start again with excavator test one.";
				}
			}
		}

		/// <summary>
		/// Instruction to repeat excavator test one. The three TellWhatToDoWhenWrongExcavatorTest
		/// properties use the same fourteen languages and the same sentence in each, changing only
		/// the ordinal. A wording change in one language should be copied to all three to keep them
		/// matching.
		/// </summary>
		public string TroubleShoot_TellWhatToDoWhenWrongExcavatorTestOne
		{
			get
		    {
			    // Cases are matched by exact language value, and their order does not matter
			    // because each one returns at once. Adding a language means adding one case line
			    // here. Without it, that language falls through to the English default.
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "Ta 1. Gravemaskin test på nytt";
				    case ZalriVia.AvailableLanguages.Suomi: return "Ota ensimmäinen kaivinkonetesti uudelleen.";
				    case ZalriVia.AvailableLanguages.Dutch: return "Doe de 1e graafmachine-test opnieuw";
				    case ZalriVia.AvailableLanguages.French: return "Refaire le premier test de pelle";
				    case ZalriVia.AvailableLanguages.Swedish: return "Gör grävmaskintest 1 ytterliggare en gång.";
				    case ZalriVia.AvailableLanguages.Espanol: return "Realice el primer test de excavadora de nuevo.";
				    case ZalriVia.AvailableLanguages.Russian: return "Проведите снова тест первого экскаватора";
				    case ZalriVia.AvailableLanguages.Deutsch: return "1. Baggertest erneut durchführen";
				    case ZalriVia.AvailableLanguages.Italian: return "selezionare il primo escavatore e ripetere il test";
				    case ZalriVia.AvailableLanguages.Korean: return "첫 번째 굴삭기 테스틀 다시 하세요";
				    case ZalriVia.AvailableLanguages.Turkish: return "yeniden test icin ilk ekskavatoru al.";
				    case ZalriVia.AvailableLanguages.Danish: return "Tag 1. gravemaskine test igen";
				    case ZalriVia.AvailableLanguages.Czech: return "Udělejte první test bagru znovu.";
				    case ZalriVia.AvailableLanguages.Polish: return "Powtórz pierwszy test koparki";
				    // English, along with Suomi-free or unknown values, is not listed as a case.
				    // It arrives here through the default, which is also what keeps this switch
				    // total.
				    default: return "Take the first excavator test again";
			    }
		    }
		}

		/// <summary>
		/// Instruction to repeat excavator test three. It is declared before the test two variant.
		/// Callers reach each string by property name, so declaration order within the partial
		/// class has no effect.
		/// </summary>
		public string TroubleShoot_TellWhatToDoWhenWrongExcavatorTestThree
		{
			get
		    {
			    // Same lookup as the test one and test two instructions. Only the ordinal word
			    // inside each translated sentence differs, for example "3." in Norwegian or
			    // "troisième" in French.
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "Ta 3. Gravemaskin test på nytt";
				    case ZalriVia.AvailableLanguages.Suomi: return "Ota kolmas kaivinkonetesti uudelleen.";
				    case ZalriVia.AvailableLanguages.Dutch: return "Doe de 3e graafmachine-test opnieuw";
				    case ZalriVia.AvailableLanguages.French: return "Refaire le troisième test de pelle";
				    case ZalriVia.AvailableLanguages.Swedish: return "Gör grävmaskintest 3 ytterliggare en gång.";
				    case ZalriVia.AvailableLanguages.Espanol: return "Realice el tercer test de excavadora de nuevo.";
				    case ZalriVia.AvailableLanguages.Russian: return "Проведите снова тест третьего экскаватора";
				    case ZalriVia.AvailableLanguages.Deutsch: return "3. Baggertest erneut durchführen";
				    case ZalriVia.AvailableLanguages.Italian: return "selezionare il terzo escavatore e ripetere il test";
				    case ZalriVia.AvailableLanguages.Korean: return "세 번째 굴삭기 테스틀 다시 하세요";
				    case ZalriVia.AvailableLanguages.Turkish: return "yeniden test icin ucuncu ekskavatoru al.";
				    case ZalriVia.AvailableLanguages.Danish: return "Tag 3. gravemaskine test igen";
				    case ZalriVia.AvailableLanguages.Czech: return "Udělejte třetí test bagru znovu.";
				    case ZalriVia.AvailableLanguages.Polish: return "Powtórz trzeci raz test koparki";
				    // Fallback English wording for repeating test three, returned for any language
				    // value without its own case above.
				    default: return "Take the third excavator test again";
			    }
		    }
		}

	    /// <summary>
	    /// Instruction to repeat excavator test two, which completes the set of three repeat
	    /// instructions. It offers the same fourteen translations as the other two.
	    /// </summary>
	    public string TroubleShoot_TellWhatToDoWhenWrongExcavatorTestTwo
		{
			get
		    {
			    // The Turkish case has a space before its semicolon. Whitespace between tokens has
			    // no effect on the returned literal.
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "Ta 2. Gravemaskin test på nytt";
				    case ZalriVia.AvailableLanguages.Suomi: return "Ota toinen kaivinkonetesti uudelleen";
				    case ZalriVia.AvailableLanguages.Dutch: return "Doe de 2e graafmachine-test opnieuw";
				    case ZalriVia.AvailableLanguages.French: return "Refaire le deuxiéme test de pelle";
				    case ZalriVia.AvailableLanguages.Swedish: return "Gör grävmaskintest 2 ytterliggare en gång.";
				    case ZalriVia.AvailableLanguages.Espanol: return "Realice el segundo test de excavadora de nuevo";
				    case ZalriVia.AvailableLanguages.Russian: return "Проведите снова тест второго экскаватора";
				    case ZalriVia.AvailableLanguages.Deutsch: return "2. Baggertest erneut durchführen";
				    case ZalriVia.AvailableLanguages.Italian: return "selezionare il secondo escavatore e ripetere il test";
				    case ZalriVia.AvailableLanguages.Korean: return "두 번째 굴삭기 테스틀 다시 하세요";
				    case ZalriVia.AvailableLanguages.Turkish: return "yeniden test icin ikinci ekskavatoru al." ;
				    case ZalriVia.AvailableLanguages.Danish: return "Tag 2. gravemaskine test igen";
				    case ZalriVia.AvailableLanguages.Czech: return "Udělejte druhý test bagru znovu";
				    case ZalriVia.AvailableLanguages.Polish: return "Powtórz drugi raz test koparki";
				    default: return "Take the second excavator test again";
			    }
		    }
		}

		/// <summary>
		/// Heading placed ahead of the values the user should check. Most translations end with a
		/// colon, so the list reads as following it. English has an explicit case and also matches
		/// the default text, so English output is identical either way.
		/// </summary>
		public string TroubleShoot_ValuesToCheck
		{
			get
		    {
			    // Fifteen languages are listed here, English included. These are the same fourteen
			    // as the test instructions plus English.
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.English: return "Check these values:";
				    case ZalriVia.AvailableLanguages.Czech: return "Zkontrolujte tyto hodnoty.";
				    case ZalriVia.AvailableLanguages.Danish: return "Sikre disse indstillinger";
				    case ZalriVia.AvailableLanguages.Suomi: return "Tarkasta nämä arvot";
				    case ZalriVia.AvailableLanguages.Dutch: return "Controleer deze waarden:";
				    case ZalriVia.AvailableLanguages.French: return "Vérifiez ces valeurs:";
				    case ZalriVia.AvailableLanguages.Swedish: return "kontrollera följande inställningar:";
				    case ZalriVia.AvailableLanguages.Russian: return "Оцените эти значения:";
				    case ZalriVia.AvailableLanguages.Espanol: return "Comprobar valores siguientes:";
				    case ZalriVia.AvailableLanguages.Deutsch: return "Folgende Einstellungen überprüfen:";
				    case ZalriVia.AvailableLanguages.Italian: return "Controlla questo valore";
				     case ZalriVia.AvailableLanguages.Korean: return "계산 값 확인:";
				     case ZalriVia.AvailableLanguages.Turkish: return "bu degerleri kontrol et.";
				     case ZalriVia.AvailableLanguages.Norwegian: return "Sjekk disse innstillingene:";
				     case ZalriVia.AvailableLanguages.Polish: return "Sprawdz wartości:";
				    // Reached only for values not listed above, because English is already handled
				    // by its own case.
				    default: return "Check these values:";
			    }
		    }
		}

		/// <summary>
		/// Confirmation that the excavator measures accurately and is ready for work. The English
		/// text starts with a lowercase verb, so it reads as the end of a sentence rather than one
		/// that stands alone. The Dutch text also states a 2 cm tolerance, which the other
		/// languages do not mention.
		/// </summary>
		public string Verify_ExcavatorMeasuresCorrectly
		{
			get
			{
				// Fourteen languages besides English are listed. Any other value gets the English
				// "is measuring accurately and is ready to work."
				switch (SelectedLanguage)
				{
					case ZalriVia.AvailableLanguages.Norwegian:return "måler nøyaktig og er klar for arbeid.";
					case ZalriVia.AvailableLanguages.Suomi: return "mittaa oikein ja on valmis työhön.";
					case ZalriVia.AvailableLanguages.Dutch: return "meet correct binnen 2cm nauwkeurig en is dus klaar om te beginnen.";
					case ZalriVia.AvailableLanguages.French: return "mesure avec précision et est prêt à fonctionner";
					case ZalriVia.AvailableLanguages.Swedish: return "mäter rätt och är klar att användas.";
					case ZalriVia.AvailableLanguages.Russian: return "измеряет точно и готов работать.";
					case ZalriVia.AvailableLanguages.Espanol: return "está midiendo correctamente y está listo para trabajar.";
					case ZalriVia.AvailableLanguages.Deutsch: return "Die Messung ist exakt, Gerät einsatzbereit.";
					case ZalriVia.AvailableLanguages.Italian: return "la misura è corretta ora puoi lavorare!";
					case ZalriVia.AvailableLanguages.Korean: return "측정이 정확합니다. 작업 준비 완료.";
					case ZalriVia.AvailableLanguages.Turkish: return "dogru olcuyor ve calısmaya hazır.";
					case ZalriVia.AvailableLanguages.Danish: return "Måler nøjaktig og er klar til arbejde";
					case ZalriVia.AvailableLanguages.Czech: return "měření je kvalitní a je možné jej použít pro práci.";
					case ZalriVia.AvailableLanguages.Polish: return "jest gotowy do pracy.";
					default: return "is measuring accurately and is ready to work.";
				}
			}
		}

		/// <summary>
		/// Short success exclamation. Polish has no case here, so Polish users see the English
		/// "Congratulations!".
		/// </summary>
		public string Verify_Congratulations
		{
			get
		    {
			    // Each language returns a single word or short phrase. Most end with an
			    // exclamation mark, and the Korean text has a space before it.
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "Gratulerer!";
				    case ZalriVia.AvailableLanguages.Suomi: return "Onneksi olkoon!";
				    case ZalriVia.AvailableLanguages.Dutch: return "Gefeliciteerd!";
				    case ZalriVia.AvailableLanguages.French: return "Félicitations!";
				    case ZalriVia.AvailableLanguages.Swedish: return "Gratulerar!";
				    case ZalriVia.AvailableLanguages.Russian: return "Поздравления!";
				    case ZalriVia.AvailableLanguages.Espanol: return "¡Enhorabuena!";
				    case ZalriVia.AvailableLanguages.Deutsch: return "Gratulation!";
				    case ZalriVia.AvailableLanguages.Italian: return "congratulazioni!";
				    case ZalriVia.AvailableLanguages.Korean: return "성공하였습니다 !";
				    case ZalriVia.AvailableLanguages.Turkish: return "tebrikler";
				    case ZalriVia.AvailableLanguages.Danish: return "Gratulere";
				    case ZalriVia.AvailableLanguages.Czech: return "Gratulujeme!";
				    default: return "Congratulations!";
			    }
		    }
		}

		/// <summary>
		/// One-word label. Only Suomi, Czech, Korean and Russian have their own text. Every other
		/// language, Norwegian, Dutch and Deutsch among them, gets "Test" from the default.
		/// </summary>
		public string TroubleShoot_Test
		{
			get
		    {
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Suomi: return "Testi";
				    case ZalriVia.AvailableLanguages.Czech: return "Testovani";
				    case ZalriVia.AvailableLanguages.Korean: return "테스트";
				    case ZalriVia.AvailableLanguages.Russian: return "Тест";
				    default: return "Test";
			    }
		    }
		}

		/// <summary>
		/// Short label naming the third excavator. It is the shorter companion of the test three
		/// instruction above and uses fourteen languages besides English.
		/// </summary>
		public string TroubleShoot_ThirdExcavatorTest
		{
			get
		    {
			    // Labels mostly use an ordinal plus the word for excavator, such as "3.
			    // Grävmaskin" in Swedish or "Trzecia koparka" in Polish. The fallback is "3rd
			    // Excavator".
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "3. Gravemaskin";
				    case ZalriVia.AvailableLanguages.Suomi: return "Kolmas kaivinkone";
				    case ZalriVia.AvailableLanguages.Dutch: return "3e graafmachine";
				    case ZalriVia.AvailableLanguages.French: return "3e godet";
				    case ZalriVia.AvailableLanguages.Swedish: return "3. Grävmaskin";
				    case ZalriVia.AvailableLanguages.Russian: return "3-й экскаватор";
				    case ZalriVia.AvailableLanguages.Espanol: return "3er. Test excavadora";
				    case ZalriVia.AvailableLanguages.Deutsch: return "Bagger";
				    case ZalriVia.AvailableLanguages.Italian: return "terzo escavatore";
				    case ZalriVia.AvailableLanguages.Korean: return "세 번째 굴삭기";
				    case ZalriVia.AvailableLanguages.Turkish: return "3ncu ekskavator";
				    case ZalriVia.AvailableLanguages.Danish: return "3. Gravemaskine";
				    case ZalriVia.AvailableLanguages.Czech: return "3. bagr";
				    case ZalriVia.AvailableLanguages.Polish: return "Trzecia koparka";
				    default: return "3rd Excavator";
			    }
		    }
		}

		/// <summary>
		/// Heading for the troubleshooting section. It has the same fourteen-language coverage as
		/// the repeat-test instructions, so each of those languages sees a translated title.
		/// </summary>
		public string Troubleshoot_Troubleshoot
		{
			get
		    {
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "Feilsøking";
				    case ZalriVia.AvailableLanguages.Suomi: return "Ongelmatilanteet";
				    case ZalriVia.AvailableLanguages.Dutch: return "Probleemoplossing";
				    case ZalriVia.AvailableLanguages.French: return "Dépannage";
				    case ZalriVia.AvailableLanguages.Swedish: return "Felsökning";
				    case ZalriVia.AvailableLanguages.Russian: return "Поиск неисправностей";
				    case ZalriVia.AvailableLanguages.Espanol: return "Solución de problemas";
				    case ZalriVia.AvailableLanguages.Deutsch: return "Fehlersuche";
				    case ZalriVia.AvailableLanguages.Italian: return "risoluzione problemi";
				    case ZalriVia.AvailableLanguages.Korean: return "문제해결";
				    case ZalriVia.AvailableLanguages.Turkish: return "sorun giderme";
				    case ZalriVia.AvailableLanguages.Danish: return "Fejlsøgning";
				    case ZalriVia.AvailableLanguages.Czech: return "Problémy";
				    case ZalriVia.AvailableLanguages.Polish: return "Rozwiązywanie problemów";
				    default: return "Troubleshooting";
			    }
		    }
		}

		/// <summary>
		/// Progress text shown during an update. Only Norwegian, Dutch, Swedish and Polish are
		/// translated, and all other languages get "Updating...". Each translation ends with an
		/// ellipsis. The Dutch one has a space before it and four dots.
		/// </summary>
		public string Updating
		{
			get
		    {
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "Oppdaterer...";
				    case ZalriVia.AvailableLanguages.Dutch: return "Bezig met updaten ....";
				    case ZalriVia.AvailableLanguages.Swedish: return "Uppdaterande...";
				    case ZalriVia.AvailableLanguages.Polish: return "Aktualizacja...";
				    default: return "Updating...";
			    }
		    }
		}

		/// <summary>
		/// Yes or no question asking the user whether the shown result is correct. Each case wraps
		/// its return in a brace block. This changes nothing at run time: the block returns
		/// immediately, just as in the other getters.
		/// </summary>
		public string Verify_AreYouHappyWithAccuracy
		{
			get
		    {
			    // Fourteen languages besides English are listed. The default block returns "Is
			    // this correct?" for every other value.
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian: { return "Er dette rett?"; }
				    case ZalriVia.AvailableLanguages.Suomi: { return ". Onko tämä oikein?"; }
				    case ZalriVia.AvailableLanguages.Dutch: { return "Is dit juist?"; }
				    case ZalriVia.AvailableLanguages.French: { return "Est ce correct?"; }
				    case ZalriVia.AvailableLanguages.Swedish: { return "Är det rätt?"; }
				    case ZalriVia.AvailableLanguages.Russian: { return "Это верно?"; }
				    case ZalriVia.AvailableLanguages.Espanol: { return "¿Es correcto?."; }
				    case ZalriVia.AvailableLanguages.Deutsch: { return "Ist das richtig?"; }
				    case ZalriVia.AvailableLanguages.Italian: { return "è corretto?"; }
				    case ZalriVia.AvailableLanguages.Korean: { return "정확한가요?"; }
				    case ZalriVia.AvailableLanguages.Turkish: { return "bu dogrumu?"; }
				    case ZalriVia.AvailableLanguages.Danish: { return "Er dette rigtigt?"; }
				    case ZalriVia.AvailableLanguages.Czech: { return "Je to v pořádku?"; }
				    case ZalriVia.AvailableLanguages.Polish: { return "Czy poprawnie?"; }
				    default: { return "Is this correct?"; }
			    }
		    }
		}

		/// <summary>
		/// Instruction to position the bucket tip above a point on the ground. The text is the same
		/// kind of positioning prompt in every language, and fourteen languages besides English are
		/// covered.
		/// </summary>
		public string Verify_BackInCylinderDetailWindow
		{
			get
		    {
			    // Translations vary in detail. Some name the bucket tip and others only the
			    // bucket, but each describes placing the bucket relative to a point.
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "Skuffe over punkt på bakken";
				    case ZalriVia.AvailableLanguages.Suomi: return "Kauhan kärki pisteen yläpuolelle, joka on maassa";
				    case ZalriVia.AvailableLanguages.Dutch: return "Bakpunt boven het punt op de grond";
				    case ZalriVia.AvailableLanguages.French: return "L'extrémité du godet au dessus du point";
				    case ZalriVia.AvailableLanguages.Swedish: return "Skopan över en punkt på marken.";
				    case ZalriVia.AvailableLanguages.Russian: return "Край ковша над точкой на земле";
				    case ZalriVia.AvailableLanguages.Espanol: return "Punta de cazo sobre punto de terreno";
				    case ZalriVia.AvailableLanguages.Deutsch: return "Löffel über Punkt des Beckens";
				    case ZalriVia.AvailableLanguages.Italian: return "Punta della benna sopra al punto a terra";
				    case ZalriVia.AvailableLanguages.Korean: return "버켓 팁이 지면의 포인트 위에 오도록";
				    case ZalriVia.AvailableLanguages.Turkish: return "yerdeki nokta uzerınde kova ucu";
				    case ZalriVia.AvailableLanguages.Danish: return "Skovlen over punkt på  bakken";
				    case ZalriVia.AvailableLanguages.Czech: return "Špička lžice o bod na zemi";
				    case ZalriVia.AvailableLanguages.Polish: return "Ustaw łyżke w okolicy punktu";
				    default: return "Bucket tip above point on ground";
			    }
		    }
		}

		/// <summary>
		/// Question asking whether to update the firmware. Only eight languages besides English are
		/// translated: Norwegian, Dutch, French, Swedish, Russian, Italian, Turkish and Czech.
		/// Korean, Deutsch, Polish and the rest get the English question.
		/// </summary>
		public string Update_Firmware
		{
			get
		    {
			   // Unlike the properties above, no Suomi, Espanol or Danish case exists here, so
			   // those languages reach the default.
			   switch (SelectedLanguage)
			   {
				    case ZalriVia.AvailableLanguages.Norwegian: return "Vil du oppdatere firmware?";
				    case ZalriVia.AvailableLanguages.Dutch: return "Wilt u de firmware updaten?";
				    case ZalriVia.AvailableLanguages.French: return "Voulez-vous mettre à jour le firmware?";
				    case ZalriVia.AvailableLanguages.Swedish: return "Vill du uppdatera firmware?";
				    case ZalriVia.AvailableLanguages.Russian: return "Вы хотите обновить прошивку?";
				    case ZalriVia.AvailableLanguages.Italian: return "Vuoi aggiornare il firmware?";
				    case ZalriVia.AvailableLanguages.Turkish: return "Firmware güncellemek ister misiniz?";
				    case ZalriVia.AvailableLanguages.Czech: return "Chcete aktualizovat firmware?";
				    default: return "Do you want to update firmware?";
			    }
		    }
		}

	    /// <summary>
	    /// Confirmation warning shown before a firmware update. It asks the user to make sure every
	    /// sensor, including any bucket tilt sensor, is connected. Sensors left unconnected when
	    /// the update starts will need service before they can be used again. The text already
	    /// contains CRLF pairs (\r\n), so whatever displays it must honor embedded line breaks
	    /// instead of relying on its own wrapping.
	    /// </summary>
	    public string Update_Firmware_Warning
	    {
		    get
		    {
			    switch (SelectedLanguage)
			    {
					// The Norwegian text keeps the same structure as the English one: four warning
					// lines, an empty line made by a double CRLF, then the closing question.
					// Editing either version should keep the line breaks aligned so both lay out
					// the same way.
					case ZalriVia.AvailableLanguages.Norwegian: return "Pass på at alle sensorer er tilkoblet og fungerer,\r\ninkludert eventuell sensor for skuffetilt.\r\nSensorer som ikke er tilkoblet når firmwareoppdatering starter må sendes til leverandør\r\nfor oppdatering før de kan brukes igjen.\r\n\r\nVil du fortsette?";
					// English fallback for every language other than Norwegian, with the same
					// layout of four lines, a blank line and a question.
					default: return "Please make sure that all sensors are connected and operational\r\nbefore continuing, including the bucket tilt sensor, if there is one.\r\nSensors that are not connected before firmware update is started will\r\nrequire service before they can be used again.\r\n\r\nDo you want to continue?";
			    }
		    }
		}

		/// <summary>
		/// Notice that a new firmware update is available. Only Norwegian is translated, and every
		/// other language gets the English sentence.
		/// </summary>
		public string Update_FirmwareAvailable
		{
			get
		    {
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "Ny firmwareoppdatering tilgjengelig!";
				    default: return "New firmware update available!";
			    }
		    }
		}

		/// <summary>
		/// Notice for the combined case where both software and firmware updates exist. It is its
		/// own sentence rather than a joining of the two single-update notices, so its wording
		/// reads naturally. Only Norwegian is translated.
		/// </summary>
		public string Update_SoftwareAndFirmwareAvailable
		{
			get
		    {
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "Ny programvare- og firmwareoppdatering tilgjengelig!";
				    default: return "New software and firmware update available!";
			    }
		    }
		}

		/// <summary>
		/// Notice that a new software update is available, the third of the three availability
		/// messages. Like the firmware and combined notices, it has one Norwegian case and an
		/// English default, so adding a language means editing all three switches.
		/// </summary>
		public string Update_SoftwareAvailable
		{
			get
		    {
			    switch (SelectedLanguage)
			    {
				    case ZalriVia.AvailableLanguages.Norwegian:return "Ny programvareoppdatering tilgjengelig!";
				    default: return "New software update available!";
			    }
		    }
		}
	}
}
