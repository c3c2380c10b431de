/*
 * Produces the /url argument that Command appends for the SETAULISMODE action. The argument is a
 * server address, taken either from the typed value or from CommandControl.StandardServer,
 * followed by the LAN settings' own command string.
 */
namespace AslCmdBuilder
{
    public class AulisOptionen : ICommandString
    {
        private string _aulisAdresse;
        private bool _standardServer;
        private LANEinstellungen _lanEinstellung;

        public AulisOptionen()
        {
            // Created here so CommandString can append LAN options even when no settings object
            // was assigned; the two-argument constructor chains to this one for the same reason.
            _lanEinstellung = new LANEinstellungen();
        }

        public AulisOptionen(string aulisAdresse, bool standardServer) : this()
        {
            _aulisAdresse = aulisAdresse;
            _standardServer = standardServer;
        }

        public string AulisAdresse
        {
            get { return _aulisAdresse; }
            set { _aulisAdresse = value; }
        }

        public bool StandardServer
        {
            get { return _standardServer; }
            set { _standardServer = value; }
        }

        public LANEinstellungen LANEinstellung
        {
            get { return _lanEinstellung; }
            set { _lanEinstellung = value; }
        }

        #region ICommandString Members

        public string CommandString
        {
            get { return CreateCommandString(); }
        }

        /// <summary>
        /// Builds "/url:&lt;address&gt; &lt;LAN options&gt;"; when the standard server is chosen
        /// its address from CommandControl.StandardServer stands in place of the typed one.
        /// </summary>
        private string CreateCommandString()
        {
            string erg = "/url:";

            if (!_standardServer)
            {
                // A null address appends nothing, leaving just '/url:' with no value; for example,
                // "srv01" with the standard server off gives "/url:srv01 " followed by the LAN
                // text.
                erg += _aulisAdresse;
            }
            else
            {
                erg += CommandControl.StandardServer;
            }

            // The space is always added, so empty LAN options leave a trailing space; Command
            // removes it, because this is the last text before its Trim.
            erg = erg + " " + _lanEinstellung.CommandString;

            return erg;
        }
        #endregion
    }
}
