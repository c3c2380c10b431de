using System.Collections.Generic;

namespace AslCmdBuilder
{
    /// <summary>
    /// The products checked in the product list.
    /// </summary>
    public class ProduktAuswahl : ICommandString
    {
        private List<CheckableProdukt> _produkte;

        public List<CheckableProdukt> Produkte
        {
            get { return _produkte; }
            set { _produkte = value; }
        }

        #region ICommandString Members

        /// <summary>
        /// One "/product:&lt;id&gt;" for each checked product; empty when none is checked.
        /// </summary>
        public string CommandString
        {
            get
            {
                List<string> erg = new List<string>();

                if (_produkte != null)
                {
                    foreach (CheckableProdukt produkt in _produkte)
                    {
                        if (produkt.Checked)
                        {
                            erg.Add("/product:" + produkt.ID);
                        }
                    }
                }

                return string.Join(" ", erg);
            }
        }

        #endregion
    }
}
