namespace SolriRio.VCL.Controls.Units {
    public sealed class RSPageControl {
        /// <summary>
        /// Every unit this one depends on is initialized in the order listed before Initialization() runs, much
        /// as unit initialization is ordered in Delphi.
        /// </summary>
        static RSPageControl() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            Initialization();
        }
        /// <summary>
        /// Puts TRSPageControl on the "SolriRio" palette page; the designer calls this when the
        /// package loads.
        /// </summary>
        public static void Register() {
            string palettePage = "SolriRio";
            Borland.Delphi.__na21253d601aa31a4612b438b[] components = new Borland.Delphi.__na21253d601aa31a4612b438b[1];
            // The registered item is the class-reference object built in TRSPageControl.MetaClass's static
            // constructor, not an instance of the control.
            components[0] = TRSPageControl.MetaClass.Instance;
            Borland.Vcl.Units.Classes.RegisterComponents(palettePage, components);
        }
        public static void Initialization() {
        }
    }
}
