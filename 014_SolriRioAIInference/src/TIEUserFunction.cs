/*
 * Base for functions the inference engine calls with a list of argument expressions. It keeps the
 * function's name, comment, argument text and allowed argument range, plus the list of reasoners
 * it is registered with. The public Call checks the argument count against that range and then
 * passes control to the protected virtual Call, which subclasses override to compute the result.
 * Renaming unregisters the function from every reasoner and registers it again, and
 * ReasonerNotification registers or unregisters it as reasoners join or leave the list. ReadData
 * and WriteData stream the name, comment and argument bounds, and MetaClass lets instances be
 * created through its class reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference
{
    public partial class TIEUserFunction : System.MarshalByRefObject, IUserFunction, SolriRio.Common.IDTStreamable, IDisposable
    {
        /// <summary>
        /// The interface setters go through SetMaxArgumentCount and SetMinArgumentCount, so the
        /// range stays consistent. The public properties below are read-only.
        /// </summary>
        int IUserFunction.MaxArgumentCount { get => MaxArgumentCount; set => SetMaxArgumentCount(value); }
        int IUserFunction.MinArgumentCount { get => MinArgumentCount; set => SetMinArgumentCount(value); }
        void IUserFunction.SetFunctionName(string Value) => SetFunctionName(Value);
        internal bool Disposed_;
        internal string FArgumentString;
        internal string FComment;
        internal string FFunctionName;
        internal int FMaxArgumentCount;
        internal int FMinArgumentCount;
        internal TBaseReasonerList FReasoners;
        #region setters

        /// <summary>
        /// Copies the given list's contents into the owned list rather than replacing the
        /// reference.
        /// </summary>
        internal void SetReasoners([In] TBaseReasonerList Value)
        {
            FReasoners.Assign(Value);
        }

        #endregion setters

        /// <summary>
        /// With lnAdded the reasoner is told to add this function, and extraction or deletion both
        /// remove it. Any other action does nothing.
        /// </summary>
        protected internal virtual void ReasonerNotification([In] IReasoner Item, TListNotification Action)
        {
            switch (Action)
            {
                case TListNotification.lnAdded:
                    Item.AddUserFunction(this);
                    break;

                case TListNotification.lnExtracted:
                case TListNotification.lnDeleted:
                    Item.RemoveUserFunction(this);
                    break;
            }
        }

        protected internal virtual void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // The base behaviour yields null. TAndFunction calls this first and then sets its own
            // result.
            Result = null;
        }

        protected internal virtual void SetFunctionName([In][TIEName] string Value)
        {
            // Null and empty names compare equal here, so switching between them does nothing.
            // Removal runs while the old name is still set, and adding runs only after the new
            // name is stored.
            if ((FFunctionName ?? "") != (Value ?? ""))
            {
                #region Remove self from all reasoners

                for (int ReasonerIndex = 0; ReasonerIndex <= Reasoners.Count - 1; ReasonerIndex++)
                    Reasoners[ReasonerIndex].RemoveUserFunction(this);

                #endregion Remove self from all reasoners

                FFunctionName = Value;

                #region Add self to all reasoners

                for (int ReasonerIndex = 0; ReasonerIndex <= Reasoners.Count - 1; ReasonerIndex++)
                    Reasoners[ReasonerIndex].AddUserFunction(this);

                #endregion Add self to all reasoners
            }
        }

        protected internal string GetClassName() => TObjectHelper.ClassName(TObjectHelper.ClassType(this));

        #region IDTStreamable

        /// <summary>
        /// Must read in the same order WriteData writes: name, comment, max, min. The name goes
        /// through the property, so the function re-registers with its reasoners, while the bounds
        /// are stored directly and not reconciled with each other.
        /// </summary>
        protected internal virtual void ReadData(TReader Reader)
        {
            FunctionName = Reader.ReadString();
            Comment = Reader.ReadString();
            FMaxArgumentCount = Reader.ReadInteger();
            FMinArgumentCount = Reader.ReadInteger();
        }

        protected internal virtual void WriteData(TWriter Writer)
        {
            // ArgumentString is not streamed; TAndFunction sets it in InitMetaData instead.
            Writer.WriteString(FunctionName);
            Writer.WriteString(Comment);
            Writer.WriteInteger(MaxArgumentCount);
            Writer.WriteInteger(MinArgumentCount);
        }

        string SolriRio.Common.IDTStreamable.GetClassName() => GetClassName();

        void SolriRio.Common.IDTStreamable.ReadData(TReader Reader) => ReadData(Reader);

        void SolriRio.Common.IDTStreamable.WriteData(TWriter Writer) => WriteData(Writer);

        #endregion IDTStreamable

        #region Reasoner interface

        public virtual void Assign(MarshalByRefObject Source)
        {
            // Bounds and comment are copied as fields, and the name through the property so
            // reasoner registration follows the new name. ArgumentString and the reasoner list are
            // not copied. Any other source falls through to the generic persistent assign.
            if (Source is TIEUserFunction)
            {
                FMinArgumentCount = (Source as TIEUserFunction).FMinArgumentCount;
                FMaxArgumentCount = (Source as TIEUserFunction).FMaxArgumentCount;
                FComment = (Source as TIEUserFunction).FComment;
                FunctionName = (Source as TIEUserFunction).FunctionName;
            }
            else
                TPersistentHelper.Assign(this, Source);
        }

        public TIEUserFunction()
            : base()
        {
            FReasoners = new TBaseReasonerList(this);
            // Int32.MaxValue leaves the upper bound open; the lower bound stays 0.
            FMaxArgumentCount = Int32.MaxValue;
            // InitMetaData is virtual and called from this constructor, so a subclass override
            // runs before the subclass's own constructor body.
            InitMetaData();
        }

        public TIEUserFunction([TIEName] string AName)
            : base()
        {
            FReasoners = new TBaseReasonerList(this);
            FMaxArgumentCount = Int32.MaxValue;
            // This is set before InitMetaData, so an override that assigns FunctionName, as
            // TAndFunction's does, replaces AName.
            FunctionName = AName;
            InitMetaData();
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Disposed_ makes a second Dispose a no-op.
                FReasoners.Free();
                Disposed_ = true;
            }
        }

        public virtual void InitMetaData()
        {
        }

        public string ToString([In] IReasoner Reasoner) => Reasoner.PrettyPrint(this);

        public virtual int GetMaxArgumentCount() => FMaxArgumentCount;

        public virtual int GetMinArgumentCount() => FMinArgumentCount;

        public int AddReasoner([In] IReasoner AReasoner) => FReasoners.Add(AReasoner);

        public void ClearReasoners()
        {
            // Always deletes the first entry until none remain, so shifting indexes never skip an
            // item.
            while (Reasoners.Count > 0)
                Reasoners.Delete(0);
        }

        public void DeleteReasoner(int Index) => FReasoners.Delete(Index);

        public void DeleteReasoner([In] IReasoner AReasoner) => FReasoners.Remove(AReasoner);

        public int IndexOfReasoner([In] IReasoner AReasoner) => FReasoners.IndexOf(AReasoner);

        public IReasoner GetReasoner(int Index) => Reasoners[Index];

        public int GetReasonerCount() => Reasoners.Count;

        public string GetArgumentString() => FArgumentString;

        public string GetComment() => FComment;

        [return: TIEName]
        public string GetFunctionName() => FFunctionName;

        public virtual void SetArgumentString([In] string Value) => FArgumentString = Value;

        public void SetComment([In] string Value) => FComment = Value;

        /// <summary>
        /// For example, with MinArgumentCount 1 and MaxArgumentCount 2, a call with 0 or 3
        /// arguments throws EIEException naming the function, while 1 or 2 reach the overridden
        /// Call. Context is cast to TIEContext, so any other object fails the cast.
        /// </summary>
        public void Call([In] IFunCall FunCall, object Context, ref IIEValue Result)
        {
            int ArgCount = FunCall.ArgumentCount;
            if (ArgCount < MinArgumentCount)
                throw new EIEException(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.STooFewArgs),
                                                                         new object[] { FunctionName }));
            if (ArgCount > MaxArgumentCount)
                throw new EIEException(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.STooManyArgs),
                                                                         new object[] { FunctionName }));

            Call(FunCall, (TIEContext)Context, ref Result);
        }

        public virtual void SetMaxArgumentCount([In] int Value)
        {
            // Lowering the maximum below the minimum drags the minimum down with it: min 2 and
            // then max 1 leaves both at 1.
            if (FMaxArgumentCount != Value)
            {
                FMaxArgumentCount = Value;
                if (Value < FMinArgumentCount)
                    FMinArgumentCount = Value;
            }
        }

        public virtual void SetMinArgumentCount([In] int Value)
        {
            // Raising the minimum above the maximum lifts the maximum too: max 3 and then min 5
            // leaves both at 5.
            if (FMinArgumentCount != Value)
            {
                FMinArgumentCount = Value;
                if (Value > FMaxArgumentCount)
                    FMaxArgumentCount = Value;
            }
        }

        [Browsable(false)]
        public TBaseReasonerList Reasoners
        {
            get => FReasoners;
            [param: In]
            set => SetReasoners(value);
        }

        [Browsable(false)]
        public int ReasonerCount => GetReasonerCount();

        [Browsable(false)]
        [IndexerName("Reasoner")]
        public IReasoner this[int Index] => GetReasoner(Index);

        [Browsable(true)]
        public int MaxArgumentCount => FMaxArgumentCount;

        [Browsable(true)]
        public int MinArgumentCount => FMinArgumentCount;

        [Browsable(true)]
        public string ArgumentString
        {
            get => FArgumentString;
            set => FArgumentString = value;
        }

        [Browsable(true)]
        public string Comment
        {
            get => FComment;
            set => FComment = value;
        }

        [Browsable(true)]
        [TIEName]
        public string FunctionName
        {
            [return: TIEName]
            get => FFunctionName;
            [param: In]
            [param: TIEName]
            set => SetFunctionName(value);
        }

        #endregion Reasoner interface

        /// <summary>
        /// The class reference of the user functions; each function's own class reference derives
        /// from it and creates that function.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static MetaClass Instance;
            // The class references of the trigonometry functions, set by their own class constructors.
            public static MetaClass ASecHFunctionClass, ASinFunctionClass, ASinHFunctionClass, ATanFunctionClass, ATan2FunctionClass, ATanHFunctionClass, CosFunctionClass, CosHFunctionClass, CotFunctionClass, CotHFunctionClass, CscFunctionClass, CscHFunctionClass;

            public MetaClass()
            {
                // Records TIEUserFunction as the type this class reference stands for.
                FInstanceTypeHandle = typeof(TIEUserFunction).TypeHandle;
            }

            /// <summary>
            /// Creates the shared Instance, then forces TIEUserFunction's own static constructor to
            /// run.
            /// </summary>
            static MetaClass()
            {
                Instance = new TIEUserFunction.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIEUserFunction).TypeHandle);
            }

            /// <summary>
            /// Creates an instance through the parameterless constructor, so InitMetaData runs on
            /// it.
            /// </summary>
            public override object __n44d8890f883820620ec58307() => new TIEUserFunction();
        }
    }
}
