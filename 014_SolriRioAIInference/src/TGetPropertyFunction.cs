/*
 * Rule function that reads a named published property of an object and converts it to the matching
 * rule value type. Call returns false for a null object or one without class info, and nil when
 * the name is not a published property. Otherwise it dispatches on the property's type kind.
 * InitMetaData loads the name and comment resources and declares exactly two arguments.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;
namespace SolriRio.AI.Inference
{
    public class TGetPropertyFunction : TIEUserFunction
    {
        protected internal override void Call([System.Runtime.InteropServices.In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            base.Call(FunCall, Context, ref Result);
            // A fresh value is created up front because the typed setters in the switch write into
            // it; the false and nil branches replace it with shared constants.
            Result = new TIEValue();

            object AObject = FunCall[0].Resolve(Context).AsObject;
            TTypeKind PropType;
            // The property name is resolved before the object check, so it is evaluated even when
            // the result ends up false.
            string PropName = FunCall[1].Resolve(Context).AsString;

            if (AObject == null || TObjectHelper.ClassInfo(TObjectHelper.ClassType(AObject)) == null)
                Result = IEValue.FCFalse;
            else if (TypInfo.IsPublishedProp(AObject, PropName) == false)
                Result = IEValue.FCNil;
            else
            {
                PropType = TypInfo.PropType(AObject, PropName);
                switch (PropType)
                {
                    case TTypeKind.tkFloat: 
                        Result.AsFloat = TypInfo.GetFloatProp(AObject, PropName); 
                        break;
                    // The Integer and Int64 kinds both go through GetOrdProp and are stored as an
                    // integer.
                    case TTypeKind.tkInteger:
                    case TTypeKind.tkInt64: 
                        Result.AsInteger = TypInfo.GetOrdProp(AObject, PropName); 
                        break;
                    // Every character and string kind is read with GetStrProp and stored as a
                    // string.
                    case TTypeKind.tkChar:
                    case TTypeKind.tkString: 
                    case TTypeKind.tkWChar:
                    case TTypeKind.tkLString: 
                    case TTypeKind.tkWString: 
                        Result.AsString = TypInfo.GetStrProp(AObject, PropName); 
                        break;
                    // An enumeration becomes an atom holding whatever GetEnumProp returns for the
                    // current value.
                    case TTypeKind.tkEnumeration: 
                        Result.AsAtom = TypInfo.GetEnumProp(AObject, PropName); 
                        break;
                    // Sets are read by passing true to GetSetProp and are stored as one string,
                    // not as a list.
                    case TTypeKind.tkSet:
                        Result.AsString = TypInfo.GetSetProp(AObject, PropName, true);
                        break;
                    case TTypeKind.tkClass:
                        // Object properties are read as the referenced object and stored as an object.
                        Result.AsObject = TypInfo.GetObjectProp(AObject, PropName);
                        break;
                    // Any kind not listed above throws a plain Exception whose message names the
                    // kind through GetEnumName.
                    default:
                        throw new Exception(SysUtils.Format(RTLConsts.SInvalidPropertyType,
                            new object[] {  TypInfo.GetEnumName( typeof(TTypeKind), (int)PropType) }  ));
                }
            }
        }
        public override void InitMetaData()
        {
            base.InitMetaData();
            FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.GetPropertyFunctionName);
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] {
                Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.ObjectPackage), ObjectPackage.GetPropertyComment),
                FunctionName });
            ArgumentString = " <TObject-expression> <property-name>";
            SetMaxArgumentCount(2);
            SetMinArgumentCount(2);

        }
        public TGetPropertyFunction()
        {
        }

        public TGetPropertyFunction([TIEName] string AName)
            : base (AName)
        {
        }
    }
}
