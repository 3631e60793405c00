/*
 * Defines an abstract list base whose subclasses supply Pop, Push and Top, while the base adds an
 * emptiness test, copying from another list or a linked list, and cloning. Clone builds a new
 * instance of the same runtime type and fills it through Assign, so both rely on the same copy
 * path.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace SolriRio.Common
{
    [TUnitName("SolriRio.Common.GLists")]
    public abstract partial class TQOrderedList : TList
    {
        public abstract object Pop();
        
        public abstract int Push(object Value);
        
        public abstract object Top();
        protected internal bool IsEmpty()
        {
            bool Result = base.Count == 0;
            return Result;
        }
        
        /// <summary>
        /// Clears first, then appends each item with Add in source order rather than through Push;
        /// a linked list is walked from Head along Next. Any other source, including null, raises
        /// EConvertError naming both types.
        /// </summary>
        public virtual void Assign(object Source)
        {
            if (Source is TList) {
                Clear();
                int i = 0;
                int stop = (Source as TList).Count - 1;
                for (i = i; i <= stop; i += 1)
                    Add((Source as TList)[i]);
            } else if (Source is TGCustomLinkedList) {
                Clear();
                TSQNode TempNode = (Source as TGCustomLinkedList).Head;
                if (TempNode != null) {
                    do {
                        Add(TempNode.Item);
                        TempNode = TempNode.Next;
                    } while (TempNode != null);
                }
            } else {
                string s = default(string);
                if (Source != null) {
                    s = Source.GetType().Name;
                } else {
                    s = "nil";
                }
                throw new Borland.Delphi.EConvertError(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(Units.GLists), "SolriRio.Common.GLists:SAssignError"), new object[] {s, GetType().Name}));
            }
        }
        
        public TQOrderedList()
        {
        }

        public TQOrderedList Clone()
        {
            // CreateInstance needs a public parameterless constructor on the runtime subclass.
            TQOrderedList Result = (TQOrderedList) Activator.CreateInstance(GetType());
            Result.Assign(this);
            return Result;
        }
        [Browsable(false)]
        public bool Empty {
            get {
                bool Result =  IsEmpty();
                return Result;
            }
        }
    }
}
