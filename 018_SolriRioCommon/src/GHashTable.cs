using System;

using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace SolriRio.Common
{
    /// <summary>
    /// Hash table entry data item.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GHashTable")]
    public partial class TGHashtableEntry
    {
        /// <summary>
        /// Hash is stored by the caller and is not recomputed when the key changes. Whoever sets
        /// Key should keep Hash in step with it.
        /// </summary>
        internal uint FHash;
        internal object FKey;
        internal object FItem;
        internal TGHashtableEntry FNext;

        // Return the key.
        protected internal virtual object GetKey()
        {
            return FKey;
        }

        // Set the key.
        protected internal virtual void SetKey([In] object AKey)
        {
            FKey = AKey;
        }

        /// <summary>
        /// The hash value for the key of this entry.
        /// </summary>
        /// <value>The hash value for the key of this entry.</value>
        [BrowsableAttribute(false)]
        public uint Hash
        {
            get => FHash;
            set
            {
                FHash = value;
            }
        }

        /// <summary>
        /// The key for this entry.
        /// </summary>
        /// <value>
        /// The key value.
        /// </value>
        [BrowsableAttribute(false)]
        public object Key
        {
            get => GetKey();
            [param: In]
            set => SetKey(value);
        }

        /// <summary>
        /// The item for this entry.
        /// </summary>
        /// <value>
        /// The data item.
        /// </value>
        [BrowsableAttribute(false)]
        public object Item
        {
            get => FItem;
            set
            {
                FItem = value;
            }
        }

        /// <summary>
        /// The next entry in the hash chain.
        /// </summary>
        /// <value>
        /// Next entry in the hash table.
        /// </value>
        [BrowsableAttribute(false)]
        public TGHashtableEntry Next
        {
            get => FNext;
            set
            {
                FNext = value;
            }
        }

        /// <summary>
        /// Whether the specified key matches the key of this entry.
        /// </summary>
        /// <param name="AKey">The key to test against.</param>
        /// <returns>
        /// Whether this entry matches a given key.
        /// </returns>
        public virtual bool KeyEquals([In] object AKey)
        {
            return object.Equals(FKey, AKey);
        }

        // TObject
        /// <summary>
        /// Cleans up an instance of this class.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        // Legacy Type Info Methods

        /// <summary>
        /// Returns a reference to the runtime type information (RTTI) for an object.
        /// </summary>
        /// <returns>Class info.</returns>
        [return: TAliasTypeAttribute(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Returns the class name of the specified object.
        /// </summary>
        /// <param name="Self">Object instance.</param>
        /// <returns>Class name.</returns>
        [TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self)
        {
            string Result = default;
            Result = TObjectHelper.ClassName((TClass)Self); // from TObject
            return Result;
        }

        /// <summary>
        /// Returns whether an object's class name matches the specified name.
        /// </summary>
        /// <param name="Self">Object instance.</param>
        /// <param name="Name">Class name to compare.</param>
        /// <returns>Whether class name matches.</returns>
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            bool Result = default;
            Result = TObjectHelper.ClassNameIs((TClass)Self, Name); // from TObject
            return Result;
        }

        /// <summary>
        /// Returns a reference to the runtime type information (RTTI) for an object's parent class.
        /// </summary>
        /// <param name="Self">Object instance.</param>
        /// <returns>Class info.</returns>
        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(TClass))]
        public static TClass ClassParent(MetaClass Self)
        {
            TClass Result = default;
            Result = TObjectHelper.ClassParent((TClass)Self); // from TObject
            return Result;
        }

        /// <summary>
        /// Return the type info table for the class of the specified object.
        /// </summary>
        /// <param name="Self">Object instance.</param>
        /// <returns>Type info.</returns>
        [TMethodAttribute(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            Type Result = default;
            Result = TObjectHelper.ClassInfo((TClass)Self); // from TObject
            return Result;
        }

        /// <summary>
        /// Return whether one class inherits from another class.
        /// </summary>
        /// <param name="Self">Object instance.</param>
        /// <param name="AClass">The class we are testing for inheritance.</param>
        /// <returns>Whether this inherits from the other class.</returns>
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, TClass AClass)
        {
            bool Result = default;
            Result = TObjectHelper.InheritsFrom((TClass)Self, AClass); // from TObject
            return Result;
        }

        /// <summary>
        /// Returns a method reference to a method with a given name in an object's class.
        /// </summary>
        /// <param name="Self">Object instance.</param>
        /// <param name="AName">The method name to look for.</param>
        /// <returns>Method handle, or Nil if a method with the given name could not be found.</returns>
        [TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            MemberInfo Result = default;
            Result = TObjectHelper.MethodAddress((TClass)Self, AName); // from TObject
            return Result;
        }

        /// <summary>
        /// Returns the name of the method given its VMT address.
        /// </summary>
        /// <param name="Self">Object instance.</param>
        /// <param name="ACode">The address of the method code to look up.</param>
        /// <returns>Method name.</returns>
        [TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            string Result = default;
            Result = TObjectHelper.MethodName((TClass)Self, ACode); // from TObject
            return Result;
        }

        // Legacy Field Methods

        /// <summary>
        /// Returns the address of a given field in this object.
        /// </summary>
        /// <param name="AName">The name of the field to fetch the address of.</param>
        /// <returns>Field address.</returns>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName); // from TObject
        }

        // Legacy Message Methods

        /// <summary>
        /// Dispatches a message to this object.
        /// </summary>
        /// <param name="Message">Contains information about the message.</param>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message); // from TObject
        }
    }

    /// <summary>
    /// Hash table entry data item, having key of <see cref="T:System.String"/>'s
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GHashTable")]
    public class TGStringHashtableEntry : TGHashtableEntry
    {
        /// <summary>
        /// This field hides the base FKey. The overrides below read and write only this one, so the
        /// base field stays unset for instances of this class.
        /// </summary>
        internal string FKey;

        // Return the key.
        protected internal override object GetKey()
        {
            return FKey;
        }

        // Set the key.
        protected internal override void SetKey([In] object AKey)
        {
            // A key that is not a string is stored as null and not rejected. Afterwards it behaves
            // like an empty key in KeyEquals.
            FKey = AKey as string;
        }

        /// <summary>
        /// Whether the specified key matches the key of this entry.
        /// </summary>
        /// <param name="AKey">The key to test against.</param>
        /// <returns>
        /// Whether this entry matches a given key.
        /// </returns>
        public override bool KeyEquals([In] object AKey)
        {
            // The comparison is ordinal and case-sensitive. Null and "" are treated as the same
            // key, so a null key matches "" and "" matches null.
            return string.CompareOrdinal(FKey ?? string.Empty, (AKey as string) ?? string.Empty) == 0;
        }
    }

}
