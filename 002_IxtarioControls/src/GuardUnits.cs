/*
 * Wraps a caller's list of GuardUnit objects as a collection: enumeration and Count use an array
 * snapshot taken at construction, while ID lookup and IndexOf search the live list. Add,
 * RemoveByID and Clear change nothing themselves and only raise events, so a subscriber must edit
 * the list. Count and enumeration keep reflecting the list as it was at construction. ObjectFilter
 * holds flags for choosing objects by state.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Ixtario.Controls
{
    public class GuardUnits : IEnumerable
    {
        /// <summary>
        /// Snapshot copied once in the constructor, used only by Count and enumeration.
        /// </summary>
        GuardUnit[] _gu;
        /// <summary>
        /// The caller's own list object, not a copy, so Find and IndexOf see later changes made to
        /// it.
        /// </summary>
        List<GuardUnit> lGU;

        public delegate void DelegatOfRemoveUnit(GuardUnit gu);
        public delegate void DelegatOfClearUnits();
        public delegate void DelegatOfAddUnit(GuardUnit gu);
        public event DelegatOfRemoveUnit RemoveUnit;
        public event DelegatOfClearUnits ClearUnits;
        public event DelegatOfAddUnit AddUnit;

        public GuardUnits(List<GuardUnit> guArray) 
        {
            lGU = guArray;
            _gu = guArray.ToArray();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new GuardUnitsEnum(_gu);
        }

        /// <summary>
        /// The argument is matched against IDObj, not used as a position; this[5] returns the unit
        /// whose IDObj is 5 wherever it sits, or null if none matches.
        /// </summary>
        public GuardUnit this[int ID]
        {
            get
            {

                GuardUnit guRez = lGU.Find(gu => gu.IDObj == ID);

                return guRez == null ? null : guRez;
            }
        }

        /// <summary>
        /// Returns a fresh array, so callers cannot alter the list through the result.
        /// </summary>
        public IEnumerable<GuardUnit> GetReadOnlyList()
        {
            return lGU.ToArray();
        }

        /// <summary>
        /// Возвращает количество объектов
        /// </summary>
        public int Count
        {
            get
            {
                return _gu.Length;
            }
        }

        /// <summary>
        /// Возвращает порядковый номер объекта
        /// Возвращает -1 если объекта не нашлось
        /// </summary>
        public int IndexOf(GuardUnit gu)
        {
            return lGU.IndexOf(gu);
        }

        /// <summary>
        /// Добавляет объект в коллекцию
        /// </summary>
        public void Add(GuardUnit gu)
        {
            // With no subscriber the unit is not stored anywhere.
            if(AddUnit != null)
                AddUnit(gu);
        }

        /// <summary>
        /// Удаляет объект по его IDObj
        /// </summary>
        public void RemoveByID(long ID)
        {
            // Only the first unit with a matching IDObj is passed to RemoveUnit; when none matches
            // no event is raised.
            GuardUnit guRes = lGU.Find(gu => gu.IDObj == ID);

            if (guRes != null)
            {
                if (RemoveUnit != null)
                RemoveUnit(guRes);

                guRes = null;
            }
                              
        }
        
        //очистить все объекты
        public void Clear()
        {  
            if(ClearUnits !=null)
            ClearUnits();   
        }

    }

    internal class GuardUnitsEnum : IEnumerator
    {
        GuardUnit[] _gu;
        /// <summary>
        /// Starts before the first element, so the first MoveNext lands on index 0; Reset restores
        /// this.
        /// </summary>
        int position = -1;

        public GuardUnitsEnum(GuardUnit[] _gu)
        {
            this._gu = _gu;
        }

        //next element in array
        public bool MoveNext()
        {
            position++;
            // With three units, calls reaching positions 0, 1 and 2 return true, and the fourth
            // call reaches 3 and returns false.
            return (position < _gu.Length);
        }

        //reset array
        public void Reset()
        {
            position = -1;
        }

        public object Current
        {
            get
            {
                // Reading Current before MoveNext or after the end throws
                // IndexOutOfRangeException.
                try
                {
                    return _gu[position];
                }
                catch (IndexOutOfRangeException)
                {
                    throw new IndexOutOfRangeException();
                }
            }
        }
    }

    [Serializable()]
    public class ObjectFilter
    {
        public bool AllObjects = false;
        public bool Alarm = false;
        public bool Malfunction = false;
        public bool Disconnect = false;
        public bool Processing = false;
        public bool NewAlarm = false;

        public ObjectFilter(bool allobjects = true, bool alarm = false, bool malfunction = false, bool disconnect = false, bool processing = false, bool newalarm = false)
        {
            // AllObjects stays true only if requested and no specific flag is set;
            // ObjectFilter(true, alarm: true) gives AllObjects false and Alarm true.
            AllObjects = allobjects && !alarm && !malfunction && !disconnect && !processing && !newalarm;
            Alarm = alarm;
            Malfunction = malfunction;
            Disconnect = disconnect;
            Processing = processing;
            NewAlarm = newalarm;
        }    
    }
}
