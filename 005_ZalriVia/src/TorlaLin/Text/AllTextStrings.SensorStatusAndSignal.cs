/*
 * Supplies the sensor screens' user-facing texts in whichever language SelectedLanguage currently
 * holds. Each property is a read-only getter that reads SelectedLanguage at the moment it is
 * accessed and returns a fixed string literal, so a language change shows on the next read and
 * there is no cached copy to refresh. Most getters use a switch whose default branch returns the
 * English wording, so any language without its own case label falls back to English. Two getters
 * test only for Norwegian and return English for everything else. One text holds composite-format
 * placeholders, and two others are sentence fragments that read as a whole only when placed
 * together.
 */
using System;
using System.Linq;
using ZalriVia;

namespace TorlaLin.Text
{
  public partial class AllTextStrings
  {

    /// <summary>
    /// The default label sits in the middle of the case list. C# matches case labels regardless of
    /// the order they are written in, so default runs only when no listed language matches, and
    /// moving it would change nothing.
    /// </summary>
    public String Sensor_Status
    {
      get
      {
        // SelectedLanguage is read once per access and the matching branch returns at once.
        // Nothing is stored on the instance, so two reads made before and after a language change
        // can return different texts.
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Status";
          // The default branch is also what lets the getter compile: every path out of the switch
          // must return a string, and the enum could hold a value with no case of its own.
          default:
            return "Status";
          case AvailableLanguages.Deutsch:
          // Deutsch and English are stacked labels on one return, so both yield the same word.
          // Norwegian, Danish, Dutch, Polish and Swedish return the identical text through their
          // own separate branches.
          case AvailableLanguages.English:
            return "Status";
          case AvailableLanguages.Espanol:
            return "Estado";
          case AvailableLanguages.Turkish:
            return "Durum";
          case AvailableLanguages.Czech:
            return "Stav";
          case AvailableLanguages.Danish:
            return "Status";
          case AvailableLanguages.French:
            return "Etat";
          case AvailableLanguages.Dutch:
            return "Status";
          case AvailableLanguages.Italian:
            return "Stato";
          case AvailableLanguages.Korean:
            return "상태";
          case AvailableLanguages.Polish:
            return "Status";
          case AvailableLanguages.Russian:
            return "Статус";
          case AvailableLanguages.Suomi:
            return "Tila";
          case AvailableLanguages.Swedish:
            return "Status";
        }
      }
    }
    /// <summary>
    /// Returns only the opening noun phrase of a message; the next property supplies the rest.
    /// Neither string is a complete sentence alone. For English the pair reads "Serial number" and
    /// "must be at least 7 characters".
    /// </summary>
    public String Sensor_SerialNumberMustBe16CharFirstPart
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Serienummeret";
          // Default and English return the same literal here, so removing the English case would
          // leave the English output unchanged.
          default:
            return "Serial number";
          case AvailableLanguages.Deutsch:
            return "Seriennummer";
          case AvailableLanguages.English:
            return "Serial number";
          case AvailableLanguages.Espanol:
            return "Número de serie";
          case AvailableLanguages.Turkish:
            return "Seri no";
          case AvailableLanguages.Czech:
            return "Seriové čislo";
          case AvailableLanguages.Danish:
            return "Serienummer";
          case AvailableLanguages.French:
            return "Numéro de série";
          case AvailableLanguages.Dutch:
            return "Serienummer (SN)";
          case AvailableLanguages.Italian:
            return "Número di serie";
          case AvailableLanguages.Korean:
            return "시리얼 번호는";
          case AvailableLanguages.Polish:
            return "Serial number";
          case AvailableLanguages.Russian:
            return "Серийный номер";
          case AvailableLanguages.Suomi:
            return "Sarjanumero";
          case AvailableLanguages.Swedish:
            return "Serienumret";
        }
      }
    }

    /// <summary>
    /// Returns the trailing predicate that completes the fragment from the previous property.
    /// Neither fragment begins or ends with a space, so whoever joins them has to insert the
    /// separator. For example, "Serial number" + " " + "must be at least 7 characters" gives the
    /// full English sentence.
    /// </summary>
    public String Sensor_SerialNumberMustBe16CharSecondPart
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "må være minimum 7 tegn";
          // The count 7 is literal text inside every translation. A different minimum therefore
          // has to be edited in each branch by hand, because nothing here reads the number from a
          // setting or a parameter.
          default:
            return "must be at least 7 characters";
          case AvailableLanguages.Deutsch:
            return "muss mindestens 7 Zeichen haben";
          case AvailableLanguages.English:
            return "must be at least 7 characters";
          case AvailableLanguages.Espanol:
            return "debe constar de al menos 7 caractéres";
          case AvailableLanguages.Turkish:
            return "En az 7 haneli olmali";
          case AvailableLanguages.Czech:
            return "musí být alespoň 7 znaků";
          case AvailableLanguages.Danish:
            return "Skal være minium 7 tegn";
          case AvailableLanguages.French:
            return "doit être les 7 derniers caractéres";
          case AvailableLanguages.Dutch:
            return "moet uit tenminste 7 cijfers bestaan";
          case AvailableLanguages.Italian:
            return "Lungh minore di 7 caratteri";
          case AvailableLanguages.Korean:
            return "최소 7자리입니다";
          case AvailableLanguages.Polish:
            return "musi zawieraæ conajmniej 7 znaków";
          case AvailableLanguages.Russian:
            return "минимум 7 символов";
          case AvailableLanguages.Suomi:
            return "vähintään 7 merkkiä";
          case AvailableLanguages.Swedish:
            return "ska vara minst 7 siffror";
        }
      }
    }

    /// <summary>
    /// Begins a group of four calibration prompts that differ only in which part they name and the
    /// position they ask for. All four use the same switch layout, so a new language needs a case
    /// in each of them, or that language falls back to the English default in the ones that lack
    /// it.
    /// </summary>
    public String Sensor_TellToCalibrateBoomText
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Legg bommen i vater";
          default:
            return "Set the boom horizontal";
          case AvailableLanguages.Deutsch:
            return "Ausleger waagerecht stellen";
          case AvailableLanguages.English:
            return "Set the boom horizontal";
          case AvailableLanguages.Espanol:
            return "Poner horizontal la pluma.";
          case AvailableLanguages.Turkish:
            return "yatay bomu ayarlayın";
          case AvailableLanguages.Czech:
            return "Nastav rameno do vodorovné polohy";
          case AvailableLanguages.Danish:
            return "sæt bommen i vater";
          case AvailableLanguages.French:
            return "Validez la fléche horizontale";
          case AvailableLanguages.Dutch:
            return "Zet giek horizontaal waterpas (pen-pen)";
          case AvailableLanguages.Italian:
            return "Setta il boom orizzontale";
          case AvailableLanguages.Korean:
            return "붐을 수평으로 유지";
          case AvailableLanguages.Polish:
            return "Ustaw wysiêgnik poziomo";
          case AvailableLanguages.Russian:
            return "Задать горизонт стрелы";
          case AvailableLanguages.Suomi:
            return "Aseta pääpuomi vaakasuoraan";
          case AvailableLanguages.Swedish:
            return "Placera bomen i våg";
        }
      }
    }

    /// <summary>
    /// Unlike the horizontal prompts around it, this one asks for a vertical position. The English
    /// text, for example, is "Set the arm vertical".
    /// </summary>
    public String Sensor_TellToCalibrateArmText
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Sett stikka i lodd";
          default:
            return "Set the arm vertical";
          case AvailableLanguages.Deutsch:
            return "Stiel senkrecht stellen";
          case AvailableLanguages.English:
            return "Set the arm vertical";
          case AvailableLanguages.Espanol:
            return "Poner vertical el brazo.";
          case AvailableLanguages.Turkish:
            return "dikey kolu ayarla";
          case AvailableLanguages.Czech:
            return "Nastav nasadu do svislé polohy";
          case AvailableLanguages.Danish:
            return "Sæt gravearmen i lod";
          case AvailableLanguages.French:
            return "Validez le bras vertical";
          case AvailableLanguages.Dutch:
            return "Zet lepelsteel verticaal waterpas (pen-pen)";
          case AvailableLanguages.Italian:
            return "Setta lo stick verticale";
          case AvailableLanguages.Korean:
            return "스틱을 연직으로 유지";
          case AvailableLanguages.Polish:
            return "Ustaw ramiê pionowo";
          case AvailableLanguages.Russian:
            return "Задать вертикаль рукояти";
          case AvailableLanguages.Suomi:
            return "Aseta kaivuupuomi pystysuoraan";
          case AvailableLanguages.Swedish:
            return "Placera stickan i lod";
        }
      }
    }

    /// <summary>
    /// Punctuation varies by branch: the Deutsch, Espanol and Danish texts end with a full stop,
    /// while the English default has none. Callers get each string exactly as written, with no
    /// trimming or normalising.
    /// </summary>
    public String Sensor_TellToCalibrateBucketText
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Sett kontrollarmen i vater";
          default:
            return "Set the control arm horizontal";
          case AvailableLanguages.Deutsch:
            return "Kontrollarm waagerecht stellen.";
          case AvailableLanguages.English:
            return "Set the control arm horizontal";
          case AvailableLanguages.Espanol:
            return "Poner horizontal el control/brazo.";
          case AvailableLanguages.Turkish:
            return "yatay kontrol kolu ayarı";
          case AvailableLanguages.Czech:
            return "Nastav kost do vodorovné polohy";
          case AvailableLanguages.Danish:
            return "Sæt gravearmsled i vater.";
          case AvailableLanguages.French:
            return "Validez le bras de controle horizontal";
          case AvailableLanguages.Dutch:
            return "Zet tuimelstuk horizontaal waterpas (pen-pen)";
          case AvailableLanguages.Italian:
            return "Setta il leveraggio orizzontale";
          case AvailableLanguages.Korean:
            return "관절식 스틱을 수평으로 유지";
          case AvailableLanguages.Polish:
            return "Ustaw control arm poziomo";
          case AvailableLanguages.Russian:
            return "Задать горизонт телескоп. рукояти";
          case AvailableLanguages.Suomi:
            return "Aseta välilevy vaakasuoraan";
          case AvailableLanguages.Swedish:
            return "Placera kontrollänken i våg";
        }
      }
    }

    /// <summary>
    /// Here the English and default texts both end with a full stop. A caller that appends its own
    /// punctuation would show two full stops for those languages.
    /// </summary>
    public String Sensor_TellToCalibrateArticBoomText
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Legg den delte bommen i vater.";
          default:
            return "Set the artic boom horizontal.";
          case AvailableLanguages.Deutsch:
            return "Verstellausleger waagerecht stellen.";
          case AvailableLanguages.English:
            return "Set the artic boom horizontal.";
          case AvailableLanguages.Espanol:
            return "Poner horizontal la pluma articulada.";
          case AvailableLanguages.Turkish:
            return "yatay ilave bomu ayarlayın";
          case AvailableLanguages.Czech:
            return "Nastav pomocné rameno do vodorovné polohy";
          case AvailableLanguages.Danish:
            return "sæt den delte bom i vater.";
          case AvailableLanguages.French:
            return "Validez la fléche articulée horizontale";
          case AvailableLanguages.Dutch:
            return "Zet knikgiek horizontaal waterpas (pen-pen)";
          case AvailableLanguages.Italian:
            return "Setta  l' artic boom orizzontale";
          case AvailableLanguages.Korean:
            return "관절식 붐을 수평으로 유지.";
          case AvailableLanguages.Polish:
            return "Ustaw dodatkowy wysiêgnik poziomo.";
          case AvailableLanguages.Russian:
            return "Задать горизонт сочлененной стрелы.";
          case AvailableLanguages.Suomi:
            return "Aseta taipuva pääpuomi vaakasuoraan";
          case AvailableLanguages.Swedish:
            return "Placera den delade bomen i våg";
        }
      }
    }

    /// <summary>
    /// Only Norwegian has its own wording. Every other value gets the English text, including the
    /// languages that have branches in the switch-based properties.
    /// </summary>
    public String Sensor_StoppedResponding
    {
      get
      {
        if (this.SelectedLanguage == AvailableLanguages.Norwegian)
          return "{0} med serienummer {1} har sluttet å sende data.\nEr sensoren frakoblet?";
        // {0} and {1} are composite-format slots, so the text needs two arguments from
        // string.Format or a similar call. For example, formatting it with "Boom" and "1234567"
        // gives "Boom with serial number 1234567 has stopped transmitting data." and then, after a
        // line break, the question. Shown unformatted, the braces appear literally. The \n escape
        // puts that line break inside the string itself.
        return "{0} with serial number {1} has stopped transmitting data.\nIs the sensor disconnected?";
      }
    }

    /// <summary>
    /// Has one branch for each of the fifteen languages listed in the switch. Default repeats the
    /// English text, so an unlisted value still gets readable text rather than an empty string.
    /// </summary>
    public String Sensor_StartUpVerification
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Kontrollerer forbindelsen til sensorene.";
          default:
            return "Checking sensor connection.";
          case AvailableLanguages.Deutsch:
            return "Verbindung zu Sensoren wird kontrolliert.";
          case AvailableLanguages.English:
            return "Checking sensor connection.";
          case AvailableLanguages.Espanol:
            return "Comprobando conexión con sensores.";
          case AvailableLanguages.Turkish:
            return "Sensör baglantisi kontrol ediliyor.";
          case AvailableLanguages.Czech:
            return "Kontrola spojení se senzory";
          case AvailableLanguages.Danish:
            return "Kontrolere forbindelsen til sensor";
          case AvailableLanguages.French:
            return "Test de la liaison des capteurs";
          case AvailableLanguages.Dutch:
            return "Controleren vd sensorverbinding.";
          case AvailableLanguages.Italian:
            return "Controllo conn. con il sensore.";
          case AvailableLanguages.Korean:
            return "센서 연결 체크.";
          case AvailableLanguages.Polish:
            return "Sprawdzenie czujników OK.";
          case AvailableLanguages.Russian:
            return "Проверка соединения датчика.";
          case AvailableLanguages.Suomi:
            return "Tarkastaa anturiyhteyttä.";
          case AvailableLanguages.Swedish:
            return "Kontrollerar förbindelsen med sensorerna.";
        }
      }
    }

    /// <summary>
    /// Only Norwegian, Dutch, Suomi and Swedish have cases here. Every other language, English and
    /// Deutsch included, goes through to the English default.
    /// </summary>
    public String Sensor_Stability
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Stabilitet";
          // Default is again placed between cases, and this has no effect on matching. Suomi and
          // Swedish below it are still selected normally.
          case AvailableLanguages.Dutch:
            return "Stabiliteit";
          default:
            return "Stability";
          case AvailableLanguages.Suomi:
            return "Tasapaino";
          case AvailableLanguages.Swedish:
            return "Stabilitet";
        }
      }
    }

    /// <summary>
    /// Has a branch for each of the same fifteen languages, plus a default that repeats the English
    /// text.
    /// </summary>
    public String Sensor_StartCompassTest
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Start kompass-test";
          default:
            return "Start compass-test";
          case AvailableLanguages.Deutsch:
            return "Start kompasstest";
          case AvailableLanguages.English:
            return "Start compass-test";
          case AvailableLanguages.Espanol:
            return "Iniciar test de brújula";
          case AvailableLanguages.Turkish:
            return "pusula testini baslat.";
          case AvailableLanguages.Czech:
            return "Začátek testu kompasu";
          case AvailableLanguages.Danish:
            return "Start kompas-test";
          case AvailableLanguages.French:
            return "Début du test du compas";
          case AvailableLanguages.Dutch:
            return "Start de kompas-test";
          case AvailableLanguages.Italian:
            return "Inizio test della bussola";
          case AvailableLanguages.Korean:
            return "컴파스-테스트 시작";
          case AvailableLanguages.Polish:
            return "Start testu kompasu";
          case AvailableLanguages.Russian:
            return "Начать тест компаса";
          case AvailableLanguages.Suomi:
            return "Aloita kompassin testaus";
          case AvailableLanguages.Swedish:
            return "Starta kompasstest";
        }
      }
    }

    /// <summary>
    /// Danish has no case in this switch, so Danish output is the English default even though
    /// Danish has its own text in most neighbouring properties.
    /// </summary>
    public String Sensor_SetAveraging
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Målinger å snitte fra";
          default:
            return "Measurements to average from";
          case AvailableLanguages.Deutsch:
            return "Messungen zur Berechnung des Mittelwertes";
          case AvailableLanguages.English:
            return "Measurements to average from";
          case AvailableLanguages.Espanol:
            return "Lecturas a promediar";
          case AvailableLanguages.Turkish:
            return "dan ortalama olcumler";
          case AvailableLanguages.Czech:
            return "Měřeni průmeru z";
          case AvailableLanguages.French:
            return "Mesure moyenne de";
          case AvailableLanguages.Dutch:
            return "Aantal middelingen";
          case AvailableLanguages.Italian:
            return "Misurazione media da";
          case AvailableLanguages.Korean:
            return "평균값으로 측정";
          case AvailableLanguages.Polish:
            return "Pomiary do œredniej z";
          case AvailableLanguages.Russian:
            return "Измерения для усреднения от";
          case AvailableLanguages.Suomi:
            return "Mitta arvot keskiarvosta";
          case AvailableLanguages.Swedish:
            return "Mätningar och medelvärde från";
        }
      }
    }

    /// <summary>
    /// Danish is again missing, so Danish output here is the English "Average".
    /// </summary>
    public String Sensor_SetAverage
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Gjennomsnitt";
          default:
            return "Average";
          case AvailableLanguages.Deutsch:
            return "Mittelwert";
          case AvailableLanguages.English:
            return "Average";
          case AvailableLanguages.Espanol:
            return "Promedio";
          case AvailableLanguages.Turkish:
            return "Ortalama";
          case AvailableLanguages.Czech:
            return "Průměr";
          case AvailableLanguages.French:
            return "Moyenne";
          case AvailableLanguages.Dutch:
            return "Gemiddelde";
          case AvailableLanguages.Italian:
            return "Media";
          case AvailableLanguages.Korean:
            return "평균";
          case AvailableLanguages.Polish:
            return "Œrednia";
          case AvailableLanguages.Russian:
            return "Усреднение";
          case AvailableLanguages.Suomi:
            return "Keskiarvo";
          case AvailableLanguages.Swedish:
            return "Medelvärde";
        }
      }
    }

    /// <summary>
    /// Has the full set of fifteen language cases. The English text and the default are the same
    /// literal.
    /// </summary>
    public String Sensor_SleepMode
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Spar batteri vindu";
          default:
            return "Save battery power mode";
          case AvailableLanguages.Deutsch:
            return "Fenster Batterie sparen";
          case AvailableLanguages.English:
            return "Save battery power mode";
          case AvailableLanguages.Espanol:
            return "Modo ahorro de energía";
          case AvailableLanguages.Turkish:
            return "batarya guc modunu kaydet";
          case AvailableLanguages.Czech:
            return "Mod nastavení napajení";
          case AvailableLanguages.Danish:
            return "Spare batteri vindue";
          case AvailableLanguages.French:
            return "Mode d'économie de la batteire";
          case AvailableLanguages.Dutch:
            return "Batterij spaarstand (slaapstand)";
          case AvailableLanguages.Italian:
            return "modalità risparmio energia";
          case AvailableLanguages.Korean:
            return "배터리 전원 절약 모드";
          case AvailableLanguages.Polish:
            return "Tryb oszczêdzania energii baterii";
          case AvailableLanguages.Russian:
            return "Сохранить режим питания от батареи";
          case AvailableLanguages.Suomi:
            return "Tallenna akkujen säästötila";
          case AvailableLanguages.Swedish:
            return "Batterisparläge";
        }
      }
    }

    /// <summary>
    /// Has the full set of fifteen language cases. Each branch returns a label only; no measured
    /// value is formatted into it.
    /// </summary>
    public String Sensor_SignalStrength
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Signalstyrke";
          default:
            return "Signal strength";
          case AvailableLanguages.Deutsch:
            return "Signalstärke";
          case AvailableLanguages.English:
            return "Signal strength";
          case AvailableLanguages.Espanol:
            return "Potencia señal";
          case AvailableLanguages.Turkish:
            return "Sinyal gücü";
          case AvailableLanguages.Czech:
            return "Sila signálu";
          case AvailableLanguages.Danish:
            return "Signalstyrke";
          case AvailableLanguages.French:
            return "Qualité du signal";
          case AvailableLanguages.Dutch:
            return "Signaalsterkte";
          case AvailableLanguages.Italian:
            return "Potenza segnale";
          case AvailableLanguages.Korean:
            return "신호 강도";
          case AvailableLanguages.Polish:
            return "Si³a sygna³u";
          case AvailableLanguages.Russian:
            return "Сигнал устойчив";
          case AvailableLanguages.Suomi:
            return "Signaalin voimakkuus";
          case AvailableLanguages.Swedish:
            return "Signalstyrka";
        }
      }
    }

    /// <summary>
    /// Only six languages have cases, and English is not one of them.
    /// </summary>
    public String Sensor_SmartAtt
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Smart algoritme";
          // English output comes solely from this default branch. Editing it changes the English
          // text and the text of every unlisted language at once.
          default:
            return "Smart algorithm";
          case AvailableLanguages.Deutsch:
            return "Intelligenter Algorithmus";
          case AvailableLanguages.Espanol:
            return "Algoritmo inteligente";
          case AvailableLanguages.Dutch:
            return "Slim";
          case AvailableLanguages.Suomi:
            return "Algoritmi";
          case AvailableLanguages.Swedish:
            return "Smart algoritm";
        }
      }
    }

    /// <summary>
    /// Covers the same languages as the previous property plus Polish. English again relies only on
    /// the default branch.
    /// </summary>
    public String Sensor_SmartAttWithImpact
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Smart algoritme med filter";
          // Changing this default changes English and every language without a case together, just
          // as with the previous property.
          default:
            return "Smart algorithm with impact filter";
          case AvailableLanguages.Deutsch:
            return "Intelligenter Algorithmus mit Stoßkompensation";
          case AvailableLanguages.Espanol:
            return "Algoritmo inteligente+filtro impactos";
          case AvailableLanguages.Dutch:
            return "Slim met schokfilter";
          case AvailableLanguages.Polish:
            return "Inteligentny algorytm";
          case AvailableLanguages.Suomi:
            return "Iskun suodatettu algoritmi";
          case AvailableLanguages.Swedish:
            return "Smart algoritm med filter";
        }
      }
    }

    /// <summary>
    /// Has the full set of fifteen language cases, with the default repeating the English wording.
    /// </summary>
    public String Sensor_Sideways
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Norwegian:
            return "Sideveis";
          default:
            return "Sideways";
          case AvailableLanguages.Deutsch:
            return "Quer";
          case AvailableLanguages.English:
            return "Sideways";
          case AvailableLanguages.Espanol:
            return "H.laterales";
          case AvailableLanguages.Turkish:
            return "yanyollar";
          case AvailableLanguages.Czech:
            return "Bokem";
          case AvailableLanguages.Danish:
            return "Sidevejs";
          case AvailableLanguages.French:
            return "Latéral";
          case AvailableLanguages.Dutch:
            return "Zijwaarts";
          case AvailableLanguages.Italian:
            return "Laterale";
          case AvailableLanguages.Korean:
            return "좌/우 방향";
          case AvailableLanguages.Polish:
            return "Bok";
          case AvailableLanguages.Russian:
            return "Со стороны";
          case AvailableLanguages.Suomi:
            return "Sivuttain";
          case AvailableLanguages.Swedish:
            return "Sidled";
        }
      }
    }

    /// <summary>
    /// Same Norwegian-or-English test as the stopped-responding text. Every other selected language
    /// receives the English sentence.
    /// </summary>
    public String Sensor_SettingsUnavailable
    {
      get
      {
        if (this.SelectedLanguage == AvailableLanguages.Norwegian)
          return "Utilgjengelig for sensorer med gyroskop.";
        return "Unavailable when using sensors with gyroscope.";
      }
    }

    /// <summary>
    /// Only Dutch, Norwegian and Swedish have cases; English and all other languages share the
    /// default.
    /// </summary>
    public String Sensor_SingleTurn
    {
      get
      {
        switch (this.SelectedLanguage)
        {
          case AvailableLanguages.Dutch:
            return "Enkele draai";
          case AvailableLanguages.Norwegian:
            return "Enkelt rotasjon";
          case AvailableLanguages.Swedish:
            return "Singel rotation";
          // Here default is the last label, unlike in the other switches. Because case order does
          // not matter in C#, the result is the same either way.
          default:
            return "Single turn";
        }
      }
    }

  }

}
