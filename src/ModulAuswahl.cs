using System.Collections.Generic;

namespace AslCmdBuilder
{
    /// <summary>
    /// The modules checked in the module list, taken from the products that hold them.
    /// </summary>
    public class ModulAuswahl : ICommandString
    {
        private List<CheckableProdukt> _module;

        public List<CheckableProdukt> Module
        {
            get { return _module; }
            set { _module = value; }
        }

        #region ICommandString Members

        /// <summary>
        /// One "/module:&lt;id&gt;" for each checked module, in list order; empty when none is
        /// checked.
        /// </summary>
        public string CommandString
        {
            get
            {
                List<string> erg = new List<string>();

                if (_module != null)
                {
                    foreach (CheckableProdukt produkt in _module)
                    {
                        foreach (CheckableModul modul in produkt.Module)
                        {
                            if (modul.Checked)
                            {
                                erg.Add("/module:" + modul.ID);
                            }
                        }
                    }
                }

                return string.Join(" ", erg);
            }
        }

        #endregion
    }
}
