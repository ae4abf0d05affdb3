/*
 * Queries a WibuKey dongle through the WIBUKEYLib COM object: each ChkUsbDongle call creates a
 * fresh object, sets the two codes held in the fields, runs CheckBox, and returns the object's
 * LastErrorCode unchanged.
 */
using WIBUKEYLib;

namespace SD012_PCR_LE
{
    internal class Wkusb
    {
        private int iFirmCode = 3717;
        private int iUserCode = 80490;

        /// <summary>
        /// USBキーの読み込みエラーのチェック
        /// </summary>
        /// <returns></returns>
        public int ChkUsbDongle()
        {
            WIBUKEYLib.Wibukey wkobj;
            int iReturn = 0;


            wkobj = new WIBUKEYLib.Wibukey();

            // COMパラメータの設定
            wkobj.FirmCode = this.iFirmCode;
            wkobj.UserCode = this.iUserCode;

            wkobj.CheckBox();

            int errCode = wkobj.LastErrorCode;
            iReturn = errCode;

            return iReturn;


        }

    }
}
