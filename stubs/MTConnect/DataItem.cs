/*
 * Stand-in for the MTConnect adapter library (not served here): a data item, event or sample the
 * adapter sends to connected agents as an SHDR "name|value" pair. Items start UNAVAILABLE; setting
 * a value that reads differently marks the item changed until the adapter has sent it.
 */
using System.Collections.Generic;

namespace MTConnect.DataElements
{
    public class DataItem
    {
        private object _value = "UNAVAILABLE";

        public string Name { get; }
        public bool Changed { get; protected set; }

        public DataItem(string name)
        {
            Name = name;
        }

        public object Value
        {
            get { return _value; }
            set
            {
                if (_value?.ToString() != value?.ToString())
                {
                    _value = value;
                    Changed = true;
                }
            }
        }

        /// <summary>The items to send: every one (for a newly connected agent) or only the changed ones.</summary>
        public virtual List<DataItem> ItemList(bool all)
        {
            return all || Changed ? new List<DataItem> { this } : new List<DataItem>();
        }

        /// <summary>Called by the adapter once the changes have gone out.</summary>
        public virtual void Sent()
        {
            Changed = false;
        }

        public override string ToString()
        {
            return Name + "|" + Value;
        }
    }

    public class Event : DataItem
    {
        public Event(string name) : base(name) { }
    }

    public class Sample : DataItem
    {
        public Sample(string name) : base(name) { }
    }
}
