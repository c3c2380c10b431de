using System;

namespace AslCmdBuilder
{
    /// <summary>
    /// A licensed product with its name and id.
    /// </summary>
    public class Produkt
    {
        private string _name;
        private Guid _id;

        public Produkt(string name, Guid id)
        {
            _name = name;
            _id = id;
        }

        public string Name
        {
            get { return _name; }
        }

        public Guid ID
        {
            get { return _id; }
        }
    }
}
