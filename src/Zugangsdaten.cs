namespace AslCmdBuilder
{
    /// <summary>
    /// The customer's credentials for the license pool.
    /// </summary>
    public class Zugangsdaten : ICommandString
    {
        private string _kundenNr;
        private string _benutzerName;
        private string _passwort;

        public string KundenNr
        {
            get { return _kundenNr; }
            set { _kundenNr = value; }
        }

        public string BenutzerName
        {
            get { return _benutzerName; }
            set { _benutzerName = value; }
        }

        public string Passwort
        {
            get { return _passwort; }
            set { _passwort = value; }
        }

        #region ICommandString Members

        /// <summary>
        /// Builds "/customer:&lt;no&gt; /user:&lt;name&gt; /password:&lt;password&gt;".
        /// </summary>
        public string CommandString
        {
            get { return "/customer:" + _kundenNr + " /user:" + _benutzerName + " /password:" + _passwort; }
        }

        #endregion
    }
}
