/*
 * Unit class that, on first use, runs the class constructors of thirteen units in a fixed order
 * and then an empty Initialization hook. Register wraps TGEdit's class reference in a one-element
 * array and passes it to RegisterComponents under a single palette page name. Reading
 * TGEdit.MetaClass.Instance triggers that metaclass's static constructor, which builds the
 * singleton and then initializes TGEdit.
 */
namespace SolriRio.VCL.Controls.Units {
    public sealed class GEdit {
        /// <summary>
        /// RunClassConstructor runs a type's static constructor at most once, so a unit already
        /// initialized elsewhere is skipped. The list order decides which units finish first.
        /// </summary>
        static GEdit() {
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Consts).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Mask).TypeHandle);
            // Called last so every listed unit is ready first; its body is empty.
            Initialization();
        }
        /// <summary>
        /// Registers TGEdit on the "SolriRio" palette page.
        /// </summary>
        public static void Register() {
            string palettePage = "SolriRio";
            // The length of 1 matches the single entry set below, so adding another control means
            // enlarging the array.
            Borland.Delphi.__na21253d601aa31a4612b438b[] components = new Borland.Delphi.__na21253d601aa31a4612b438b[1];
            // The entry is TGEdit.MetaClass.Instance, which is the shared class-reference singleton, not a
            // control.
            components[0] = TGEdit.MetaClass.Instance;
            Borland.Vcl.Units.Classes.RegisterComponents(palettePage, components);
        }
        /// <summary>
        /// Empty hook, invoked from the static constructor.
        /// </summary>
        public static void Initialization() {
        }
    }
}
