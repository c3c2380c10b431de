using System.Collections.Generic;

namespace AslCmdBuilder
{
    /// <summary>
    /// The general options that end every command.
    /// </summary>
    public class Optionen
    {
        private bool _fehlerAnzeigen;
        private bool _dialogAnzeigen;

        public bool FehlerAnzeigen
        {
            get { return _fehlerAnzeigen; }
            set { _fehlerAnzeigen = value; }
        }

        public bool DialogAnzeigen
        {
            get { return _dialogAnzeigen; }
            set { _dialogAnzeigen = value; }
        }

        /// <summary>
        /// "/showerrors" and "/showdialog" as set, one space apart; empty when neither is set.
        /// </summary>
        public string GetTypeOptions(CommandControl.CommandType type)
        {
            List<string> erg = new List<string>();

            if (_fehlerAnzeigen)
            {
                erg.Add("/showerrors");
            }

            if (_dialogAnzeigen)
            {
                erg.Add("/showdialog");
            }

            return string.Join(" ", erg);
        }
    }
}
