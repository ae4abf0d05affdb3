/*
 * Derives a display connection type from a VISA resource string when the object is built, and
 * keeps the resource name with two flags that callers set. The name is returned unchanged by
 * ToString, so lists of these objects show the raw resource string.
 */
using PCR.Interface;

namespace PCR
{
    public class ResourceInformation
    {
        private readonly string _resourceName;
        private readonly string _connectionType;
        /// <summary>
        /// リソース情報を受け取り、コンストラクタを生成します
        /// </summary>
        /// <param name="resourceName">リソース情報</param>
        public ResourceInformation( string resourceName )
        {
            this._resourceName = resourceName;
            // The checks run in this order, are case-sensitive and the first substring match wins;
            // for example "ASRL3::INSTR" falls through to RS232C. A null name throws here.
            if( resourceName.Contains( "GPIB" ) ) {
                _connectionType = "GPIB";
                return;
            }
            if( resourceName.Contains( "USB" ) ) {
                _connectionType = "USB";
                return;
            }
            if( resourceName.Contains( "TCPIP" ) ) {
                _connectionType = "TCP/IP";
                return;
            }
            if( resourceName.Contains( "ASRL" ) ) {
                _connectionType = "RS232C";
                return;
            }
            // Any other name gets the text from the localized resources.
            _connectionType = Properties.Resources.ConnectNon;
        }
        /// <summary>
        /// リソース情報を返します
        /// </summary>
        public string ResourceName {
            get { return this._resourceName; }
        }
        /// <summary>
        /// ３相研が接続されているかどうかを取得・設定します
        /// </summary>
        public bool IsThreePhase {
            get;
            set;
        }
        /// <summary>
        /// 接続インタフェースを返します
        /// </summary>
        public string ConnectionType {
            get { return this._connectionType; }
        }
        /// <summary>
        /// 接続確認が済んでいるかどうかを取得・設定します
        /// </summary>
        public bool IsWireMethodQueried {
            get;
            set;
        }
        /// <summary>
        /// リソース情報を文字列で返します。
        /// </summary>
        /// <returns>リソース情報</returns>
        public override string ToString()
        {
            return this.ResourceName;
        }
    }
}
