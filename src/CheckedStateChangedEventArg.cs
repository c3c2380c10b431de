using System;

namespace AslCmdBuilder
{
    /// <summary>
    /// Carries the product or module whose check box changed.
    /// </summary>
    public class CheckedStateChangedEventArg : EventArgs
    {
        private ICheckAble _item;

        public CheckedStateChangedEventArg(ICheckAble item)
        {
            _item = item;
        }

        public ICheckAble Item
        {
            get { return _item; }
        }
    }
}
