/*
 * Holds every input of one command-line call and turns it into the full program invocation.
 * CreateCommandString starts with the executable path and the action keyword from CommandControl,
 * appends the argument object that matches Type, then adds the generic options from Optionen.
 * Fields that belong to other types are kept but not used. Each nested option object is created up
 * front, so CommandString works on a fresh instance.
 */
using System;

namespace AslCmdBuilder
{
    public class Command : ICommandString
    {
        private string _info;
        private CommandControl.CommandType _type;
        private Zugangsdaten _benutzerDaten;
        private ModulAuswahl _gewaehlteModule;
        private ProduktAuswahl _gewaehlteProdukte;
        private string _lizenzPfad;
        private FirmennamenOptionen _firmenNamen;
        private AulisOptionen _aulis;
        private string _filisName;
        private Optionen _cmdOptionen;
        private string _displayText;

        public Command()
        {
            _benutzerDaten = new Zugangsdaten();
            _gewaehlteModule = new ModulAuswahl();
            _gewaehlteProdukte = new ProduktAuswahl();
            _firmenNamen = new FirmennamenOptionen();
            _aulis = new AulisOptionen();
            _cmdOptionen = new Optionen();
        }

        /// <summary>
        /// Sets only the type; all option objects come from the chained parameterless constructor.
        /// </summary>
        public Command(CommandControl.CommandType commandType) : this()
        {
            _type = commandType;
        }

        public string Info
        {
            get { return _info; }
            set { _info = value; }
        }

        public CommandControl.CommandType Type
        {
            get { return _type;  }
            set { _type = value; }
        }

        public Zugangsdaten BenutzerDaten
        {
            get { return _benutzerDaten; }
            set { _benutzerDaten = value; }
        }

        public ModulAuswahl GewaehlteModule
        {
            get { return _gewaehlteModule; }
            set { _gewaehlteModule = value; }
        }

        public ProduktAuswahl GewaehlteProdukte
        {
            get { return _gewaehlteProdukte; }
            set { _gewaehlteProdukte = value; }
        }

        public string LizenzPfad
        {
            get { return _lizenzPfad; }
            set { _lizenzPfad = value; }
        }

        public FirmennamenOptionen FirmenNamen
        {
            get { return _firmenNamen; }
            set { _firmenNamen = value; }
        }

        public AulisOptionen Aulis
        {
            get { return _aulis; }
            set { _aulis = value; }
        }

        public string FilisName
        {
            get { return _filisName; }
            set { _filisName = value; }
        }

        public Optionen CmdOptionen
        {
            get { return _cmdOptionen; }
            set { _cmdOptionen = value; }
        }

        public string DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }

        #region ICommandString Members

        public string CommandString
        {
            get { return CreateCommandString(); }
        }

        /// <summary>
        /// Example: type LizenzaktivierungEinlesen with LizenzPfad C:\a.lic gives AslPfad + '
        /// /action:IMPORTACTIVATION /file:"C:\a.lic"', and then a space and the type's options are
        /// appended.
        /// </summary>
        private string CreateCommandString()
        {
            string erg = CommandControl.AslPfad + " /action:";

            // The trailing space separates the action from its arguments; if the case below adds
            // nothing, the Trim afterwards removes it again.
            erg += CommandControl.GetTypeCommandString(_type)+" ";
            
            switch (_type)
            {
                case CommandControl.CommandType.LizenzAbholen:
                    erg += _benutzerDaten.CommandString;
                     erg += " ";
                     erg += _gewaehlteModule.CommandString;
                    break;

                case CommandControl.CommandType.LizenzUEbertragen:
                    erg += _gewaehlteProdukte.CommandString;
                    break;

                case CommandControl.CommandType.LizenzAktualisieren:
                    erg += _benutzerDaten.CommandString;
                    break;

                case CommandControl.CommandType.LizenzaktivierungEinlesen:
                    // The path is wrapped in double quotes so it stays one argument if it contains
                    // spaces; a null path yields /file:"".
                    erg += "/file:\"" + _lizenzPfad+"\"";
                    break;

                case CommandControl.CommandType.FirmennamenAktivieren:
                    erg += _firmenNamen.CommandString;
                    break;

                case CommandControl.CommandType.FirmenLizenzserver:
                    // A null name leaves just '/hostname:'.
                    erg += "/hostname:" + _filisName;
                    break;

                case CommandControl.CommandType.TeldatiaLizenzserver:
                    erg += _aulis.CommandString;
                    break;
            }

            // Removes stray spaces left by argument strings that begin or end with one, such as
            // the company-name ids, before the options are joined.
            erg = erg.Trim();

            // Options are looked up per type; when they are empty, the second Trim drops the
            // joining space, so the result never ends in whitespace.
            erg = erg + " " + _cmdOptionen.GetTypeOptions(_type);
            erg = erg.Trim();

            return erg;
        }

        #endregion
    }
}
