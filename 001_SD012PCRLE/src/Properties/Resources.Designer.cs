namespace SD012_PCR_LE.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SD012_PCR_LE.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索の
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap _air_plane {
            get {
                object obj = ResourceManager.GetObject("_air_plane", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap _cog_icon_2_48x48 {
            get {
                object obj = ResourceManager.GetObject("_cog_icon_2_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap _document_save_as {
            get {
                object obj = ResourceManager.GetObject("_document_save_as", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap _filesave {
            get {
                object obj = ResourceManager.GetObject("_filesave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap _Open {
            get {
                object obj = ResourceManager.GetObject("_Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap _product_sales_report {
            get {
                object obj = ResourceManager.GetObject("_product_sales_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap _Settings {
            get {
                object obj = ResourceManager.GetObject("_Settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap AttachmentHS {
            get {
                object obj = ResourceManager.GetObject("AttachmentHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Connect {
            get {
                object obj = ResourceManager.GetObject("Connect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon connects {
            get {
                object obj = ResourceManager.GetObject("connects", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   DC Volt Uを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string DcUVolt {
            get {
                return ResourceManager.GetString("DcUVolt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DC Voltを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string DcVolt {
            get {
                return ResourceManager.GetString("DcVolt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   End Statusを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string EndStatus {
            get {
                return ResourceManager.GetString("EndStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーの発生を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrMsg {
            get {
                return ResourceManager.GetString("ErrMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon ErrorIcon {
            get {
                object obj = ResourceManager.GetObject("ErrorIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   ERROR OCP DETECTEDを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorOCP {
            get {
                return ResourceManager.GetString("ErrorOCP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERROR OCP2 DETECTEDを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorOCP2 {
            get {
                return ResourceManager.GetString("ErrorOCP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERROR OHP DETECTEDを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorOHP {
            get {
                return ResourceManager.GetString("ErrorOHP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERROR OPP DETECTEDを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorOPP {
            get {
                return ResourceManager.GetString("ErrorOPP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERROR OVP DETECTEDを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorOVP {
            get {
                return ResourceManager.GetString("ErrorOVP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERROR PU DETECTEDを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorPU {
            get {
                return ResourceManager.GetString("ErrorPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERROR UVP DETECTEDを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorUVP {
            get {
                return ResourceManager.GetString("ErrorUVP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Err Statusを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrStatus {
            get {
                return ResourceManager.GetString("ErrStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Exit Applicationを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ExitMsg {
            get {
                return ResourceManager.GetString("ExitMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Failed by unknown errorを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string FailedByUnknownError {
            get {
                return ResourceManager.GetString("FailedByUnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot connect to a current loadを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string FailedConnectError {
            get {
                return ResourceManager.GetString("FailedConnectError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Failed to open resources.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string FailedToOpenResource {
            get {
                return ResourceManager.GetString("FailedToOpenResource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   File is not valid.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string FileIvalid {
            get {
                return ResourceManager.GetString("FileIvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon HelpIcon {
            get {
                object obj = ResourceManager.GetObject("HelpIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   InAgingを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string InAging {
            get {
                return ResourceManager.GetString("InAging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon InformationIcon {
            get {
                object obj = ResourceManager.GetObject("InformationIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   The selected mode is ViolationWhen sink or source is selected and you change the output range or mode, check the combinations in the documents.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string InvalidModeMethod {
            get {
                return ResourceManager.GetString("InvalidModeMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Violating：コンビネーションテーブルを参照して、出力レンジ、動作モードの組み合わせを再設定して下さい.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string InvalidModeMethod2 {
            get {
                return ResourceManager.GetString("InvalidModeMethod2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The selected connection is Violation认 When sink or source is selected and you change the output range or mode, check the combinations in the documents.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string InvalidWiringMethod {
            get {
                return ResourceManager.GetString("InvalidWiringMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Out of agingを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string IsOutOffAging {
            get {
                return ResourceManager.GetString("IsOutOffAging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モードの出力状態が正しくありません。\nを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string IsOutputforMode {
            get {
                return ResourceManager.GetString("IsOutputforMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モードの出力状態が正しくありません。
        ///を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string IsOutputforMode2 {
            get {
                return ResourceManager.GetString("IsOutputforMode2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レンジの出力状態が正しくありません。\nを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string IsOutputforRange {
            get {
                return ResourceManager.GetString("IsOutputforRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add the step? (Step {0})を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string IsStepAdd {
            get {
                return ResourceManager.GetString("IsStepAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete the step? (Step {0})を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string IsStepDel {
            get {
                return ResourceManager.GetString("IsStepDel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap DORVATIXロゴ {
            get {
                object obj = ResourceManager.GetObject("DORVATIXロゴ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   PCR LE Admin Toolを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string MainTitle {
            get {
                return ResourceManager.GetString("MainTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DORVATIX PCR-LE Admin Toolを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string MessageBoxTitle {
            get {
                return ResourceManager.GetString("MessageBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PCRにコネクトされていません
        ///を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string Msg1 {
            get {
                return ResourceManager.GetString("Msg1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PCR未接続の為\nデータエディター機能が使用できません。を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string Msg2 {
            get {
                return ResourceManager.GetString("Msg2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Network_ConnectTo {
            get {
                object obj = ResourceManager.GetObject("Network_ConnectTo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   The specified directory was not found.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string NotFoundDirectory {
            get {
                return ResourceManager.GetString("NotFoundDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PCR not foundを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string NotFoundPCR {
            get {
                return ResourceManager.GetString("NotFoundPCR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The wave file was not found.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string NotFoundWaveFile {
            get {
                return ResourceManager.GetString("NotFoundWaveFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No jump destination stepを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string NotJumpMsg {
            get {
                return ResourceManager.GetString("NotJumpMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PCR not recognizedを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string NotRecognizePCR {
            get {
                return ResourceManager.GetString("NotRecognizePCR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ACを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string OUTPUTACDC {
            get {
                return ResourceManager.GetString("OUTPUTACDC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AC+DCを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string OUTPUTACDCASY {
            get {
                return ResourceManager.GetString("OUTPUTACDCASY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DCを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string OUTPUTDC {
            get {
                return ResourceManager.GetString("OUTPUTDC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output OFFを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string OutputOFF {
            get {
                return ResourceManager.GetString("OutputOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output ONを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string OutputON {
            get {
                return ResourceManager.GetString("OutputON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   起動時に「Output ON」になります。を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string OutputOnMsg {
            get {
                return ResourceManager.GetString("OutputOnMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OK(Output ON)を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string OutPutOnOk {
            get {
                return ResourceManager.GetString("OutPutOnOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PAUSE SETを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string PauseOff {
            get {
                return ResourceManager.GetString("PauseOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PAUSE RESETを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string PauseOn {
            get {
                return ResourceManager.GetString("PauseOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pause Statusを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string PauseStatus {
            get {
                return ResourceManager.GetString("PauseStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Waveform Preview Windowを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string PreviewWindow {
            get {
                return ResourceManager.GetString("PreviewWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Protect {
            get {
                object obj = ResourceManager.GetObject("Protect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap RemoteCntl {
            get {
                object obj = ResourceManager.GetObject("RemoteCntl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Single phase half mode - half currentを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string RepSinglePhase {
            get {
                return ResourceManager.GetString("RepSinglePhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3-phase half mode - 3 times the currentを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string RepThreePhase {
            get {
                return ResourceManager.GetString("RepThreePhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please turn the output off when switching tabs.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string RequestToOutputOff {
            get {
                return ResourceManager.GetString("RequestToOutputOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select the communication method.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string RequestToSelectInterface {
            get {
                return ResourceManager.GetString("RequestToSelectInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RUNを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string RunStatus {
            get {
                return ResourceManager.GetString("RunStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   *Set save destination folder.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string SelectFolder {
            get {
                return ResourceManager.GetString("SelectFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon settings {
            get {
                object obj = ResourceManager.GetObject("settings", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Currently in SIM modeを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string SimModeMsg {
            get {
                return ResourceManager.GetString("SimModeMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Single phaseを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string SinglePhase {
            get {
                return ResourceManager.GetString("SinglePhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Single phase 3Wを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string SinglePhase3W {
            get {
                return ResourceManager.GetString("SinglePhase3W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Start Statusを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add the step below.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string StepMsg {
            get {
                return ResourceManager.GetString("StepMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   STOPを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string StopStatus {
            get {
                return ResourceManager.GetString("StopStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Test Cancelを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string TestCancel {
            get {
                return ResourceManager.GetString("TestCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3-phaseを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ThreePhase {
            get {
                return ResourceManager.GetString("ThreePhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Complete data transferを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string Transferred {
            get {
                return ResourceManager.GetString("Transferred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Transferring data sentを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string Transferring {
            get {
                return ResourceManager.GetString("Transferring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Version mismatchを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string UnmatchPcrVer {
            get {
                return ResourceManager.GetString("UnmatchPcrVer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USB connection failed.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string UsbKeyFail {
            get {
                return ResourceManager.GetString("UsbKeyFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USB connection failed.\r
        ///Press the Wibu button to start.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string UsbKeyFail2 {
            get {
                return ResourceManager.GetString("UsbKeyFail2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Check the maximum voltage of wave data during outputを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string VoltMaxMsg {
            get {
                return ResourceManager.GetString("VoltMaxMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon WarningIcon {
            get {
                object obj = ResourceManager.GetObject("WarningIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
