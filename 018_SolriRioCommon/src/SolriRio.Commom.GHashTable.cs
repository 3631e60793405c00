/*
 * Enumerates a generic hashtable as strings by wrapping the base hashtable enumerator. MoveNext
 * asks the base whether elements remain and, if so, advances through NextElement, after which
 * Current reads the element at the new position.
 */
namespace SolriRio.Common
{
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SolriRio.Common.Units;
    
    
    [TUnitName("SolriRio.Common.GHashTable")]
    public class TGStringHashTableEnumerator : TGHashtableEnumerator , IStringIterator
    {

        [Browsable(false)]
        public string Current
        {
            get
            {
                return GetCurrent();
            }
        }

        public string GetCurrent()
        {
            return CurrentElement();
        }

        /// <summary>
        /// Checks for remaining elements before advancing, so at the end it returns false without
        /// calling NextElement.
        /// </summary>
        public bool MoveNext()
        {
            bool Result = false;
            Result = HasMoreElements();
            if (Result)
            {
                NextElement();
            }

            return Result;
        }

        static TGStringHashTableEnumerator() 
        {
            // Forces the GHashTable unit's class constructor to run, so that unit's static setup
            // is complete before any instance is used.
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
        }
        
        public string CurrentElement()
        {
            // An element that is not a string comes back as null rather than throwing.
            return base.CurrentElement() as string;
        }
        
        public string NextElement()
        {
            // Advancing is only allowed when the enumerator walks keys; otherwise an
            // EGHashtableError with a resource message is raised.
            if (!Keys)
            {
                throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNotEnumeratingKeys"));
            }
            
            return base.NextElement() as string;
        }
        
        public TGStringHashTableEnumerator([In()] TGStringHashtable ATable, [In()] bool Keys) : 
                base(ATable, Keys)
        {
        }



        public TGStringHashTableEnumerator([In()] TGCustomHashtable ATable, [In()] bool Keys) : 
                base(ATable, Keys)
        {
        }



        protected internal int GetCount()
        {
            return base.GetCount();
        }
        
        public bool HasMoreElements()
        {
            return base.HasMoreElements();
        }
        
        public void Reset()
        {
            base.Reset();
        }
    }
}
