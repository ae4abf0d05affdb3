namespace SD012_PCR_LE.Resources
{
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
    public class MainFormResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MainFormResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SD012_PCR_LE.Resources.MainFormResources", typeof(MainFormResources).Assembly);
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
        ///   {0}\n編集中の変更が反映されていません。\nこのまま保存してよろしいでしょうか？ を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string ConfirmToSaveChanges {
            get {
                return ResourceManager.GetString("ConfirmToSaveChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Default.xml が見つかりませんを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string DefaultXmlFileNotFound {
            get {
                return ResourceManager.GetString("DefaultXmlFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   XMLファイル (*.xml)|*.xmlを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string FileDialogFilter {
            get {
                return ResourceManager.GetString("FileDialogFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   初期化に失敗しました。を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string InitializationFailed {
            get {
                return ResourceManager.GetString("InitializationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの読み込みに失敗しました。\n{0}を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string LoadFailed {
            get {
                return ResourceManager.GetString("LoadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力レンジ：HIに接続してください を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string OutputRangeIsHigh {
            get {
                return ResourceManager.GetString("OutputRangeIsHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力レンジ：LOWに接続してください を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string OutputRangeIsLow {
            get {
                return ResourceManager.GetString("OutputRangeIsLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Testタブを選択してください。を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string RequestToSelectTest {
            get {
                return ResourceManager.GetString("RequestToSelectTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Completed!を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string TransferCompleted {
            get {
                return ResourceManager.GetString("TransferCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} (User)を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string UserCategoryNameHolder {
            get {
                return ResourceManager.GetString("UserCategoryNameHolder", resourceCulture);
            }
        }
    }
}
