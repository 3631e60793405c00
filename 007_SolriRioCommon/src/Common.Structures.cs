/*
 * Builds a string list whose length can be capped and, on top of it, a most-recently-used name
 * list. TMaxCountStrings clamps capacity requests to MaxCount and throws once a request cannot
 * grow past the cap. TRecentFiles moves a known name to the newest end, evicts before adding a new
 * one when full, and can build a menu item per name; PushAtEnd picks which end is newest.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common
{
    [TUnitName("SolriRio.Common.Structures")]
    public partial class TMaxCountStrings : TStringList
    {
        /// <summary>
        /// Values below -1 are ignored and -1 means no limit; lowering the limit removes no
        /// existing strings, while raising it past Capacity enlarges the capacity.
        /// </summary>
        internal void SetMaxCount([In] int Value)
        {
            if (Value != MaxCount && Value >= -1) {
                FMaxCount = Value;
                if (MaxCount > base.Capacity)
                    base.Capacity = MaxCount;
            }
        }
        
        /// <summary>
        /// A request above the cap is clamped; if the clamped value no longer grows the list and
        /// already equals the cap, the list is full. With MaxCount 4, a request for 8 from Capacity
        /// 2 becomes 4 and succeeds, while from Capacity 4 it throws EStringListError.
        /// </summary>
        protected internal override void SetCapacity(int NewCapacity)
        {
            if (MaxCount > -1) {
                if (NewCapacity > MaxCount)
                    NewCapacity = MaxCount;
                if (NewCapacity <= base.Capacity && NewCapacity >= MaxCount)
                    throw new EStringListError(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(Units.Structures), "SolriRio.Common.Structures:SStringListFull"), new object[] {MaxCount}));
            }
            base.SetCapacity(NewCapacity);
        }
        internal int FMaxCount = -1;
        
        public TMaxCountStrings()
        {
        }
        
        [System.ComponentModel.DefaultValue(-1), System.ComponentModel.Browsable(true)]
        public int MaxCount {
            get {
                return FMaxCount;
            }
            [param: In]
            set {
                SetMaxCount(value);
            }
        }
    }
}


namespace SolriRio.Common
{
    [TUnitName("SolriRio.Common.Structures")]
    public partial class TRecentFiles : TMaxCountStrings
    {
        internal bool FPushAtEnd;
        
        public TRecentFiles()
        {
            base.CaseSensitive = false;
            MaxCount = 4;
        }
        
        [System.ComponentModel.Browsable(true)]
        public bool PushAtEnd {
            get {
                return FPushAtEnd;
            }
            set {
                FPushAtEnd = value;
            }
        }
        
        public virtual int Push([In] string Filename)
        {
            // CaseSensitive is off from the constructor, so a name differing only in case is found
            // and moved rather than added twice.
            int Result = IndexOf(Filename);
            
            if (Result != -1) {
                if (PushAtEnd) {
                    Move(Result, base.Count - 1);
                    Result = base.Count - 1;
                } else {
                    Move(Result, 0);
                    Result = 0;
                }
            } else {
                // With four names and MaxCount 4, one name is dropped before inserting; Count > 0
                // stops the loop once nothing is left to drop.
                while (MaxCount > -1 && base.Count >= MaxCount && base.Count > 0)
                    DeleteOldest();
                if (PushAtEnd)
                    Result = Add(Filename);
                else {
                    Insert(0, Filename);
                    Result = 0;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// The oldest entry is at the opposite end from where Push adds; returns the deleted name,
        /// or null on an empty list.
        /// </summary>
        public virtual string DeleteOldest()
        {
            string Result = default(string);
            if (base.Count != 0) {
                Result = get_Strings(PushAtEnd ? 0 : base.Count - 1);
                if (PushAtEnd)
                    Delete(0);
                else
                    Delete(base.Count - 1);
            }
            return Result;
        }
        
        public virtual void CreateMenuItemChildren([In] TMenuItem MenuItem, TNotifyEvent OnClickHandler, bool NumberAccel)
        {
            if (MenuItem != null) {
                int i = 0;
                TMenuItem NewMenuItem = default(TMenuItem);
                int stop = base.Count - 1 + 1;
                for (i = i; i < stop; i += 1) {
                    NewMenuItem = new TMenuItem(MenuItem);
                    // Captions use the zero-based index, so the first item reads "0 name";
                    // existing children are kept, so a second call appends another set.
                    if (NumberAccel)
                        NewMenuItem.Caption = SysUtils.IntToStr(i) + " " + base[i];
                    else
                        NewMenuItem.Caption = base[i];
                    NewMenuItem.OnClick = OnClickHandler;
                    MenuItem.Add(NewMenuItem);
                }
            }
        }
    }
}
