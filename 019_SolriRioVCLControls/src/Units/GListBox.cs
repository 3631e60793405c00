namespace SolriRio.VCL.Controls.Units {
    public sealed class GListBox {
        /// <summary>
        /// Ten dependent units, Windows and StdCtrls among them, are initialized before Initialization() runs,
        /// so TListBox support is ready first.
        /// </summary>
        static GListBox() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            Initialization();
        }
        /// <summary>
        /// Adds TGListBox to the same "SolriRio" page as the other two controls. If the page name
        /// is changed here, it has to be changed in all three places or the controls end up on
        /// separate pages.
        /// </summary>
        public static void Register() {
            string palettePage = "SolriRio";
            Borland.Delphi.__na21253d601aa31a4612b438b[] components = new Borland.Delphi.__na21253d601aa31a4612b438b[1];
            // The single class reference comes from TGListBox.MetaClass's static field Instance. The array length
            // of 1 has to match the number of entries filled in.
            components[0] = TGListBox.MetaClass.Instance;
            Borland.Vcl.Units.Classes.RegisterComponents(palettePage, components);
        }
        public static void Initialization() {
        }
    }
}
