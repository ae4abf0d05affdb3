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
    public class SettingTabResouces {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SettingTabResouces() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SD012_PCR_LE.Resources.SettingTabResouces", typeof(SettingTabResouces).Assembly);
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
        ///   AC Voltage{0}: 0~{1} Vacを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string AcVoltageOutOfRange {
            get {
                return ResourceManager.GetString("AcVoltageOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AC Voltage{0}: Enter a number.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string AcVoltageValueCannotConvert {
            get {
                return ResourceManager.GetString("AcVoltageValueCannotConvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DC Voltage: {0}~{1} Vdcを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string DcVoltageOutOfRange {
            get {
                return ResourceManager.GetString("DcVoltageOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DC Voltage: Enter a number.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string DcVoltageValueCannotConvert {
            get {
                return ResourceManager.GetString("DcVoltageValueCannotConvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Frequency: Enter a number.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string FrequencyValueCannotConvert {
            get {
                return ResourceManager.GetString("FrequencyValueCannotConvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Frequency: 1.00~999.9 Hzを検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string FrequnecyOutOfRange {
            get {
                return ResourceManager.GetString("FrequnecyOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Phase {0}: 0~359°を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string PhaseOutOfRange {
            get {
                return ResourceManager.GetString("PhaseOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Phase {0}: Enter a whole number.を検索するローカライズされた文字列を検索します。
        /// </summary>
        public static string PhaseValueCannotConvert {
            get {
                return ResourceManager.GetString("PhaseValueCannotConvert", resourceCulture);
            }
        }
    }
}
