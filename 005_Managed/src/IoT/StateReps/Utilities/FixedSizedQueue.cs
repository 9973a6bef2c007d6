/*
 * A concurrent queue that holds at most Size items and drops the oldest ones once that count is
 * exceeded. The dropped items can be returned to the caller, and a single matching item can be
 * removed from anywhere in the queue.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Managed.IoT.StateReps.Utilities
{
    public class FixedSizedQueue<T> : ConcurrentQueue<T>
    {
        public int Size { get; private set; }
        private readonly object syncObject = new object();

        public FixedSizedQueue(int size)
        {
            Size = size;
        }

        public void Enqueue(T obj)
        {
            EnqueueGetOverFlowValue(obj);
        }

        public IEnumerable<T> EnqueueGetOverFlowValue(T obj)
        {
            IList<T> overFlow = new List<T>();
            lock (syncObject)
            {
                base.Enqueue(obj);
                // With Size 3 holding A, B, C, enqueuing D raises the count to 4. The loop then
                // dequeues A and returns it.
                while (base.Count > Size)
                {
                    T outObj;
                    base.TryDequeue(out outObj); 
                    overFlow.Add(outObj);
                }
            }

            return overFlow;
        }

        public bool RemoveSpecific(T obj)
        {
            lock (syncObject)
            {
                // Removes only the first equal item, then drains the queue and re-enqueues the
                // rest in order.
                IList<T> list = ToArray().ToList<T>();
                int index = list.IndexOf(obj);
                if (index > -1)
                {
                    list.RemoveAt(index);
                    T discard;
                    while (this.TryDequeue(out discard)) ;
                    foreach (T remain in list)
                    {
                        this.Enqueue(remain);
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
