/*
 * A product entry with its own check state and a list of checkable modules; Clone makes a copy
 * whose module objects are new and point back to the copy.
 */
using System;
using System.Collections.Generic;

namespace AslCmdBuilder
{
    public class CheckableProdukt : Produkt, ICheckAble, ICloneable
    {
        private List<CheckableModul> _module;
        private bool _checked;

        public CheckableProdukt(string name, Guid id) : base(name, id)
        {
            _module = new List<CheckableModul>();
        }

        public List<CheckableModul> Module
        {
            get { return _module; }
            set { _module = value; }
        }

        #region ICheckAble Members

        public bool Checked
        {
            get { return _checked;  }
            set { _checked = value; }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Only Name, ID and Checked are carried over, for the product and for each module; because
        /// each cloned module gets cloneProdukt as Parent, ticking modules in the copy leaves the
        /// original objects untouched.
        /// </summary>
        public object Clone()
        {
            CheckableProdukt cloneProdukt = new CheckableProdukt(this.Name, this.ID);
            cloneProdukt.Checked = this.Checked;

            for (int i = 0; i < Module.Count; i++)
            {
                CheckableModul cloneModul = new CheckableModul(Module[i].Name, Module[i].ID, cloneProdukt);
                cloneModul.Checked = Module[i].Checked;
                cloneProdukt.Module.Add(cloneModul);
            }

            return cloneProdukt;
        }

        #endregion
    }
}
