using System;

namespace AslCmdBuilder
{
    /// <summary>
    /// A licensed module of a product with its name and id.
    /// </summary>
    public class Modul
    {
        private string _name;
        private Guid _id;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
