/*
 * Keeps an engine's user functions in a string-keyed hash table, filed under each function's own
 * name, and keeps the engine in step with the table. Stores go through PutValue, which checks the
 * key, applies the engine's duplicate policy, counts interpreted functions and registers the
 * function with the engine. Remove and Clear undo those steps. Copying from another table does not
 * share its interpreted functions: they are sorted by Order, turned into text and parsed again by
 * this table's engine.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SolriRio.Common;
using SolriRio.AI.Inference;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using System.ComponentModel;
using SolriRio.Common.Units;
using SolriRio.AI.Inference.Units;
using Borland.Delphi.Units;

namespace SolriRio.AI.Inference
{
    public partial class TUserFunctions : TIStringHashTable
    {
        /// <summary>
        /// The engine passed to the constructor. Stored functions get it added as a reasoner, and
        /// Remove and Clear take it away again.
        /// </summary>
        internal TInferenceEngine FEngine;
        /// <summary>
        /// The number of stored functions that are IInterpretedFunction. PutValue raises it, Remove
        /// lowers it and Clear sets it to zero.
        /// </summary>
        internal int FNumInterpreted;
        internal IUserFunction GetItem([In] string Key)
        {
            return (IUserFunction)base.get_Item(Key);
        }

        internal void SetItem([In] string Key, [In] IUserFunction Value)
        {
            base.set_Item(Key, (object)Value);
        }

        internal string GetNamesToString()
        {
            // Names come one per line with no trailing line break. For example, "f" and "g" give
            // "f", a newline, then "g". An empty table gives an empty string.
            string str = "";
            IStringIterator stringIterator = this.Indices();
            while (stringIterator.HasMoreElements())
            {
                str += stringIterator.NextElement();
                if (stringIterator.HasMoreElements())
                    str += GStreams.NewLineString;
            }
            return str;
        }

        [return: IInterface]
        protected override object PutValue([In] object Key, [In][IInterface] object Value)
        {
            IUserFunction userFunction = (IUserFunction)Value;
            // A key that differs from the function's own name is rejected, which keeps every entry
            // reachable under its FunctionName.
            if ((Key as string) != userFunction.FunctionName)
                throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SWrongFunctionName"), new object[] { Key as string, userFunction });
            object obj = (object)null;
            if (this.ContainsKey(userFunction.FunctionName))
            {
                // Storing the same instance under its name again changes nothing and returns null.
                if (this[userFunction.FunctionName] == userFunction)
                    return obj;
                // A different function already stored under this name is handled by the engine's
                // policy. Ignore keeps the old function. Overwrite removes it through Remove,
                // which also unhooks it from the engine. Error throws SDuplicateFunctionNames.
                switch (this.Engine.DuplicateConstructs)
                {
                    case TDuplicateConstructs.dcIgnore:
                        return obj;
                    case TDuplicateConstructs.dcOverwrite:
                        this.Remove(userFunction.FunctionName);
                        break;
                    case TDuplicateConstructs.dcError:
                        throw ERSException.CreateFmt(EIEException.MetaClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(IEConsts), "SolriRio.AI.Inference.IEConsts:SDuplicateFunctionNames"), new object[] { userFunction.FunctionName });
                }
            }
            // The type test comes before the base store, so the counter goes up only if that store
            // returns normally.
            bool flag = userFunction is IInterpretedFunction;
            obj = base.PutValue(Key, Value);
            if (flag)
                ++this.FNumInterpreted;
            userFunction.AddReasoner((IReasoner)this.Engine);
            if (this.Engine != null)
                this.Engine.AddFunction(userFunction);
            return obj;
        }

        public bool AssignInterpretedFunctions([In] TIList Funcs, [In][DefaultParameterValue(true)] bool SafeAssign)
        {
            bool flag1 = true;
            // This is an in-place exchange sort by ascending Order, and it reorders the caller's
            // Funcs list. For example, orders 3, 1, 2 become 1, 3, 2 after the first pass and 1,
            // 2, 3 after the second, and parsing then follows that order.
            for (int index = 0; index < Funcs.Count; index++)
            {
                IInterpretedFunction current = (IInterpretedFunction)Funcs[index];
                for (int other = index + 1; other < Funcs.Count; other++)
                {
                    if (((IInterpretedFunction)Funcs[other]).Order < current.Order)
                    {
                        Funcs[index] = Funcs[other];
                        Funcs[other] = (object)current;
                        current = (IInterpretedFunction)Funcs[index];
                    }
                }
            }
            // With SafeAssign, a function that fails to parse or to be added is skipped, the
            // result turns false, and the rest are still tried. Without it, the first exception
            // propagates and the later functions are not added.
            if (SafeAssign)
            {
                for (int index = 0; index < Funcs.Count; index++)
                {
                    IInterpretedFunction interpretedFunction = (IInterpretedFunction)Funcs[index];
                    try
                    {
                        // Each function is rebuilt from its text form by the engine's parser, so
                        // the table receives new function objects and not the ones in Funcs.
                        this.Add(this.Engine.ParseFunction(interpretedFunction.ToString(this.Engine)));
                    }
                    catch (Exception)
                    {
                        flag1 = false;
                    }
                }
            }
            else
            {
                for (int index = 0; index < Funcs.Count; index++)
                {
                    IInterpretedFunction interpretedFunction = (IInterpretedFunction)Funcs[index];
                    this.Add(this.Engine.ParseFunction(interpretedFunction.ToString(this.Engine)));
                }
            }
            return flag1;
        }

        public override void Assign(MarshalByRefObject Source)
        {
            // Copying from another TUserFunctions passes SafeAssign as false, so parse errors
            // reach the caller.
            if (Source is TUserFunctions)
                this.Assign(Source as TUserFunctions, false);
            else
                base.Assign(Source);
        }

        public virtual bool Assign(TUserFunctions Source, [In][DefaultParameterValue(true)] bool SafeAssign)
        {
            // BeginUpdate and EndUpdate bracket the whole copy, and EndUpdate runs even if parsing
            // throws.
            this.BeginUpdate();
            bool flag;
            try
            {
                // Clear unhooks this engine from the functions held now, before the hash settings
                // are taken from Source.
                this.Clear();
                base.LoadFactor = Source.LoadFactor;
                base.Capacity = Source.Capacity;
                base.HashType = Source.HashType;
                TIList tiList = new TIList();
                try
                {
                    IInterfaceIterator interfaceIterator = Source.Elements();
                    while (interfaceIterator.HasMoreElements())
                    {
                        object obj = interfaceIterator.NextElement();
                        IInterpretedFunction interpretedFunction = obj as IInterpretedFunction;
                        // Only interpreted functions are gathered for re-parsing. Any other
                        // function is not stored here, but it does get this table's engine added
                        // as a reasoner.
                        if (interpretedFunction != null)
                            tiList.Add((object)interpretedFunction);
                        else
                            ((IUserFunction)interfaceIterator.CurrentElement()).AddReasoner((IReasoner)this.Engine);
                    }
                    // If there are no interpreted functions, the copy reports true without parsing
                    // anything.
                    flag = tiList.Count == 0 || this.AssignInterpretedFunctions(tiList, SafeAssign);
                }
                finally
                {
                    tiList.Free();
                }
            }
            finally
            {
                this.EndUpdate();
            }
            return flag;
        }

        public TUserFunctions(TInferenceEngine AEngine) : base(403U, 0.75f, 403U)
        {
            this.FEngine = AEngine;
        }

        public virtual void Add([In] IUserFunction UserFunction)
        {
            // The key is taken from the function's own name, so the name check in PutValue is met.
            this.Put(UserFunction.FunctionName, UserFunction);
        }

        public override void Clear()
        {
            // Each stored function has this engine removed as a reasoner before the base table is
            // emptied, which reverses the AddReasoner call in PutValue.
            this.Reset();
            while (!this.EOT)
                this[this.Next()].DeleteReasoner((IReasoner)this.Engine);
            base.Clear();
            this.FNumInterpreted = 0;
        }

        public bool ContainsKey([In] string Key, ref IUserFunction UserFunction)
        {
            object obj = null;
            // UserFunction is set to null when the key is absent, so the caller never receives a
            // stale value.
            bool flag = base.ContainsKey(Key, ref obj);
            if (flag)
                UserFunction = (IUserFunction)obj;
            else
                UserFunction = (IUserFunction)null;
            return flag;
        }

        public IUserFunction Get([In] string Key)
        {
            return (IUserFunction)base.Get(Key);
        }

        public IUserFunction Put([In] string Key, [In] IUserFunction Value)
        {
            return (IUserFunction)base.Put(Key, (object)Value);
        }

        public IUserFunction Remove([In] string Key)
        {
            IUserFunction userFunction;
            // An absent key returns null and changes nothing. A function that is found is unhooked
            // from the engine both as a reasoner and through RemoveFunction, which reverses
            // PutValue.
            if (this.ContainsKey(Key))
            {
                userFunction = (IUserFunction)base.Remove(Key);
                if (userFunction is IInterpretedFunction)
                    --this.FNumInterpreted;
                userFunction.DeleteReasoner((IReasoner)this.Engine);
                this.Engine.RemoveFunction(userFunction);
            }
            else
                userFunction = (IUserFunction)null;
            return userFunction;
        }

        public override string ToString()
        {
            string str1 = "";
            this.Reset();
            while (!this.EOT)
            {
                IUserFunction element = this[this.Next()];
                IInterpretedFunction interpretedFunction = element as IInterpretedFunction;
                // Only interpreted functions appear, each one preceded by a line break, so a
                // non-empty result starts with a newline. A table holding only other kinds of
                // function gives an empty string.
                if (interpretedFunction != null)
                {
                    string str2 = str1;
                    string str3 = interpretedFunction.ToString(this.Engine);
                    str1 = str2 + GStreams.NewLineString + str3;
                }
            }
            return str1;
        }

        [Browsable(false)]
        public TInferenceEngine Engine
        {
            get
            {
                return this.FEngine;
            }
        }

        [Browsable(false)]
        public IUserFunction this[[In] string Key]
        {
            get
            {
                return this.GetItem(Key);
            }
            [param: In]
            set
            {
                this.SetItem(Key, value);
            }
        }

        [Browsable(false)]
        public string NamesToString
        {
            get
            {
                return this.GetNamesToString();
            }
        }

        [Browsable(false)]
        public int NumInterpreted
        {
            get
            {
                return this.FNumInterpreted;
            }
        }

        [Browsable(false)]
        public string AsString
        {
            get
            {
                return this.ToString();
            }
        }
    }
}
