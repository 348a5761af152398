namespace MultipleReplacer.Properties {


    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MultipleReplacer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。オーバーライドは、
        ///   このクラスを使用して、強く型指定されたリソース ルックアップをすべて実行します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string App_Ex_CurrentDom {
            get {
                return ResourceManager.GetString("App_Ex_CurrentDom", resourceCulture);
            }
        }
        
        public static string App_Ex_Dispatcher {
            get {
                return ResourceManager.GetString("App_Ex_Dispatcher", resourceCulture);
            }
        }
        
        public static string App_Ex_null {
            get {
                return ResourceManager.GetString("App_Ex_null", resourceCulture);
            }
        }
        
        public static string App_Ex_Task {
            get {
                return ResourceManager.GetString("App_Ex_Task", resourceCulture);
            }
        }
        
        public static string APP_Title {
            get {
                return ResourceManager.GetString("APP_Title", resourceCulture);
            }
        }
        
        public static string BTN_Add {
            get {
                return ResourceManager.GetString("BTN_Add", resourceCulture);
            }
        }
        
        public static string BTN_Clear1 {
            get {
                return ResourceManager.GetString("BTN_Clear1", resourceCulture);
            }
        }
        
        public static string BTN_Clear2 {
            get {
                return ResourceManager.GetString("BTN_Clear2", resourceCulture);
            }
        }
        
        public static string BTN_Copy {
            get {
                return ResourceManager.GetString("BTN_Copy", resourceCulture);
            }
        }
        
        public static string BTN_Del {
            get {
                return ResourceManager.GetString("BTN_Del", resourceCulture);
            }
        }
        
        public static string BTN_Next {
            get {
                return ResourceManager.GetString("BTN_Next", resourceCulture);
            }
        }
        
        public static string BTN_Paste {
            get {
                return ResourceManager.GetString("BTN_Paste", resourceCulture);
            }
        }
        
        public static string BTN_Replace {
            get {
                return ResourceManager.GetString("BTN_Replace", resourceCulture);
            }
        }
        
        public static string BTN_ReplaceMulti {
            get {
                return ResourceManager.GetString("BTN_ReplaceMulti", resourceCulture);
            }
        }
        
        public static string BTN_Send {
            get {
                return ResourceManager.GetString("BTN_Send", resourceCulture);
            }
        }
        
        public static string ChkBox_Ignore {
            get {
                return ResourceManager.GetString("ChkBox_Ignore", resourceCulture);
            }
        }
        
        public static string ChkBox_Regex {
            get {
                return ResourceManager.GetString("ChkBox_Regex", resourceCulture);
            }
        }
        
        public static string DGCMenu_AddRow {
            get {
                return ResourceManager.GetString("DGCMenu_AddRow", resourceCulture);
            }
        }
        
        public static string DGCMenu_DeleteRow {
            get {
                return ResourceManager.GetString("DGCMenu_DeleteRow", resourceCulture);
            }
        }
        
        public static string DGCMenu_EditText {
            get {
                return ResourceManager.GetString("DGCMenu_EditText", resourceCulture);
            }
        }
        
        public static string DGColumn_Head_End {
            get {
                return ResourceManager.GetString("DGColumn_Head_End", resourceCulture);
            }
        }
        
        public static string DGColumn_Head_Rep {
            get {
                return ResourceManager.GetString("DGColumn_Head_Rep", resourceCulture);
            }
        }
        
        public static string DGColumn_Head_Start {
            get {
                return ResourceManager.GetString("DGColumn_Head_Start", resourceCulture);
            }
        }
        
        public static string Dialog_Save_FileName {
            get {
                return ResourceManager.GetString("Dialog_Save_FileName", resourceCulture);
            }
        }
        
        public static string EW_SB_Column {
            get {
                return ResourceManager.GetString("EW_SB_Column", resourceCulture);
            }
        }
        
        public static string EW_SB_Row {
            get {
                return ResourceManager.GetString("EW_SB_Row", resourceCulture);
            }
        }
        
        public static string EW_SB_StrCount {
            get {
                return ResourceManager.GetString("EW_SB_StrCount", resourceCulture);
            }
        }
        
        public static string EW1_Title {
            get {
                return ResourceManager.GetString("EW1_Title", resourceCulture);
            }
        }
        
        public static string EW2_TBlc_ReplaceString {
            get {
                return ResourceManager.GetString("EW2_TBlc_ReplaceString", resourceCulture);
            }
        }
        
        public static string EW2_TBlc_SearchStringEnd {
            get {
                return ResourceManager.GetString("EW2_TBlc_SearchStringEnd", resourceCulture);
            }
        }
        
        public static string EW2_TBlc_SearchStringStart {
            get {
                return ResourceManager.GetString("EW2_TBlc_SearchStringStart", resourceCulture);
            }
        }
        
        public static string EW2_Title {
            get {
                return ResourceManager.GetString("EW2_Title", resourceCulture);
            }
        }
        
        public static string EW2_Title2 {
            get {
                return ResourceManager.GetString("EW2_Title2", resourceCulture);
            }
        }
        
        public static string GB_Header1 {
            get {
                return ResourceManager.GetString("GB_Header1", resourceCulture);
            }
        }
        
        public static string GB_Header2 {
            get {
                return ResourceManager.GetString("GB_Header2", resourceCulture);
            }
        }
        
        public static string Menu_Edit {
            get {
                return ResourceManager.GetString("Menu_Edit", resourceCulture);
            }
        }
        
        public static string Menu_Edit_ClipB_Clear {
            get {
                return ResourceManager.GetString("Menu_Edit_ClipB_Clear", resourceCulture);
            }
        }
        
        public static string Menu_Edit_Copy {
            get {
                return ResourceManager.GetString("Menu_Edit_Copy", resourceCulture);
            }
        }
        
        public static string Menu_Edit_Cut {
            get {
                return ResourceManager.GetString("Menu_Edit_Cut", resourceCulture);
            }
        }
        
        public static string Menu_Edit_Delete {
            get {
                return ResourceManager.GetString("Menu_Edit_Delete", resourceCulture);
            }
        }
        
        public static string Menu_Edit_DG {
            get {
                return ResourceManager.GetString("Menu_Edit_DG", resourceCulture);
            }
        }
        
        public static string Menu_Edit_DG_AddRow {
            get {
                return ResourceManager.GetString("Menu_Edit_DG_AddRow", resourceCulture);
            }
        }
        
        public static string Menu_Edit_DG_DeleteRow {
            get {
                return ResourceManager.GetString("Menu_Edit_DG_DeleteRow", resourceCulture);
            }
        }
        
        public static string Menu_Edit_DG_EditText {
            get {
                return ResourceManager.GetString("Menu_Edit_DG_EditText", resourceCulture);
            }
        }
        
        public static string Menu_Edit_Paste {
            get {
                return ResourceManager.GetString("Menu_Edit_Paste", resourceCulture);
            }
        }
        
        public static string Menu_Edit_Redo {
            get {
                return ResourceManager.GetString("Menu_Edit_Redo", resourceCulture);
            }
        }
        
        public static string Menu_Edit_SelectAll {
            get {
                return ResourceManager.GetString("Menu_Edit_SelectAll", resourceCulture);
            }
        }
        
        public static string Menu_Edit_Undo {
            get {
                return ResourceManager.GetString("Menu_Edit_Undo", resourceCulture);
            }
        }
        
        public static string Menu_File {
            get {
                return ResourceManager.GetString("Menu_File", resourceCulture);
            }
        }
        
        public static string Menu_File_Exit {
            get {
                return ResourceManager.GetString("Menu_File_Exit", resourceCulture);
            }
        }
        
        public static string Menu_File_New {
            get {
                return ResourceManager.GetString("Menu_File_New", resourceCulture);
            }
        }
        
        public static string Menu_File_Open {
            get {
                return ResourceManager.GetString("Menu_File_Open", resourceCulture);
            }
        }
        
        public static string Menu_File_Recently {
            get {
                return ResourceManager.GetString("Menu_File_Recently", resourceCulture);
            }
        }
        
        public static string Menu_File_RecentlyClear {
            get {
                return ResourceManager.GetString("Menu_File_RecentlyClear", resourceCulture);
            }
        }
        
        public static string Menu_File_Save {
            get {
                return ResourceManager.GetString("Menu_File_Save", resourceCulture);
            }
        }
        
        public static string Menu_File_SaveAs {
            get {
                return ResourceManager.GetString("Menu_File_SaveAs", resourceCulture);
            }
        }
        
        public static string Menu_Help {
            get {
                return ResourceManager.GetString("Menu_Help", resourceCulture);
            }
        }
        
        public static string Menu_Help_About {
            get {
                return ResourceManager.GetString("Menu_Help_About", resourceCulture);
            }
        }
        
        public static string Menu_Help_ViewContents {
            get {
                return ResourceManager.GetString("Menu_Help_ViewContents", resourceCulture);
            }
        }
        
        public static string Menu_Rep {
            get {
                return ResourceManager.GetString("Menu_Rep", resourceCulture);
            }
        }
        
        public static string Menu_Rep_B64 {
            get {
                return ResourceManager.GetString("Menu_Rep_B64", resourceCulture);
            }
        }
        
        public static string Menu_Rep_B64_Dec {
            get {
                return ResourceManager.GetString("Menu_Rep_B64_Dec", resourceCulture);
            }
        }
        
        public static string Menu_Rep_B64_Enc {
            get {
                return ResourceManager.GetString("Menu_Rep_B64_Enc", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Dec_Hex {
            get {
                return ResourceManager.GetString("Menu_Rep_Dec_Hex", resourceCulture);
            }
        }
        
        public static string Menu_Rep_DecHex {
            get {
                return ResourceManager.GetString("Menu_Rep_DecHex", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Del {
            get {
                return ResourceManager.GetString("Menu_Rep_Del", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Del_FW {
            get {
                return ResourceManager.GetString("Menu_Rep_Del_FW", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Del_HW {
            get {
                return ResourceManager.GetString("Menu_Rep_Del_HW", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Eng {
            get {
                return ResourceManager.GetString("Menu_Rep_Eng", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Eng_FW {
            get {
                return ResourceManager.GetString("Menu_Rep_Eng_FW", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Eng_HW {
            get {
                return ResourceManager.GetString("Menu_Rep_Eng_HW", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Eng_LC {
            get {
                return ResourceManager.GetString("Menu_Rep_Eng_LC", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Eng_UC {
            get {
                return ResourceManager.GetString("Menu_Rep_Eng_UC", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Hex_Dec {
            get {
                return ResourceManager.GetString("Menu_Rep_Hex_Dec", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Html {
            get {
                return ResourceManager.GetString("Menu_Rep_Html", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Html_Dec {
            get {
                return ResourceManager.GetString("Menu_Rep_Html_Dec", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Html_Dig {
            get {
                return ResourceManager.GetString("Menu_Rep_Html_Dig", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Html_Enc {
            get {
                return ResourceManager.GetString("Menu_Rep_Html_Enc", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Html_Hex {
            get {
                return ResourceManager.GetString("Menu_Rep_Html_Hex", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Jpn {
            get {
                return ResourceManager.GetString("Menu_Rep_Jpn", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Jpn_Hgn {
            get {
                return ResourceManager.GetString("Menu_Rep_Jpn_Hgn", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Jpn_KKFW {
            get {
                return ResourceManager.GetString("Menu_Rep_Jpn_KKFW", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Jpn_KKHW {
            get {
                return ResourceManager.GetString("Menu_Rep_Jpn_KKHW", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Jpn_Kkn {
            get {
                return ResourceManager.GetString("Menu_Rep_Jpn_Kkn", resourceCulture);
            }
        }
        
        public static string Menu_Rep_MltRep {
            get {
                return ResourceManager.GetString("Menu_Rep_MltRep", resourceCulture);
            }
        }
        
        public static string Menu_Rep_NL {
            get {
                return ResourceManager.GetString("Menu_Rep_NL", resourceCulture);
            }
        }
        
        public static string Menu_Rep_NL_CR {
            get {
                return ResourceManager.GetString("Menu_Rep_NL_CR", resourceCulture);
            }
        }
        
        public static string Menu_Rep_NL_CRLF {
            get {
                return ResourceManager.GetString("Menu_Rep_NL_CRLF", resourceCulture);
            }
        }
        
        public static string Menu_Rep_NL_Del {
            get {
                return ResourceManager.GetString("Menu_Rep_NL_Del", resourceCulture);
            }
        }
        
        public static string Menu_Rep_NL_LF {
            get {
                return ResourceManager.GetString("Menu_Rep_NL_LF", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Num {
            get {
                return ResourceManager.GetString("Menu_Rep_Num", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Num_FW {
            get {
                return ResourceManager.GetString("Menu_Rep_Num_FW", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Num_HW {
            get {
                return ResourceManager.GetString("Menu_Rep_Num_HW", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Rep {
            get {
                return ResourceManager.GetString("Menu_Rep_Rep", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Sybl {
            get {
                return ResourceManager.GetString("Menu_Rep_Sybl", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Sybl_FW {
            get {
                return ResourceManager.GetString("Menu_Rep_Sybl_FW", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Sybl_HW {
            get {
                return ResourceManager.GetString("Menu_Rep_Sybl_HW", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Uni {
            get {
                return ResourceManager.GetString("Menu_Rep_Uni", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Uni_Dec {
            get {
                return ResourceManager.GetString("Menu_Rep_Uni_Dec", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Uni_Enc {
            get {
                return ResourceManager.GetString("Menu_Rep_Uni_Enc", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Uni_EncS {
            get {
                return ResourceManager.GetString("Menu_Rep_Uni_EncS", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Url {
            get {
                return ResourceManager.GetString("Menu_Rep_Url", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Url_Dec {
            get {
                return ResourceManager.GetString("Menu_Rep_Url_Dec", resourceCulture);
            }
        }
        
        public static string Menu_Rep_Url_Enc {
            get {
                return ResourceManager.GetString("Menu_Rep_Url_Enc", resourceCulture);
            }
        }
        
        public static string Menu_Style {
            get {
                return ResourceManager.GetString("Menu_Style", resourceCulture);
            }
        }
        
        public static string Menu_Style_Color {
            get {
                return ResourceManager.GetString("Menu_Style_Color", resourceCulture);
            }
        }
        
        public static string Menu_Style_Color_Normal {
            get {
                return ResourceManager.GetString("Menu_Style_Color_Normal", resourceCulture);
            }
        }
        
        public static string MenuMain_Closing_Modify {
            get {
                return ResourceManager.GetString("MenuMain_Closing_Modify", resourceCulture);
            }
        }
        
        public static string MenuMain_Dialog_DataClear {
            get {
                return ResourceManager.GetString("MenuMain_Dialog_DataClear", resourceCulture);
            }
        }
        
        public static string MesBox_AddRow1 {
            get {
                return ResourceManager.GetString("MesBox_AddRow1", resourceCulture);
            }
        }
        
        public static string MesBox_AddRow2 {
            get {
                return ResourceManager.GetString("MesBox_AddRow2", resourceCulture);
            }
        }
        
        public static string MesBox_DeleteRow {
            get {
                return ResourceManager.GetString("MesBox_DeleteRow", resourceCulture);
            }
        }
        
        public static string MesBox_FileExist {
            get {
                return ResourceManager.GetString("MesBox_FileExist", resourceCulture);
            }
        }
        
        public static string MesBox_HelpNotFound {
            get {
                return ResourceManager.GetString("MesBox_HelpNotFound", resourceCulture);
            }
        }
        
        public static string MesBox_NonWord {
            get {
                return ResourceManager.GetString("MesBox_NonWord", resourceCulture);
            }
        }
        
        public static string MesBox_NotFoundStr {
            get {
                return ResourceManager.GetString("MesBox_NotFoundStr", resourceCulture);
            }
        }
        
        public static string MesBox_Save_FileNameMsg1 {
            get {
                return ResourceManager.GetString("MesBox_Save_FileNameMsg1", resourceCulture);
            }
        }
        
        public static string MesBox_Save_FileNameMsg2 {
            get {
                return ResourceManager.GetString("MesBox_Save_FileNameMsg2", resourceCulture);
            }
        }
        
        public static string MesBox_Save_FileNameMsg3 {
            get {
                return ResourceManager.GetString("MesBox_Save_FileNameMsg3", resourceCulture);
            }
        }
        
        public static string MesBox_Save_FileNameMsg4 {
            get {
                return ResourceManager.GetString("MesBox_Save_FileNameMsg4", resourceCulture);
            }
        }
        
        public static string MesBox_StringEmpty {
            get {
                return ResourceManager.GetString("MesBox_StringEmpty", resourceCulture);
            }
        }
        
        public static string MW_SB_Column {
            get {
                return ResourceManager.GetString("MW_SB_Column", resourceCulture);
            }
        }
        
        public static string MW_SB_Row {
            get {
                return ResourceManager.GetString("MW_SB_Row", resourceCulture);
            }
        }
        
        public static string MW_SB_StrCount {
            get {
                return ResourceManager.GetString("MW_SB_StrCount", resourceCulture);
            }
        }
        
        public static string SB_DG_LinePos {
            get {
                return ResourceManager.GetString("SB_DG_LinePos", resourceCulture);
            }
        }
        
        public static string SB_TextBlock1B {
            get {
                return ResourceManager.GetString("SB_TextBlock1B", resourceCulture);
            }
        }
        
        public static string SB_TextBlock1T {
            get {
                return ResourceManager.GetString("SB_TextBlock1T", resourceCulture);
            }
        }
        
        public static string SB_TextBlock2 {
            get {
                return ResourceManager.GetString("SB_TextBlock2", resourceCulture);
            }
        }
        
        public static string TB_DG_AddRow {
            get {
                return ResourceManager.GetString("TB_DG_AddRow", resourceCulture);
            }
        }
        
        public static string TB_DG_DeleteRow {
            get {
                return ResourceManager.GetString("TB_DG_DeleteRow", resourceCulture);
            }
        }
        
        public static string TB_DG_EditText {
            get {
                return ResourceManager.GetString("TB_DG_EditText", resourceCulture);
            }
        }
        
        public static string TB_Edit_Copy {
            get {
                return ResourceManager.GetString("TB_Edit_Copy", resourceCulture);
            }
        }
        
        public static string TB_Edit_Cut {
            get {
                return ResourceManager.GetString("TB_Edit_Cut", resourceCulture);
            }
        }
        
        public static string TB_Edit_Paste {
            get {
                return ResourceManager.GetString("TB_Edit_Paste", resourceCulture);
            }
        }
        
        public static string TB_Edit_Redo {
            get {
                return ResourceManager.GetString("TB_Edit_Redo", resourceCulture);
            }
        }
        
        public static string TB_Edit_SelectAll {
            get {
                return ResourceManager.GetString("TB_Edit_SelectAll", resourceCulture);
            }
        }
        
        public static string TB_Edit_Undo {
            get {
                return ResourceManager.GetString("TB_Edit_Undo", resourceCulture);
            }
        }
        
        public static string TB_File_New {
            get {
                return ResourceManager.GetString("TB_File_New", resourceCulture);
            }
        }
        
        public static string TB_File_Open {
            get {
                return ResourceManager.GetString("TB_File_Open", resourceCulture);
            }
        }
        
        public static string TB_File_Save {
            get {
                return ResourceManager.GetString("TB_File_Save", resourceCulture);
            }
        }
        
        public static string TB_File_SaveAs {
            get {
                return ResourceManager.GetString("TB_File_SaveAs", resourceCulture);
            }
        }
        
        public static string TBlc_ReplaceString {
            get {
                return ResourceManager.GetString("TBlc_ReplaceString", resourceCulture);
            }
        }
        
        public static string TBlc_SearchStringEnd {
            get {
                return ResourceManager.GetString("TBlc_SearchStringEnd", resourceCulture);
            }
        }
        
        public static string TBlc_SearchStringStart {
            get {
                return ResourceManager.GetString("TBlc_SearchStringStart", resourceCulture);
            }
        }
        
        public static string VInfo_Culture {
            get {
                return ResourceManager.GetString("VInfo_Culture", resourceCulture);
            }
        }
        
        public static string VInfo_FilePath {
            get {
                return ResourceManager.GetString("VInfo_FilePath", resourceCulture);
            }
        }
        
        public static string VInfo_MachineName {
            get {
                return ResourceManager.GetString("VInfo_MachineName", resourceCulture);
            }
        }
        
        public static string VInfo_Process {
            get {
                return ResourceManager.GetString("VInfo_Process", resourceCulture);
            }
        }
        
        public static string VInfo_UserName {
            get {
                return ResourceManager.GetString("VInfo_UserName", resourceCulture);
            }
        }
    }
}
