/*
 * Manages one VISA message session to an instrument, from creating the resource manager through
 * opening, sending, querying and closing. KIVisa_Initialise must run first, because every other
 * call goes through rm. VisaOpen reopens from scratch each time, sets up serial links and sends
 * the SCPI remote-mode command. The write and query methods share one lock object and take a VISA
 * exclusive lock around each transfer, so VisaClose and a reopen wait for any transfer in
 * progress. When IsSimulated is set, opening and the simulation-aware queries return fixed success
 * values without touching the hardware.
 */
using System;
using System.Threading;
using Ivi.Visa.Interop;
using System.Runtime.InteropServices;

namespace PCR.Interface
{
    public class Interface
    {
        /// <summary>
        /// Stays null until KIVisa_Initialise runs.
        /// </summary>
        private Ivi.Visa.Interop.IResourceManager3 rm;
        /// <summary>
        /// The open session; it is meaningful only while m_IsConnect is true.
        /// </summary>
        IMessage m_msg;
        /// <summary>
        /// Connection flag checked by every transfer method; VisaOpen sets it, and VisaClose and
        /// ConnectFalse clear it.
        /// </summary>
        bool m_IsConnect;
        /// <summary>
        /// SCPI query whose reply GetWirMethod compares against quoted wiring-method names.
        /// </summary>
        string m_IsSysWirMeth = "SYST:CONF:WIR:METH?";
        /// <summary>
        /// Public field that also backs IsSimulated, so both change the same state.
        /// </summary>
        public bool _isSimulated;
        private ResourceInformation _currentResource;
        string m_SystRem = "SYST:REM";
        #region スレッド同期用オブジェクト
        /// <summary>
        /// スレッド同期用オブジェクト
        /// </summary>
        private readonly object _accessLock = new object();
        #endregion
        //初期化
        public int KIVisa_Initialise()
        {
            // Creates the VISA resource manager; every other method uses rm, so this must run first.
            rm = new ResourceManager();
            return 0;
        }
        //リソース検索
        public string[] FindRsrc()
        {
            // The "?*" pattern matches every resource the manager can see; each returned string
            // can be passed to ResourceInformation or VisaOpen.
            return rm.FindRsrc("?*");

        }
        /// <summary>
        /// カレントリソースを取得・設定します
        /// </summary>
        public ResourceInformation CurrentResource {
            get { return this._currentResource; }
            set { this._currentResource = value; }
        }
        /// <summary>
        /// 現在のリソース名を返します
        /// </summary>
        public string CurrentResourceName {
            get {
                // No resource selected yet, so VisaOpen() passes null on to the named overload.
                if( this._currentResource == null ) {
                    return null;
                }
                return this._currentResource.ResourceName;
            }
        }
        //接続
        public int VisaOpen()
        {
            return this.VisaOpen( this.CurrentResourceName );
        }
        /// <summary>
        /// シミュレーションを行うかどうかを取得・設定します
        /// </summary>
        public bool IsSimulated {
            get { return this._isSimulated; }
            set { this._isSimulated = value; }
        }
        
        /// <summary>
        /// 接続
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public int VisaOpen(string param)
        {
            if (!_isSimulated)
            {
                try
                {
                    ISerial rs;
                    // 接続していた場合、閉じる
                    lock (_accessLock)
                    {
                        if (m_IsConnect)
                        {
                            // An open session is closed before reopening, once a write or read on
                            // another thread has ended, and the pause gives the device time to
                            // release the link.
                            m_msg.Close();
                            Thread.Sleep(200);
                            m_IsConnect = false;
                        }
                    }
                    // The session is opened without a lock; locking is taken per transfer instead.
                    m_msg = (IMessage)rm.Open(param, AccessMode.NO_LOCK, 0);
                    m_IsConnect = true;
                    Thread.Sleep(100);
                    short interfaceType = m_msg.HardwareInterfaceType;
                    // Hardware interface type 4 is serial; these settings must match the supply's
                    // serial port, and EndOut ends each write with the termination character.
                    if (4 == interfaceType) //RS232C
                    {
                        rs = (ISerial)m_msg;
                        rs.BaudRate = 19200;
                        rs.DataBits = 8;
                        rs.StopBits = SerialStopBits.ASRL_STOP_ONE;
                        rs.Parity = SerialParity.ASRL_PAR_NONE;
                        rs.FlowControl = SerialFlowControl.ASRL_FLOW_NONE;
                        rs.EndOut = SerialEndConst.ASRL_END_TERMCHAR;
                        rs.EndIn = SerialEndConst.ASRL_END_TERMCHAR;
                    }
                    if (m_msg.HardwareInterfaceType != 1) { //MIT捲印刷でエラー出ないための処理
                        // A failed send here is ignored, because its return code is discarded.
                        // VISA numbers GPIB as interface type 1, so only GPIB sessions skip this
                        // command.
                        VisaWriteAsync(m_SystRem);
                    }
                }
                catch
                {
                    // Any exception while closing, opening or configuring the link is reported as
                    // -1.
                    return -1;//接続失敗
                }
            }
            // In simulation nothing is opened, m_IsConnect is left unchanged and 0 is returned.
            return 0;
        }
        //切断
        public void VisaClose()
        {
            // Waits for a write or read on another thread to end before the session is closed.
            lock (_accessLock)
            {
                if (m_IsConnect)
                {
                    m_msg.Close();
                    m_IsConnect = false;
                    Thread.Sleep(100);
                }
            }
        }
        //接続確認
        public bool IsConnect()
        {
            // Only the flag is read; the session itself is not probed.
            return m_IsConnect;
        }
        //接続状態 強制遮断用
        public void ConnectFalse()
        {
            // Clears the flag without closing the session. Afterwards, transfers are skipped and
            // VisaClose and VisaOpen no longer call Close on it.
            m_IsConnect = false;
        }

        /// <summary>
        /// 非同期書込
        /// </summary>
        /// <param name="data">送信データ</param>
        /// <returns></returns>
        public int VisaWriteAsync(string data)
        {
            try
            {
                // When disconnected, nothing is sent and 0 is still returned, so 0 does not prove
                // the data was delivered.
                if (m_IsConnect)
                {
                    // スレッドロック
                    lock (_accessLock)
                    {
                        // The 500 is the lock timeout in milliseconds; the lock is released even
                        // when the write throws.
                        m_msg.LockRsrc(AccessMode.EXCLUSIVE_LOCK, 500);
                        try
                        {
                            m_msg.WriteString(data);
                        }
                        finally
                        {
                            m_msg.UnlockRsrc();
                        }
                    }
                }
            }
            catch
            {
                // A failure to lock, write or unlock yields -1.
                return -1;
            }
            return 0;
        }
        //非同期書込
        public int VisaWriteAsync(byte[] data)
        {
            // Unlike the string overload, this one returns -1 when disconnected and has no catch,
            // so VISA exceptions reach the caller.
            if (!m_IsConnect)
            {
                return -1;
            }
            int n;
            lock (_accessLock)
            {
                m_msg.LockRsrc(AccessMode.EXCLUSIVE_LOCK, 500);
                try
                {
                    n = m_msg.Write(ref data, data.Length);
                }
                finally
                {
                    m_msg.UnlockRsrc();
                }
            }
            // The byte count that Write reports as sent.
            return n;
        }
        /// <summary>
        /// 同期書込
        /// </summary>
        /// <param name="data">送信データ</param>
        /// <returns></returns>
        public string VisaWriteSync(string data)
        {
            // In simulation every query answers "1".
            if (!_isSimulated)
            {
                if (!m_IsConnect)
                {
                    return null;
                }
                // スレッドロック
                lock (_accessLock)
                {
                    m_msg.LockRsrc(AccessMode.EXCLUSIVE_LOCK, 500);
                    try
                    {
                        m_msg.WriteString(data);
                        // Reads up to 1024 bytes of reply. A command that produces no reply makes
                        // the read fail, and that failure ends in the null return below.
                        return m_msg.ReadString(1024);
                    }
                    catch (Exception e)
                    {
                        // A failure returns null, the same as a disconnected session, so callers
                        // cannot tell the two apart.
                        return null;
                    }
                    finally
                    {
                        m_msg.UnlockRsrc();
                    }
                }
            }
            return "1";
        }

        /// <summary>
        /// 同期書込
        /// </summary>
        /// <param name="data">送信データ</param>
        /// <param name="output">受信データ</param>
        /// <returns>0:成功</returns>
        public int VisaWriteSync(string data,out string output)
        {
            // Outcomes: simulated gives 0 and "1"; disconnected gives 0 and null; a failure gives
            // -1 and null.
            if (!_isSimulated)
            {
                try
                {
                    if (m_IsConnect)
                    {
                        // スレッドロック
                        lock (_accessLock)
                        {
                            m_msg.LockRsrc(AccessMode.EXCLUSIVE_LOCK, 500);
                            try
                            {
                                m_msg.WriteString(data);
                                output = m_msg.ReadString(1024);
                            }
                            finally
                            {
                                m_msg.UnlockRsrc();
                            }
                        }
                    }
                    else
                    {
                        output = null;
                    }
                    return 0;
                }
                catch
                {
                    output = null;
                    return -1;
                }
            }
            output = "1";
            return 0;
        }
        /// <summary>
        /// ERRが大丈夫なのか確認時用
        /// </summary>
        /// <param name="data">送信データ</param>
        /// <param name="output">受信データ</param>
        /// <returns>0:成功</returns>
        public int VisaWriteSyncfarst(string data, out string output)
        {
            // Same exchange as VisaWriteSync(data, out output), but IsSimulated is ignored, so in
            // simulation it returns 0 with null output unless a session is open.
            try
            {
                if (m_IsConnect)
                {
                    // スレッドロック
                    lock (_accessLock)
                    {
                        m_msg.LockRsrc(AccessMode.EXCLUSIVE_LOCK, 500);
                        try
                        {
                            m_msg.WriteString(data);
                            output = m_msg.ReadString(1024);
                        }
                        finally
                        {
                            m_msg.UnlockRsrc();
                        }
                    }
                }
                else
                {
                    output = null;
                }
                return 0;
            }
            catch
            {
                output = null;
                return -1;
            }
        }
        private const int THREE_PHASE = 1;
        private const int MONOPHASE = 2;
        private const int ERR = 0;
        /// <summary>
        /// Example: a reply of "3P3W" in quotes followed by a newline trims to a match and gives 1.
        /// The simulated reply "1" matches neither name and gives 0.
        /// </summary>
        public int GetWirMethod()
        {
            // A null from a disconnected session or a failed query becomes "", which gives -1.
            string wiremethod = VisaWriteSync(m_IsSysWirMeth) ?? "";
            if (wiremethod == "")
            {
                return -1;
            }
            if (wiremethod.Trim() == "\"3P3W\"")
            {
                return THREE_PHASE;
            }
            if (wiremethod.Trim() == "\"1P3W\"")
            {
                return MONOPHASE;
            }
            return ERR;
        }
    }
}
