using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
	/// <summary>
	///  Basic Streamer Token Class 
	/// </summary>
	[TUnitName("SolriRio.Common.GStreams")]
	public partial class TBaseStreamToken : TBaseStreamTokenPersistent, IBaseStreamToken, ICloneable
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaTBaseStreamToken : TBaseStreamTokenPersistent.bp
		{
			static MetaTBaseStreamToken()
			{
				Instance = new TBaseStreamToken.MetaTBaseStreamToken();
				RuntimeHelpers.RunClassConstructor(typeof(TBaseStreamToken).TypeHandle);
			}
			
			public MetaTBaseStreamToken():base()
			{
				FInstanceTypeHandle = typeof(TBaseStreamToken).TypeHandle;
				FClassParent = TBaseStreamTokenPersistent.bp.hg;
				
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TBaseStreamToken();
			}
		}
		/// <summary>
		/// Returns false for any value that does not support IBaseStreamToken; otherwise defers to
		/// the interface comparison below.
		/// </summary>
		public virtual bool Equals(
			MarshalByRefObject AValue
		)
		{
			object supported;
			bool isToken = SysUtils.Supports(AValue, typeof(IBaseStreamToken).TypeHandle, out supported);
			IBaseStreamToken token = supported as IBaseStreamToken;
			return isToken ? this.Equals(token) : false;
		}
		
		public void Assign(
			[In][IInterface] object AValue
		)
		{
			// The cast throws when AValue does not support IBaseStreamToken. Whitespace is not
			// copied, so the target keeps its own.
			IBaseStreamToken token = (IBaseStreamToken)AValue;
			this.FDataType = token.DataType ;
			this.FLineNumber = token.LineNumber ;
			this.FNumber = token.Number ;
			this.FText = token.Text ;
			this.FTag = token.Tag ;
			
		}
		
		[return: IInterface]public object Clone()
		{
			// The copy is made through the persistent helper for the runtime class, so subclasses
			// clone as their own type.
			return SolriRio.Common.Units.HelperFunctions.ClonePersistentClass(this, this.ClassType()) as TBaseStreamToken;
		}
		/// <summary>
		///  Compares two tokens
		/// </summary>
		public new bool Equals(
			[In][IInterface] object AValue
		)
		{
			object supported;
			bool result = SysUtils.Supports(AValue, typeof(IBaseStreamToken).TypeHandle, out supported);
			IBaseStreamToken token = supported as IBaseStreamToken;
			if ( result )
			{
				// Only DataType, LineNumber and Number are compared; Text, Tag and Whitespace are
				// ignored, so two tokens with different text on the same line can still be equal.
				result = (FDataType == token.DataType && FLineNumber == token.LineNumber && FNumber == token.Number);
			}
			return result;
		}
		/// <summary>
		///  Retreives the Tag value
		/// </summary>
		[return: Variant]public object GetTag()
		{return FTag;}
		
		public void SetTag(
			[In][Variant] object Value
		)
		{FTag = Value;}
		/// <summary>
		///  Retreives the DataType
		/// </summary>
		public int GetDataType()
		{return FDataType;}
		/// <summary>
		///  Retreives the Line Number
		/// </summary>
		public int GetLineNumber()
		{return FLineNumber;}
		/// <summary>
		///  Retreives the number value of the token
		/// </summary>
		public double GetNumber()
		{return FNumber;}
		/// <summary>
		///  Retreives the string of the token
		/// </summary>
		public string GetText()
		{return FText;}
		/// <summary>
		///  Displays the data type and text of the token
		/// </summary>
		public override string ToString()
		{
			// Codes 2 to 5 get their own formatting; any other code falls through to the text or
			// to the code shown as a character.
			switch  (this.DataType)
			{
				
				case 2 :
				{
					// The text is wrapped in escaped quote marks, e.g. abc prints as \"abc"\.
					return "\\\"" + Text+"\"" + "\\";
				}
				
				case 3 :
				{
					return SysUtils.IntToStr(Borland.Delphi.Units.System.Round(Number));
				}
				
				case 4 :
				{
					// Fixed four decimals, e.g. 3.14159 prints as 3.1416.
					const string format = "%.4f";
					object[] args = new object[1];
					args[0] = Number;
					return SysUtils.Format(format, args);
				}
				
				case 5 :
				{
					return "?"+Text;
				}
				
			}
			// Tokens with non-empty text print the text itself; tokens without text print their
			// code as a character, e.g. code 59 prints as ';'.
			if ( Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Text, "") != 0 )
			{
				return Text;
			}
			else {
				return ((char)this.DataType).ToString();
			}
		}
		/// <summary>
		///  Gets the stream read Whitespace
		/// </summary>
		public string GetWhitespace()
		{return FWhitespace;}
		/// <summary>
		///  Sets a whitespace 
		/// </summary>
		public void SetWhitespace(
			[In] string Value
		)
		{FWhitespace = Value;}
		/// <summary>
		///  Sets the DataTyp for the token
		/// </summary>
		public void SetDataType(
			[In] int Value
		)
		{FDataType = Value;}
		/// <summary>
		///  Sets the Lined Number where the token was read
		/// </summary>
		public void SetLineNumber(
			[In] int Value
		)
		{FLineNumber = Value;}
		/// <summary>
		///  sets the numeric value in the token
		/// </summary>
		public void SetNumber(
			[In] double Value
		)
		{FNumber = Value;}
		/// <summary>
		///  Sets the string in the token
		/// </summary>
		public void SetText(
			[In] string Value
		)
		{FText = Value;}
		
		public override void Assign(
			MarshalByRefObject Source
		)
		{
			// Only another TBaseStreamToken is copied here, Whitespace excepted; any other source
			// goes to the inherited Assign.
			if ( (Source as TBaseStreamToken) != null )
			{
				FDataType = (Source as TBaseStreamToken).DataType ;
				FLineNumber = (Source as TBaseStreamToken).LineNumber ;
				FNumber = (Source as TBaseStreamToken).Number ;
				FText = (Source as TBaseStreamToken).Text ;
				FTag = (Source as TBaseStreamToken).Tag ;
				
			}
			else {
				base.Assign(Source);
			}
		}
		/// <summary>
		///  Displays the data type and text of the token
		/// </summary>
		[Browsable(false)]public string AsString
		{
			get
			{return ToString();}
		}
		/// <summary>
		///  Sets or retreives the DataType flag of a node
		/// </summary>
		[Browsable(true)]public int DataType
		{
			set
			{FDataType = value;}
			get
			{return FDataType;}
		}
		/// <summary>
		///  Sets or retreives the line number where a node is located
		/// </summary>
		[Browsable(true)]public int LineNumber
		{
			set
			{FLineNumber = value;}
			get
			{return FLineNumber;}
		}
		/// <summary>
		///  Sets or retreives the text or symbol of a node
		/// </summary>
		[Browsable(true)]public string Text
		{
			set
			{FText = value;}
			get
			{return FText;}
		}
		/// <summary>
		///  Sets or retreives the numeric value of a node
		/// </summary>
		[Browsable(true)]public double Number
		{
			set
			{FNumber = value;}
			get
			{return FNumber;}
		}
		/// <summary>
		///  sets or retreives a an object or value that can be stored if the node or its parents
		/// </summary>
		[Browsable(true)][Variant]public object Tag
		{
			[return: Variant]
			get
			{return FTag;}
			[param: Variant]
			set
			{FTag = value;}
		}
		/// <summary>
		///  Sets or retreives the whitespace of a node read in the stream
		/// </summary>
		[Browsable(true)]public string WhiteSpace
		{
			set
			{FWhitespace = value;}
			get
			{return FWhitespace;}
		}
		
		protected internal override void AssignTo(
			MarshalByRefObject Dest
		)
		{
			base.AssignTo(Dest);
		}
		static TBaseStreamToken()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GStreams).TypeHandle);
		}
	}
}
