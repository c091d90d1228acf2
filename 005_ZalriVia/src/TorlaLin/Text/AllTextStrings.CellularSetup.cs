/*
 * Supplies localized text for sensor calibration steps and cellular and network setup. Each
 * read-only property switches on the partial class's shared SelectedLanguage value and returns the
 * string literal for that AvailableLanguages member. Nothing is cached, so every read runs the
 * switch again, and a change to SelectedLanguage shows up on the next access of any property.
 * Every switch ends in a default branch that returns the English wording. That branch catches any
 * language without its own case, and English too, except in the one property that lists English
 * explicitly. The properties keep no state of their own and need no call order.
 */
using ZalriVia;
using System.Windows.Forms;

namespace TorlaLin.Text
{
    public partial class AllTextStrings
    {
        /// <summary>
        /// This property has the widest language coverage in this class, with fifteen explicit
        /// cases. English appears both as its own case and in the default, with identical text, so
        /// removing the English case alone would not change what an English selection returns.
        /// </summary>
        public string CalibrateSensor_RotateMachine180Degrees
        {
            get
            {
                // The switch runs on each read. For example, with SelectedLanguage set to Korean
                // the Korean case returns its sentence, while any AvailableLanguages value not
                // listed below goes to the default line.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Overvogna sakte 180 grader til den er parallell med beltene motsatt vei.";
                    case AvailableLanguages.English:
                        return "Rotate the machine 180 degrees until it is parallell with the tracks in the opposite direction.";                    
                    case AvailableLanguages.Deutsch:
                        return "Oberwagen 180 Grad drehen, bis dieser in umgekehrter Richtung parallel zu den Ketten steht.";
                    case AvailableLanguages.Swedish:
                        return "Sväng 180° tills maskinen står parallellt åt andra hållet.";
                    case AvailableLanguages.Danish:
                        return "Roter overdelen af maskinen 180 grader til den er parallelt med bælterne modsatte vej.";
                    case AvailableLanguages.Dutch:
                        return "Zwenk de bovenbouw 180 graden naar rechts (van 12u naar 6u op de klok) naar weer evenwijdig aan de rupsen.";
                    case AvailableLanguages.Suomi:
                        return "Hitaasti käännä konetta 180 astetta, kunnes olet kääntynyt vastakkaiseen suuntaan telojen mukaisesti";
                    case AvailableLanguages.Czech:
                        return "Otáčej bagr o 180 stupnů do presné pozice na druhé straně.";
                    case AvailableLanguages.Espanol:
                        return "Gire lentamente la máquina 180º hasta quedar paralela a las ruedas/cadenas y en sentido opuesto.";
                    case AvailableLanguages.French:
                        return "Tourner lentement la machine à 180 degrés.";
                    case AvailableLanguages.Italian:
                        return "ruota lentamente di 180°in senso antiorario il carro fino a metterlo parallelo ai cingoli";
                    case AvailableLanguages.Korean:
                        return "반대편 궤도와 평행이 되도록 중기를 천천히 180도 회전하세요.";
                    case AvailableLanguages.Polish:
                        return "Powoli obracaj maszynê o 180 stopni a¿ bêdzie równloleg³a z g¹sienicami w kierunku przeciwnym.";
                    case AvailableLanguages.Russian:
                        return "Медленно поверните машину на 180 градусов, пока она не станет параллельно ремням в противоположной позиции.";
                    case AvailableLanguages.Turkish:
                        return "makinayı yavasca 180 derece cevir ve tam ters yondeki kemerlere paralel olacak sekilde ayarla.";                      
                    // This returns the same literal as the English case above. If the English
                    // wording is edited, both returns need the same edit, or English and unlisted
                    // languages will show different text.
                    default:
                        return "Rotate the machine 180 degrees until it is parallell with the tracks in the opposite direction.";                        
                }
            }
        }

        /// <summary>
        /// Only Norwegian, Dutch and Swedish have their own text here. A Deutsch selection, for
        /// instance, matches no case, reaches the default and gets the English instruction.
        /// </summary>
        public string CalibrateSensor_RotationSensorDredge
        {
            get
            {
                // Three cases plus a default means any of the other languages that many properties
                // in this class translate, such as Suomi or Polish, will see English for this
                // step.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Sett mudrehodet rett framover, trykk kalibrer";
                    case AvailableLanguages.Dutch:
                        return "Zet de snijkop recht vooruit. Druk 'kalibreer'.";
                    case AvailableLanguages.Swedish:
                        return "Placera mudderhuvudet rakt fram, tryck kalibrera";
                    default:
                        // The quoted action word is part of the literal rather than read from any
                        // other property here, so renaming that action elsewhere leaves this text
                        // as it is.
                        return "Set the cutterhead straight forward. Push 'calibrate'";
                        
                }
            }
        }

        /// <summary>
        /// This property lists the same six languages as CalibrateSensor_WheelLoaderStep3 below
        /// (Norwegian, Deutsch, Dutch, Swedish, Polish, Suomi). If the two case sets stay aligned,
        /// a user in one of those languages sees both steps in that language, not one translated
        /// and one in English.
        /// </summary>
        public string CalibrateSensor_WheelLoaderStep1
        {
            get
            {
                // With SelectedLanguage set to Suomi, the Suomi case returns its text. With
                // Danish, which is not listed here, the default English sentence is returned.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Legg merke til hvor hjulene er. Press 'Start'";                        
                    case AvailableLanguages.Deutsch:
                        return "Merken Sie sich, wo die Reifen sind. Drücken Sie 'Start'";
                    case AvailableLanguages.Dutch:
                        return "Onthoud de positie vd 4 banden. Druk daarna 'Start'";
                    case AvailableLanguages.Swedish:
                        return "Markera hjulens läge på marken. Tryck Start";
                    case AvailableLanguages.Polish:
                        return "Wska¿ gdzie sa opony. Wciœnij 'Start'";
                    case AvailableLanguages.Suomi:
                        return "Huomioi renkaiden sijainti, paina 'Aloita'";
                    default:
                        return "Notify where your tires are. Press 'Start'";                        
                }
            }
        }

        /// <summary>
        /// Each language quotes its own literal word for the action at the end, for example
        /// 'referer' in Norwegian and 'Referentie' in Dutch. A translation edit should therefore
        /// keep that quoted word consistent with how the action is named in the same language.
        /// </summary>
        public string CalibrateSensor_WheelLoaderStep3
        {
            get
            {
                // These case labels match the step-one property exactly. Adding a language to only
                // one of the two would leave that language with one step in English.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Snu 180 grader og sett hjulene på samme plass. Trykk referer";
                    case AvailableLanguages.Deutsch:
                        return "Drehen Sie den Bagger um 180 Grad und stellen Sie die Reifen an die gleiche Stelle. Drücken Sie 'Referenz'";
                    case AvailableLanguages.Dutch:
                        return "Draai 180 graden om en zet de banden op dezelfde 4 plekken. Druk daarna 'Referentie'";
                    case AvailableLanguages.Swedish:
                        return "Vänd maskinen 180 grader och ställ hjulen på samma plats. Tryck Referera";
                    case AvailableLanguages.Polish:
                        return "Obróæ o 180 stopni i ustaw opony w tym samych miejscach.Wciœnij 'Reference'";
                    case AvailableLanguages.Suomi:
                        return "Käänny 180 astetta ja asenna renkaat samaan paikkaan, paina 'Referenssi'";
                    default:
                        return "Turn 180 degrees and put tires in same place. Push 'Reference'";
                        
                }
            }
        }



        /// <summary>
        /// This follows the four-language pattern (Norwegian, Dutch, Suomi, Swedish) that several
        /// cellular properties in this class share. Deutsch, for example, is not listed here and
        /// receives the English default.
        /// </summary>
        public string Cellular_ApnHasToBeEnteredManually
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "APN må skrives inn manuelt";                        
                    case AvailableLanguages.Dutch:
                        return "APN handmatig in te voeren";
                    case AvailableLanguages.Suomi:
                        return "APN tulee syöttää manuaalisesti";
                    case AvailableLanguages.Swedish:
                        return "Skriv in APN manuellt";
                    default:
                        return "APN has to be entered manually";                        
                }
            }
        }

        /// <summary>
        /// This is a short label. With SelectedLanguage set to Norwegian, the first case returns
        /// 'Automatisk'. Any language outside the four cases yields 'Auto select'.
        /// </summary>
        public string Cellular_AutoSelect
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Automatisk";                        
                    case AvailableLanguages.Dutch:
                        return "Selecteer automatisch";
                    case AvailableLanguages.Suomi:
                        return "Valise automaattisesti";
                    case AvailableLanguages.Swedish:
                        return "Auto val";
                    default:
                        return "Auto select";                        
                }
            }
        }

        /// <summary>
        /// Only Suomi overrides this term. Every other selection, Norwegian and Swedish included,
        /// gets the default word.
        /// </summary>
        public string Cellular_Caster
        {
            get
            {
                // The switch has just one explicit case, so it behaves like a single equality test
                // on SelectedLanguage with an English fallback.
                switch (SelectedLanguage)
                {
                   
                    case AvailableLanguages.Suomi:
                        return "Palveluntarjoaja";                      
                    default:
                        return "Caster";                        
                }
            }
        }

        /// <summary>
        /// Norwegian and Swedish return the same literal through separate case sections. Stacking
        /// both labels over one return would give identical results.
        /// </summary>
        public string Cellular_CellPhone
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Mobiltelefon";                        
                    case AvailableLanguages.Dutch:
                        return "Mobiele telefoon/GSM";
                    case AvailableLanguages.Suomi:
                        return "Matkapuhelin";
                    case AvailableLanguages.Swedish:
                        return "Mobiltelefon";
                    default:
                        return "Cellular phone";                        
                }
            }
        }

        /// <summary>
        /// This property covers seven languages, which is more than most of its cellular
        /// neighbours. Polish and Espanol have their own text here even though many nearby
        /// properties send them to the English default.
        /// </summary>
        public string Cellular_Connecting
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kobler opp";                        
                    case AvailableLanguages.Deutsch:
                        return "Verbindung wird hergestellt";
                    case AvailableLanguages.Dutch:
                        return "Verbinden";
                    case AvailableLanguages.Suomi:
                        return "Yhdistää";
                    case AvailableLanguages.Swedish:
                        return "Ansluter";
                    case AvailableLanguages.Polish:
                        return "£¹czenie";
                    case AvailableLanguages.Espanol:
                        return "Conectando";
                    default:
                        return "Connecting";                        
                }
            }
        }

        /// <summary>
        /// This uses the four-language set. A Deutsch or Espanol selection reaches the default and
        /// returns 'Denied'.
        /// </summary>
        public string Cellular_Denied
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Nektet";                        
                    case AvailableLanguages.Dutch:
                        return "Afgewezen";
                    case AvailableLanguages.Suomi:
                        return "Evätty";
                    case AvailableLanguages.Swedish:
                        return "Nekad";
                    default:
                        return "Denied";                        
                }
            }
        }

        /// <summary>
        /// Most of these literals include the GNSS unit's name, but the Dutch text is worded
        /// differently and leaves the name out. A text search for that name across these strings
        /// will therefore not find the Dutch entry.
        /// </summary>
        public string Cellular_ZalriViaGNSSNOtCorrectlyInitialised
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Koble til ZalriVia GNSS og restart systemet";                        
                    case AvailableLanguages.Deutsch:
                        return "ZalriVia GNSS verbinden und das System neu starten";
                    case AvailableLanguages.Dutch:
                        return "Sluit de groene box aan en herstart de gehele set";
                    case AvailableLanguages.Suomi:
                        return "YhdistZalriVia GNSS vastaanottimeen ja käynnistä järjestelmä uudelleen";
                    case AvailableLanguages.Swedish:
                        return "Anslut Zalrivia GNSS och starta om systemet";
                    default:
                        return "Connect ZalriVia GNSS and restart system";                        
                }
            }
        }

        /// <summary>
        /// This has the four-language set plus Deutsch, so five explicit cases. Swedish, for
        /// example, returns the Swedish wording and Polish falls to the English line.
        /// </summary>
        public string Cellular_DisConnecting
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kobler ned internet";                        
                    case AvailableLanguages.Deutsch:
                        return "Internetverbindung wird getrennt";
                    case AvailableLanguages.Dutch:
                        return "Loskoppelen van internet";
                    case AvailableLanguages.Suomi:
                        return "Katkaisee internet yhteyttä";
                    case AvailableLanguages.Swedish:
                        return "Kopplar från internet";
                    default:
                        return "Disconnecting internet";                        
                }
            }
        }

        /// <summary>
        /// This uses the four-language set. Every other selection, Deutsch included, gets 'Domain
        /// name'.
        /// </summary>
        public string Cellular_DomainName
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Domene navn";                        
                    case AvailableLanguages.Dutch:
                        return "Domeinnaam";
                    case AvailableLanguages.Suomi:
                        return "Domainin nimi";
                    case AvailableLanguages.Swedish:
                        return "Domän namn";
                    default:
                        return "Domain name";                        
                }
            }
        }

        /// <summary>
        /// Only Norwegian has its own spelling here. For example, a Swedish selection matches no
        /// case and gets the default 'Internet'.
        /// </summary>
        public string Cellular_Internet
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Internett";
                    default:
                        return "Internet";
                }
            }
        }

        /// <summary>
        /// This property has ten explicit cases, but Swedish is not among them, even though Swedish
        /// has its own text in most neighbouring properties. A Swedish selection therefore gets the
        /// English default here.
        /// </summary>
        public string Cellular_IP
        {
            get
            {
                switch (SelectedLanguage)
                {
                    // The Norwegian and Danish cases return the same literal in separate sections,
                    // so editing one leaves the other unchanged.
                    case AvailableLanguages.Norwegian:
                        return "IP adresse";                        
                    case AvailableLanguages.Deutsch:
                        return "IP Adresse";
                    case AvailableLanguages.Dutch:
                        return "Ip adres";
                    case AvailableLanguages.Suomi:
                        return "IP osoite";
                    case AvailableLanguages.Danish:
                        return "IP adresse";
                    case AvailableLanguages.Czech:
                        return "IP adresa";
                    case AvailableLanguages.Russian:
                        return "IP адрес";
                    case AvailableLanguages.Espanol:
                        return "Dirección IP";
                    case AvailableLanguages.French:
                        return "adresse IP";
                    case AvailableLanguages.Italian:
                        return "indirizzo ip";
                    default:
                        return "IP adress";                        
                }
            }
        }

        /// <summary>
        /// This covers five languages: the four-language set plus Deutsch. Anything else returns
        /// 'Logged'.
        /// </summary>
        public string Cellular_Logged
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Logget";                        
                    case AvailableLanguages.Deutsch:
                        return "Eingeloggt";
                    case AvailableLanguages.Dutch:
                        return "Aangemeld";
                    case AvailableLanguages.Suomi:
                        return "Sisäänkirjautunut";
                    case AvailableLanguages.Swedish:
                        return "Loggad";
                    default:
                        return "Logged";                        
                }
            }
        }

        /// <summary>
        /// This case set is Polish, Dutch, Suomi, Swedish and Espanol. Norwegian is absent here,
        /// unlike in most cellular properties, so a Norwegian selection gets the default
        /// 'Mountpoint'.
        /// </summary>
        public string Cellular_MountPoint
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Polish:
                        return "Punkt monta¿u";
                    case AvailableLanguages.Dutch:
                        return "Mountingpoint";
                    case AvailableLanguages.Suomi:
                        return "Käyttöasema/Mountpoint";
                    case AvailableLanguages.Swedish:
                        return "Anslutningspunkt";
                    case AvailableLanguages.Espanol:
                        return "Nodo";
                    default:
                        return "Mountpoint";                        
                }
            }
        }

        /// <summary>
        /// A single message covers both a wrong username and a wrong password, so the text does not
        /// say which field was rejected. Five languages have their own wording.
        /// </summary>
        public string Cellular_MountpointUserNameOrPasswordWrong
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Brukernavn eller passord feil";                        
                    case AvailableLanguages.Deutsch:
                        return "Benutzername oder Passwort falsch";
                    case AvailableLanguages.Dutch:
                        return "Gebruikersnaam of wachtwoord foutief";
                    case AvailableLanguages.Suomi:
                        return "Käyttäjänimi tai salasana väärin";
                    case AvailableLanguages.Swedish:
                        return "Felaktigt användarnamn eller lösenord";
                    default:
                        return "Username or password wrong";                        
                }
            }
        }

        /// <summary>
        /// Only Norwegian differs from the English default. For example, Deutsch returns 'Network'.
        /// </summary>
        public string Cellular_Network
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Nettverk";                        
                    default:
                        return "Network";                        
                }
            }
        }

        /// <summary>
        /// This has five explicit cases. The Suomi literal is identical to the Suomi text of
        /// Cellular_ServiceProvider, so a Finnish user sees the same words for both labels.
        /// </summary>
        public string Cellular_NetworkOperator
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Nettverksoperatør";                        
                    case AvailableLanguages.Deutsch:
                        return "Netzbetreiber";
                    case AvailableLanguages.Dutch:
                        return "Netwerk";
                    case AvailableLanguages.Suomi:
                        return "Palvelun tarjoaja";
                    case AvailableLanguages.Swedish:
                        return "Nätverksoperatör";
                    default:
                        return "Network operator";                        
                }
            }
        }

        /// <summary>
        /// This uses the four-language set, and unlisted languages get 'Network selection'.
        /// </summary>
        public string Cellular_NetworkSelection
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Nettverksvalg";                        
                    case AvailableLanguages.Dutch:
                        return "Netwerk selectie";
                    case AvailableLanguages.Suomi:
                        return "Verkon valinta";
                    case AvailableLanguages.Swedish:
                        return "Nätverksval";
                    default:
                        return "Network selection";                        
                }
            }
        }

        /// <summary>
        /// This has five explicit cases, with Deutsch added to the four-language set. Espanol and
        /// Polish, for example, reach the default.
        /// </summary>
        public string Cellular_NoPhoneSignal
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ingen telefon nettverksforbindelse";                        
                    case AvailableLanguages.Deutsch:
                        return "Keine Mobilfunk-Verbindung";
                    case AvailableLanguages.Dutch:
                        return "Geen mobiele netwerk verbinding";
                    case AvailableLanguages.Suomi:
                        return "Ei puhelinverkko yhteyttä";
                    case AvailableLanguages.Swedish:
                        return "Ingen mobilförbindelse";
                    default:
                        return "No phone network connection";                        
                }
            }
        }

        /// <summary>
        /// This has five explicit cases. With SelectedLanguage set to Swedish the getter returns
        /// 'Ej funnen', and with Polish it returns 'Not found'.
        /// </summary>
        public string Cellular_NotFound
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Ikke funnet";                        
                    case AvailableLanguages.Deutsch:
                        return "Nicht gefunden";
                    case AvailableLanguages.Dutch:
                        return "Niet gevonden";
                    case AvailableLanguages.Suomi:
                        return "Ei löytynyt";
                    case AvailableLanguages.Swedish:
                        return "Ej funnen";
                    default:
                        return "Not found";                        
                }
            }
        }

        /// <summary>
        /// This has five explicit cases. The blank line inside the switch has no effect on
        /// matching.
        /// </summary>
        public string Cellular_NotValid
        {
            get
            {
                switch (SelectedLanguage)
                {
                   
                    case AvailableLanguages.Norwegian:
                        return "Ikke gyldig";                        
                    case AvailableLanguages.Deutsch:
                        return "Ungültig";
                    case AvailableLanguages.Dutch:
                        return "Niet geldig";
                    case AvailableLanguages.Suomi:
                        return "Ei validi";
                    case AvailableLanguages.Swedish:
                        return "Ej giltig";
                    default:
                        return "Not valid";                        
                }
            }
        }

        /// <summary>
        /// This uses the four-language set. The Norwegian and Swedish literals are identical but
        /// sit in separate case sections.
        /// </summary>
        public string Cellular_PhoneNumber
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Telefonnummer";                        
                    case AvailableLanguages.Dutch:
                        return "Telefoonnummer";
                    case AvailableLanguages.Suomi:
                        return "Puhelinnumero";
                    case AvailableLanguages.Swedish:
                        return "Telefonnummer";
                    default:
                        return "Phone number";                        
                }
            }
        }

        /// <summary>
        /// This has five explicit cases. The wording varies noticeably between languages, for
        /// example 'GSM signaal' in Dutch.
        /// </summary>
        public string Cellular_PhoneSignal
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Telefonsignal";                        
                    case AvailableLanguages.Deutsch:
                        return "Telefonempfang";
                    case AvailableLanguages.Dutch:
                        return "GSM signaal";
                    case AvailableLanguages.Suomi:
                        return "Signaalin voimakkuus";
                    case AvailableLanguages.Swedish:
                        return "Mobilsignal";
                    default:
                        return "Phone signal";                        
                }
            }
        }

        /// <summary>
        /// This has five explicit cases, and other languages return 'Reconnecting'.
        /// </summary>
        public string Cellular_ReConnecting
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Kobler opp på nytt";                        
                    case AvailableLanguages.Deutsch:
                        return "Neueinwahl";
                    case AvailableLanguages.Dutch:
                        return "Opnieuw verbinden";
                    case AvailableLanguages.Suomi:
                        return "Yhdistää uudelleen";
                    case AvailableLanguages.Swedish:
                        return "Ansluter på nytt";
                    default:
                        return "Reconnecting";                        
                }
            }
        }

        /// <summary>
        /// The property returns only the label text and takes no number. Any count shown with it
        /// has to be combined by the calling code.
        /// </summary>
        public string Cellular_RemainingAttempts
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Gjenværende forsøk";                        
                    case AvailableLanguages.Dutch:
                        return "Resterende pogingen";
                    case AvailableLanguages.Suomi:
                        return "Jäljellä olevat yritykset";
                    case AvailableLanguages.Swedish:
                        return "Återstående försök";
                    default:
                        return "Remaining attempts";                        
                }
            }
        }

        /// <summary>
        /// The cases are Norwegian, Deutsch, Suomi and Swedish. Dutch is absent here although it
        /// appears in most cellular properties, so a Dutch selection gets 'Service provider'.
        /// </summary>
        public string Cellular_ServiceProvider
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Tjenesteyter";                        
                    case AvailableLanguages.Deutsch:
                        return "Dienstanbieter";
                    case AvailableLanguages.Suomi:
                        return "Palvelun tarjoaja";
                    case AvailableLanguages.Swedish:
                        return "Operatör";
                    default:
                        return "Service provider";                        
                }
            }
        }

        /// <summary>
        /// This property has seven explicit cases, including Espanol and Polish. Other languages
        /// return the default English literal.
        /// </summary>
        public string Cellular_SetupOK
        {
            get
            {
                // The Espanol literal ends with a full stop and the others do not, so output
                // punctuation depends on the selected language.
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Oppsett av OK";                        
                    case AvailableLanguages.Deutsch:
                        return "Setup erfolgreich";
                    case AvailableLanguages.Dutch:
                        return "Setup succesvol";
                    case AvailableLanguages.Espanol:
                        return "Configuración correcta.";
                    case AvailableLanguages.Polish:
                        return "Ustawienia OK";
                    case AvailableLanguages.Suomi:
                        return "Asennus onnistui";
                    case AvailableLanguages.Swedish:
                        return "Inställning OK";
                    default:
                        return "Setup succesful";                        
                }
            }
        }

        /// <summary>
        /// This uses the four-language set. Dutch and Swedish return identical literals from
        /// separate cases.
        /// </summary>
        public string Cellular_SIMNumber
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "SIM-nummer";                        
                    case AvailableLanguages.Dutch:
                        return "SIM nummer";
                    case AvailableLanguages.Suomi:
                        return "SIM kortin numero";
                    case AvailableLanguages.Swedish:
                        return "SIM nummer";
                    default:
                        return "SIM number";                        
                }
            }
        }

        /// <summary>
        /// Only Deutsch and Dutch have their own text, and every other language, Norwegian
        /// included, returns 'SIM PIN'.
        /// </summary>
        public string Cellular_SIMPin
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "PIN der SIM-Karte";
                    case AvailableLanguages.Dutch:
                        return "SIM PIN-code";
                    default:
                        return "SIM PIN";                        
                }
            }
        }

        /// <summary>
        /// This property gives the same three results as Cellular_SIMPin, literal for literal. For
        /// example, Deutsch returns 'PIN der SIM-Karte' from either property.
        /// </summary>
        public string Cellular_SIMPinWrong
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "PIN der SIM-Karte";
                    case AvailableLanguages.Dutch:
                        return "SIM PIN-code";
                    default:
                        return "SIM PIN";                        
                }
            }
        }

        /// <summary>
        /// Only Deutsch and Dutch are translated. Any other selection returns 'SIM PUK'.
        /// </summary>
        public string Cellular_SIMPuk
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "PUK der SIM-Karte";
                    case AvailableLanguages.Dutch:
                        return "SIM PUK-code";
                    default:
                        return "SIM PUK";                        
                }
            }
        }

        /// <summary>
        /// This matches Cellular_SIMPuk for Deutsch and Dutch. The default differs from that
        /// property's default only in the letter case of its last word.
        /// </summary>
        public string Cellular_SIMPukWrong
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Deutsch:
                        return "PUK der SIM-Karte";
                    case AvailableLanguages.Dutch:
                        return "SIM PUK-code";
                    default:
                        return "SIM puk";                        
                }
            }
        }

        /// <summary>
        /// This has five explicit cases, and any other language returns 'Stopped'.
        /// </summary>
        public string Cellular_Stopped
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Norwegian:
                        return "Stoppet";                        
                    case AvailableLanguages.Deutsch:
                        return "Gestoppt";
                    case AvailableLanguages.Dutch:
                        return "Gestopt";
                    case AvailableLanguages.Suomi:
                        return "Lakannut toimimasta";
                    case AvailableLanguages.Swedish:
                        return "Stoppat";
                    default:
                        return "Stopped";                        
                }
            }
        }

        /// <summary>
        /// Only Dutch and Norwegian are translated. Listing Dutch first has no effect on matching,
        /// because each case label is a distinct constant and only the matching one runs.
        /// </summary>
        public string Cellular_SwitchingSim
        {
            get
            {
                switch (SelectedLanguage)
                {
                    case AvailableLanguages.Dutch:
                        return "Wisselen van SIM-kaarten";
                    case AvailableLanguages.Norwegian:
                        return "Bytter SIM-kort";
                    default:
                        return "Switching SIM-cards";
                }
            }
        }
    }
}
