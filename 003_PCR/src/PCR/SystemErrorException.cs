using System;

namespace PCR
{
    /// <summary>
    /// Exception carrying a separate error message and an optional error position; a null message
    /// is replaced by a fixed "Failed" text, so ErrorMessage never returns null.
    /// </summary>
    public class SystemErrorException : Exception
    {
        private readonly string _errorMessage;
        private readonly string _errorPosition;
        /// <summary>
        /// エラーメッセージを受け取り、コンストラクタを生成します
        /// </summary>
        /// <param name="errorMessage">エラーメッセージ</param>
        public SystemErrorException( string errorMessage )
            : base( errorMessage ?? "Failed. (Unknown error)" )
        {
            // The next line spells the fallback differently from the base message, so ErrorMessage and
            // Message can differ for a null input.
            this._errorMessage = errorMessage ?? "Failed. (Unkwnon error)";
            this._errorPosition = null;
        }
        /// <summary>
        /// エラーメッセージ・エラー位置を返します
        /// </summary>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <param name="errorPosition">エラー位置</param>
        public SystemErrorException( string errorMessage, string errorPosition )
            : base( string.Format( "{0} ({1})",
                errorMessage ?? "Failed. (Unknown error)", errorPosition ) )
        {
            this._errorMessage = errorMessage ?? "Failed. (Unknown error)";
            this._errorPosition = errorPosition;
        }
        /// <summary>
        /// エラーメッセージを返します
        /// </summary>
        public string ErrorMessage {
            get { return this._errorMessage; }
        }
        /// <summary>
        /// エラー位置を返します
        /// </summary>
        public string ErrorPosition {
            get { return this._errorPosition; }
        }
    }
}
