/*
 * Supplies the text for the radio channel setup, excavator import and GNSS/GPS receiver screens in
 * the selected language. Each read-only property switches on the class's enumAvailableLanguages
 * value every time it is read and returns a string literal. Changing that value therefore changes
 * what the next read returns, with no refresh step. No property takes input or keeps state of its
 * own. A language without a matching case, or an enum value not named by any case, falls through
 * to the English text in the default branch. The radio and import properties name up to fourteen
 * languages, while the GNSS and GPS ones name only a few and leave the rest on English.
 */
namespace ZalriVia.LanguageTextStrings
{
internal partial class AllTextStrings
{
/// <summary>
/// Label text for the radio channel list. With enumAvailableLanguages set to Suomi, for example,
/// the Suomi case returns "Radiokanavat", while any value without a case here returns "Radio
/// channels".
/// </summary>
internal string Radio_RadioChannels
{
    // Only a getter is declared, so callers cannot assign the text. Every call recomputes it from
    // the current language, so nothing is cached that could go stale after a language change.
    get
    {
        // Norwegian, Danish and Swedish each have their own case even though all three return
        // "Radiokanaler". Editing one of them leaves the other two unchanged.
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Radiové kanály";
            case AvailableLanguages.Norwegian:
                return "Radiokanaler";
            case AvailableLanguages.Deutsch:
                return "Funkkanäle";
            case AvailableLanguages.Danish:
                return "Radiokanaler";
            case AvailableLanguages.Suomi:
                return "Radiokanavat";
            case AvailableLanguages.Swedish:
                return "Radiokanaler";
            case AvailableLanguages.Dutch:
                return "Radio kanalen";
            case AvailableLanguages.Espanol:
                return "Canales radio";
            case AvailableLanguages.French:
                return "Canals radio";
            case AvailableLanguages.Italian:
                return "Canali radio";
            case AvailableLanguages.Russian:
                return "Радио каналы";
            case AvailableLanguages.Turkish:
                return "radyo kanalı";
            case AvailableLanguages.Polish:
                return "Radio kanal";
            case AvailableLanguages.Korean:
                return "무선 채널";
            // Reached by any language without a case above and by any numeric enum value not named
            // by a case. Because every branch returns a literal, the property never returns null.
            default:
                return "Radio channels";
        }
    }
}
/// <summary>
/// Word for a single channel. Norwegian, Deutsch, Danish, Swedish and Polish all return "Kanal",
/// yet each keeps a separate case. Turkish returns the lower-case "kanal", so text built around
/// this value keeps that lower case in Turkish.
/// </summary>
internal string Radio_Channel
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Kanál";
            case AvailableLanguages.Norwegian:
                return "Kanal";
            case AvailableLanguages.Deutsch:
                return "Kanal";
            case AvailableLanguages.Danish:
                return "Kanal";
            case AvailableLanguages.Suomi:
                return "Kanava";
            case AvailableLanguages.Swedish:
                return "Kanal";
            case AvailableLanguages.Dutch:
                return "Kanaal";
            case AvailableLanguages.Espanol:
                return "Canal";
            case AvailableLanguages.French:
                return "Canal";
            case AvailableLanguages.Italian:
                return "Canale";
            case AvailableLanguages.Russian:
                return "Канал";
            case AvailableLanguages.Turkish:
                return "kanal";
            case AvailableLanguages.Polish:
                return "Kanal";
            case AvailableLanguages.Korean:
                return "채널";
            default:
                return "Channel";
        }
    }
}
/// <summary>
/// Danish has no case in this switch. With enumAvailableLanguages set to Danish, the default branch
/// returns the English "Last used", unlike the other radio properties, which all give Danish its
/// own text.
/// </summary>
internal string Radio_LastUsed
{
    get
    {
        // The cases appear in a different order from the neighbouring properties. Order has no
        // effect on the result, because each label is a distinct constant and C# rejects a
        // duplicate case label at compile time.
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Poslední použité";
            case AvailableLanguages.Norwegian:
                return "Sist brukt";
            case AvailableLanguages.Dutch:
                return "Laatst gebruikt";
            case AvailableLanguages.Espanol:
                return "Último usado";
            case AvailableLanguages.French:
                return "Utilisé en dernier";
            case AvailableLanguages.Italian:
                return "Ultimo usato";
            case AvailableLanguages.Russian:
                return "Последний использованный";
            case AvailableLanguages.Swedish:
                return "Senast använd";
            case AvailableLanguages.Turkish:
                return "son kullanım";
            case AvailableLanguages.Deutsch:
                return "Zuletzt verwendet";
            case AvailableLanguages.Polish:
                return "Ostatnio uzywany";
            case AvailableLanguages.Korean:
                return "마지막 사용";
            case AvailableLanguages.Suomi:
                return "Viimeksi käytetty";
            default:
                return "Last used";
        }
    }
}
/// <summary>
/// Message for sensors that are on different radio channels. Every listed language gets a complete
/// sentence that starts with its own word for error, so the value can be shown by itself.
/// </summary>
internal string Radio_ErrorDifferentFreq
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Chyba: Senzory s rozdílným radiovým kanálem.";
            case AvailableLanguages.Norwegian:
                return "Feil. Sensorer med forskjellig radiokanal.";
            case AvailableLanguages.Deutsch:
                return "Fehler. Sensoren mit verschiedenen Funkkanälen.";
            case AvailableLanguages.Danish:
                return "Fejl. Sensor med forskellige radiokanaler.";
            case AvailableLanguages.Suomi:
                return "Virhe. Anturit toisella radiokanavalla";
            case AvailableLanguages.Swedish:
                return "Fel! Sensorer med olika radiokanal.";
            case AvailableLanguages.Dutch:
                return "Fout. Sensoren met afwijkende radiokanalen.";
            case AvailableLanguages.Espanol:
                return "Error. Sensores con diferentes canales de radio.";
            case AvailableLanguages.French:
                return "Erreur. Capteurs avec differents canal radio.";
            case AvailableLanguages.Italian:
                return "Errore. Sensore con canale radio differente";
            case AvailableLanguages.Russian:
                return "Ошибка. Датчики с разными радио каналами.";
            case AvailableLanguages.Turkish:
                return "hata.farklı radyo kanallı sensor.";
            case AvailableLanguages.Polish:
                return "Error. Czujnik dziala na innym kanale";
            case AvailableLanguages.Korean:
                return "오류. 센서가 다른 무선 채널입니다.";
            default:
                return "Error. Sensors with different radio channels.";
        }
    }
}
/// <summary>
/// Confirmation text after a radio channel change succeeds. The Danish text carries a trailing
/// space, so code that compares, trims or measures the returned string sees one more character for
/// Danish than the visible words suggest.
/// </summary>
internal string Radio_RFchangeSuccessful
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Radiový kanál byl uspěšně změněn.";
            case AvailableLanguages.Norwegian:
                return "Bytte av radiokanal var vellykket.";
            case AvailableLanguages.Deutsch:
                return "Ändern des Funkkanals war erfolgreich.";
            case AvailableLanguages.Danish:
                return "Bytningen af radiokanalerne var vellykket. ";
            case AvailableLanguages.Suomi:
                return "Radiokanava vaihdettu onnistuneesti";
            case AvailableLanguages.Swedish:
                return "Byte av radiokanal slutförd.";
            case AvailableLanguages.Dutch:
                return "Radiokanaal succesvol gewijzigd.";
            case AvailableLanguages.Espanol:
                return "Canal de radio cambiado correctamente.";
            case AvailableLanguages.French:
                return "Changement du canal radio réussi.";
            case AvailableLanguages.Italian:
                return "Canale radio cambiato con successo.";
            case AvailableLanguages.Russian:
                return "Радио канал успешно изменен.";
            case AvailableLanguages.Turkish:
                return "radyo kanalı basarılı bir sekilde degisti.";
            case AvailableLanguages.Polish:
                return "Zmiana kanalu zakonczona sukcesem.";
            case AvailableLanguages.Korean:
                return "무선 채널 변경 성공.";
            default:
                return "Radio channel successfully changed.";
        }
    }
}
/// <summary>
/// Failure text for a channel change on the sensor. Most languages pair the failure with a request
/// to try again, but the Czech and Turkish texts state only the failure, so whether the user is
/// told to retry depends on the language.
/// </summary>
internal string Radio_RFchangeFailedTryAgain
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Radiový kanál na senzoru nebyl uspěšně změněn!";
            case AvailableLanguages.Norwegian:
                return "Fikk ikke til å bytte radiokanal på sensor.Vennligst prøv igjen.";
            case AvailableLanguages.Deutsch:
                return "Funkkanalwechsel war nicht erfolgreich. Bitte erneut versuchen.";
            case AvailableLanguages.Danish:
                return "Fik ikke byttet radiokanaler på sensor. Prøv venligst igen.";
            case AvailableLanguages.Suomi:
                return "Radiokanavan vaihto antureille epäonnistui. Kokeile uudelleen.";
            case AvailableLanguages.Swedish:
                return "Byte av radiokanal misslyckades. Prova igen.";
            case AvailableLanguages.Dutch:
                return "Fout bij wijzigen radiokanaal. Probeer nogmaals.";
            case AvailableLanguages.Espanol:
                return "Fallo al cambiar el canal de radio. Por favor inténtelo de nuevo.";
            case AvailableLanguages.French:
                return "Erreur lors du changement du canal radio.Essaye encore.";
            case AvailableLanguages.Italian:
                return "Fallito il cambio del canale radio. Riprova.";
            case AvailableLanguages.Russian:
                return "Ошибка изменения радио канала на датчике. Попробуйте снова.";
            case AvailableLanguages.Turkish:
                return "sensorde radyo kanalı degistirme basarısız.";
            case AvailableLanguages.Polish:
                return "Nieudalo sie zmienic kanalu.Sprobuj ponownie.";
            case AvailableLanguages.Korean:
                return "센서의 무선 채널 변경 실패. 다시 시도하세요.";
            default:
                return "Failed to change radio channel on sensor.Please try again.";
        }
    }
}
/// <summary>
/// Question asked before a channel change, phrased as a question in every listed language. The
/// Espanol text asks whether the user wants to change the channel rather than whether they are
/// sure.
/// </summary>
internal string Radio_AreYouSureYouWantToChangeRadioChannel
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Určite chcete změnit radiový kanál?";
            case AvailableLanguages.Norwegian:
                return "Er du sikker på at du vil bytte radiokanal?";
            case AvailableLanguages.Deutsch:
                return "Sind Sie sicher, das Sie den Funkkanal ändern wollen?";
            case AvailableLanguages.Danish:
                return "Er du sikker på at du vil bytte radiokanal?";
            case AvailableLanguages.Suomi:
                return "Oletko varma, että haluat vaihtaa radiokanavan?";
            case AvailableLanguages.Swedish:
                return "Är det säkert att du vill byta radiokanal?";
            case AvailableLanguages.Dutch:
                return "Weet u zeker dat u het radiokanaal wilt wijzigen?";
            case AvailableLanguages.Espanol:
                return "¿Desea cambiar el canal de radio?.";
            case AvailableLanguages.French:
                return "Etes vous sur de vouloir changer le canal radio?";
            case AvailableLanguages.Italian:
                return "Sei sicuro di voler cambiare il canale radio?";
            case AvailableLanguages.Russian:
                return "Уверены, что хотите изменить радио канал?";
            case AvailableLanguages.Turkish:
                return "radyo kanalı degistirmek istediginden eminmisin?";
            case AvailableLanguages.Polish:
                return "Jesteœ pewny ze chcesz zmienic kanal?";
            case AvailableLanguages.Korean:
                return "무선 채널을 변경 할 까요?";
            default:
                return "Are you sure you want to change radio channel?";
        }
    }
}
/// <summary>
/// Short status text for an accepted new channel. The Polish text says the frequency is OK rather
/// than the new channel, so the wording differs by language even though the property is the same.
/// </summary>
internal string Radio_RFisOK
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Nový kanál v pořádku";
            case AvailableLanguages.Norwegian:
                return "Ny kanal OK";
            case AvailableLanguages.Deutsch:
                return "Neuer Kanal OK";
            case AvailableLanguages.Danish:
                return "Ny kanal OK";
            case AvailableLanguages.Suomi:
                return "Uusi kanava OK";
            case AvailableLanguages.Swedish:
                return "Ny kanal OK";
            case AvailableLanguages.Dutch:
                return "Nieuw kanaal OK";
            case AvailableLanguages.Espanol:
                return "Nuevo canal OK";
            case AvailableLanguages.French:
                return "Nouveau canal OK";
            case AvailableLanguages.Italian:
                return "Nuovo canale OK";
            case AvailableLanguages.Russian:
                return "Новый канал ОК";
            case AvailableLanguages.Turkish:
                return "yeni kanal OK";
            case AvailableLanguages.Polish:
                return "Czestotliwosc OK";
            case AvailableLanguages.Korean:
                return "신규 채널 OK";
            default:
                return "New channel OK";
        }
    }
}
/// <summary>
/// Retry label. The Swedish, Espanol and Turkish texts end in a full stop while the others do not,
/// and the Italian text starts in lower case. This matters wherever the value is joined with other
/// text.
/// </summary>
internal string Radio_TryAgain
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Zkusit znovu";
            case AvailableLanguages.Norwegian:
                return "Prøv igjen";
            case AvailableLanguages.Deutsch:
                return "Nochmal versuchen";
            case AvailableLanguages.Danish:
                return "Prøv igen";
            case AvailableLanguages.Suomi:
                return "Kokeile uudelleen";
            case AvailableLanguages.Swedish:
                return "Försök på nytt.";
            case AvailableLanguages.Dutch:
                return "Probeer opnieuw";
            case AvailableLanguages.Espanol:
                return "Inténtelo de nuevo.";
            case AvailableLanguages.French:
                return "Essaye encore";
            case AvailableLanguages.Italian:
                return "riprova";
            case AvailableLanguages.Russian:
                return "Попробуйте снова";
            case AvailableLanguages.Turkish:
                return "yeniden dene.";
            case AvailableLanguages.Polish:
                return "Sprobuj ponownie";
            case AvailableLanguages.Korean:
                return "다시 시도";
            default:
                return "Try again";
        }
    }
}
/// <summary>
/// Error text when an excavator import from a USB drive fails. The Polish text says only that the
/// file import failed and leaves out the USB detail that the other languages give.
/// </summary>
internal string ExcavatorImport_Failed
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Chyba při importovaní bagru. Soubor na USB Flash je chybný.";
            case AvailableLanguages.Norwegian:
                return "Import av gravemaskin feilet. Filen på minnepennen er korrupt.";
            case AvailableLanguages.Deutsch:
                return "Import der Maschinendaten war nicht erfolgreich. Datei auf USB-Stick defekt.";
            case AvailableLanguages.Suomi:
                return "Kaivinkoneen tietojen tuonti epäonnistui. Tiedostot USB muistilla eivät ole oikein";
            case AvailableLanguages.Swedish:
                return "Import av grävmaskin felaktig. Filen på minnesstickan är defekt.";
            case AvailableLanguages.Danish:
                return "Import af gravemaskinen fejlede. Filen på USB pennen er defekt.";
            case AvailableLanguages.Dutch:
                return "Importeren graafmachine mislukt. Bestanden op USB-stick zijn niet geldig.";
            case AvailableLanguages.Espanol:
                return "Ha fallado la importación de excavadora. Ficheros en unidad USB no válidos.";
            case AvailableLanguages.French:
                return "Erreur Import de la pelle. Fichier sur la clef USB non valide.";
            case AvailableLanguages.Italian:
                return "Importazione fallita. Il file nell'USB non è valido";
            case AvailableLanguages.Russian:
                return "Ошибка импорта экскаватора. Файлы на USB-флешке не правильны.";
            case AvailableLanguages.Turkish:
                return "ekskavator importu basarısız. USB pen uzerındeki dosya gecersiz.";
            case AvailableLanguages.Polish:
                return "Import pliku nieudany";
            case AvailableLanguages.Korean:
                return "굴삭기 가져오기 실패. USB 메모리의 파일이 무효합니다.";
            default:
                return "Import of excavator failed. Files on USB pen not valid";
        }
    }
}
/// <summary>
/// Multi-sentence instruction for the case where an excavator with the imported name already
/// exists: rename the existing one or delete it, then import again. Most branches return a long
/// string, so the text is much longer than the short labels elsewhere in this class.
/// </summary>
internal string ImportExcavator_ExcavatorExists
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Czech:
                return "Bagr, který chcete importovat ma stejné jméno, změňte jméno nebo smažte nastavené jméno v programu.";
            case AvailableLanguages.Norwegian:
                return "En gravemaskin med det samme navnet som den du prøver å importere eksisterer allerede. Endre navnet på denne eller slett den hvis du fortsatt ønsker å importere gravemaskinen.";
            case AvailableLanguages.Deutsch:
                return "Ein Bagger mit gleichem Namen ist schon vorhanden. Den vorhandenen löschen oder einen anderen Namen eingeben.";
            case AvailableLanguages.Suomi:
                return "Kaivinkone jota yrität tuoda on jo järjestelmässä. Vaihda koneen nimi tai poista se järjestelmästä, jos viellä haluat tuoda tämän koneen järjestelmään. ";
            case AvailableLanguages.Swedish:
                return "En grävmaskin med samma namn som du vill importera finns redan. Byt namn eller radera den befintliga grävmaskinen innan du fortsätter.";
            case AvailableLanguages.Danish:
                return "En gravemaskine med samme navn som den du prøver at importere eksistere allerede. Ændre navnet på den eller slet den hvis du fortsat ønsker at importere gravemaskinen.";
            case AvailableLanguages.Dutch:
                return "Een graafmachine met dezelfde naam als degene die u probeert te importeren bestaat reeds. Verander de naam vd machine of verwijderen deze als u toch deze stick wilt importeren.";
            case AvailableLanguages.Espanol:
                return "Ya existe una excavadora con el mismo nombre de la que desea importar. Cámbiele el nombre o bórrela si desea importar la excavadora.";
            case AvailableLanguages.French:
                return "Une pelle avec le même nom que celui que vous essayez d'importer existe déjà. Changer le nom  ou supprimer le si vous voulez continuer à importer la pelle.";
            case AvailableLanguages.Italian:
                return "Il nome dell'escavatore che stai importando esiste già. Cambia il nome a quello che stai importando o cancella quello all'interno del display.";
            case AvailableLanguages.Russian:
                return "";
            case AvailableLanguages.Turkish:
                return "import etmeye calıstıgın ekskavator adı zaten mevcut. Bunu degistirmek istermisin yada ekskavatoru yinede import etmek istersen bunu sil?";
            case AvailableLanguages.Polish:
                return "Koparka o tej samej nazwie, jak ten który próbujesz importowaæ ju¿ istnieje. Zmien nazwe lub usun jeœli nadal chcesz importowaæ. ";
            case AvailableLanguages.Korean:
                return "불러오기 하는 굴삭기와 동일한 이름이 존재합니다. 불러오기를 하려면 이름을 변경하거나 삭제하세요.";
            default:
                return "An excavator with the same name as the one you are trying to import exists already. Change the name of this or delete it if you still want to import the excavator.";
        }
    }
}

/// <summary>
/// Label for which way the green lid of the GNSS unit faces. Only Norwegian and Dutch have their
/// own cases, so every other language gets the English default, including Czech, which has full
/// radio translations.
/// </summary>
internal string GNSS_GreenLidDirection
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "GNSS grønt lokk retning";
            case AvailableLanguages.Dutch:
                return "Groene logo zijde box";
            default:
                return "Green lid facing";
        }
    }
}
/// <summary>
/// Question form of the green lid label. It has exactly the same Norwegian, Dutch and English
/// coverage as GNSS_GreenLidDirection, so for any language the label and its question come out in
/// the same language.
/// </summary>
internal string GNSS_GreenLidDirectionQuestion
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "I hvilken retning står det grønne lokket?";
            case AvailableLanguages.Dutch:
                return "In welke richting wijst de groene zijde van de groene box?";
            default:
                return "In what direction is the green lid facing?";
        }
    }
}
/// <summary>
/// One of four direction words, with GNSS_Backward, GNSS_Down and GNSS_Up, that share the green lid
/// coverage. An orientation choice therefore never mixes languages: with Korean selected, for
/// example, all four return English.
/// </summary>
internal string GNSS_Forward
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Framover";
            case AvailableLanguages.Dutch:
                return "Voorwaarts";
            default:
                return "Forward";
        }
    }
}
/// <summary>
/// Pairs with GNSS_Forward. Like it, every language other than Norwegian and Dutch reaches the
/// default and returns "Backward".
/// </summary>
internal string GNSS_Backward
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Bakover";
            case AvailableLanguages.Dutch:
                return "Achterwaarts";
            default:
                return "Backward";
        }
    }
}
/// <summary>
/// Vertical counterpart of the forward and backward words, with the same three possible results:
/// Norwegian, Dutch or English.
/// </summary>
internal string GNSS_Down
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Nedover";
            case AvailableLanguages.Dutch:
                return "Omlaag";
            default:
                return "Down";
        }
    }
}
/// <summary>
/// Opposite of GNSS_Down. The identical case list means the two words always switch language
/// together.
/// </summary>
internal string GNSS_Up
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Opp";
            case AvailableLanguages.Dutch:
                return "Omhoog";
            default:
                return "Up";
        }
    }
}
/// <summary>
/// Label for which way the unit's connectors face, again with only Norwegian and Dutch translated
/// and English for everything else.
/// </summary>
internal string GNSS_ConnectorsDirection
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "GNSS retning konnektorer";
            case AvailableLanguages.Dutch:
                return "Connectorzijde box";
            default:
                return "GNSS connectors facing";
        }
    }
}
/// <summary>
/// Only the Dutch case returns a question here. The Norwegian case and the default return exactly
/// the same text as GNSS_ConnectorsDirection, so for those languages the label and the question
/// read alike.
/// </summary>
internal string GNSS_ConnectorsDirectionQuestion
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "GNSS retning konnektorer";
            case AvailableLanguages.Dutch:
                return "In welke richting wijzen de connectors van de groene box?";
            default:
                return "GNSS connectors facing";
        }
    }
}

/// <summary>
/// The Norwegian case and the default return the identical string. The result is therefore "P&amp;R
/// GNSS" whichever language is set.
/// </summary>
internal string GNSS_BuiltInSensor
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "P&R GNSS";
            default:
                return "P&R GNSS";
        }
    }
}
/// <summary>
/// The SIM texts name Norwegian, Deutsch and Swedish. Only Swedish differs from the default here,
/// because the Norwegian and Deutsch cases return the same English words.
/// </summary>
internal string GPS_EmbeddedSim
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Embedded SIM";
            case AvailableLanguages.Deutsch:
                return "Embedded SIM";
            case AvailableLanguages.Swedish:
                return "Inbyggt SIM";
            default:
                return "Embedded SIM";
        }
    }
}
/// <summary>
/// Norwegian and Swedish get their own words, while the Deutsch case returns the same "Removable
/// SIM" as the default.
/// </summary>
internal string GPS_ExternalSim
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Uttakbar SIM";
            case AvailableLanguages.Deutsch:
                return "Removable SIM";
            case AvailableLanguages.Swedish:
                return "Eget SIM";
            default:
                return "Removable SIM";
        }
    }
}
/// <summary>
/// Prompt before GNSS accuracy logging. In Norwegian, Deutsch and the default it ends with a
/// question asking whether to continue. The Swedish text has no closing question, so in Swedish the
/// user sees a statement rather than a yes-or-no question.
/// </summary>
internal string GNSS_SupportLogYesOrNo
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Har du problemer med nøyaktigheten på GNSSen kan du logge data her. En rapport vil etterpå automatisk bli sendt til ZalriVia Office og USB hvis det er forbindelse. Fortsett?";
            case AvailableLanguages.Deutsch:
                return "If you have problems with GNSS accuracy you will log data here. A report will be automatically sent to ZalriVia Office and USB if connected. Continue?";
            case AvailableLanguages.Swedish:
                return "Har du problem med noggrannheten för GNSS kan du logga data här. En rapport skickas automatiskt till ZalriViaOffice eller kan sparas på USB.";
            default:
                return "If you have problems with GNSS accuracy you will log data here. A report will be automatically sent to ZalriVia Office and USB if connected. Continue?";
        }
    }
}

/// <summary>
/// Message that the software must be updated to run the rover. Norwegian and Swedish are
/// translated, and the Deutsch case repeats the default English text.
/// </summary>
internal string GNSS_UpgradeZalriViaSoftwareNeeded
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "ZalriVia software må oppdateres for å kjøre rover";
            case AvailableLanguages.Deutsch:
                return "ZalriVia software needs to be updated to run rover";
            case AvailableLanguages.Swedish:
                return "ZalriVia programvara måste uppdateras för rover.";
            default:
                return "ZalriVia software needs to be updated to run rover";
        }
    }
}
/// <summary>
/// Six languages are named here: Norwegian, Deutsch, Swedish, Danish, Suomi and Dutch. Deutsch and
/// Danish return the same English text as the default, so only four languages get text that differs
/// from English.
/// </summary>
internal string GPS_ToFewCoordinatesWithRTKFix
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "For få koordinater med RTK fix";
            case AvailableLanguages.Deutsch:
                return "Too few coordinates with RTK fix";
            case AvailableLanguages.Swedish:
                return "För få koordinater med fixlösning";
            case AvailableLanguages.Danish:
                return "Too few coordinates with RTK fix";
            case AvailableLanguages.Suomi:
                return "Ei tarvittava määrä koordinaatteja RTK korjaus signaalilla";
            case AvailableLanguages.Dutch:
                return "Te weinig coordinaten met RTK-fix kwaliteit.";
            default:
                return "Too few coordinates with RTK fix";
        }
    }
}
/// <summary>
/// Word for continuing. It follows the same six-case layout, with Norwegian, Swedish, Suomi and
/// Dutch translated and Deutsch and Danish matching the default.
/// </summary>
internal string GPS_Continue
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Fortsett";
            case AvailableLanguages.Deutsch:
                return "Continue";
            case AvailableLanguages.Swedish:
                return "Fortsätt";
            case AvailableLanguages.Danish:
                return "Continue";
            case AvailableLanguages.Suomi:
                return "Jatka";
            case AvailableLanguages.Dutch:
                return "Doorgaan";
            default:
                return "Continue";
        }
    }
}
/// <summary>
/// Sentence fragment with no duration and no trailing space. Any time value shown with it has to be
/// added after the returned text with its own leading space, because the string ends directly after
/// its last word.
/// </summary>
internal string GPS_FirmwareUpgradeWillTakeAbout
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Firmwareoppdateringen vil ta omtrent";
            case AvailableLanguages.Deutsch:
                return "The firmware update will take about";
            case AvailableLanguages.Swedish:
                return "Firmwareuppdateringen tar cirka";
            case AvailableLanguages.Danish:
                return "The firmware update will take about";
            case AvailableLanguages.Suomi:
                return "Laiteohjelman päivitykseen kuluu noin";
            case AvailableLanguages.Dutch:
                return "De firmware updaten duurt ongeveer";
            default:
                return "The firmware update will take about";
        }
    }
}
/// <summary>
/// Complete status phrase with no closing punctuation in any branch, so, unlike the fragment above,
/// it reads correctly by itself.
/// </summary>
internal string GPS_NoNewFirmware
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Ingen ny firmware funnet";
            case AvailableLanguages.Deutsch:
                return "No new firmware found";
            case AvailableLanguages.Swedish:
                return "Ingen ny firmware hittades";
            case AvailableLanguages.Danish:
                return "No new firmware found";
            case AvailableLanguages.Suomi:
                return "Laiteohjelmistoa ei löytynyt";
            case AvailableLanguages.Dutch:
                return "Geen nieuwe firmware gevonden";
            default:
                return "No new firmware found";
        }
    }
}
/// <summary>
/// Status word for firmware programming. The Dutch text starts in lower case while the other
/// branches are capitalised, which shows if the value starts a line.
/// </summary>
internal string GPS_Programming
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Programmerer";
            case AvailableLanguages.Deutsch:
                return "Programming";
            case AvailableLanguages.Swedish:
                return "Programering";
            case AvailableLanguages.Danish:
                return "Programming";
            case AvailableLanguages.Suomi:
                return "Ohjelmoi";
            case AvailableLanguages.Dutch:
                return "programmeren";
            default:
                return "Programming";
        }
    }
}
/// <summary>
/// Warning text that is a complete imperative sentence ending in an exclamation mark in every
/// branch, so it needs no added punctuation.
/// </summary>
internal string GPSDoNotTurnSystemOff
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Skru ikke av systemet!!";
            case AvailableLanguages.Deutsch:
                return "Do not turn system off!!";
            case AvailableLanguages.Swedish:
                return "Stäng INTE av systemet!!";
            case AvailableLanguages.Danish:
                return "Do not turn system off!!";
            case AvailableLanguages.Suomi:
                return "Älä sammuta järjestelmää!";
            case AvailableLanguages.Dutch:
                return "Systeem NIET uitzetten!!";
            default:
                return "Do not turn system off!!";
        }
    }
}
/// <summary>
/// Status word for restarting. The Deutsch, Danish and default branches hold three separate copies
/// of one literal spelling, so changing the English text means editing all three returns.
/// </summary>
internal string GPS_Rebooting
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Starter på nytt";
            case AvailableLanguages.Deutsch:
                return "Reebooting";
            case AvailableLanguages.Swedish:
                return "Återstartar";
            case AvailableLanguages.Danish:
                return "Reebooting";
            case AvailableLanguages.Suomi:
                return "Käynnistää uudelleen";
            case AvailableLanguages.Dutch:
                return "Herstarten bezig";
            default:
                return "Reebooting";
        }
    }
}
/// <summary>
/// In English, Norwegian, Deutsch, Danish, Swedish and Dutch the text ends in a word for "to" with
/// no trailing space, so any target name joined to it needs its own leading space. The Suomi text
/// has no such trailing word.
/// </summary>
internal string GPS_Transfering
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Overfører filer til";
            case AvailableLanguages.Deutsch:
                return "Transfering file to";
            case AvailableLanguages.Swedish:
                return "Överför fil till";
            case AvailableLanguages.Danish:
                return "Transfering file to";
            case AvailableLanguages.Suomi:
                return "Siirtää tiedostoa";
            case AvailableLanguages.Dutch:
                return "Versturen van bestand naar";
            default:
                return "Transfering file to";
        }
    }
}
/// <summary>
/// Label for the correction radio signal. The Dutch text has a trailing space, so its returned
/// length is one more than its visible words.
/// </summary>
internal string GPS_ReceiveErrorCorrection
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Feilrettende radiosignal";
            case AvailableLanguages.Deutsch:
                return "Error correcting radio signal";
            case AvailableLanguages.Swedish:
                return "Felkorrigering i radiobas";
            case AvailableLanguages.Danish:
                return "Error correcting radio signal";
            case AvailableLanguages.Suomi:
                return "Virhe tuki-aseman signaalin vastaanotossa";
            case AvailableLanguages.Dutch:
                return "Fout correctiesignaal van basisstation ";
            default:
                return "Error correcting radio signal";
        }
    }
}
/// <summary>
/// Label using the same six-case layout as the GPS texts above, with Deutsch and Danish repeating
/// the English default.
/// </summary>
internal string GPS_ProcessorLoad
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Prosessorlast";
            case AvailableLanguages.Deutsch:
                return "Processor load";
            case AvailableLanguages.Swedish:
                return "Processorbelastning";
            case AvailableLanguages.Danish:
                return "Processor load";
            case AvailableLanguages.Suomi:
                return "Prosessorin käyttöaste";
            case AvailableLanguages.Dutch:
                return "Processor belasting";
            default:
                return "Processor load";
        }
    }
}
/// <summary>
/// Here the Dutch case also returns the English "Up time". Only Norwegian, Swedish and Suomi get
/// translated text, and four of the seven branches return the same literal.
/// </summary>
internal string GPS_UpTime
{
    get
    {
        switch (enumAvailableLanguages)
        {
            case AvailableLanguages.Norwegian:
                return "Oppetid";
            case AvailableLanguages.Deutsch:
                return "Up time";
            case AvailableLanguages.Swedish:
                return "Upp tid";
            case AvailableLanguages.Danish:
                return "Up time";
            case AvailableLanguages.Suomi:
                return "Käyttöaika";
            case AvailableLanguages.Dutch:
                return "Up time";
            default:
                return "Up time";
        }
    }
}
}
}
