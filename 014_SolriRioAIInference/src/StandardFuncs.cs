/*
 * Built-in functions for the inference engine's standard package: numeric equality and
 * greater-than tests, abort, variable and storage lookups, a for-each loop, formatted printing,
 * symbol generation, a fact-duplication query and slot reading. Each class derives from
 * TIEUserFunction and overrides Call to evaluate its arguments against a TIEContext and write the
 * answer into the ref Result parameter. Call always starts with base.Call before doing its own
 * work. InitMetaData loads the function's name and comment from StandardPackage resource strings
 * and sets its argument-count limits. Results are shared IEValue constants such as FCTrue, FCFalse
 * and FCNil, or values resolved from the arguments.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using SolriRio.Common;

namespace SolriRio.AI.Inference
{
   /// <summary>
   /// Tests whether every argument has the same numeric value as the first; each value is read
   /// through AsNumeric as a double.
   /// </summary>
   [TUnitName("SolriRio.AI.Inference.StandardPackage")]
   public class TEqualsFunction : TIEUserFunction
   {
      /// <summary>
      /// RunClassConstructor forces the StandardPackage type initializer to run before this class
      /// is first used, so its resource identifiers are ready when InitMetaData reads them; every
      /// class below repeats this for the same reason.
      /// </summary>
      static TEqualsFunction()
      {
         RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
      }

      public TEqualsFunction() { }

      /// <summary>
      /// Passes AName to the base constructor; the parameterless overload leaves naming to the base
      /// class.
      /// </summary>
      public TEqualsFunction([TIEName] string AName)
         : base(AName) { }

      protected internal override void Call(
					[In] IFunCall FunCall,
					TIEContext Context,
					ref IIEValue Result)
      {
         base.Call(FunCall, Context, ref Result);
         // Result is set to false first, so the early return inside the loop needs no assignment
         // of its own.
         Result = Units.IEValue.FCFalse;
         // Only the first argument becomes the reference value. With a single argument the loop
         // does not run and the result is true.
         double nextNumber = FunCall[0].Resolve(Context).AsNumeric;
         checked { for(int i = 1, loopTo = FunCall.ArgumentCount - 1; i <= loopTo; i++)
            {
               // Trace for (= 2 2.0 3): the reference is 2, index 1 gives 2.0 and passes, index 2
               // gives 3 and returns false. Arguments after the first mismatch are never resolved.
               if (!(nextNumber == FunCall[i].Resolve(Context).AsNumeric))
                  return;
            } }
         Result = global::SolriRio.AI.Inference.Units.IEValue.FCTrue;
      }

      public override void InitMetaData()
      {
         base.InitMetaData();
         FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.EqualsFunctionName);
         Comment = SysUtils.Format(Units.IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.EqualsComment), FunctionName});
         ArgumentString = " <numeric-expression> <numeric-expression>+";
         // Only a lower bound is set, so any number of comparison arguments is allowed.
         SetMinArgumentCount(1);
      }

   }

   /// <summary>
   /// Stops the running evaluation when called.
   /// </summary>
   [TUnitName("SolriRio.AI.Inference.StandardPackage")]
   public class TExitFunction : TIEUserFunction
   {
      static TExitFunction()
      {
         RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
      }

      public TExitFunction() { }

      public TExitFunction([TIEName] string AName)
         : base(AName) { }

      protected internal override void Call(
					[In] IFunCall FunCall,
					TIEContext Context,
					ref IIEValue Result)
      {
         base.Call(FunCall, Context, ref Result);
         // SysUtils.Abort raises an exception, so control leaves Call here and unwinds to whatever
         // catches it.
         SysUtils.Abort();
         Result = Units.IEValue.FCTrue;
      }

      public override void InitMetaData()
      {
         base.InitMetaData();
         FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ExitFunctionName);
         Comment = SysUtils.Format(Units.IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ExitComment), FunctionName});
         // A maximum of zero means the function takes no arguments.
         SetMaxArgumentCount(0);
      }
   }

   /// <summary>
   /// Reads a variable's value, either straight from a variable expression or by looking its name
   /// up in the context's bindings.
   /// </summary>
   [TUnitName("SolriRio.AI.Inference.StandardPackage")]
   public class TExtractGlobalFunction : TIEUserFunction
   {

      static TExtractGlobalFunction()
      {
         RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
      }

      public TExtractGlobalFunction() { }

      public TExtractGlobalFunction([TIEName] string AName)
         : base(AName) { }

      protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
      {
         base.Call(FunCall, Context, ref Result);
         TBinding variableBinding;
         // Variable and multi-variable arguments already denote a binding, so resolving them gives
         // the value directly.
         if (FunCall[0].DType == TIEType.dtVariable || FunCall[0].DType == TIEType.dtMultiVariable)
            Result = FunCall[0].Resolve(Context);
         else
         {
            // Any other argument is resolved and its string form is used as the binding name. An
            // unknown name gives nil instead of raising an error.
            variableBinding = Context.FindBinding(FunCall[0].Resolve(Context).AsString);
            if (variableBinding != null)
               Result = variableBinding.Value;
            else
               Result = Units.IEValue.FCNil;
         }
      }

      public override void InitMetaData()
      {
         base.InitMetaData();
         FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ExtractGlobalFunctionName);
         Comment = SysUtils.Format(Units.IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ExtractGlobalComment), FunctionName});
         ArgumentString = " <variable-name>";
         // Setting both the maximum and the minimum to 1 requires exactly one argument.
         SetMaxArgumentCount(1);
         SetMinArgumentCount(1);
      }
   }

   /// <summary>
   /// Reads a value from the engine's Storage by key.
   /// </summary>
   [TUnitName("SolriRio.AI.Inference.StandardPackage")]
   public class TFetchFunction : TIEUserFunction
   {
      static TFetchFunction()
      {
         RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
      }

      public TFetchFunction() { }

      public TFetchFunction([TIEName] string AName)
         : base(AName) { }

      protected internal override void Call(
					[In] IFunCall FunCall,
					TIEContext Context,
					ref IIEValue Result)
      {
         base.Call(FunCall, Context, ref Result);
         // Context.Engine is cast to TInferenceEngine, so this function needs that engine type to
         // reach Storage.
         var varStore = ((TInferenceEngine)Context.Engine).Storage;
         // The key is the first argument's own string form, taken without Resolve. When the key is
         // found, ContainsKey writes the stored value into Result through the ref parameter;
         // otherwise Result becomes nil.
         if(!varStore.ContainsKey(FunCall[0].AsString,ref Result))
            Result = Units.IEValue.FCNil;
      }

      public override void InitMetaData()
      {
         base.InitMetaData();
         FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.FetchFunctionName);
         Comment = SysUtils.Format(Units.IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.FetchComment), FunctionName});
         ArgumentString = " <lexeme-expression>";
         SetMaxArgumentCount(1);
         SetMinArgumentCount(1);
      }
   }

   /// <summary>
   /// Binds a variable to each element of a list in turn and evaluates the remaining arguments as
   /// the loop body.
   /// </summary>
   [TUnitName("SolriRio.AI.Inference.StandardPackage")]
   public class TForEachFunction : TIEUserFunction
   {
      static TForEachFunction()
      {
         RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
      }

      public TForEachFunction() { }

      public TForEachFunction([TIEName] string AName)
         : base(AName) { }

      protected internal override void Call(
					[In] IFunCall FunCall,
					TIEContext Context,
					ref IIEValue Result)
      {
         base.Call(FunCall, Context, ref Result);
         string variableName = FunCall[0].Resolve(Context).AsString;
         // The second argument must resolve to a list. An empty list skips the loop, and the
         // result stays nil.
         IValueVector aList = FunCall[1].Resolve(Context).AsList;
         Result = Units.IEValue.FCNil;
         for(int i = 0,loopTo = aList.ValueCount - 1; i <= loopTo; i++)
         {
            // The element is resolved and then stored under the variable name, so the body
            // expressions see it through Context.
            Context[variableName] = aList[i].Resolve(Context);
            for(int j = 2, loopTo1 = FunCall.ArgumentCount - 1; j <= loopTo1; j++)
            {
               // Result keeps the last body expression's value, so a normal finish returns the
               // last expression's value from the last element.
               Result = FunCall[j].Resolve(Context);
               // A return raised inside the body ends both loops at once, and the context's
               // ReturnValue becomes the result.
               if(Context.Returning)
               {
                  Result = Context.ReturnValue;
                  return;
               }
            }
         }
      }

      public override void InitMetaData()
      {
         base.InitMetaData();
         FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ForEachFunctionName);
         Comment = SysUtils.Format(Units.IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.ForEachComment), FunctionName});
         // Arguments after index 1 are the body and may be absent, which is why the minimum is 2.
         ArgumentString = " <variable-name> <list-expression> <expression>*";
         SetMinArgumentCount(2);
      }
   }

   [TUnitName("SolriRio.AI.Inference.StandardPackage")]
   public partial class TFormatFunction : TIEUserFunction
   {
       /// <summary>
       /// Holds the text built by the latest Call; the Text property exposes it, and PrintOut reads
       /// it through that property.
       /// </summary>
       internal string FText;

      static TFormatFunction()
      {
         RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
      }

      public TFormatFunction() { }

      public TFormatFunction([TIEName] string AName)
         : base(AName) { }

      protected internal override void Call(
					[In] IFunCall FunCall,
					TIEContext Context,
					ref IIEValue Result)
      {
         int temp;
         // Collects the values that will fill the format string's placeholders.
         IValueVector theArguments = new TValueVector();
         
         //move arguments 3+ to the list
         if(FunCall.ArgumentCount > 2)
         {
            // Arguments from index 2 onward are resolved in order. For a call with four arguments,
            // indices 2 and 3 become the two list entries.
            temp = FunCall.ArgumentCount - 1;
            for(int j = 2, loopTo = temp; j <= loopTo; j++)
               theArguments.Add(FunCall[j].Resolve(Context));
         }

         //create format text
         FText = Units.IEHelperFunctions.CLIPSFormat(FunCall[1].AsString, theArguments);

         //print it.
         base.Call(FunCall, Context, ref Result);
         // The first argument, resolved to a string, names the output destination for PrintOut.
         // The text is printed and the function itself returns nil.
         if(FunCall.ArgumentCount > 0)
            ((TInferenceEngine)Context.Engine).PrintOut(FunCall[0].Resolve(Context).AsString,Text);
         else
            ((TInferenceEngine)Context.Engine).PrintOut(string.Empty,Text);
         // The formatted string is only printed and is not returned as the function's value.
         Result = Units.IEValue.FCNil;
      }

      public override void InitMetaData()
      {
         base.InitMetaData();
         FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.FormatFunctionName);
         Comment = SysUtils.Format(Units.IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.FormatComment), FunctionName});
         // The string expression at index 1 is passed to CLIPSFormat by its AsString value,
         // without Resolve.
         ArgumentString = " <logical-name> <string-expression> <expression>*";
         SetMinArgumentCount(2);
      }

      /// <summary>
      /// Hidden from property browsers; it gives read-only access to the last formatted output.
      /// </summary>
      [Browsable(false)]
      public string Text { get { return FText; } }
   }

   /// <summary>
   /// Produces a new atom from the engine's symbol generator.
   /// </summary>
   [TUnitName("SolriRio.AI.Inference.StandardPackage")]
   public class TGenSymStarFunction : TIEUserFunction
   {
      static TGenSymStarFunction()
      {
         RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
      }

      public TGenSymStarFunction() { }

      public TGenSymStarFunction([TIEName] string AName)
         : base(AName) { }

      protected internal override void Call(
					[In] IFunCall FunCall,
					TIEContext Context,
					ref IIEValue Result)
      {
         base.Call(FunCall, Context, ref Result);
         // GenerateSymbol receives the prefix "gen", and its result is wrapped as a dtAtom value.
         Result = new TIEValue(((TInferenceEngine)Context.Engine).GenerateSymbol("gen"),
            TIEType.dtAtom);
      }

      public override void InitMetaData()
      {
         base.InitMetaData();
         FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.GenSymStarFunctionName);
         Comment = SysUtils.Format(Units.IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.GenSymStarComment), FunctionName});
         SetMaxArgumentCount(0);
      }
   }

   /// <summary>
   /// Reports the engine's FactDuplication setting as a boolean value.
   /// </summary>
   [TUnitName("SolriRio.AI.Inference.StandardPackage")]
   public class TGetFactDuplicationFunction : TIEUserFunction
   {
      static TGetFactDuplicationFunction()
      {
         RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
      }

      public TGetFactDuplicationFunction() { }

      public TGetFactDuplicationFunction([TIEName] string AName)
         : base(AName) { }

      protected internal override void Call(
					[In] IFunCall FunCall,
					TIEContext Context,
					ref IIEValue Result)
      {
         base.Call(FunCall, Context, ref Result);
         if(!((TInferenceEngine)Context.Engine).FactDuplication)
            Result = Units.IEValue.FCTrue;
         else
            Result = Units.IEValue.FCFalse;
      }

      public override void InitMetaData()
      {
         base.InitMetaData();
         FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.GetFactDuplicationFunctionName);
         Comment = SysUtils.Format(Units.IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.GetFactDuplicationComment), FunctionName});
         // A maximum of zero means the function takes no arguments.
         SetMaxArgumentCount(0);
      }
   }

   /// <summary>
   /// Returns the value of one slot of a fact, where the fact is given either by its id or as a
   /// fact value.
   /// </summary>
   [TUnitName("SolriRio.AI.Inference.StandardPackage")]
   public class TGetSlotValueFunction : TIEUserFunction
   {
      static TGetSlotValueFunction()
      {
         RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
      }

      public TGetSlotValueFunction() { }

      public TGetSlotValueFunction([TIEName] string AName)
         : base(AName) { }

      protected internal override void Call(
					[In] IFunCall FunCall,
					TIEContext Context,
					ref IIEValue Result)
      {
         base.Call(FunCall, Context, ref Result);
         var Arg = FunCall[0].Resolve(Context);
         IFact theFact;
         // Integer and fact-id arguments are both turned into a fact id with AsFactId and looked
         // up in the engine's Facts. A fact argument is used as it is.
         switch(Arg.DType)
         {
            case TIEType.dtInteger:
            case TIEType.dtFactId:
            {
               theFact = ((TInferenceEngine)Context.Engine).Facts.get_FactById(Arg.AsFactId);
               break;
            }

            case TIEType.dtFact:
            {
               theFact = Arg.AsFact;
               break;
            }

            default:
            {
               // Any other argument type raises an EIEException. The message names the argument's
               // type and the accepted types, joined by ", ".
               throw SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance,Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), Units.IEConsts.SInvalidArgType),new object[] {TypInfo.GetEnumName(typeof(TIEType),(int)Arg.DType),
                        Units.IEHelperFunctions.SetToString(TIETypes.dtFactId | TIETypes.dtFact,", ",false)});
            }
         }
         
         // An id with no matching fact raises an error that quotes the argument, so unknown ids
         // are never silently ignored.
         if(theFact == null)
            throw  SolriRio.Common.ERSException.CreateFmt(EIEException.MetaClass.Instance,Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), Units.IEConsts.SNoSuchFact),new object[] {Arg.ToString});
         // With a second argument, the slot name comes from resolving it; with only one argument,
         // SDefaultSlotName is used. The slot value is cloned before being returned.
         Result = (IIEValue)theFact[(FunCall.ArgumentCount > 1 ? FunCall[1].Resolve(Context).AsString : Units.IEConsts.SDefaultSlotName)].Clone();
      }

      public override void InitMetaData()
      {
         base.InitMetaData();
         FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.GetSlotValueFunctionName);
         Comment = SysUtils.Format(Units.IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.GetSlotValueFunctionComment), FunctionName});
         ArgumentString = " <fact-id-expression>|<fact-expression> [<slot-name-expression> ]";
         // One or two arguments: the fact, then an optional slot name.
         SetMaxArgumentCount(2);
         SetMinArgumentCount(1);
      }
   }

   /// <summary>
   /// Tests whether the arguments are in strictly decreasing numeric order.
   /// </summary>
   [TUnitName("SolriRio.AI.Inference.StandardPackage")]
   public class TGtFunction : TIEUserFunction
   {
      static TGtFunction()
      {
         RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
      }

      public TGtFunction() { }

      public TGtFunction([TIEName] string AName)
         : base(AName) { }

      protected internal override void Call(
					[In] IFunCall FunCall,
					TIEContext Context,
					ref IIEValue Result)
      {
         base.Call(FunCall, Context, ref Result);
         double currentNum, nextNum;
         // Each argument is resolved only once. currentNum carries the previous value forward, so
         // each step compares neighbours at indices i and i+1.
         currentNum = FunCall[0].Resolve(Context).AsNumeric;
         // loopTo is ArgumentCount - 2, so the last pair compared is the final two arguments. For
         // (> 5 3 1), 5>3 and 3>1 both hold and the result is true.
         checked { for(int i = 0, loopTo = FunCall.ArgumentCount - 2; i <= loopTo; i++)
         {
               nextNum = FunCall[i + 1].Resolve(Context).AsNumeric;
               // The test is strict, so equal neighbours such as (> 5 5) give false. Evaluation
               // stops at the first failing pair, and the arguments after it are not resolved.
               if(!(currentNum > nextNum))
               {
                  Result = Units.IEValue.FCFalse;
                  return;
               }
               currentNum = nextNum;
            }
         }
         Result = Units.IEValue.FCTrue;
      }

      public override void InitMetaData()
      {
         base.InitMetaData();
         FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.GtFunctionName);
         Comment = SysUtils.Format(Units.IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.StandardPackage), Units.StandardPackage.GtComment), FunctionName});
         ArgumentString = " <numeric-expression> <numeric-expression>+";
         // At least two arguments are required, so there is always at least one pair to compare.
         SetMinArgumentCount(2);
      }
   }
}
