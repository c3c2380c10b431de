using System.Collections.Generic;
using System.Windows.Forms;

namespace AslCmdBuilder
{
    /// <summary>
    /// A list with check boxes that shows either the products or the modules of the products it is
    /// given; a check goes straight to the product or module behind the item.
    /// </summary>
    public class ProdukteListView : ListView
    {
        private List<CheckableProdukt> _produkte;
        private bool _zeigeModule;

        public event ItemCheckedStateChangedEventHandler ItemCheckedStateChanged;

        public ProdukteListView()
        {
            CheckBoxes = true;
            View = View.List;
            ItemChecked += new ItemCheckedEventHandler(ProdukteListView_ItemChecked);
        }

        /// <summary>
        /// True: one item per module of each product; false: one item per product.
        /// </summary>
        public bool ZeigeModule
        {
            get { return _zeigeModule; }
            set { _zeigeModule = value; }
        }

        /// <summary>
        /// Setting the list fills the view anew.
        /// </summary>
        public List<CheckableProdukt> Produkte
        {
            get { return _produkte; }
            set
            {
                _produkte = value;
                Fuellen();
            }
        }

        private void Fuellen()
        {
            Items.Clear();

            foreach (CheckableProdukt produkt in _produkte)
            {
                if (!_zeigeModule)
                {
                    Hinzufuegen(produkt.Name, produkt);
                    continue;
                }

                foreach (CheckableModul modul in produkt.Module)
                {
                    Hinzufuegen(produkt.Name + " - " + modul.Name, modul);
                }
            }
        }

        private void Hinzufuegen(string text, ICheckAble eintrag)
        {
            ListViewItem item = new ListViewItem(text);
            item.Tag = eintrag;
            item.Checked = eintrag.Checked;
            Items.Add(item);
        }

        private void ProdukteListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ICheckAble eintrag = (ICheckAble)e.Item.Tag;
            eintrag.Checked = e.Item.Checked;

            if (ItemCheckedStateChanged != null)
            {
                ItemCheckedStateChanged(this, new CheckedStateChangedEventArg(eintrag));
            }
        }

        #region Delegate
        public delegate void ItemCheckedStateChangedEventHandler(object sender, CheckedStateChangedEventArg e);
        #endregion
    }
}
