/*
 * A hash set that mirrors each newly added member into a FixedSizedQueue of the given size and
 * drops from the set whatever the queue returns on enqueue; removals are mirrored too. Add and
 * Remove hide rather than override the base methods, so calls through a HashSet<T> reference skip
 * the queue.
 */
using System.Collections.Generic;

namespace Managed.IoT.StateReps.Utilities
{
    public class FixedSizeHashSet<T> : HashSet<T>
    {
        private FixedSizedQueue<T> _setMembersOverflowManager;

        public FixedSizeHashSet(int size)
        {
            _setMembersOverflowManager = new FixedSizedQueue<T>(size);
        }

        public new bool Add(T obj)
        {
            var added = base.Add(obj);
            // A duplicate returns false before reaching the queue, so it never touches the queue's
            // contents.
            if (added)
            {
                var overFlow = _setMembersOverflowManager.EnqueueGetOverFlowValue(obj);
                foreach (var i in overFlow)
                {
                    base.Remove(i);
                }
            }
            return added;
        }

        public new bool Remove(T obj)
        {
            var removed = base.Remove(obj);
            if (removed)
            {
                _setMembersOverflowManager.RemoveSpecific(obj);
            }
            return removed;
        }
    }
}
