// Stand-in for the Borland units the parts name (with `using static`, `using` or by running their
// class constructors) whose members they do not call, and for the small units SyncObjs and MMSystem.
// Written from the callers in this project; not Borland's code.
using System;
using System.Threading;

namespace Borland.Vcl
{
    /// <summary>A lock (unit SyncObjs).</summary>
    public class TCriticalSection : MarshalByRefObject, IDisposable
    {
        readonly object gate = new object();
        public void Enter() => Monitor.Enter(gate);
        public void Leave() => Monitor.Exit(gate);
        public void Free() => Dispose();
        public void Dispose() { }
    }
    /// <summary>The error a masked or filtered edit raises (unit Mask).</summary>
    public class EDBEditError : Exception { public EDBEditError(string Msg) : base(Msg) { } }
}

namespace Borland.Vcl.Units
{
    public class MMSystem
    {
        /// <summary>Milliseconds since the system started.</summary>
        public static uint timeGetTime() => (uint)Environment.TickCount;
    }
    public class Mask { }
    public class Utils { }
    public class StdCtrls { }
    public class ExtCtrls { }
    public class ComCtrls { }
    public class Menus { }
    public class ImgList { }
    public class Buttons { }
    public class CheckLst { }
    public class Grids { }
    public class ActnList { }
    public class Contnrs { }
    public class Db { }
}

// Namespaces the parts name in `using` lines only.
namespace Borland.Vcl.Design.DesignIntf { internal static class Unit { } }
namespace Borland.Vcl.Design.ToolsApi { internal static class Unit { } }
namespace Borland.Vcl.Design.Containers { internal static class Unit { } }
namespace Borland.Vcl.Controls { internal static class Unit { } }
namespace Borland.Vcl.Forms { internal static class Unit { } }
namespace Borland.Vcl.Classes { internal static class Unit { } }
namespace Borland.Vcl.SysUtils { internal static class Unit { } }
namespace Borland.Vcl.Interop { internal static class Unit { } }
namespace Borland.Vcl.XmlDoc { internal static class Unit { } }
namespace Borland.Delphi.Runtime { internal static class Unit { } }
namespace Borland.Delphi.Interop { internal static class Unit { } }
namespace Borland.Delphi.Windows { internal static class Unit { } }
