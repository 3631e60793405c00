namespace SolriRio.AI.Inference.Editors
{
    partial class TFactsEditDlg
    {
        public Borland.Vcl.TStatusBar StatusBar1;
        public Borland.Vcl.TActionList ActionList1;
        public Borland.Vcl.TAction actAddFact;
        public Borland.Vcl.TAction actNewTempFact;
        public Borland.Vcl.TAction actReplaceFact;
        public Borland.Vcl.TAction actDeleteFact;
        public Borland.Vcl.TSaveDialog SaveDialog1;
        public Borland.Vcl.TOpenDialog OpenDialog1;
        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TRadioGroup rgSortBy;
        public SolriRio.VCL.Controls.TGListBox lbFacts;
        public Borland.Vcl.TSplitter Splitter1;
        public Borland.Vcl.TPanel Panel3;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TComboBox cbFactTemplates;
        public Borland.Vcl.TPageControl pcFactEditor;
        public Borland.Vcl.TTabSheet tsSlot;
        public Borland.Vcl.TStringGrid sgSlots;
        public Borland.Vcl.TTabSheet tsFreeform;
        public Borland.Vcl.TMemo mmFactEditor;
        public Borland.Vcl.TBitBtn bbAdd;
        public Borland.Vcl.TBitBtn bbReplace;
        public Borland.Vcl.TBitBtn bbDelete;
        public Borland.Vcl.TBevel Bevel1;
        public Borland.Vcl.TBitBtn bbOk;
        public Borland.Vcl.TBitBtn bbCancel;
        public Borland.Vcl.TBitBtn bbHelp;
        public Borland.Vcl.TPanel sbToolbar;
        public Borland.Vcl.TSpeedButton sbNew;
        public Borland.Vcl.TSpeedButton sbClear;
        public Borland.Vcl.TSpeedButton sbOpenFile;
        public Borland.Vcl.TSpeedButton sbSaveFile;
        public Borland.Vcl.TSpeedButton sbSaveAsFile;
        public Borland.Vcl.TSpeedButton sbPrint;
        public Borland.Vcl.TSpeedButton sbPrintSetup;
        public Borland.Vcl.TActionList ActionList2;
        public Borland.Vcl.TAction actNew;
        public Borland.Vcl.TAction actClear;
        public Borland.Vcl.TAction actOpenFile;
        public Borland.Vcl.TAction actSaveFile;
        public Borland.Vcl.TAction actSaveAsFile;
        public Borland.Vcl.TAction actPrinterSetup;
        public Borland.Vcl.TAction actPrint;
        public Borland.Vcl.TImageList ImageList1;
        public Borland.Vcl.TPrintDialog PrintDialog1;
        public Borland.Vcl.TPrinterSetupDialog PrinterSetupDialog1;
        public Borland.Vcl.TAction actEditFactTemplates;
        public Borland.Vcl.TSpeedButton sbFactTemplateEditor;
        public Borland.Vcl.TSpeedButton sbTypeEditor;
        public Borland.Vcl.TAction actEditTypes;
    }
}
