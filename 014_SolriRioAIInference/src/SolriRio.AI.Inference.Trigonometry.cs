/*
 * Wraps seven single-argument math routines as functions that engine expressions call by name:
 * tangent, sine, their hyperbolic forms, secant, hyperbolic secant and radians-to-grad conversion.
 * Every class follows one pattern. A nested MetaClass singleton creates instances and links to the
 * base function metaclass, InitMetaData loads the name and help comment from the
 * TrigonometryPackage unit's resource strings and fixes the arity at one, and Call resolves the
 * single argument against the context, reads it as a number and stores the computed value in
 * Result. The two secant functions take the reciprocal of a cosine and raise OverflowException
 * when that quotient is not finite. Static constructors force the TrigonometryPackage unit type to
 * initialise before any instance exists.
 */
namespace SolriRio.AI.Inference
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using SolriRio.AI.Inference.Units;
    using Math = Borland.Vcl.Units.Math;

    /// <summary>
    /// A user function to determine the hyperbolic tangent of a specified value.
    /// </summary>
    /// <remarks>
    /// <para>
    /// TanH returns the hyperbolic tangent of numeric-expression.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.TrigonometryPackage")]
    public class TTanHFunction : TIEUserFunction
    {
        /// <summary>
        /// Records TTanHFunction as the type built and chains to the base function metaclass;
        /// Instance is this function's shared factory.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
            /// <summary>
            /// Filled once by the static constructor below.
            /// </summary>
            public static TTanHFunction.MetaClass Instance;
            
            public MetaClass() : base()
            {
                // The type handle identifies what this metaclass creates; FClassParent links to
                // the base function metaclass singleton.
                this.FInstanceTypeHandle = typeof(TTanHFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            /// <summary>
            /// Instance is set first, so anything the forced static constructor of TTanHFunction
            /// reaches already sees the singleton.
            /// </summary>
            static MetaClass()
            {
                TTanHFunction.MetaClass.Instance = new TTanHFunction.MetaClass();
                
                RuntimeHelpers.RunClassConstructor(typeof(TTanHFunction).TypeHandle);
            }

            /// <summary>
            /// Builds an instance through the parameterless constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TTanHFunction();
            }

            /// <summary>
            /// Builds a named instance; AName goes to the base constructor unchanged.
            /// </summary>
            public virtual object NewInstance([TIEName] string AName)
            {
                return new TTanHFunction(AName);
            }
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // base.Call runs before the result is computed; Result is then overwritten.
            base.Call(FunCall, Context, ref Result);

            // Tanh of 0 is 0 and large inputs approach 1 or -1, so results stay within -1 to 1.
            Result = new TIEValue(Math.Tanh(FunCall[0].Resolve(Context).AsNumeric));
        }

        public override void InitMetaData()
        {
            base.InitMetaData();

            // Inside this namespace block the simple name System refers to the
            // Borland.Delphi.Units.System type imported by the using directive, not the .NET
            // namespace, so LoadResString and Sin come from that type.
            FunctionName = System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:TanHFunctionName");

            // FunctionName is already set here because the formatted comment embeds it as the
            // second format argument.
            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:TanHComment"), FunctionName });
            
            // One numeric argument at index 0, the only position Call reads.
            ArgumentString = " <numeric-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }

        /// <summary>
        /// Ensures the TrigonometryPackage type's static constructor has run before any instance
        /// exists, because InitMetaData loads resource strings keyed by that type.
        /// </summary>
        static TTanHFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
        }

        /// <summary>
        /// Parameterless constructor, used by the metaclass factory and by the package's function
        /// list.
        /// </summary>
        public TTanHFunction()
            : base()
        {
        }
        
        /// <summary>
        /// Named constructor, used by NewInstance.
        /// </summary>
        public TTanHFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// A user function to determine the tangent of a specified angle.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Tan returns the tangent of numeric-expression, an angle in radians.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.TrigonometryPackage")]
    public class TTanFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass for TTanFunction, in the same pattern as the one above.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
            public static TTanFunction.MetaClass Instance;
            
            public MetaClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TTanFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            /// <summary>
            /// Sets Instance before forcing TTanFunction's static constructor.
            /// </summary>
            static MetaClass()
            {
                TTanFunction.MetaClass.Instance = new TTanFunction.MetaClass();
                
                RuntimeHelpers.RunClassConstructor(typeof(TTanFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TTanFunction();
            }

            public virtual object NewInstance([TIEName] string AName)
            {
                return new TTanFunction(AName);
            }
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // base.Call runs first; the tangent then replaces Result.
            base.Call(FunCall, Context, ref Result);

            // The argument is an angle in radians; π/4 gives about 1 and 0 gives 0.
            Result = new TIEValue(Math.Tan(FunCall[0].Resolve(Context).AsNumeric));
        }

        public override void InitMetaData()
        {
            base.InitMetaData();

            FunctionName = System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:TanFunctionName");

            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:TanComment"), FunctionName });
            
            // Exactly one argument, fixed by the equal counts below.
            ArgumentString = " <numeric-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }

        /// <summary>
        /// Same unit initialisation as TTanHFunction.
        /// </summary>
        static TTanFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
        }

        public TTanFunction()
            : base()
        {
        }
        
        public TTanFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// A user function to determine the hyperbolic sine of a specified value.
    /// </summary>
    /// <remarks>
    /// <para>
    /// SinH returns the hyperbolic sine of numeric-expression.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.TrigonometryPackage")]
    public class TSinHFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass for TSinHFunction, same pattern.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
            public static TSinHFunction.MetaClass Instance;
            
            public MetaClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TSinHFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                TSinHFunction.MetaClass.Instance = new TSinHFunction.MetaClass();
                
                RuntimeHelpers.RunClassConstructor(typeof(TSinHFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TSinHFunction();
            }

            public virtual object NewInstance([TIEName] string AName)
            {
                return new TSinHFunction(AName);
            }
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // base.Call runs first; the hyperbolic sine then replaces Result.
            base.Call(FunCall, Context, ref Result);

            // Sinh is odd: 1 gives about 1.1752 and -1 about -1.1752; 0 gives 0.
            Result = new TIEValue(Math.Sinh(FunCall[0].Resolve(Context).AsNumeric));
        }

        public override void InitMetaData()
        {
            base.InitMetaData();

            // The name is loaded first because the comment line formats it in.
            FunctionName = System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:SinHFunctionName");

            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:SinHComment"), FunctionName });
            
            // Single numeric argument, read at index 0 by Call.
            ArgumentString = " <numeric-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }

        /// <summary>
        /// Initialises the TrigonometryPackage type before any instance.
        /// </summary>
        static TSinHFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
        }

        public TSinHFunction()
            : base()
        {
        }
        
        public TSinHFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// A user function to determine the sine of a specified angle.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Sin returns the sine of numeric-expression, an angle in radians.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.TrigonometryPackage")]
    public class TSinFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass for TSinFunction, same pattern.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
            public static TSinFunction.MetaClass Instance;
            
            public MetaClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TSinFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                TSinFunction.MetaClass.Instance = new TSinFunction.MetaClass();
                
                RuntimeHelpers.RunClassConstructor(typeof(TSinFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TSinFunction();
            }

            public virtual object NewInstance([TIEName] string AName)
            {
                return new TSinFunction(AName);
            }
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // base.Call runs first; the sine then replaces Result.
            base.Call(FunCall, Context, ref Result);

            // Sin comes from the Delphi System type rather than Vcl.Math; π/6, about 0.5236
            // radians, gives about 0.5.
            Result = new TIEValue(System.Sin(FunCall[0].Resolve(Context).AsNumeric));
        }

        public override void InitMetaData()
        {
            base.InitMetaData();

            // The name is loaded before the comment, which embeds it.
            FunctionName = System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:SinFunctionName");

            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:SinComment"), FunctionName });
            
            ArgumentString = " <numeric-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }

        static TSinFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
        }

        public TSinFunction()
            : base()
        {
        }
        
        public TSinFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// A user function to determine the hyperbolic secant of a specified angle.
    /// </summary>
    /// <remarks>
    /// <para>
    /// SecH returns the hyperbolic secant of numeric-expression.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.TrigonometryPackage")]
    public class TSecHFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass for TSecHFunction, same pattern.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
            public static TSecHFunction.MetaClass Instance;
            
            public MetaClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TSecHFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                TSecHFunction.MetaClass.Instance = new TSecHFunction.MetaClass();
                
                // Instance is set before TSecHFunction's static constructor is forced.
                RuntimeHelpers.RunClassConstructor(typeof(TSecHFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TSecHFunction();
            }

            public virtual object NewInstance([TIEName] string AName)
            {
                return new TSecHFunction(AName);
            }
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // base.Call runs before the secant is computed, so its effects come first even when
            // the overflow is thrown.
            base.Call(FunCall, Context, ref Result);
            // tempVar receives the quotient inside the condition, so it is computed once and the
            // same value is stored when finite.
            double tempVar = 0.0;

            // Hyperbolic secant as 1 / cosh x: 0 gives 1 and 1 gives about 0.648. When
            // FloatCheck.IsFinite rejects the quotient, the throw expression raises
            // OverflowException and Result keeps whatever base.Call left.
            Result = new TIEValue(FloatCheck.IsFinite(tempVar = (1.0 / Math.Cosh(FunCall[0].Resolve(Context).AsNumeric))) ? tempVar : throw new OverflowException());
        }

        public override void InitMetaData()
        {
            base.InitMetaData();

            // The name is loaded before the comment, which embeds it.
            FunctionName = System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:SecHFunctionName");

            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:SecHComment"), FunctionName });
            
            // One numeric argument, matching index 0 in Call.
            ArgumentString = " <numeric-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }

        static TSecHFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
        }

        public TSecHFunction()
            : base()
        {
        }
        
        public TSecHFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// A user function to determine the secant of a specified angle.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Sec returns the secant of numeric-expression, an angle in radians.
    /// An overflow is raised when the secant is not a finite number.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.TrigonometryPackage")]
    public class TSecFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass for TSecFunction, same pattern.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
            public static TSecFunction.MetaClass Instance;
            
            public MetaClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TSecFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                TSecFunction.MetaClass.Instance = new TSecFunction.MetaClass();
                
                RuntimeHelpers.RunClassConstructor(typeof(TSecFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TSecFunction();
            }

            public virtual object NewInstance([TIEName] string AName)
            {
                return new TSecFunction(AName);
            }
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // base.Call runs first, before the finiteness test below.
            base.Call(FunCall, Context, ref Result);
            // Holds the reciprocal so it is computed once for both the finiteness test and the
            // result.
            double tempVar = 0.0;

            // Secant as 1 / cos x with x in radians: 0 gives 1 and π gives -1. A quotient that
            // FloatCheck.IsFinite rejects raises OverflowException instead of being wrapped in a
            // TIEValue.
            Result = new TIEValue(FloatCheck.IsFinite(tempVar = (1.0 / System.Cos(FunCall[0].Resolve(Context).AsNumeric))) ? tempVar : throw new OverflowException());
        }

        public override void InitMetaData()
        {
            base.InitMetaData();

            // The name is loaded before the comment, which embeds it.
            FunctionName = System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:SecFunctionName");

            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:SecComment"), FunctionName });
            
            ArgumentString = " <numeric-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }

        /// <summary>
        /// Same unit initialisation as the other functions in this file.
        /// </summary>
        static TSecFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
        }

        public TSecFunction()
            : base()
        {
        }
        
        public TSecFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }

    /// <summary>
    /// A user function to convert an angle from radians to grad.
    /// </summary>
    /// <remarks>
    /// <para>
    /// RadGrad returns the number of grad in numeric-expression, an angle in
    /// radians.
    /// </para>
    /// </remarks>
    [TUnitName("SolriRio.AI.Inference.TrigonometryPackage")]
    public class TRadGradFunction : TIEUserFunction
    {
        /// <summary>
        /// Metaclass for TRadGradFunction, same pattern.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TIEUserFunction.MetaClass
        {
            public static TRadGradFunction.MetaClass Instance;
            
            public MetaClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TRadGradFunction).TypeHandle;
                this.FClassParent = TIEUserFunction.MetaClass.Instance;
            }

            static MetaClass()
            {
                TRadGradFunction.MetaClass.Instance = new TRadGradFunction.MetaClass();
                
                RuntimeHelpers.RunClassConstructor(typeof(TRadGradFunction).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TRadGradFunction();
            }

            public virtual object NewInstance([TIEName] string AName)
            {
                return new TRadGradFunction(AName);
            }
        }

        protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
        {
            // base.Call runs first; the converted angle then replaces Result.
            base.Call(FunCall, Context, ref Result);

            // A full turn is 400 grad, so π/2 radians gives 100 and π gives 200.
            Result = new TIEValue(Math.RadToGrad(FunCall[0].Resolve(Context).AsNumeric));
        }

        public override void InitMetaData()
        {
            base.InitMetaData();

            // Name and comment come from the TrigonometryPackage resources under RadGrad keys,
            // with the name loaded first for use in the comment.
            FunctionName = System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:RadGradFunctionName");

            Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:RadGradComment"), FunctionName });
            
            // One numeric argument, the angle in radians.
            ArgumentString = " <numeric-expression>";
            SetMaxArgumentCount(1);
            SetMinArgumentCount(1);
        }

        /// <summary>
        /// Initialises the TrigonometryPackage type before any TRadGradFunction exists.
        /// </summary>
        static TRadGradFunction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
        }

        public TRadGradFunction()
            : base()
        {
        }
        
        public TRadGradFunction([TIEName] string AName)
            : base(AName)
        {
        }
    }
}
