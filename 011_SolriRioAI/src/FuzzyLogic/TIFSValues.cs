/*
 * Holds the ordered (X, Y) points of a fuzzy set and fills them from another IFuzzySet by reading
 * its X and Y values index by index. Changes are bracketed by BeginUpdate and EndUpdate, so a
 * whole copy or a single point change counts as one update.
 */
namespace SolriRio.AI.FuzzyLogic
{
    using SolriRio.AI.FuzzyLogic.Units;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Borland.Delphi.TUnitName("SolriRio.AI.FuzzyLogic.IFuzzyLogic")]
    public class TIFSValues : TFuzzySetValues
    {
        public TIFSValues(TIFuzzySet FuzzySet) : base(FuzzySet)
        {
        }
        /// <summary>
        /// Hands the value to the owning fuzzy set's own Assign rather than copying points here.
        /// </summary>
        public void Assign([In, Borland.Delphi.IInterface] object AValue)
        {
            ((TIFuzzySet)this.FuzzySet).Assign(AValue);
        }

        public void Append([In] IFuzzySet Source)
        {
            this.Append(Source, 0, Source.Count);
        }

        /// <summary>
        /// Copies a range of Source's points onto the end of this list, clamping the range first.
        /// Example: with Source.Count 5, Index 7 and Count 3, Index becomes 4 and Count becomes 1,
        /// so only point 4 is copied.
        /// </summary>
        public virtual void Append([In] IFuzzySet Source, int Index, int Count)
        {
            // A negative Index is moved to 0 but Count is kept, so the copied range is shifted,
            // not shortened.
            if (Index < 0)
            {
                Index = 0;
            }
            else if (Index >= Source.Count)
            {
                Index = Math.Max(Source.Count - 1, 0);
            }
            if ((Index + Count) > Source.Count)
            {
                Count = Source.Count - Index;
            }
            int num2 = Index;
            int num3 = (Index + Count) - 1;
            int index = num2;
            // An empty source or a zero or negative Count leaves the range empty, and nothing is
            // added.
            if (num3 >= index)
            {
                do
                {
                    this.Add(Source[index], Source.get_YValues(index));
                    index++;
                }
                while (index != (num3 + 1));
            }
        }

        /// <summary>
        /// Replaces every point with Source's points. The finally block makes sure EndUpdate runs
        /// even if an Add throws partway through.
        /// </summary>
        public void AssignValues([In] IFuzzySet Source)
        {
            this.BeginUpdate();
            try
            {
                this.Clear();
                int num = Source.Count - 1;
                int index = 0;
                if (num >= index)
                {
                    do
                    {
                        this.Add(Source[index], Source.get_YValues(index));
                        index++;
                    }
                    while (index != (num + 1));
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Compares points pairwise by position, using FloatEquals as the tolerance for both X and
        /// Y. The same points in a different order are therefore not equal.
        /// </summary>
        public virtual bool EqualsValues([In] IFuzzySet FuzzySet)
        {
            bool flag = this.Count == FuzzySet.Count;
            if (flag)
            {
                int num = this.Count - 1;
                int index = 0;
                if (num >= index)
                {
                    do
                    {
                        if (!FuzzyLogic.FloatEquals(this[index].X, FuzzySet[index]) || !FuzzyLogic.FloatEquals(this[index].Y, FuzzySet.get_YValues(index)))
                        {
                            flag = false;
                            break;
                        }
                        index++;
                    }
                    while (index != (num + 1));
                }
            }
            return flag;
        }

        public int GetCount()
        {
            return this.Count;
        }

        /// <summary>
        /// Appends an empty item, sets its values, and returns its index.
        /// </summary>
        public int Add([TFzyFloat] double X, [TFzyFloat] double Y)
        {
            this.BeginUpdate();
            int index;
            try
            {
                index = this.Add().Index;
                this[index].SetValue(X, Y);
            }
            finally
            {
                this.EndUpdate();
            }
            return index;
        }

        /// <summary>
        /// Same as Add but places the point at Index, and returns the index the new item reports.
        /// </summary>
        public int Insert(int Index, [TFzyFloat] double X, [TFzyFloat] double Y)
        {
            this.BeginUpdate();
            int index;
            try
            {
                index = this.Insert(Index).Index;
                this[index].SetValue(X, Y);
            }
            finally
            {
                this.EndUpdate();
            }
            return index;
        }

        /// <summary>
        /// Forces the IFuzzyLogic type initializer to run before this class is used.
        /// </summary>
        static TIFSValues()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IFuzzyLogic).TypeHandle);
        }

        public TIFSValues(TFuzzySet FuzzySet) : base(FuzzySet)
        {
        }
    }
}
