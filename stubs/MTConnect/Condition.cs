/*
 * Stand-in for the MTConnect adapter library (not served here): a condition. Each active fault or
 * warning is kept by its native code and sent as "name|level|native code|severity|qualifier|text";
 * with none active the condition itself is sent as NORMAL (after Normal()) or UNAVAILABLE.
 * Conditions here are kept by hand: the caller clears codes with Clear and drops them with Cleanup.
 */
using System.Collections.Generic;
using System.Linq;

namespace MTConnect.DataElements
{
    public class Condition : DataItem
    {
        public enum Level { UNAVAILABLE, NORMAL, WARNING, FAULT }

        public class Active : DataItem
        {
            public Level mLevel;
            public string mText;
            public string mNativeCode;
            public string mQualifier;
            public string mSeverity;
            public bool mCleared;

            public Active(string name, string nativeCode) : base(name)
            {
                mNativeCode = nativeCode;
            }

            public void Set(Level level, string text, string qualifier, string severity)
            {
                if (mLevel != level || mText != text || mQualifier != qualifier || mSeverity != severity || mCleared)
                {
                    mLevel = level;
                    mText = text;
                    mQualifier = qualifier;
                    mSeverity = severity;
                    mCleared = false;
                    Changed = true;
                }
            }

            public override string ToString()
            {
                return $"{Name}|{mLevel}|{mNativeCode}|{mSeverity}|{mQualifier}|{mText}";
            }
        }

        private readonly List<Active> _active = new List<Active>();
        private Level _level = Level.UNAVAILABLE;

        public bool Simple { get; }

        public Condition(string name, bool simple) : base(name)
        {
            Simple = simple;
        }

        public void Normal()
        {
            if (_active.Count > 0 || _level != Level.NORMAL)
            {
                _active.Clear();
                _level = Level.NORMAL;
                Changed = true;
            }
        }

        public void Add(Level level, string text, string code, string qualifier, string severity)
        {
            Active active = _active.FirstOrDefault(a => a.mNativeCode == code);
            if (active == null)
            {
                active = new Active(Name, code);
                _active.Add(active);
            }
            active.Set(level, text, qualifier, severity);
        }

        public void Clear(string code)
        {
            Active active = _active.FirstOrDefault(a => a.mNativeCode == code);
            if (active != null)
            {
                active.Set(Level.NORMAL, "", "", "");
                active.mCleared = true;
            }
        }

        public void Cleanup()
        {
            _active.RemoveAll(a => a.mCleared);
        }

        public override List<DataItem> ItemList(bool all)
        {
            List<DataItem> items = new List<DataItem>();
            if (all)
            {
                items.AddRange(_active.Where(a => !a.mCleared));
                if (items.Count == 0)
                {
                    items.Add(this);
                }
                return items;
            }
            if (Changed)
            {
                items.Add(this);
            }
            items.AddRange(_active.Where(a => a.Changed));
            return items;
        }

        public override void Sent()
        {
            base.Sent();
            _active.ForEach(a => a.Sent());
        }

        public override string ToString()
        {
            return $"{Name}|{_level}||||";
        }
    }
}
