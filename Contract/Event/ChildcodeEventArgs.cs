/*
 * Event data carrying one child code, set through the constructor or the overridable Childcode
 * property; the parameterless constructor leaves it null.
 */
using System;

namespace Contract.Event
{
    public class ChildcodeEventArgs : EventArgs
    {
        private string _childcode;

        public ChildcodeEventArgs() { }

        public ChildcodeEventArgs(string childcode)
        {
            _childcode = childcode;
        }

        public virtual string Childcode
        {
            get { return _childcode; }
            set { _childcode = value; }
        }
    }
}
