/*
 * Declares an indexed list of IVector items with paired accessors. Get and Put, GetCount and
 * SetCount, and GetCapacity and SetCapacity sit beside the Items indexer and the Count and
 * Capacity properties, and Lock and Unlock are declared as a pair.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel ;

namespace SolriRio.Common
{
  [Guid("271EB3E0-BFE2-4B3E-BED4-D564E65A3F40")]
  public interface IVectorList{
    void Assign([In] IVectorList List);

    IVectorList Clone();

    bool Equals([In] IVectorList List);

    IVector Get(int Index);

    /// <summary>
    /// IndexerName exposes this indexer to other languages as a property named Items.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Items")]
    [BrowsableAttribute(false)]
    IVector this[int Index]{
            get;
            [param: In]
            set;
        }

    int GetCapacity();

    [BrowsableAttribute(false)]
    int Capacity{
            get;
            set;
        }

    int GetCount();

    [BrowsableAttribute(false)]
    int Count{
            get;
            set;
        }

    void Put(int Index, [In] IVector Item);

    void SetCapacity(int NewCapacity);

    void SetCount(int NewCount);

    void Clear();

    void Delete(int Index);

    void Exchange(int Index1, int Index2);

    IVector First();

    int IndexOf([In] IVector Item);

    int Add();

    int Add([In] IVector Item);

    void Insert(int Index, [In] IVector Item);

    IVector Last();

    int Remove([In] IVector Item);

    void Lock();

    void Unlock();
  }
}
