using System;
using System.Text;

using System.Drawing;
using System.Drawing.Imaging;

using System.IO;
using System.IO.Ports;

#if PocketPC
using ZalriVia.DGNXfdVw;
#endif

namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        #region Project

        #region Graphics 3D
        internal string Project_Graphics3D
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "3D grafika";
                        break;
                    case AvailableLanguages.English:
                        return "Graphics 3D";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Grafikk 3D";
                        break;
                    case AvailableLanguages.Swedish:
                        return "3D grafik";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Grafik 3D";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Grafiikat 3D";
                        break;
                    case AvailableLanguages.Dutch:
                        return "3D weergave";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Gráficos 3D";
                        break;
                    case AvailableLanguages.French:
                        return "Graphics 3D";
                        break;
                    case AvailableLanguages.Italian:
                        return "Grafica 3D";
                        break;
                    case AvailableLanguages.Russian:
                        return "Графика 3D";
                        break;
                    case AvailableLanguages.Turkish:
                        return "Gráfik 3D";
                        break;
                    case AvailableLanguages.Polish:
                        return "Grafika 3D";
                        break;
                    case AvailableLanguages.Korean:
                        return "3D 그래픽";
                        break;
                    default:
                        return "Graphics 3D";
                        break;
                }
            }
        }
        #endregion

        #region Project_CameraAngle
        internal string Project_CameraAngle
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "úhel pohledu";
                        break;
                    case AvailableLanguages.English:
                        return "Camera angle";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Kameravinkel";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Kameravinkel";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Kamerawinkel";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Kameran kulma";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Camera hoek";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Ángulo/Pto.vista cámara";
                        break;
                    case AvailableLanguages.French:
                        return "Angle de vue";
                        break;
                    case AvailableLanguages.Italian:
                        return "punto di vista";
                        break;
                    case AvailableLanguages.Russian:
                        return "Угол камеры";
                        break;
                    case AvailableLanguages.Turkish:
                        return "Kamera açısı";
                        break;
                    case AvailableLanguages.Polish:
                        return "Kat kamery";
                        break;
                    case AvailableLanguages.Korean:
                        return "카메라 각도";
                        break;
                    default:
                        return "Camera angle";
                        break;
                }
            }
        }
        #endregion

        #region Info
        internal string Project_Info
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Info";
                        break;
                    case AvailableLanguages.English:
                        return "Info";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Info";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Info";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Info";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Tiedot";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Info";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Información";
                        break;
                    case AvailableLanguages.French:
                        return "Info";
                        break;
                    case AvailableLanguages.Italian:
                        return "Info";
                        break;
                    case AvailableLanguages.Russian:
                        return "Инфо";
                        break;
                    case AvailableLanguages.Turkish:
                        return "Bilgi";
                        break;
                    case AvailableLanguages.Polish:
                        return "Info";
                        break;
                    case AvailableLanguages.Korean:
                        return "정보";
                        break;
                    case AvailableLanguages.Danish:
                        return "Info";
                        break;
                    default:
                        return "Info";
                        break;
                }
            }
        }
        #endregion

        #region New project
        internal string Project_NewProject
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Nový projekt";
                        break;
                    case AvailableLanguages.English:
                        return "New project:";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Nytt prosjekt:";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Nytt projekt";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Neues Projekt:";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Uusi projekti:";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Nieuw project";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Proyecto nuevo:";
                        break;
                    case AvailableLanguages.French:
                        return "Nouveau projet";
                        break;
                    case AvailableLanguages.Italian:
                        return "Nuovo progetto";
                        break;
                    case AvailableLanguages.Russian:
                        return "Новый проект";
                        break;
                    case AvailableLanguages.Turkish:
                        return "Yeni Proje:";
                        break;
                    case AvailableLanguages.Polish:
                        return "Nowy projekt:";
                        break;
                    case AvailableLanguages.Korean:
                        return "신규 프로젝트:";
                        break;
                    default:
                        return "New project:";
                        break;
                }
            }
        }
        #endregion

        #region From USB stick
        internal string Project_FromUSBStick
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Fra USB minnepenn";
                        break;
                    case AvailableLanguages.English:
                        return "From USB stick";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "From USB stick";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Från USB minne";
                        break;
                    case AvailableLanguages.Danish:
                        return "From USB stick";
                        break;
                    case AvailableLanguages.Dutch:
                        return "vanaf USB-stick";
                        break;
                    case AvailableLanguages.Suomi:
                        return "USB tikulta";
                        break;
                    default:
                        return "From USB stick";
                        break;
                }
            }
        }
        #endregion

        #region From file
        internal string Project_FromFile
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Ze souboru";
                        break;
                    case AvailableLanguages.English:
                        return "From file";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Fra fil";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Från fil";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Von Datei";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Tiedostosta";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Bestaande file gebruiken (USB of beeldscherm)";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Desde archivo";
                        break;
                    case AvailableLanguages.French:
                        return "Depuis fichier";
                        break;
                    case AvailableLanguages.Italian:
                        return "da file";
                        break;
                    case AvailableLanguages.Russian:
                        return "Из файла";
                        break;
                    case AvailableLanguages.Turkish:
                        return "Dosyadan";
                        break;
                    case AvailableLanguages.Polish:
                        return "Z pliku";
                        break;
                    case AvailableLanguages.Korean:
                        return "파일에서";
                        break;
                    default:
                        return "From file";
                        break;
                }
            }
        }
        #endregion

        #region Make in machine
        internal string Project_MakeInZalriVia
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Udělat v programu";
                        break;
                    case AvailableLanguages.English:
                        return "Make in machine";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Lag i maskin";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Gjord i maskin";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Erstelle im Programm";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Tehdä ohjelman";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Zelf iets maken (m.b.v. ZalriVia-sjabloon)";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Crear con ZalriVia";
                        break;
                    case AvailableLanguages.French:
                        return "Fait dans ZalriVia";
                        break;
                    case AvailableLanguages.Italian:
                        return "fare in ZalriVia";
                        break;
                    case AvailableLanguages.Russian:
                        return "Сделать в ZalriVia";
                        break;
                    case AvailableLanguages.Turkish:
                        return "ZalriVia ta yapma";
                        break;
                    case AvailableLanguages.Polish:
                        return "Make in program";
                        break;
                    case AvailableLanguages.Korean:
                        return "Make in ZalriVia";
                        break;
                    default:
                        return "Make in machine";
                        break;
                }
            }
        }
        #endregion

        #region XML Version
        internal string Project_XMLVersion
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "LandXML verze";
                        break;
                    case AvailableLanguages.English:
                        return "Land XML version";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Versjon Land XML";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Version land XMl";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Land XML Version";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Land XML ";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Land XML versie";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Versión LandXML ";
                        break;
                    case AvailableLanguages.French:
                        return "Version Land XML";
                        break;
                    case AvailableLanguages.Italian:
                        return "Land XML versione";
                        break;
                    case AvailableLanguages.Russian:
                        return "Версия Land XML";
                        break;
                    case AvailableLanguages.Turkish:
                        return "XML alan versiyonu ";
                        break;
                    case AvailableLanguages.Polish:
                        return "Land XML version";
                        break;
                    case AvailableLanguages.Korean:
                        return "Land XML 버전";
                        break;
                    default:
                        return "Land XML version";
                        break;
                }
            }
        }
        #endregion

        #region Application name
        internal string Project_ApplicationName
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Jméno aplikace";
                        break;
                    case AvailableLanguages.English:
                        return "Application name";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Applikasjonsnavn";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Applikationsnamn";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Anwendungsname";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Sovelluksen nimi";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Programma naam";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Nombre aplicación";
                        break;
                    case AvailableLanguages.French:
                        return "Nom de l'aplication";
                        break;
                    case AvailableLanguages.Italian:
                        return "Nome applicazione";
                        break;
                    case AvailableLanguages.Russian:
                        return "Имя приложения";
                        break;
                    case AvailableLanguages.Turkish:
                        return "aplikasyon adı";
                        break;
                    case AvailableLanguages.Polish:
                        return "Nazwa ";
                        break;
                    case AvailableLanguages.Korean:
                        return "어플리케이션 이름";
                        break;
                    default:
                        return "Application name";
                        break;
                }
            }
        }
        #endregion

        #region Author
        internal string Project_Author
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Autor";
                        break;
                    case AvailableLanguages.English:
                        return "Author";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Forfatter";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Författare";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Autor";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Luoja";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Auteur";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Autor";
                        break;
                    case AvailableLanguages.French:
                        return "Auteur";
                        break;
                    case AvailableLanguages.Italian:
                        return "Autore";
                        break;
                    case AvailableLanguages.Russian:
                        return "Автор";
                        break;
                    case AvailableLanguages.Turkish:
                        return "yazar";
                        break;
                    case AvailableLanguages.Polish:
                        return "Autor";
                        break;
                    case AvailableLanguages.Korean:
                        return "Author";
                        break;
                    default:
                        return "Author";
                        break;
                }
            }
        }
        #endregion

        #region Manufacturer
        internal string Project_Manufacturer
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Výrobce";
                        break;
                    case AvailableLanguages.English:
                        return "Manufacturer";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Produsent";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Tillverkare";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Hersteller";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Valmistaja";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Fabrikant";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Fabricante";
                        break;
                    case AvailableLanguages.French:
                        return "Fabriquant";
                        break;
                    case AvailableLanguages.Italian:
                        return "Costruttore";
                        break;
                    case AvailableLanguages.Russian:
                        return "Производитель";
                        break;
                    case AvailableLanguages.Turkish:
                        return "uretici";
                        break;
                    case AvailableLanguages.Polish:
                        return "Producent";
                        break;
                    case AvailableLanguages.Korean:
                        return "제조사";
                        break;
                    default:
                        return "Manufacturer";
                        break;
                }
            }
        }
        #endregion

        #region Manufacturer version
        internal string Project_ManufacturerVersion
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Verze firmware";
                        break;
                    case AvailableLanguages.English:
                        return "Manufacturer version";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Versjon applikasjonsprogram";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Version applikationsnummer";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Herstellerversion";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Valmistajan versio";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Fabrikant versie";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Versión";
                        break;
                    case AvailableLanguages.French:
                        return "Version du fabriquant";
                        break;
                    case AvailableLanguages.Italian:
                        return "Versione";
                        break;
                    case AvailableLanguages.Russian:
                        return "Версия производителя";
                        break;
                    case AvailableLanguages.Turkish:
                        return "uretici versiyonu";
                        break;
                    case AvailableLanguages.Polish:
                        return "Wersja";
                        break;
                    case AvailableLanguages.Korean:
                        return "제조 버전";
                        break;
                    default:
                        return "Manufacturer version";
                        break;
                }
            }
        }
        #endregion

        #region  Two coordinates
        internal string Project_TwoCoordinates
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Dvě souřadnice";
                        break;
                    case AvailableLanguages.English:
                        return "Two coordinates";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "To koordinater";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Två koordinater";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Zwei Koordinaten";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Kaksi kordinaattia";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Twee coördinaten";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Dos coordenadas";
                        break;
                    case AvailableLanguages.French:
                        return "Deux coordonnées";
                        break;
                    case AvailableLanguages.Italian:
                        return "Due coordinate";
                        break;
                    case AvailableLanguages.Russian:
                        return "Две координаты";
                        break;
                    case AvailableLanguages.Turkish:
                        return "iki koordinat";
                        break;
                    case AvailableLanguages.Polish:
                        return "Two coordinates";
                        break;
                    case AvailableLanguages.Korean:
                        return "Two coordinates";
                        break;
                    default:
                        return "Two coordinates";
                        break;
                }
            }
        }
        #endregion

        #region Coordinate, grade and direction
        internal string Project_PointDirectionAndGrade
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Souradnice, svah a sklon";
                        break;
                    case AvailableLanguages.English:
                        return "Coordinate, grade and direction";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Koordinat, fall og retning";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Koordinat, fall och riktning";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Koordinate, Neigung und Richtung";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Kordinaatti, kaade ja suunta";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Coördinaat, helling en richting";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Coordenadas, pendiente y dirección.";
                        break;
                    case AvailableLanguages.French:
                        return "Coordonnées, pente et direction";
                        break;
                    case AvailableLanguages.Italian:
                        return "Coordinata angolo e direzione";
                        break;
                    case AvailableLanguages.Russian:
                        return "Координата, уклон и направление";
                        break;
                    case AvailableLanguages.Turkish:
                        return "koordinat, tesfiye ve yon";
                        break;
                    case AvailableLanguages.Polish:
                        return "Wartość pochylenia i jego kierunek";
                        break;
                    case AvailableLanguages.Korean:
                        return "좌표, 구배 그리고 방향";
                        break;
                    default:
                        return "Coordinate, grade and direction";
                        break;
                }
            }
        }
        #endregion

        #region Outside project
        internal string Project_OutsideProject
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Vnější projekt";
                        break;
                    case AvailableLanguages.English:
                        return "Outside project";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Utenfor prosjekt";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Utanför projekt";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Ausserhalb Projekt";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Projektin ulkopuolella";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Buiten project";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Fuera del proyecto";
                        break;
                    case AvailableLanguages.French:
                        return "Hors projet";
                        break;
                    case AvailableLanguages.Italian:
                        return "Fuori progetto";
                        break;
                    case AvailableLanguages.Russian:
                        return "Вне проекта";
                        break;
                    case AvailableLanguages.Turkish:
                        return "dıs proje";
                        break;
                    case AvailableLanguages.Polish:
                        return "Poza obszarem projektu";
                        break;
                    case AvailableLanguages.Korean:
                        return "Outside project";
                        break;
                    default:
                        return "Outside project";
                        break;
                }
            }
        }
        #endregion

        #region Unsupported encoding while load XML file
        internal string Project_UnsupportedXMLFileEncoding
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Kodovani neni podporováno. Proto nemuže být soubor načten. Prosím změňte UTF-8, ISO-8859-1 nebo Windows-1252 a zkuste načíst soubor znovu.";
                        break;
                    case AvailableLanguages.English:
                        return "Encoding is not supported. The file can therefore not be read. Please change the encoding to UTF-8, ISO-8859-1 or Windows-1252 and try again.";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "\"Encoding\" ikke støttet. Filen kan derfor ikke leses. Vennligst endre \"encoding\" til UTF-8, ISO-8859-1 eller Windows-1252 og prøv igjen.";
                        break;
                    case AvailableLanguages.Swedish:
                        return "\"Encoding\"Stöds ej, filen kan inte läsas. Ändra \"encoding\" till UTF-8, ISO-8859-1 eller Windows-1252 och försök igen.";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Enkodierung nicht unterstützt. Die Datei kann deshalb nicht gelesen werden. Bitte Kodierung auf UTF-8, ISO-8859-1 oder Windows -1252 ändern.";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Koodausta ei tueta. Tiedostoa ei voida lukea. Vaihda koodaus UTF-8, ISO-8859-1 tai Windows-1252 ja kokeile uudelleen.";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Encoding wordt niet ondersteund. Het bestand kan daarom niet worden gelezen. Pas de codering aan naar UTF-8, ISO-8859-1 of Windows-1252 en probeer het opnieuw.";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Codificación no válida. El fichero no puede leerse. Por favor cambie la codificación a UTF-8, ISO-8859-1 o Windows-1252 e inténtelo de nuevo. ";
                        break;
                    case AvailableLanguages.French:
                        return "Le codage n'est impossible.le Fichier ne peut être lu.Change le codage par UTF-8, ISO-8859-1 ou Windows-1252 et essaye encore.";
                        break;
                    case AvailableLanguages.Italian:
                        return "Codifica non supportata. Il file non può quindi essere letto. Si prega di modificare la codifica UTF-8, ISO-8859-1 o Windows-1252 e riprovare";
                        break;
                    case AvailableLanguages.Russian:
                        return "Кодирование не поддерживается, поэтому файл не может быть прочитан. Измените кодирование на UTF-8, ISO-8859-1 или Windows-1252 и попробуйте снова.";
                        break;
                    case AvailableLanguages.Turkish:
                        return "kodlama desteklenmiyor.Dosya da okunamıyor.Lütfen kodu UTF-8, ISO-8859-1 yada Windows-1252 olarak degistirin ve tekrar deneyin.";
                        break;
                    case AvailableLanguages.Polish:
                        return "Plik nie może być wczytany. Proszę zmienić kodowanie na UTF-8, ISO-8859-1 lub Windows-1252 i spróbuj ponownie. ";
                        break;
                    case AvailableLanguages.Korean:
                        return "인코딩이 지원되지 않아 파일을 읽을 수 없습니다. 인코딩을 UTF-8, ISO-8859-1 또는 Windows-1252 으로 변경하고 다시 시도하세요.";
                        break;
                    default:
                        return "Encoding is not supported. The file can therefore not be read. Please change the encoding to UTF-8, ISO-8859-1 or Windows-1252 and try again.";
                        break;
                }
            }
        }
        #endregion
        #endregion

        #region Documentation

        #region As Built
        internal string Documentation_AsBuilt
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Som bygget";
                        break;
                    case AvailableLanguages.English:
                        return "As built";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "As built";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Som byggt";
                        break;
                    case AvailableLanguages.Danish:
                        return "As built";
                        break;
                    case AvailableLanguages.Dutch:
                        return "As built";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Rakennattaessa";
                        break;
                    default:
                        return "As built";
                        break;
                }
            }
        }
        #endregion

        #region Only one can be deleted
        internal string Documentation_OnlyOneCanBeDeleted
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ikke lov å slette denne";
                        break;
                    case AvailableLanguages.English:
                        return "Not allowed to delete this";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Not allowed to delete this";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Kan ej raderas";
                        break;
                    case AvailableLanguages.Danish:
                        return "Not allowed to delete this";
                        break;
                    case AvailableLanguages.Dutch:
                        return "U kunt dit niet verwijderen";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Tätä ei voi poistaa";
                        break;
                    default:
                        return "Not allowed to delete this";
                        break;
                }
            }
        }
	    #endregion

        #region Category
        internal string Documentation_Category
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kategori";
                        break;
                    case AvailableLanguages.English:
                        return "Category";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Category";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Kategori";
                        break;
                    case AvailableLanguages.Danish:
                        return "Category";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Categorie";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Kategoria";
                        break;
                    default:
                        return "Category";
                        break;
                }
            }
        }
        #endregion


        #region Are you sure you wanna delete this?
        internal string AreYouSureYouWantToDeleteLastLog
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Er du sikker på at du vil slette siste punkt?";
                        break;
                    case AvailableLanguages.English:
                        return "Are you sure you want to delete last log?";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Are you sure you want to delete last log?";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Säkert att du vill radera senaste logg?";
                        break;
                    case AvailableLanguages.Danish:
                        return "Are you sure you want to delete last log?";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Weet u zeker dat u de laatste log wilt verwijderen?";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Haluatko poistaa viimeisen kirjauksen?";
                        break;
                    default:
                        return "Are you sure you want to delete last log?";
                        break;
                }
            }
        }
	    #endregion

        #region Comment
        internal string Documentation_Comment
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kommentar";
                        break;
                    case AvailableLanguages.English:
                        return "Comment";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Comment";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Kommentar";
                        break;
                    case AvailableLanguages.Danish:
                        return "Comment";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Opmerking";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Kommentti";
                        break;
                    default:
                        return "Comment";
                        break;
                }
            }
        }
        #endregion

        #region Description
        internal string Documentation_Description
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Norwegian:
                        return "Beskrivelse";
                        break;
                    case AvailableLanguages.English:
                        return "Description";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Description";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Beskrivning";
                        break;
                    case AvailableLanguages.Danish:
                        return "Description";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Omschrijving";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Kuvaus";
                        break;
                    default:
                        return "Description";
                        break;
                }
            }
        }
        #endregion

        #region Store point in
        internal string Documentation_StorePointIn
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Uložit souřadnice v";
                        break;
                    case AvailableLanguages.English:
                        return "Store coordinate in";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Lagre koordinat i";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Spara koordinat i";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Speichere Koordinate in";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Tallenna kordinaatti";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Sla coördinaat op in";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Guardar coordenadas en";
                        break;
                    case AvailableLanguages.French:
                        return "Enregistrez coordonnées dans";
                        break;
                    case AvailableLanguages.Italian:
                        return "Memorizza le coordinate in";
                        break;
                    case AvailableLanguages.Russian:
                        return "Хранить координаты в";
                        break;
                    case AvailableLanguages.Turkish:
                        return "saklama koordinatı";
                        break;
                    case AvailableLanguages.Polish:
                        return "Store coordinate in";
                        break;
                    case AvailableLanguages.Korean:
                        return "Store coordinate in";
                        break;
                    default:
                        return "Store coordinate in";
                        break;
                }
            }
        }
        #endregion

        #region Store point
        internal string GPS_StorePoint
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Uložit souřadnice";
                        break;
                    case AvailableLanguages.English:
                        return "Store coordinate";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Lagre koordinat";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Spara koordinat";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Speichere Koordinate";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Tallenna kordinaatti";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Sla coördinaat op";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Guardar coordenadas";
                        break;
                    case AvailableLanguages.French:
                        return "Enregistrez coordonnée";
                        break;
                    case AvailableLanguages.Italian:
                        return "Memorizza le coordinate";
                        break;
                    case AvailableLanguages.Polish:
                        return "Lista współrzednych";
                        break;
                    default:
                        return "Store coordinate";
                        break;
                }
            }
        }
        #endregion

        #region File to export
        internal string Documentation_FileToExport
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Soubor pro exportování";
                        break;
                    case AvailableLanguages.English:
                        return "File to export";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Fil å eksportere";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Fil att exportera";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Datei zum Export";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Tiedoston tuonti";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Bestand om te exporteren";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Fichero a exportar";
                        break;
                    case AvailableLanguages.French:
                        return "Fichier à exporter";
                        break;
                    case AvailableLanguages.Italian:
                        return "File da esportare";
                        break;
                    case AvailableLanguages.Russian:
                        return "Файл в экспорт";
                        break;
                    case AvailableLanguages.Turkish:
                        return "export edilecek dosya";
                        break;
                    case AvailableLanguages.Polish:
                        return "Pliki do exportu";
                        break;
                    case AvailableLanguages.Korean:
                        return "파일 내보내기";
                        break;
                    default:
                        return "File to export";
                        break;
                }
            }
        }
        #endregion

        #region Exporting
        internal string Documentation_Exporting
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Exportování";
                        break;
                    case AvailableLanguages.English:
                        return "Exporting";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Eksporterer";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Exporterar";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Exportiere";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Tuo";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Exporteer";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Exportando";
                        break;
                    case AvailableLanguages.French:
                        return "Export...";
                        break;
                    case AvailableLanguages.Italian:
                        return "esportazione";
                        break;
                    case AvailableLanguages.Russian:
                        return "Экспорт";
                        break;
                    case AvailableLanguages.Turkish:
                        return "Export";
                        break;
                    case AvailableLanguages.Polish:
                        return "Export";
                        break;
                    case AvailableLanguages.Korean:
                        return "내보내기";
                        break;
                    default:
                        return "Exporting";
                        break;
                }
            }
        }
        #endregion

        #region Documentation name already exists
        internal string Documentation_DocumentationNAmeAlreadyExists
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Jméno dokumentace již existuje";
                        break;
                    case AvailableLanguages.English:
                        return "Documentation name already exists";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Dokumentasjonsnavn eksisterer allerede";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Dokumentationsnamn finns redan";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Dokumentationsname existiert bereits";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Dokumentin nimi jo olemassa";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Documentatie";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Nombre de documento ya existente.";
                        break;
                    case AvailableLanguages.French:
                        return "Le nom de la documentation existe déjà";
                        break;
                    case AvailableLanguages.Italian:
                        return "nome documentazione già esistente.";
                        break;
                    case AvailableLanguages.Russian:
                        return "Имя документации уже есть";
                        break;
                    case AvailableLanguages.Turkish:
                        return "dokuman adı zaten mevcut.";
                        break;
                    case AvailableLanguages.Polish:
                        return "Dokumentacja";
                        break;
                    case AvailableLanguages.Korean:
                        return "Documentation";
                        break;
                    default:
                        return "Documentation name already exists";
                        break;
                }
            }
        }
        #endregion

        #region Number of coordinates
        internal string Documentation_NumberOfCoordinates
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Počet souřadnic";
                        break;
                    case AvailableLanguages.English:
                        return "Number of coordinates";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Antall koordinater";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Antal koordinater";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Anzahl der Koordinaten";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Kordinaattien lukumäärä";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Aantal coördinaten";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Número de coordenadas";
                        break;
                    case AvailableLanguages.French:
                        return "Nombre de coordonnées";
                        break;
                    case AvailableLanguages.Italian:
                        return "Numero di coordinate";
                        break;
                    case AvailableLanguages.Russian:
                        return "Число координат";
                        break;
                    case AvailableLanguages.Turkish:
                        return "koordinat sayısı";
                        break;
                    case AvailableLanguages.Polish:
                        return "Numer punktu";
                        break;
                    case AvailableLanguages.Korean:
                        return "Number of coordinates";
                        break;
                    default:
                        return "Number of coordinates";
                        break;
                }
            }
        }
        #endregion

        #region Date created
        internal string Documentation_DateCreated
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Datum vytvořen";
                        break;
                    case AvailableLanguages.English:
                        return "Date created";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Opprettet dato";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Skapad datum";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Erstellungsdatum";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Luomispäivä";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Datum aangemaakt";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Fecha creación";
                        break;
                    case AvailableLanguages.French:
                        return "Date crée";
                        break;
                    case AvailableLanguages.Italian:
                        return "Data creata";
                        break;
                    case AvailableLanguages.Russian:
                        return "Дата создана";
                        break;
                    case AvailableLanguages.Turkish:
                        return "olusturulan data";
                        break;
                    case AvailableLanguages.Polish:
                        return "Data utworzona";
                        break;
                    case AvailableLanguages.Korean:
                        return "날짜 작성";
                        break;
                    default:
                        return "Date created";
                        break;
                }
            }
        }
        #endregion

        #region Date changed
        internal string Documentation_DateChanged
        {
            get
            {
                switch (enumAvailableLanguages)
                {
                    case AvailableLanguages.Czech:
                        return "Datum změněn";
                        break;
                    case AvailableLanguages.English:
                        return "Date changed";
                        break;
                    case AvailableLanguages.Norwegian:
                        return "Endret dato";
                        break;
                    case AvailableLanguages.Swedish:
                        return "Ändrat datum";
                        break;
                    case AvailableLanguages.Deutsch:
                        return "Änderungsdatum";
                        break;
                    case AvailableLanguages.Suomi:
                        return "Päivä vaihdettu";
                        break;
                    case AvailableLanguages.Dutch:
                        return "Datum laatste wijziging";
                        break;
                    case AvailableLanguages.Espanol:
                        return "Fecha cambiada";
                        break;
                    case AvailableLanguages.French:
                        return "Date changé";
                        break;
                    case AvailableLanguages.Italian:
                        return "Data cambiata";
                        break;
                    case AvailableLanguages.Russian:
                        return "Дата изменена";
                        break;
                    case AvailableLanguages.Turkish:
                        return "degistirilen data";
                        break;
                    case AvailableLanguages.Polish:
                        return "Data zmieniona";
                        break;
                    case AvailableLanguages.Korean:
                        return "Date changed";
                        break;
                    default:
                        return "Date changed";
                        break;
                }
            }
        }
        #endregion

        #endregion

    }
}
