/*
 * A double-ended list used as a packet queue. Enqueue adds at the head, and Dequeue and Peek take
 * from the tail, so items leave in arrival order. EnqueueFirst adds at the tail, so its item is
 * the next one taken, ahead of the rest. DequeueFirst and PeekFirst work on the head, which holds
 * the newest Enqueue item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UsbHidSYRETIA
{
    public class MyQueue<T>
    {
        /// <summary>
        /// The head holds the newest Enqueue item; the tail holds the next item out.
        /// </summary>
        private LinkedList<T> items = new LinkedList<T>();

        // enqueue - добавление нового 
        public void EnqueueFirst(T value)
        {
            items.AddLast(value);
        }

        public void Enqueue(T value)
        {
            items.AddFirst(value);
        }


        public T Dequeue()
        {
            // Dequeue, DequeueFirst, Peek and PeekFirst each throw InvalidOperationException on an
            // empty queue rather than return a default.
            if (items.Count == 0)
            {
                throw new InvalidOperationException("The queue is empty");
            }
            // Takes the tail value: the oldest Enqueue item, or the latest EnqueueFirst item.
            T x = items.Last();
            items.RemoveLast();
            return x;
        }

        public T DequeueFirst()
        {
            if (items.Count == 0)
            {
                throw new InvalidOperationException("The queue is empty");
            }
            T x = items.First();
            items.RemoveFirst();
            return x;
        }

        public T Peek()
        {
            if (items.Count == 0)
            {
                throw new InvalidOperationException("The queue is empty");
            }
            return items.Last();
        }

        public T PeekFirst()
        {
            if (items.Count == 0)
            {
                throw new InvalidOperationException("The queue is empty");
            }
            return items.First();
        }

        public void Clear()
        {
            items.Clear();
        }
        /// <summary>
        /// Количество элементов в очереди
        /// </summary>
        public int Count
        {
            get
            {
                return items.Count;
            }
        }
    }
}
