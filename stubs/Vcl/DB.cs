// Stand-in for Borland's unit DB (Borland.Vcl): a data set that keeps its records in memory (the host
// fills it through FieldDefs and AppendRecord), its fields, the data source, and the data link that is
// told about each change (active, data set changed, record, scroll).
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Borland.Delphi;

namespace Borland.Vcl
{
    /// <summary>
    /// Only two field types are defined here, while Delphi's TFieldType has many more, such as
    /// ftInteger, ftBoolean and ftDateTime; ftString and ftFloat keep Delphi's ordinals.
    /// </summary>
    public enum TFieldType { ftString = 1, ftFloat = 6 }
    public enum TDataSetState { dsInactive, dsBrowse, dsEdit, dsInsert }
    public enum TDataEvent { deFieldChange, deDataSetChange, deDataSetScroll, deUpdateState }
    public class EDatabaseError : Exception { public EDatabaseError(string Msg) : base(Msg) { } }

    public class TFieldDef : TCollectionItem
    {
        public TFieldDef(TCollection Collection) : base(Collection) { }
        public string Name { get; set; } = "";
        public TFieldType DataType { get; set; }
        public int Size { get; set; }
        public bool Required { get; set; }
        protected internal override string GetDisplayName() => Name;
    }
    public class TFieldDefs : TCollection
    {
        readonly TDataSet FDataSet;
        public TFieldDefs(TDataSet AOwner) : base(typeof(TFieldDef)) { FDataSet = AOwner; }
        public TFieldDef Add(string Name, TFieldType DataType, int Size = 0, bool Required = false)
        {
            var d = (TFieldDef)base.Add();
            d.Name = Name; d.DataType = DataType; d.Size = Size; d.Required = Required;
            return d;
        }
        protected internal override MarshalByRefObject GetOwner() => FDataSet;
    }

    /// <summary>A field: reads and writes its value in the data set's current record.</summary>
    public class TField : TComponentBase
    {
        internal TDataSet FDataSet;
        internal int FIndex;
        public TField(Component AOwner) : base(AOwner) { }
        public string FieldName { get; set; } = "";
        public TFieldType DataType { get; internal set; }
        public int Size { get; set; }
        public object Value { get => FDataSet.GetValue(FIndex); set => FDataSet.SetValue(this, value); }
        public bool IsNull => Value == null;
        public double AsFloat { get => Value == null ? 0 : Value is TDateTime d ? d.Value : Convert.ToDouble(Value, CultureInfo.InvariantCulture); set => Value = value; }
        public string AsString
        {
            get => Value == null ? "" : Value is double f ? Units.SysUtils.FloatToStr(f) : Value is TDateTime d ? Units.SysUtils.DateTimeToStr(d) : Convert.ToString(Value, CultureInfo.InvariantCulture);
            set => Value = value;
        }
    }

    /// <summary>The fields of a data set.</summary>
    public class TFields : TPersistentObject
    {
        internal readonly List<TField> FList = new List<TField>();
        public int Count => FList.Count;
        public TField get_Fields(int Index) => FList[Index];
        public TField FindField(string FieldName) => FList.Find(f => string.Equals(f.FieldName, FieldName, StringComparison.OrdinalIgnoreCase));
        public TField FieldByName(string FieldName) => FindField(FieldName) ?? throw new EDatabaseError("Field '" + FieldName + "' not found");
    }

    /// <summary>A data set in memory: open it with FieldDefs set, fill it with AppendRecord, walk it with First/Next.</summary>
    public class TDataSet : TComponentBase
    {
        readonly List<object[]> FRecords = new List<object[]>();
        readonly TFieldDefs FFieldDefs;
        readonly TFields FFields = new TFields();
        internal readonly List<TDataSource> FDataSources = new List<TDataSource>();
        int FRecNo = -1, FDisableCount;
        bool FEof = true, FPendingChange;
        object[] FEditBuffer;
        TDataSetState FState;
        readonly Dictionary<IntPtr, int> FBookmarks = new Dictionary<IntPtr, int>();
        int FNextBookmark = 1;

        public TDataSet(Component AOwner) : base(AOwner) { FFieldDefs = new TFieldDefs(this); }
        public TFieldDefs FieldDefs { get => FFieldDefs; set => FFieldDefs.Assign(value); }
        public TFields Fields => FFields;
        public int FieldCount => FFields.Count;
        public TDataSetState State => FState;
        public TNotifyEvent AfterOpen { get; set; }
        public TNotifyEvent AfterClose { get; set; }
        public TNotifyEvent AfterScroll { get; set; }
        public TNotifyEvent AfterPost { get; set; }

        public bool Active { get => FState != TDataSetState.dsInactive; set { if (value) Open(); else Close(); } }
        /// <summary>Open: one field per FieldDef; the cursor on the first record.</summary>
        public void Open()
        {
            if (Active) return;
            FFields.FList.Clear();
            foreach (TFieldDef d in FFieldDefs)
                FFields.FList.Add(new TField(this) { FieldName = d.Name, DataType = d.DataType, Size = d.Size, FDataSet = this, FIndex = FFields.Count });
            FState = TDataSetState.dsBrowse;
            FRecNo = FRecords.Count > 0 ? 0 : -1; FEof = FRecords.Count == 0;
            DataEvent(TDataEvent.deUpdateState, 0);
            AfterOpen?.Invoke(this);
        }
        public void Close()
        {
            if (!Active) return;
            FState = TDataSetState.dsInactive;
            DataEvent(TDataEvent.deUpdateState, 0);
            foreach (var f in FFields.FList) f.Free();
            FFields.FList.Clear();
            AfterClose?.Invoke(this);
        }
        void CheckActive() { if (!Active) throw new EDatabaseError("Cannot perform this operation on a closed dataset"); }

        public int RecNo { get => FRecNo + 1; set => MoveTo(value - 1); }
        public bool Eof => FEof;
        /// <summary>A record being edited or inserted is posted before the cursor moves.</summary>
        public void CheckBrowseMode() { CheckActive(); if (FEditBuffer != null) Post(); }
        void MoveTo(int i)
        {
            CheckBrowseMode();
            int old = FRecNo;
            FEof = i >= FRecords.Count;
            FRecNo = Math.Max(0, Math.Min(i, FRecords.Count - 1));
            if (FRecords.Count == 0) FRecNo = -1;
            if (FRecNo != old) { DataEvent(TDataEvent.deDataSetScroll, FRecNo - old); AfterScroll?.Invoke(this); }
        }
        public void First() { MoveTo(0); FEof = FRecords.Count == 0; }
        public void Next() => MoveTo(FRecNo + 1);

        public TField FindField(string FieldName) => FFields.FindField(FieldName);
        public TField FieldByName(string FieldName) => FFields.FieldByName(FieldName);
        internal object GetValue(int Index)
        {
            if (FEditBuffer != null) return FEditBuffer[Index];
            return FRecNo >= 0 && FRecNo < FRecords.Count ? FRecords[FRecNo][Index] : null;
        }
        internal void SetValue(TField Field, object Value)
        {
            // Writing a field while the data set is browsing starts an edit here. In Delphi,
            // setting a field's value outside edit or insert mode raises EDatabaseError ("Dataset
            // not in edit or insert mode").
            if (FEditBuffer == null) Edit();
            FEditBuffer[Field.FIndex] = Value;
            DataEvent(TDataEvent.deFieldChange, 0, Field);
        }

        /// <summary>Adds a record with these values (in field order) at the end, and makes it current.</summary>
        public void AppendRecord(object[] Values)
        {
            // In Delphi, AppendRecord first posts any pending edit and then goes through Append
            // and Post, so AfterPost fires. This stub adds the row directly: it does not go
            // through the insert state, does not fire AfterPost and does not post an edit buffer
            // that is already open.
            CheckActive();
            var r = new object[FFields.Count];
            for (int i = 0; i < r.Length && Values != null && i < Values.Length; i++) r[i] = Values[i];
            FRecords.Add(r);
            FRecNo = FRecords.Count - 1; FEof = false;
            DataEvent(TDataEvent.deDataSetChange, 0);
        }
        public void Append() { CheckActive(); FEditBuffer = new object[FFields.Count]; FState = TDataSetState.dsInsert; FRecNo = FRecords.Count; DataEvent(TDataEvent.deUpdateState, 0); }
        public void Edit()
        {
            CheckActive();
            if (FState != TDataSetState.dsBrowse) return;
            if (FRecNo < 0) { Append(); return; }
            FEditBuffer = (object[])FRecords[FRecNo].Clone(); FState = TDataSetState.dsEdit;
            DataEvent(TDataEvent.deUpdateState, 0);
        }
        public void Post()
        {
            if (FEditBuffer == null) return;
            if (FState == TDataSetState.dsInsert) { FRecords.Add(FEditBuffer); FRecNo = FRecords.Count - 1; } else FRecords[FRecNo] = FEditBuffer;
            FEditBuffer = null; FState = TDataSetState.dsBrowse; FEof = false;
            DataEvent(TDataEvent.deDataSetChange, 0);
            AfterPost?.Invoke(this);
        }

        // ---- bookmarks ----
        public IntPtr GetBookmark() { var b = new IntPtr(FNextBookmark++); FBookmarks[b] = FRecNo; return b; }
        public void GotoBookmark(IntPtr Bookmark) { if (FBookmarks.TryGetValue(Bookmark, out var i)) MoveTo(i); }
        public void FreeBookmark(ref IntPtr Bookmark) { FBookmarks.Remove(Bookmark); Bookmark = IntPtr.Zero; }

        // ---- telling the links ----
        /// <summary>While controls are disabled, the links hear nothing; EnableControls tells them the data set changed.</summary>
        public void DisableControls() => FDisableCount++;
        public void EnableControls()
        {
            if (FDisableCount > 0 && --FDisableCount == 0 && FPendingChange) { FPendingChange = false; DataEvent(TDataEvent.deDataSetChange, 0); }
        }
        protected internal virtual void DataEvent(TDataEvent Event, int Info, TField Field = null)
        {
            if (FDisableCount > 0 && Event != TDataEvent.deUpdateState) { FPendingChange = true; return; }
            foreach (var ds in FDataSources.ToArray()) ds.DataEvent(Event, Info, Field);
        }
    }

    /// <summary>Connects data-aware controls (their links) to a data set.</summary>
    public class TDataSource : TComponentBase
    {
        TDataSet FDataSet;
        internal readonly List<TDataLink> FLinks = new List<TDataLink>();
        public TDataSource(Component AOwner) : base(AOwner) { }
        public TNotifyEvent OnStateChange { get; set; }
        public TDataSet DataSet
        {
            get => FDataSet;
            set
            {
                if (FDataSet == value) return;
                FDataSet?.FDataSources.Remove(this);
                FDataSet = value;
                value?.FDataSources.Add(this);
                foreach (var l in FLinks.ToArray()) l.UpdateActive();
            }
        }
        public TDataSetState State => FDataSet == null ? TDataSetState.dsInactive : FDataSet.State;
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove && AComponent == FDataSet) DataSet = null;
        }
        internal void DataEvent(TDataEvent Event, int Info, TField Field)
        {
            if (Event == TDataEvent.deUpdateState) OnStateChange?.Invoke(this);
            foreach (var l in FLinks.ToArray()) l.DataEvent(Event, Info, Field);
        }
    }

    /// <summary>What a data-aware control holds: told when its data set opens, changes, scrolls or changes a record.</summary>
    public class TDataLink : TPersistentObject
    {
        public class TDataLinkClass : __na21253d601aa31a4612b438b
        {
            public static readonly TDataLinkClass _CLASS = new TDataLinkClass();
            public TDataLinkClass() { FInstanceTypeHandle = typeof(TDataLink).TypeHandle; }
        }
        TDataSource FDataSource;
        bool FActive;
        public TDataSource DataSource
        {
            get => FDataSource;
            set
            {
                if (FDataSource == value) return;
                FDataSource?.FLinks.Remove(this);
                FDataSource = value;
                value?.FLinks.Add(this);
                UpdateActive();
            }
        }
        public TDataSet DataSet => FDataSource?.DataSet;
        public bool Active => FActive;
        internal void UpdateActive()
        {
            bool a = FDataSource != null && FDataSource.State != TDataSetState.dsInactive;
            if (a == FActive) return;
            FActive = a;
            ActiveChanged();
        }
        internal void DataEvent(TDataEvent Event, int Info, TField Field)
        {
            switch (Event)
            {
                case TDataEvent.deUpdateState: UpdateActive(); EditingChanged(); break;
                case TDataEvent.deDataSetChange: if (FActive) DataSetChanged(); break;
                case TDataEvent.deDataSetScroll: if (FActive) DataSetScrolled(Info); break;
                case TDataEvent.deFieldChange: if (FActive) RecordChanged(Field); break;
            }
        }
        protected internal virtual void ActiveChanged() { }
        protected internal virtual void EditingChanged() { }
        protected internal virtual void DataSetChanged() => RecordChanged(null);
        protected internal virtual void DataSetScrolled(int Distance) => DataSetChanged();
        protected internal virtual void LayoutChanged() => DataSetChanged();
        protected internal virtual void RecordChanged(TField Field) { }
        public virtual void Dispose() => DataSource = null;
    }
}
