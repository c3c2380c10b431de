/*
 * Central lookup for the command builder: the executable path, the default server address, the
 * action keyword for each CommandType, and prefilled Command objects with display text and a
 * description. The static constructor fills the keyword table once, before any member is used, and
 * Command reads it for the /action part.
 */
using System.Collections;

namespace AslCmdBuilder
{
    public static class CommandControl
    {
        /// <summary>
        /// The order of members fixes their numeric values; Command.Type defaults to the first,
        /// LizenzAbholen, when no type is given.
        /// </summary>
        public enum CommandType
        {
            LizenzAbholen,
            LizenzUEbertragen,
            LizenzAktualisieren,
            LizenzaktivierungEinlesen,
            FirmennamenAktivieren,
            TeldatiaLizenzserver,
            FirmenLizenzserver
        }

        /// <summary>
        /// Filled with all seven types in CreateTypeToString and only read afterwards.
        /// </summary>
        private static Hashtable _typeToString;

        /// <summary>
        /// Default Pfad zur Asl.
        /// </summary>
        private const string _aslPfad = "\"%CommonProgramFiles%\\Teldatia - Die Bausoftware GmbH\\Asl\\1.0\\Aslm.exe\"";

        /// <summary>
        /// Adresse des Standardservers.
        /// </summary>
        private const string _standardServer = "http://lizenz.example";

        /// <summary>
        /// Runs once before the first access to any member, so the table is complete before
        /// GetTypeCommandString is called; running CreateTypeToString again would throw, because
        /// Hashtable.Add rejects duplicate keys.
        /// </summary>
        static CommandControl()
        {
            _typeToString = new Hashtable();
            CreateTypeToString();
        }

        /// <summary>
        /// Returns a Command carrying only Type, DisplayText and Info; all option objects are fresh
        /// defaults from the Command constructor, which suits entries whose Type is read back
        /// later.
        /// </summary>
        public static Command CreateDummyCommand(CommandType type)
        {
            Command erg = new Command(type);

            switch (type)
            {
                case CommandType.LizenzAbholen:
                    erg.DisplayText = "Lizenz abholen";
                    erg.Info = "Entnimmt Lizenzen aus Ihrem Pool und installiert diese auf dem PC.";
                    break;

                case CommandType.LizenzUEbertragen:
                    erg.DisplayText = "Lizenz in Pool übertragen";
                    erg.Info = "Deinstalliert Lizenzen des PCs und überträgt diese zurück in Ihren Pool.";
                    break;

                case CommandType.LizenzAktualisieren:
                    erg.DisplayText = "Lizenzen aktualisieren";
                    erg.Info = "Alle auf dem PC installierten Lizenzen werden aktualisiert.";
                    break;

                case CommandType.LizenzaktivierungEinlesen:
                    erg.DisplayText = "Lizenzaktivierung einlesen";
                    erg.Info = "Liest eine per E-Mail erhaltene Lizenzfreischaltung ein und installiert die entsprechenden Lizenzen.";
                    break;

                case CommandType.FirmennamenAktivieren:
                    erg.DisplayText = "Firmennamen aktivieren";
                    erg.Info = "Bestimmt einen oder alle Firmennamen zur Verwendung auf dem PC.";
                    break;

                case CommandType.FirmenLizenzserver:
                    erg.DisplayText = "Firmen-Lizenzserver verwenden";
                    erg.Info = "Konfiguriert den PC zur Verwendung eines Firmen-Lizenzservers 'Filis'.";
                    break;

                case CommandType.TeldatiaLizenzserver:
                    erg.DisplayText = "Standard-Lizenzserver verwenden";
                    erg.Info = "Konfiguriert den PC zur Verwendung des TELDATIA-Lizenzservers oder eines Softlock-Proxys.";
                    break;
            }

            return erg;
        }

        /// <summary>
        /// A value missing from the table gives null, which Command's string concatenation turns
        /// into an empty action keyword.
        /// </summary>
        public static string GetTypeCommandString(CommandType type)
        {
            return (string)_typeToString[type];
        }

        private static void CreateTypeToString()
        {
            _typeToString.Add(CommandType.LizenzAbholen, "GETLICENSE");
            _typeToString.Add(CommandType.LizenzUEbertragen, "RETURNLICENSES");
            _typeToString.Add(CommandType.LizenzAktualisieren, "REFRESHLICENSES");
            _typeToString.Add(CommandType.LizenzaktivierungEinlesen, "IMPORTACTIVATION");
            _typeToString.Add(CommandType.FirmennamenAktivieren, "SETNAMESACTIVE");
            _typeToString.Add(CommandType.FirmenLizenzserver, "SETFILISMODE");
            _typeToString.Add(CommandType.TeldatiaLizenzserver, "SETAULISMODE");
        }

        #region Properties
        /// <summary>
        /// The path is a quoted constant containing an environment variable that the Windows
        /// command shell expands when the command runs; the quotes keep the spaces inside one
        /// argument.
        /// </summary>
        public static string AslPfad
        {
            get { return _aslPfad; }
        }

        public static string StandardServer
        {
            get { return _standardServer; }
        }

        #endregion
    }
}
