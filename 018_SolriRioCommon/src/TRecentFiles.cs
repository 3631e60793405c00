using System;

using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace SolriRio.Common
{
    /// <summary>
    /// Implements management of most recently used (MRU) filename.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public class TRecentFiles : TMaxCountStrings
    {
        /// <summary>
        /// The list starts out case-insensitive and holds at most four filenames. So "A.TXT" and
        /// "a.txt" count as the same entry, and a fifth distinct push removes one older filename.
        /// </summary>
        public TRecentFiles() : base()
        {
            CaseSensitive = false;
            MaxCount = 4;
        }

        /// <summary>
        /// Backing field for PushAtEnd. When false, the newest filename sits at index 0 and the
        /// oldest at the end. When true, that order is reversed.
        /// </summary>
        internal bool FPushAtEnd;

        /// <summary>
        /// If filename (Filename) already exists in the list (Strings) then its order in the list
        /// (Strings) is changed. Otherwise filename is inserted into the list (Strings).
        /// </summary>
        /// <param name="Filename">Filename to be put into the list (Strings) or to have its order in the list changed.</param>
        /// <returns>Index in the list (Strings) of the filename pushed into or whose its order was changed.</returns>
        public virtual int Push([In] string Filename)
        {
            int Result;
            Result = IndexOf(Filename);
            // An existing entry is moved to the newest end rather than re-inserted. This keeps its
            // index consistent with a fresh push and leaves Count unchanged.
            if (Result != -1)
            {
                if (PushAtEnd)
                {
                    // Moving the item to Count - 1 shifts every entry after it down by one. With
                    // four entries and the match at 1, entries 2 and 3 become 1 and 2.
                    Move(Result, checked((Count - 1)));
                    Result = checked((Count - 1)); // Index of last item.
                }
                else
                {
                    Move(Result, 0);
                    Result = 0; // Index of first item.
                }
            }
            else
            {
                // The cap is enforced before adding, so Count never goes above MaxCount. A list
                // that already holds more than MaxCount entries loses its oldest ones until the new one fits.
                while (MaxCount > -1 && Count >= MaxCount && Count > 0)
                {
                    // The oldest entry is on the opposite end from where the new one goes.
                    // Removing it first means the insert below never trims the entry just added.
                    DeleteOldest();
                }
                if (PushAtEnd)
                {
                    Result = Add(Filename);
                }
                else
                {
                    // Inserting at 0 shifts all existing entries one place toward the end. This is
                    // why the oldest entry, at Count - 1, was removed first.
                    Insert(0, Filename);
                    Result = 0;
                }
            }
            return Result;
        }

        /// <summary>
        /// Delete the oldest filename in the list (Strings).
        /// </summary>
        /// <returns>Deleted filename.</returns>
        public virtual string DeleteOldest()
        {
            string Result = default;
            if (Count != 0)
            {
                if (PushAtEnd)
                {
                    Result = get_Strings(0);
                    Delete(0);
                }
                else
                {
                    Result = get_Strings(checked(Count - 1));
                    Delete(checked((Count - 1)));
                }
            }
            return Result;
        }

        /// <summary>
        /// Create children for the Menu item specified by the parameter MenuItem.
        /// </summary>
        /// <param name="MenuItem">Menu item whose children to be created.</param>
        /// <param name="OnClickHandler">Menu item click handler.</param>
        /// <param name="NumberAccel">Whether to use incremental number for accelerators.</param>
        public virtual void CreateMenuItemChildren([In] TMenuItem MenuItem, TNotifyEvent OnClickHandler, bool NumberAccel)
        {
            int i;
            TMenuItem NewItem;
            int tempForEndVar20;
            int tempForVar20;
            if (MenuItem != null)
            {
                tempForEndVar20 = checked(Count - 1);
                tempForVar20 = 0;
                i = tempForVar20;
                // The loop body runs only when Count > 0. The end bound is raised by one so the
                // do-while stops after index Count - 1 has been processed.
                if (tempForEndVar20 >= i)
                {
                    tempForEndVar20++;
                    do
                    {
                        NewItem = new TMenuItem(MenuItem);
                        if (NumberAccel)
                        {
                            // The number is the zero-based list index, so the first caption reads
                            // "0 " followed by the filename. Every child shares the same click
                            // handler, so the handler has to tell entries apart by the sender.
                            NewItem.Caption = SysUtils.IntToStr(i) + " " + get_Strings(i);
                        }
                        else
                        {
                            NewItem.Caption = get_Strings(i);
                        }
                        NewItem.OnClick = OnClickHandler;
                        MenuItem.Add(NewItem);
                        i = checked(i + 1);
                    } while (!(i == tempForEndVar20));
                }
            }
        }

        /// <summary>
        /// Whether the pushed filename gets appended at the end.
        /// </summary>
        /// <remarks>Usualy the recently used filenames list holds oldest filename at the end. This one opts to make the
        /// last filename oldest. All based, of course, on actual filenames push order.</remarks>
        [BrowsableAttribute(true)]
        public bool PushAtEnd
        {
            get => FPushAtEnd;
            set
            {
                FPushAtEnd = value;
            }
        }
    }

}
