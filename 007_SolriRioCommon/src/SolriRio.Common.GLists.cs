/*
 * TQQueue turns the ordered list it inherits into a first-in first-out queue: Push appends at the
 * end with Add, while Pop and Top both work on item 0, the oldest entry. TGraphWeight marks an
 * alias of int.
 */
namespace SolriRio.Common {
    using System;
    using Borland.Vcl;
    using Borland.Delphi;
    
    
    [TUnitName("SolriRio.Common.GLists")]
    public partial class TQQueue : TQOrderedList {
        
        /// <summary>
        /// Item 0 is read before it is deleted, so the oldest value is returned. An empty queue
        /// raises EListError, and so does Top.
        /// </summary>
        public override object Pop() {
            if ((this.Count == 0)) {
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), @SolriRio.Common.Units.GLists.SListEmpty));
            }
            object Result = this.get_Items(0);
            this.Delete(0);
            return Result;
        }
        
        public override int Push(object Value) {
            return this.Add(Value);
        }
        
        public override object Top() {
            if ((this.Count == 0)) {
                throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), @SolriRio.Common.Units.GLists.SListEmpty));
            }
            return this.get_Items(0);
        }
    }
    
    [TAlias(typeof(int))]
    public  class TGraphWeight : Borland.Delphi.TUniqueTypeModifier {
        
        public static Type GetImplType() {
            return typeof(int);
        }
    }
}
