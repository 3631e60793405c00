/*
 * A TEdit that removes the characters listed in FilterChars from its text, both as they are typed
 * and when text arrives another way. Typed keys go through KeyPress to ValidateKey, which clears a
 * listed key to 0 and, depending on Filtering, beeps or throws. Pasted text, text set in code, and
 * changes to FilterChars or Filtering go through ValidateEdit, which runs ValidateKey over each
 * character and rewrites Text. FOldText holds the last accepted text, and the paste and
 * text-change handlers compare it with Text so that validation runs only on a real change. The
 * rest of the class republishes inherited properties and events unchanged.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace SolriRio.VCL.Controls {
    [TUnitName("SolriRio.VCL.Controls.GEdit")]
    public partial class TGEdit : TEdit {
        /// <summary>
        /// Characters to strip. They are searched with AnsiPos, so their order and any duplicates
        /// make no difference, and null behaves like an empty string.
        /// </summary>
        internal string FFilterChars;
        /// <summary>
        /// How a match is reported. Its default value turns filtering off altogether (see
        /// GetIsFiltered), even with characters listed.
        /// </summary>
        internal TEditFiltering FFiltering;
        /// <summary>
        /// Text as last seen after validation. It is set on entry, after each validated change and
        /// by ValidateEdit itself, so a write the control makes to Text is not taken as a new
        /// change.
        /// </summary>
        internal string FOldText;

        /// <summary>
        /// Null and empty count as equal, so switching between them does not re-validate. The new
        /// value is stored before ValidateEdit runs, so the existing text is filtered against it.
        /// If Filtering throws, FilterChars keeps the new value while Text stays as it was.
        /// </summary>
        internal void SetFilterChars([In] string Value) {
            if ((FilterChars ?? "") != (Value ?? "")) {
                this.FFilterChars = (string)Value;
                this.ValidateEdit();
            }
        }
        
	/// <summary>
	/// Runs after the base handling of a text change, such as one made by assigning Text.
	/// Validation happens only when Text differs from OldText. ValidateEdit sets FOldText to its
	/// result before writing Text, so the change it causes compares equal here and does not
	/// recurse.
	/// </summary>
	[MessageMethod((int)0xb012)]
        public virtual void CMTextChanged(ref TMessage Message) {
            base.CMTextChanged(ref Message);
            if ((OldText ?? "") != (Text ?? "")) {
                this.ValidateEdit();
                // Reading Text again picks up anything ValidateEdit wrote, so OldText matches the
                // text now shown.
                this.FOldText = (string)Text;
            }
        }
        
      /// <summary>
      /// Pasted text is inserted by the default handler without passing through KeyPress, so it is
      /// checked afterwards here, using the same comparison as CMTextChanged.
      /// </summary>
      [MessageMethod((int)0x302)]
        public virtual void WMPaste(ref TMessage Message) {
            // DefaultHandler takes its message as a ref object, so the struct is boxed, passed,
            // and copied back to keep any Result the handler set.
            object tempRef_Message = Message;
            this.DefaultHandler(ref tempRef_Message);
            Message = (TMessage)tempRef_Message;
            if ((OldText ?? "") != (Text ?? "")) {
                this.ValidateEdit();
                this.FOldText = (string)Text;
            }
        }

        /// <summary>
        /// True only with a non-empty FilterChars and a Filtering other than its default value. For
        /// example, FilterChars "-" with the default Filtering gives false, so neither typing nor
        /// ValidateEdit removes the hyphen.
        /// </summary>
        internal bool GetIsFiltered() {
            bool result = default(bool);
            result = FilterChars != null && FilterChars.Length > 0 && Filtering != default(TEditFiltering);
            return result;
        }
        
        /// <summary>
        /// A new Filtering value can turn filtering on (see GetIsFiltered), so the current text is
        /// re-validated. Assigning the same value does nothing.
        /// </summary>
        internal void SetFiltering([In] TEditFiltering Value) {
            if (FFiltering != Value) {
                this.FFiltering = (TEditFiltering)Value;
                this.ValidateEdit();
            }
        }
        
        /// <summary>
        /// Records the text at focus time, so later comparisons start from what was in the control
        /// when the user arrived.
        /// </summary>
        protected internal override void DoEnter() {
            this.FOldText = (string)Text;
            base.DoEnter();
        }
        
        /// <summary>
        /// Filters once more on leaving, whatever the text comparison says, and does so before the
        /// base exit handling runs.
        /// </summary>
        protected internal override void DoExit() {
            if (this.IsFiltered) {
                this.ValidateEdit();
            }
            base.DoExit();
        }
        
        protected internal override void KeyPress(ref char Key) {
            // The base handler and any OnKeyPress handler see the key before the filter does. A
            // key of 0 after filtering is discarded. As everywhere in the class, only a filtered
            // edit filters.
            base.KeyPress(ref Key);
            if (this.IsFiltered) {
                // ValidateKey takes a ushort by reference, so the char goes through a local and
                // the result is copied back. If ValidateKey throws, the copy back is skipped and
                // the exception leaves KeyPress.
                ushort tempRef_Key = (ushort)Key;
                this.ValidateKey(ref tempRef_Key);
                Key = (char)tempRef_Key;
            }
        }
        
        /// <summary>
        /// Read-only to other code; only this class writes FOldText.
        /// </summary>
        protected internal string OldText {
            get {
                string result = default(string);
                result = (string)this.FOldText;
                return result;
            }
        }
        
        /// <summary>
        /// Hidden from the designer because the value is derived from FilterChars and Filtering
        /// rather than stored.
        /// </summary>
        [Browsable(false)]
        public bool IsFiltered {
            get {
                bool result = default(bool);
                result = (bool)this.GetIsFiltered();
                return result;
            }
        }
        
        public virtual void ValidateEdit() {
            if (IsFiltered) {
                int I;
                string NewText;
                ushort C;
                // Empty text is left alone, so no write to Text happens.
                if ((Text ?? "").Length > 0) {
                    I = 1;
                    NewText = this.Text;
                    while (I <= (NewText ?? "").Length) {
                        C = (ushort)NewText[I - 1];
                        this.ValidateKey(ref C);
                        // Compared with the character still at I-1, which is the one just
                        // validated.
                        if (C != NewText[I - 1]) {
                            if (C == 0) {
                                NewText = NewText.Remove(I - 1, 1);
                            } else {
                                // The base ValidateKey only returns the key unchanged or 0, so
                                // reaching this branch needs an override. The replacement keeps
                                // the length, so the loop moves on to the next character.
                                NewText = NewText.Substring(0, I - 1) + (char)C + NewText.Substring(I);
                                I++;
                            }
                        } else {
                            I++;
                        }
                    }
                    // FOldText is set before Text so that the text-change handling caused by the
                    // write sees OldText equal to Text and does not validate again. Text is
                    // written even when nothing was removed. If ValidateKey threw earlier, neither
                    // field is touched, since only the local NewText was edited.
                    this.FOldText = NewText;
                    this.Text = NewText;
                }
            }
        }
        
        public virtual void ValidateKey(ref ushort Key) {
            // Called when IsFiltered: a key found in FilterChars is set to 0, and Filtering adds a
            // beep or an exception. Key 0 is never looked up.
            if (Key > 0 && SysUtils.AnsiPos(((char)Key).ToString(), FilterChars) > 0) {
                // Key is cleared before the beep or the throw, so a variable passed by reference
                // already holds 0 when an exception leaves.
                Key = (ushort)0;
                switch (Filtering) {
                    case TEditFiltering.efBeep:
                        SysUtils.Beep();
                        break;
                    case TEditFiltering.efException:
                        // The message is a VCL resource string loaded by name. Throwing here stops
                        // ValidateEdit before it writes Text.
                        throw new EDBEditError(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.Consts), "Borland.Vcl.Consts:SMaskEditErr"));
                }
            }
        }
        
		/// <summary>
		/// Assignments go through SetFiltering, so a new value re-validates the current text.
		/// </summary>
		[Browsable(true)]
        public TEditFiltering Filtering {
            get {
                TEditFiltering result = default(TEditFiltering);
                result = (TEditFiltering)this.FFiltering;
                return result;
            }
            [param: In]
            set {
                this.SetFiltering((TEditFiltering)value);
            }
        }
        
		/// <summary>
		/// Assignments go through SetFilterChars, which re-validates. The getter returns the stored
		/// value as it is, which may be null.
		/// </summary>
		[Browsable(true)]
        public string FilterChars {
            get {
                string result = default(string);
                result = (string)this.FFilterChars;
                return result;
            }
            [param: In]
            set {
                this.SetFilterChars((string)value);
            }
        }
        
		/// <summary>
		/// This property and those after it re-declare inherited members with new, adding Browsable
		/// and DefaultValue attributes, and forward both accessors to base. They change no
		/// behaviour, and code holding the control as a TEdit reaches the same base values.
		/// </summary>
		[Browsable(true)]
        public new TAnchors Anchors {
            get {
                TAnchors result = default(TAnchors);
                result = (TAnchors)base.Anchors;
                return result;
            }
            set {
                base.Anchors = (TAnchors)value;
            }
        }
        
        /// <summary>
        /// Each stored_ method forwards to the base method of the same name, alongside its
        /// republished property.
        /// </summary>
        public new bool stored_Anchors() {
            bool result = default(bool);
            result = (bool)base.stored_Anchors();
            return result;
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool AutoSelect {
            get {
                bool result = default(bool);
                result = (bool)base.AutoSelect;
                return result;
            }
            set {
                base.AutoSelect = (bool)value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool AutoSize {
            get {
                bool result = default(bool);
                result = (bool)base.AutoSize;
                return result;
            }
            set {
                base.AutoSize = (bool)value;
            }
        }
        [DefaultValue((short)1)]
        [Browsable(true)]
        public new TBorderStyle BorderStyle {
            get {
                TBorderStyle result = default(TBorderStyle);
                result = (TBorderStyle)base.BorderStyle;
                return result;
            }
            set {
                base.BorderStyle = (TBorderStyle)value;
            }
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TEditCharCase CharCase {
            get {
                TEditCharCase result = default(TEditCharCase);
                result = (TEditCharCase)base.CharCase;
                return result;
            }
            set {
                base.CharCase = (TEditCharCase)value;
            }
        }
        [Browsable(true)]
        public new TColor Color {
            get {
                TColor result = default(TColor);
                result = (TColor)base.Color;
                return result;
            }
            set {
                base.Color = (TColor)value;
            }
        }
        
        public new bool stored_Color() {
            bool result = default(bool);
            result = (bool)base.stored_Color();
            return result;
        }
        [Browsable(true)]
        public new TSizeConstraints Constraints {
            get {
                TSizeConstraints result = default(TSizeConstraints);
                result = (TSizeConstraints)base.Constraints;
                return result;
            }
            [param: In]
            set {
                base.Constraints = (TSizeConstraints)value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TDragMode DragMode {
            get {
                TDragMode result = default(TDragMode);
                result = (TDragMode)base.DragMode;
                return result;
            }
            set {
                base.DragMode = (TDragMode)value;
            }
        }
        [Browsable(true)]
        public new bool Enabled {
            get {
                bool result = default(bool);
                result = (bool)base.Enabled;
                return result;
            }
            set {
                base.Enabled = (bool)value;
            }
        }
        
        public new bool stored_Enabled() {
            bool result = default(bool);
            result = (bool)base.stored_Enabled();
            return result;
        }
        [Browsable(true)]
        public new TFont Font {
            get {
                TFont result = default(TFont);
                result = (TFont)base.Font;
                return result;
            }
            set {
                base.Font = (TFont)value;
            }
        }
        
        public new bool stored_Font() {
            bool result = default(bool);
            result = (bool)base.stored_Font();
            return result;
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool HideSelection {
            get {
                bool result = default(bool);
                result = (bool)base.HideSelection;
                return result;
            }
            set {
                base.HideSelection = (bool)value;
            }
        }
        [Browsable(true)]
        public new TBiDiMode BiDiMode {
            get {
                TBiDiMode result = default(TBiDiMode);
                result = (TBiDiMode)base.BiDiMode;
                return result;
            }
            set {
                base.BiDiMode = (TBiDiMode)value;
            }
        }
        
        public new bool stored_BiDiMode() {
            bool result = default(bool);
            result = (bool)base.stored_BiDiMode();
            return result;
        }
        [Browsable(true)]
        public new bool Ctl3D {
            get {
                bool result = default(bool);
                result = (bool)base.Ctl3D;
                return result;
            }
            set {
                base.Ctl3D = (bool)value;
            }
        }
        
        public new bool stored_Ctl3D() {
            bool result = default(bool);
            result = (bool)base.stored_Ctl3D();
            return result;
        }
        [Browsable(true)]
        [DefaultValue((short)(-12))]
        public new TCursor DragCursor {
            get {
                TCursor result = default(TCursor);
                result = (TCursor)base.DragCursor;
                return result;
            }
            set {
                base.DragCursor = (TCursor)value;
            }
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TDragKind DragKind {
            get {
                TDragKind result = default(TDragKind);
                result = (TDragKind)base.DragKind;
                return result;
            }
            set {
                base.DragKind = (TDragKind)value;
            }
        }
        [DefaultValue((short)3)]
        [Browsable(true)]
        public new TImeMode ImeMode {
            get {
                TImeMode result = default(TImeMode);
                result = (TImeMode)base.ImeMode;
                return result;
            }
            set {
                base.ImeMode = (TImeMode)value;
            }
        }
        [TImeName()]
        [Browsable(true)]
        public new string ImeName {
            [return: TImeName()]
            get {
                string result = default(string);
                result = (string)base.ImeName;
                return result;
            }
            [param: TImeName()]
            set {
                base.ImeName = (string)value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool OEMConvert {
            get {
                bool result = default(bool);
                result = (bool)base.OEMConvert;
                return result;
            }
            set {
                base.OEMConvert = (bool)value;
            }
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool ParentBiDiMode {
            get {
                bool result = default(bool);
                result = (bool)base.ParentBiDiMode;
                return result;
            }
            set {
                base.ParentBiDiMode = (bool)value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentCtl3D {
            get {
                bool result = default(bool);
                result = (bool)base.ParentCtl3D;
                return result;
            }
            set {
                base.ParentCtl3D = (bool)value;
            }
        }
        [DefaultValue('\0')]
        [Browsable(true)]
        public new char PasswordChar {
            get {
                char result = default(char);
                result = (char)base.PasswordChar;
                return result;
            }
            set {
                base.PasswordChar = (char)value;
            }
        }
        
        /// <summary>
        /// Each event property locks the control instance for every get and set through
        /// MethodImplOptions.Synchronized, and otherwise only forwards the handler to base.
        /// </summary>
        public new TEndDragEvent OnEndDock {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TEndDragEvent result = default(TEndDragEvent);
                result = (TEndDragEvent)base.OnEndDock;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnEndDock = (TEndDragEvent)value;
            }
        }
        
        public new TStartDockEvent OnStartDock {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TStartDockEvent result = default(TStartDockEvent);
                result = (TStartDockEvent)base.OnStartDock;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnStartDock = (TStartDockEvent)value;
            }
        }
        /// <summary>
        /// ValidateEdit never lengthens the text, since it only deletes characters or replaces them
        /// one for one.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public new int MaxLength {
            get {
                int result = default(int);
                result = (int)base.MaxLength;
                return result;
            }
            set {
                base.MaxLength = (int)value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool ParentColor {
            get {
                bool result = default(bool);
                result = (bool)base.ParentColor;
                return result;
            }
            set {
                base.ParentColor = (bool)value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentFont {
            get {
                bool result = default(bool);
                result = (bool)base.ParentFont;
                return result;
            }
            set {
                base.ParentFont = (bool)value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentShowHint {
            get {
                bool result = default(bool);
                result = (bool)base.ParentShowHint;
                return result;
            }
            set {
                base.ParentShowHint = (bool)value;
            }
        }
        [Browsable(true)]
        public new TPopupMenu PopupMenu {
            get {
                TPopupMenu result = default(TPopupMenu);
                result = (TPopupMenu)base.PopupMenu;
                return result;
            }
            set {
                base.PopupMenu = (TPopupMenu)value;
            }
        }
        /// <summary>
        /// ValidateEdit does not check ReadOnly, so a filtered read-only edit still loses listed
        /// characters when its text is set or when FilterChars or Filtering change.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool ReadOnly {
            get {
                bool result = default(bool);
                result = (bool)base.ReadOnly;
                return result;
            }
            set {
                base.ReadOnly = (bool)value;
            }
        }
        [Browsable(true)]
        public new bool ShowHint {
            get {
                bool result = default(bool);
                result = (bool)base.ShowHint;
                return result;
            }
            set {
                base.ShowHint = (bool)value;
            }
        }
        
        public new bool stored_ShowHint() {
            bool result = default(bool);
            result = (bool)base.stored_ShowHint();
            return result;
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new TTabOrder TabOrder {
            get {
                TTabOrder result = default(TTabOrder);
                result = (TTabOrder)base.TabOrder;
                return result;
            }
            set {
                base.TabOrder = (TTabOrder)value;
            }
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool TabStop {
            get {
                bool result = default(bool);
                result = (bool)base.TabStop;
                return result;
            }
            set {
                base.TabStop = (bool)value;
            }
        }
        /// <summary>
        /// ValidateEdit and the message handlers read and write through this property. It forwards
        /// straight to base.Text, so a write here has the same effect as writing TEdit.Text.
        /// </summary>
        [Browsable(true)]
        [TCaption()]
        public new string Text {
            [return: TCaption()]
            get {
                string result = default(string);
                result = (string)base.Text;
                return result;
            }
            [param: In]
            [param: TCaption()]
            set {
                base.Text = (string)value;
            }
        }
        [Browsable(true)]
        public new bool Visible {
            get {
                bool result = default(bool);
                result = (bool)base.Visible;
                return result;
            }
            set {
                base.Visible = (bool)value;
            }
        }
        
        public new bool stored_Visible() {
            bool result = default(bool);
            result = (bool)base.stored_Visible();
            return result;
        }
        
        public new TNotifyEvent OnChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent result = default(TNotifyEvent);
                result = (TNotifyEvent)base.OnChange;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnChange = (TNotifyEvent)value;
            }
        }
        
        public new TNotifyEvent OnClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent result = default(TNotifyEvent);
                result = (TNotifyEvent)base.OnClick;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnClick = (TNotifyEvent)value;
            }
        }
        
        /// <summary>
        /// Synchronized like the event accessors, unlike the other stored_ methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick() {
            bool result = default(bool);
            result = (bool)base.stored_OnClick();
            return result;
        }
        
        public new TNotifyEvent OnDblClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent result = default(TNotifyEvent);
                result = (TNotifyEvent)base.OnDblClick;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnDblClick = (TNotifyEvent)value;
            }
        }
        
        public new TDragDropEvent OnDragDrop {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TDragDropEvent result = default(TDragDropEvent);
                result = (TDragDropEvent)base.OnDragDrop;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnDragDrop = (TDragDropEvent)value;
            }
        }
        
        public new TDragOverEvent OnDragOver {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TDragOverEvent result = default(TDragOverEvent);
                result = (TDragOverEvent)base.OnDragOver;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnDragOver = (TDragOverEvent)value;
            }
        }
        
        public new TEndDragEvent OnEndDrag {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TEndDragEvent result = default(TEndDragEvent);
                result = (TEndDragEvent)base.OnEndDrag;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnEndDrag = (TEndDragEvent)value;
            }
        }
        
        public new TNotifyEvent OnEnter {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent result = default(TNotifyEvent);
                result = (TNotifyEvent)base.OnEnter;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnEnter = (TNotifyEvent)value;
            }
        }
        
        public new TNotifyEvent OnExit {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent result = default(TNotifyEvent);
                result = (TNotifyEvent)base.OnExit;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnExit = (TNotifyEvent)value;
            }
        }
        
        public new TKeyEvent OnKeyDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TKeyEvent result = default(TKeyEvent);
                result = (TKeyEvent)base.OnKeyDown;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnKeyDown = (TKeyEvent)value;
            }
        }
        
        /// <summary>
        /// A handler set here runs inside base.KeyPress, before the filter. If it replaces the key
        /// with a listed character, the filter clears that character afterwards.
        /// </summary>
        public new TKeyPressEvent OnKeyPress {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TKeyPressEvent result = default(TKeyPressEvent);
                result = (TKeyPressEvent)base.OnKeyPress;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnKeyPress = (TKeyPressEvent)value;
            }
        }
        
        public new TKeyEvent OnKeyUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TKeyEvent result = default(TKeyEvent);
                result = (TKeyEvent)base.OnKeyUp;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnKeyUp = (TKeyEvent)value;
            }
        }
        
        public new TMouseEvent OnMouseDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TMouseEvent result = default(TMouseEvent);
                result = (TMouseEvent)base.OnMouseDown;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseDown = (TMouseEvent)value;
            }
        }
        
        public new TMouseMoveEvent OnMouseMove {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TMouseMoveEvent result = default(TMouseMoveEvent);
                result = (TMouseMoveEvent)base.OnMouseMove;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseMove = (TMouseMoveEvent)value;
            }
        }
        
        public new TMouseEvent OnMouseUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TMouseEvent result = default(TMouseEvent);
                result = (TMouseEvent)base.OnMouseUp;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseUp = (TMouseEvent)value;
            }
        }
        
        public new TStartDragEvent OnStartDrag {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TStartDragEvent result = default(TStartDragEvent);
                result = (TStartDragEvent)base.OnStartDrag;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnStartDrag = (TStartDragEvent)value;
            }
        }
    
		/// <summary>
		/// The owner is passed to base unchanged. FilterChars starts null and Filtering starts at
		/// its default, so a new edit does not filter.
		/// </summary>
		public TGEdit(Component AOwner) : base(AOwner) {
		}        
        /// <summary>
        /// Forces the static initializer of the GEdit unit class to run before TGEdit is first
        /// used.
        /// </summary>
        static TGEdit() {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.VCL.Controls.Units.GEdit).TypeHandle);
        }
    }
}
