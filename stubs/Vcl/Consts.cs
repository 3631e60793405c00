// Stand-in for Borland's resource-string units RTLConsts, Consts and SysConst
// (Borland.Vcl.Units.*): each string is read with LoadResString from the stand-in's Strings.resx.
// Written from the callers in this project; not Borland's code.
using R = Borland.Delphi.Units.System;

namespace Borland.Vcl.Units
{
    public class RTLConsts
    {
        static string S(string key) => R.LoadResString(typeof(RTLConsts), "Borland.Vcl.RTLConsts:" + key);
        public static string SAssignError => S("SAssignError");
        public static string SBitsIndexError => S("SBitsIndexError");
        public static string SClassNotFound => S("SClassNotFound");
        public static string SDuplicateName => S("SDuplicateName");
        public static string SDuplicateString => S("SDuplicateString");
        public static string SFOpenErrorEx => S("SFOpenErrorEx");
        public static string SInvalidPropertyType => S("SInvalidPropertyType");
        public static string SInvalidPropertyValue => S("SInvalidPropertyValue");
        public static string SListCapacityError => S("SListCapacityError");
        public static string SListCountError => S("SListCountError");
        public static string SListIndexError => S("SListIndexError");
        public static string SReadError => S("SReadError");
        public static string SSortedListError => S("SSortedListError");
        public static string SWriteError => S("SWriteError");
    }

    public class Consts
    {
        static string S(string key) => R.LoadResString(typeof(Consts), "Borland.Vcl.Consts:" + key);
        public static string SOutOfRange => S("SOutOfRange");
    }

    public class SysConst
    {
        static string S(string key) => R.LoadResString(typeof(SysConst), "Borland.Vcl.SysConst:" + key);
        public static string SArgumentMissing => S("SArgumentMissing");
        public static string SDateEncodeError => S("SDateEncodeError");
        public static string STimeEncodeError => S("STimeEncodeError");
        public static string SInvalidDateTime => S("SInvalidDateTime");
        public static string SInvalidFloat => S("SInvalidFloat");
        public static string SInvalidFormat => S("SInvalidFormat");
        public static string SInvalidInteger => S("SInvalidInteger");
        public static string SOperationAborted => S("SOperationAborted");
        public static string SRangeError => S("SRangeError");
    }
}
