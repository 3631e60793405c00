using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace SolriRio.Common
{
    /// <summary>
    /// Implementing object list as ordered list (queue) with FIFO (first in first out) functionality.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public abstract class TQOrderedList : TList
    {
        /// <summary>
        /// Concrete lists decide which end Push adds to and which end Pop and Top read. Both a
        /// queue and a stack derive from this.
        /// </summary>
        public abstract object Pop();
        public abstract int Push(object Value);
        public abstract object Top();

        protected internal bool IsEmpty()
        {
            return Count == 0;
        }

        /// <summary>
        /// Assign the value of the specified <see cref="TQOrderedList"/> source to this instance.
        /// </summary>
        /// <param name="Source">The source <see cref="TQOrderedList"/>.</param>
        public virtual void Assign(object Source)
        {
            int I;
            TSQNode Node;
            int tempForEndVar41;
            int tempForVar41;
            if (Source is TList)
            {
                Clear();
                tempForEndVar41 = checked(((TList)(Source)).Count - 1);
                tempForVar41 = 0;
                I = tempForVar41;
                // The loop is skipped for an empty source list. The bound is raised by one so that
                // index Count - 1 is the last one copied.
                if (tempForEndVar41 >= I)
                {
                    tempForEndVar41++;
                    do
                    {
                        Add(((TList)(Source)).get_Items(I));
                        I = checked(I + 1);
                    } while (!(I == tempForEndVar41));
                }
            }
            else if (Source is TGCustomLinkedList)
            {
                Clear();
                // Items are appended from Head along Next, so the linked list's order is kept. An
                // empty linked list leaves this list cleared.
                Node = ((TGCustomLinkedList)(Source)).Head;
                if (Node != null)
                {
                    do
                    {
                        Add(Node.Item);
                        Node = Node.Next;
                    } while (!(Node == null));
                }
            }
            else
            {
                // "nil" stands in for a null source, so the error message can still be formatted
                // with two names.
                var RightClassName = (Source != null) ? TObjectHelper.ClassName(TObjectHelper.ClassType(Source)) : "nil";
                var LeftClassName = TObjectHelper.ClassName(TObjectHelper.ClassType(this));
                throw new EConvertError(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SAssignError"), new object[] { RightClassName, LeftClassName }));
            }
        }

        public TQOrderedList() : base()
        {
        }

        /// <summary>
        /// Clone self, create new instance and assign self to it.
        /// </summary>
        /// <returns>A <see cref="TQOrderedList"/> cloned from <c>this</c>.</returns>
        public TQOrderedList Clone()
        {
            TQOrderedList Result;
            Result = Activator.CreateInstance(GetType()) as TQOrderedList;
            Result.Assign(this);
            return Result;
        }

        /// <summary>
        /// Alias for <c>IsEmpty</c> function.
        /// </summary>
        /// <value>
        /// Whether this instance is empty or not.
        /// </value>
        [BrowsableAttribute(false)]
        public bool Empty
        {
            get => IsEmpty();
        }
    }

    /// <summary>
    /// Implementing <see cref="TList"/> derivative, which grows and shrinks dynamically (Count). Optimized for queue
    /// holding as FIFO list (first in first out) behavior.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TQQueue : TQOrderedList
    {
        /// <summary>
        /// Pops the first item out of the list.
        /// </summary>
        /// <returns>Returns the first element of the queue.</returns>
        public override object Pop()
        {
            if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            
            object Result = get_Items(0);
            // Deleting index 0 shifts all remaining items down by one, so each Pop costs time
            // proportional to Count.
            Delete(0);
            return Result;
        }

        /// <summary>
        /// Pushes value onto the Queue. In TQQueue, this is 'at end'.
        /// </summary>
        /// <param name="Value">The value to push onto the Queue.</param>
        /// <returns>Index of pushed value.</returns>
        public override int Push(object Value)
        {
            return Add(Value);
        }

        /// <summary>
        /// Reads top value from the Queue.
        /// </summary>
        /// <returns>Top value from the Queue.</returns>
        public override object Top()
        {
            if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            
            return get_Items(0);
        }
    
    }

    /// <summary>
    /// Implementing <see cref="TList"/> derivative, which grows and shrinks dynamically (Count). Optimized for queue which
    /// holds as FILO (first in last out - like a stack) behavior.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TQStack : TQQueue
    {
        /// <summary>
        /// Pops the last item out of the list.
        /// </summary>
        /// <returns>Returns the last element of the stack.</returns>
        public override object Pop()
        {
            if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            
            object Result = get_Items(checked(Count - 1));
            // Removing the last item shifts nothing, so a stack Pop does not depend on Count.
            Delete(checked(Count - 1));
            return Result;
        }

        /// <summary>
        /// Reads top value from the stack.
        /// </summary>
        /// <returns>Top value from the stack.</returns>
        public override object Top()
        {
            if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            
            return get_Items(checked(Count - 1));
        }
    
    }

    /// <summary>
    /// Implementing string list with objects as ordered list with FIFO (first in first out) functionality.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TQStringQueue : TSFCList
    {
        /// <summary>
        /// FTopIndex starts at 0. So the queue always reads and removes the first item, unless a
        /// subclass moves TopIndex.
        /// </summary>
        internal int FTopIndex;
        internal bool IsEmpty()
        {
            return Count == 0;
        }

        internal bool IsSorted()
        {
            return base.Sorted;
        }

        /// <summary>
        /// The list can be switched off sorting but never on. Sorting would reorder items and break
        /// the push order that Pop relies on.
        /// </summary>
        internal void SetSorted(bool Value)
        {
            if (Value) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SNotSortable"));
        }

        protected internal int TopIndex
        {
            get => FTopIndex;
            set
            {
                FTopIndex = value;
            }
        }

        /// <summary>
        /// Pushes value onto the Queue.
        /// </summary>
        /// <param name="Value">The value to push onto the Queue.</param>
        /// <returns>Index of pushed string.</returns>
        public virtual int Push(object Value)
        {
            // A bare object is stored under an empty string, so Pop and Top return it, while
            // PopString returns "".
            return AddObject("", Value);
        }

        /// <summary>
        /// Pushes the string onto the Queue.
        /// </summary>
        /// <param name="Value">The string to push onto the Queue.</param>
        /// <returns>Index of pushed string.</returns>
        public virtual int PushString([In] string Value)
        {
            return Add(Value);
        }

        /// <summary>
        /// Pushes the string and its associated object onto the Queue.
        /// </summary>
        /// <param name="Value">The string to push onto the Queue.</param>
        /// <param name="AnObject">The associated object to push onto the queue.</param>
        /// <returns>Index of pushed item.</returns>
        public virtual int PushItem([In] string Value, object AnObject)
        {
            return AddObject(Value, AnObject);
        }

        /// <summary>
        /// Pops the object associated with the first string item in the queue.
        /// </summary>
        /// <returns>Returns the object associated with the first string in the queue.</returns>
        public virtual object Pop()
        {
            // Every Pop, Top and Item variant checks for an empty list first. This matters for
            // TQStringStack, where TopIndex is -1 when the list is empty.
            if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            object Result = get_Objects(TopIndex);
            Delete(TopIndex);
            return Result;
        }

        /// <summary>
        /// Pops the first string item from the queue.
        /// </summary>
        /// <returns>Returns the first string from the queue.</returns>
        public virtual string PopString()
        {
            if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            string Result = get_Strings(TopIndex);
            Delete(TopIndex);
            return Result;
        }

        /// <summary>
        /// Pops the first string item and the associated object from the queue.
        /// </summary>
        /// <param name="AnObject">The object associated with the first string item.</param>
        /// <returns>Returns the first string in the queue.</returns>
        public virtual string PopItem(ref object AnObject)
        {
            // The string and the object are read before Delete, because Delete would shift a
            // different item into TopIndex.
            if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            string Result = get_Strings(TopIndex);
            AnObject = get_Objects(TopIndex);
            Delete(TopIndex);
            return Result;
        }

        /// <summary>
        /// Reads the associated object value from the Queue.
        /// </summary>
        /// <returns>The associated object.</returns>
        public virtual object Top()
        {
            if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            return get_Objects(TopIndex);
        }

        /// <summary>
        /// Reads string value from the Queue.
        /// </summary>
        /// <returns>String value from the Queue.</returns>
        public virtual string TopString()
        {
            if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            return get_Strings(TopIndex);
        }

        /// <summary>
        /// Reads string and the associated object from the Queue.
        /// </summary>
        /// <param name="AnObject">The associated object.</param>
        /// <returns>Top string from the Queue.</returns>
        public virtual string TopItem(ref object AnObject)
        {
            if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
            string Result = get_Strings(TopIndex);
            AnObject = get_Objects(TopIndex);
            return Result;
        }

        /// <summary>
        /// Alias for <c>IsEmpty</c> function.
        /// </summary>
        /// <value>
        /// Whether this instance is empty or not.
        /// </value>
        [BrowsableAttribute(false)]
        public bool Empty
        {
            get => IsEmpty();
        }

        /// <summary>
        /// Whether this instance is sorted or not.
        /// </summary>
        /// <value>
        /// Whether this instance is sorted or not.
        /// </value>
        [BrowsableAttribute(false)]
        public bool Sorted
        {
            get => IsSorted();
            set => SetSorted(value);
        }
    }

    /// <summary>
    /// Implementing string list with objects as ordered list with FILO (first in last out) functionality.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public class TQStringStack : TQStringQueue
    {
        protected internal override void Changed()
        {
            // This runs before the base notification, so handlers already see the updated top.
            // With Count 3, TopIndex becomes 2.
            TopIndex = checked(Count - 1);
            base.Changed();
        }
    }

}
