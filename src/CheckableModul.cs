/*
 * A module entry that can be ticked in a checklist and links back to its owning CheckableProdukt;
 * Name and ID are set on the Modul base, and Checked starts false.
 */
using System;

namespace AslCmdBuilder
{
    public class CheckableModul : Modul, ICheckAble
    {
        private CheckableProdukt _parent;
        private bool _checked;

        public CheckableModul(string name, Guid id, CheckableProdukt parent)
        {
            Name = name;
            ID = id;
            _parent = parent;
        }

        public CheckableProdukt Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        #region ICheckAble Members

        public bool Checked
        {
            get { return _checked;  }
            set { _checked = value; }
        }

        #endregion
    }
}
