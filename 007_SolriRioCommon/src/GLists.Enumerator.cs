// TGCustomLinkedListEnumerator of the newer build, moved here from 018 GLists.cs to be built with TGCustomLinkedList.
using System;

using System.Collections.Generic;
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
    /// Enumerates the specified linked list.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public partial class TGCustomLinkedListEnumerator
    {
        internal TGCustomLinkedList FList;
        internal TSQNode FNode;
        /// <summary>
        /// FNode starts as null to mean "before the first node". The first MoveNext then reads the
        /// list's Head. The list is read live, so changes made while enumerating affect what is
        /// visited.
        /// </summary>
        public TGCustomLinkedListEnumerator(TGCustomLinkedList List)
        {
            FList = List;
            FNode = null;
        }

        public TSQNode GetCurrent()
        {
            return FNode;
        }

        /// <summary>
        /// This returns false on an empty list. At the last node it returns false and leaves FNode
        /// on that node, so Current stays valid after the loop ends. It does not become null.
        /// </summary>
        public bool MoveNext()
        {
            bool Result;
            if (FNode == null)
            {
                FNode = FList.Head;
                Result = FNode != null;
            }
            else
            {
                Result = FNode.Next != null;
                if (Result)
                {
                    FNode = FNode.Next;
                }
            }
            return Result;
        }

        /// <summary>
        /// The current node in the linked list.
        /// </summary>
        /// <value>The current node in the linked list.</value>
        [BrowsableAttribute(false)]
        public TSQNode Current
        {
            get => GetCurrent();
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
}
