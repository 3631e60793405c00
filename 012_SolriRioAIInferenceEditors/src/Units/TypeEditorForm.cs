/*
 * Keeps process-wide static fields: one types editor dialog reference and one notify-event
 * handler.
 */
using Borland.Vcl;
using SolriRio.AI.Inference.Units;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
    /// <summary>
    /// Summary description for TypeEditorForm
    /// </summary>
    public sealed class TypeEditorForm
    {
        public static TIETypesEditDlg IETypesEditDlg;
        /// <summary>
        /// Internal, so only code in this assembly can read or replace this handler.
        /// </summary>
        internal static TNotifyEvent OldOnHint;
    }
}
