/*
 * Drives an instrument through the interface object given to the constructor, by sending fixed or
 * formatted SCPI command strings and reading back text replies. Most setting methods build the
 * command with invariant-culture number formatting and send it through VisaWriteAsync. The
 * test-setting group then reads SYST:ERR? through RaiseSystemErrorIfExists, which throws
 * SystemErrorException unless the reply starts with "+0," or the interface is simulated. Queries
 * return replies through VisaWriteSyncfarst, VisaWriteSync or the private Query helpers.
 * GetAcVoltageFreq combines several FETC queries into per-phase voltage, current and power arrays.
 * The fetch-status methods share one flag that decides when INIT:SEQ3 has to be sent again before
 * fetching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PCR.Interface;
using System.Globalization;
using System.Threading;
 
namespace PCR
{
    /// <summary>
    /// PCR本体操作クラス
    /// </summary>
    public class PcrControl
    {
        /// <summary>
        /// Bit flags whose values can be OR-ed together, so a parsed integer can be cast to this
        /// type and its members tested with &amp;. For example 0x0003 is Ov | Oc. No member has the
        /// value 0x0020, so that bit, when set, shows only in the raw number.
        /// </summary>
        [Flags]
        public enum StatusQuestionableRegister
        {
            None = 0,
            Ov = 0x0001, // (0x0001)
            Oc = 0x0002, // (0x0002)
            Pu = 0x0004, // (0x0004)
            Uv = 0x0008, // (0x0008)
            Ohp = 0x0010, // (0x0010)
            Ocp2 = 0x0040, // (0x0040)
            Busy = 0x0080, // (0x0080)
            Cal = 0x0100, // (0x0100)
            Op = 0x0200, // (0x0200)
            ClPeak = 0x0400, // (0x0400)
            Pl = 0x0800, // (0x0800)
            ClRms = 0x1000, // (0x1000)
            Isum = 0x2000, // (0x2000)
            Ocp2W = 0x4000, // (0x4000)
        }

        /// <summary>
        /// Bit flags matching the integer that GetFetchStatus parses from STAT:OPER:COND? and casts
        /// to this type. For example a reply of 272 (0x0110) is Meas | Cv, so the Meas test there
        /// succeeds.
        /// </summary>
        [Flags]
        public enum StatusOperationRegister
        {
            None = 0,
            /// <summary>
            /// GetFetchStatus tests only this bit. When it is set a measurement counts as still
            /// running, and the fetch flag stays raised.
            /// </summary>
            Meas = 0x0010, // (0x0010)
            Wtg = 0x0020, // (0x0020)
            Cv = 0x0100, // (0x0100)
            Sync = 0x0400, // (0x0400)
            Sim = 0x0800, // (0x0800)
            Rise = 0x1000, // (0x1000)
            Isum = 0x2000, // (0x2000)
            Prog = 0x4000, // (0x4000)
        }

        #region 設定用メッセージリスト
        /// <summary>
        /// Fixed command strings sent unchanged by the parameterless methods below. Set commands
        /// carry no trailing '?' and go out through VisaWriteAsync, which returns only an int, so
        /// no reply text is read for them.
        /// </summary>
        string m_output_On  = "OUTP ON";
        string m_output_Off = "OUTP OFF";

        /// <summary>
        /// Output coupling commands sent by SetModeAc, SetModeDc and SetModeAcDc. GetAcVoltageFreq
        /// takes its own separate mode string and compares it only with "DC".
        /// </summary>
        string m_ModeAC   = "OUTP:COUP AC";
        string m_ModeDC   = "OUTP:COUP DC";
        string m_ModeACDC = "OUTP:COUP ACDC";

        /// <summary>
        /// Program state commands: StepProgRun and StepProgStop send RUN and STOP, and
        /// StepProgPause and StepProgContinue send PAUS and CONT.
        /// </summary>
        string m_ProgRun      = "PROG:STAT RUN";
        string m_ProgSTOP     = "PROG:STAT STOP";
        string m_ProgPause    = "PROG:STAT PAUS";
        string m_ProgContinue = "PROG:STAT CONT";
        #endregion

        #region 取得用メッセージリスト
        /// <summary>
        /// Measurement queries read by GetAcVoltageFreq through VisaWriteSync. The AC voltage,
        /// current and power replies are split on commas into up to three per-phase fields. The
        /// total, DC current and DC power replies keep only their first field, and the frequency
        /// and DC voltage replies are used whole.
        /// </summary>
        string m_IsFreq          = "FETC:FREQ?";
        string m_IsVoltDC        = "FETC:VOLT?";
        string m_IsCurrDC        = "FETC:CURR?";
        string m_IsVoltAC        = "FETC:VOLT:AC?";
        string m_IsCurrAC        = "FETC:CURR:AC?";
        string m_IsPowerAC       = "FETC:POW:AC?";
        string m_IsPowerTotalAC  = "FETC:POW:AC:TOT?";
        string m_IsPowerDC       = "FETC:POW?";
        #endregion

        #region 設定用メッセージリスト
        /// <summary>
        /// Range commands sent by SetVoltageRangeMax and SetVoltageRangeMin, which discard the
        /// write result.
        /// </summary>
        string m_voltRangeMax   = "VOLT:RANG MAX";
        string m_voltRangeMin   = "VOLT:RANG MIN";
        #endregion

        #region 確認用メッセージリスト
        /// <summary>
        /// OUTP? is read by IsOutPut and IsOutputOn. *CLS, ABOR, PROG:CLE and OUTP:PROT:CLE are
        /// sent by ClearInterface, AbortSequence, ClearStepData and ClearAlarm. *IDN? is the reply
        /// probe for IsIDN and IsIDN2.
        /// </summary>
        string m_IsOutPut           = "OUTP?";
        string m_CLS                = "*CLS";
        string m_ABORT              = "ABOR";
        string m_CLSSTEP            = "PROG:CLE";
        string m_CLSARM             = "OUTP:PROT:CLE";
        string m_IDN                = "*IDN?";
        /// <summary>
        /// Sent as a pair by SetDefaultPhase, UV first. The angles 120 and 240 are the same ones
        /// that SetProgEditUvOffPhase and SetProgEditUwOffPhase put into step edits.
        /// </summary>
        string m_UvPhase            = "SYST:CONF:PHAS:UV 120";
        string m_UwPhase            = "SYST:CONF:PHAS:UW 240";
        #endregion

        #region メッセージリスト
        /// <summary>
        /// Queries read back through VisaWriteSyncfarst by the Is... methods. Each method returns
        /// that call's int and hands out the reply text through its ref parameter.
        /// </summary>
        string m_IsvoltRange     = "VOLT:RANG?";
        string m_IsMode          = "OUTP:COUP?";
        string m_IsVoltDir       = "VOLT0?";
        string m_IsCurrLimAcDir  = "CURR0?";
        string m_IsCurrLimDcDir  = "CURR0:OFFS?";
        string m_IsCurrPeakUppDir = "CURR0:PEAK:UPP?";
        string m_IsCurrPeakLowDir = "CURR0:PEAK:LOW?";
        string m_IsTrip          = "CURR:PROT:STAT?";
        string m_IsTripTime      = "CURR:PROT:TRIP:TIME?";
        string m_IsFreqLimUpp    = "FREQ:LIM:UPP?";
        string m_IsFreqLimLow    = "FREQ:LIM:LOW?";
        string m_IsVoltLimAcUpp   = "VOLT:LIM:UPP?";
        string m_IsVoltLimAcLow   = "VOLT:LIM:LOW?";
        string m_IsVoltLimDcUpp = "VOLT:OFFS:LIM:UPP?";
        string m_IsVoltLimDcLow = "VOLT:OFFS:LIM:LOW?";
        string m_IsVoltOvpAc     = "VOLT:PROT:LEV:UPP?";
        string m_IsVoltUvpAc     = "VOLT:PROT:LEV:LOW?";
        string m_IsVoltOvpDc = "VOLT:OFFS:PROT:LEV:UPP?";
        string m_IsVoltUvpDc = "VOLT:OFFS:PROT:LEV:LOW?";
        string m_IsCurrOcpTime   = "CURR:PROT:OCP2:TIME?";
        /// <summary>
        /// Although it sits among the queries, this is a set command without '?'. SetBankClr sends
        /// it through VisaWriteAsync.
        /// </summary>
        string m_BankClr         = "WAVE:BANK 0";

        /// <summary>
        /// More queries for the Is... methods. The two phase queries read back what SetConfPhasUv,
        /// SetConfPhasUw and SetDefaultPhase write.
        /// </summary>
        string m_IsDcVoltDir     = "VOLT:OFFS?";
        string m_IsFreqDir       = "SOUR:FREQ?";
        string m_IsUvPhaseDir     = "SYST:CONF:PHAS:UV?";
        string m_IsUwPhaseDir     = "SYST:CONF:PHAS:UW?";
        #endregion

        #region パブリック変数
        /// <summary>
        /// The single communication object that every method in the class sends through;
        /// BaseInterface returns this same reference. The field is public and writable, so
        /// replacing it redirects all later calls.
        /// </summary>
        public PCR.Interface.Interface m_Interface;
        #endregion

        /// <summary>
        /// PCR本体操作インスタンスの作成
        /// </summary>
        /// <param name="visaInterface">通信処理クラスのインスタンス</param>
        public PcrControl(PCR.Interface.Interface visaInterface)
        {
            // Stores the given interface without opening it or checking it for null; Connect calls
            // VisaOpen separately. A null argument surfaces only when the first method
            // dereferences it.
            m_Interface = visaInterface;
        }

        #region パブリック関数
        /// <summary>
        /// 通信処理クラスのインスタンスの取得
        /// </summary>
        public PCR.Interface.Interface BaseInterface
        {
            get
            {
                // Returns m_Interface itself, not a copy, so calls made on it share the connection
                // used by this class.
                return m_Interface;
            }
        }

        /// <summary>
        /// Output On
        /// </summary>
        public int OutputOn()
        {
            // Sends OUTP ON and passes back VisaWriteAsync's int. Other methods here, such as
            // SetDefaultPhase and IsOutputOn, treat -1 from the interface as a failed exchange.
            return m_Interface.VisaWriteAsync(m_output_On);
        }

        /// <summary>
        /// Output Off
        /// </summary>
        public int OutputOff()
        {
            // Same pattern as OutputOn, with OUTP OFF. The resulting state can be read back
            // through IsOutputOn or QueryOutpStat.
            return m_Interface.VisaWriteAsync(m_output_Off);
        }

        /// <summary>
        /// 通信接続を確認する
        /// </summary>
        /// <returns> true: 接続成功、false: 接続失敗 </returns>
        public bool IsConnect()
        {
            // Delegates straight to the interface and sends no command. Unlike IsIDN, it therefore
            // does not show that the device actually answers.
            return m_Interface.IsConnect();
        }

        /// <summary>
        /// 通信ができているかの確認
        /// </summary>
        /// <returns></returns>
        public bool IsIDN()
        {
            // Success is judged only by whether a reply string came back, not by the int that
            // VisaWriteSync returns. Any exception from the interface is swallowed and turned into
            // false.
            try
            {
                string outData;
                m_Interface.VisaWriteSync(m_IDN, out outData);

                // A null reply counts as no communication. An empty but non-null reply still
                // yields true.
                if (outData == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 通信ができているかの確認
        /// </summary>
        /// <param name="outData">確認結果</param>
        /// <returns></returns>
        public bool IsIDN2(out string outData)
        {
            // outData is given an empty string first, so the caller has a value on the catch path
            // if the call throws before writing one. On the normal path outData carries the *IDN?
            // reply, or null when none arrived, in which case the method returns false.
            outData = "";

            try
            {
                m_Interface.VisaWriteSync(m_IDN, out outData);

                if (outData == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 通信接続を行う
        /// </summary>
        public void Connect()
        {
            // Opens the connection through VisaOpen without checking the result here. IsConnect or
            // IsIDN can confirm the connection afterwards.
            m_Interface.VisaOpen();
        }

        /// <summary>
        /// システムエラーの内容
        /// </summary>
        public string GetSystemError()
        {
            // Sends the SCPI error query and returns the raw reply text, one queue entry per call.
            // The RaiseSystemErrorIfExists methods decide from this string what counts as an
            // error.
            return m_Interface.VisaWriteSync("SYST:ERR?");
        }

        /// <summary>
        /// PCRのエラーメッセージの確認
        /// </summary>
        /// <returns>エラーが発生しているか</returns>
        /// <exception cref="SystemErrorException">システムエラーが発生していた場合</exception>
        public int RaiseSystemErrorIfExists()
        {
            // With a simulated interface no query is sent and 0 comes back at once, so the error
            // checks that follow every setting command cost nothing in simulation.
            if (!m_Interface._isSimulated)
            {
                string str = GetSystemError();
                // A reply starting with "+0," means an empty error queue, so +0,"No error" returns
                // 0. A null reply throws with the FailedConnectError resource text. Any other
                // reply, such as one starting with a negative code, throws with that reply as the
                // message. The method therefore either returns 0 or throws.
                if (str == null || str.StartsWith("+0,") == false)
                {
                    if (str == null)
                    {
                        throw new SystemErrorException(PCR.Properties.Resources.FailedConnectError);
                    }
                    else
                    {
                        throw new SystemErrorException(str);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// PCRのエラーメッセージの確認
        /// </summary>
        /// <exception cref="SystemErrorException">システムエラーが発生していた場合</exception>
        public void RaiseSystemErrorIfExists(string pos)
        {
            // Same check as the parameterless overload, but it returns nothing. Each setter in the
            // test-setting group calls it right after its write, so a rejected value surfaces as
            // SystemErrorException from the method that sent it.
            if (!m_Interface._isSimulated)
            {
                string str = GetSystemError();
                if (str != null && str.StartsWith("+0,"))
                {
                    return;
                }
                if (str == null)
                {
                    throw new SystemErrorException(PCR.Properties.Resources.FailedConnectError);
                }
                else
                {
                    throw new SystemErrorException(str);
                }
            }
            return;
        }
        /// <summary>
        /// PCRのエラーメッセージの確認
        /// </summary>
        /// <returns>
        /// 0: エラーが発生していない
        /// -1: エラーが発生している
        /// </returns>
        /// <exception cref="SystemErrorException">システムエラーが発生していた場合</exception>
        public int RaiseSystemErrorIfExists2(string pos)
        {
            // Variant that keeps the two failure kinds apart. A device error still throws
            // SystemErrorException with the reply text, but a null reply (no answer) returns -1
            // instead of throwing. A simulated interface and an empty queue both give 0.
            if (!m_Interface._isSimulated)
            {
                string str = GetSystemError();
                if (str != null && str.StartsWith("+0,"))
                {
                    return 0;
                }
                if (str == null)
                {
                    return -1;
                }
                else
                {
                    throw new SystemErrorException(str);
                }
            }
            return 0;
        }

        /// <summary>
        /// PCR内のエラーを削除する
        /// </summary>
        public int ClearInterface()
        {
            // *CLS is the IEEE 488.2 clear-status command. It also empties the error queue that
            // the RaiseSystemErrorIfExists methods read.
            return m_Interface.VisaWriteAsync(m_CLS);
        }

        /// <summary>
        /// テスト中止
        /// </summary>
        public int AbortSequence()
        {
            // Sends ABOR and returns the write result; no error query follows.
            return m_Interface.VisaWriteAsync(m_ABORT);
        }

        /// <summary>
        /// SYST:CONF:PHAS:UV 120　and  SYST:CONF:PHAS:UW 240
        /// </summary>
        /// <returns></returns>
        public int SetDefaultPhase()
        {
            // The UW angle is written only if the UV write did not return -1, so a failed first
            // write leaves UW unsent and returns -1. Otherwise the result of the second write is
            // returned.
            int ret = m_Interface.VisaWriteAsync(m_UvPhase);
            if (ret != -1)
            {
                ret = m_Interface.VisaWriteAsync(m_UwPhase);
            }
            return ret;
        }
        /// <summary>
        /// PROG:CLE
        /// ステップデータを消去する
        /// </summary>
        /// <returns></returns>
        public int ClearStepData()
        {
            // Sends PROG:CLE and returns the write result. Like the other program commands, it is
            // not followed by an error query.
            return m_Interface.VisaWriteAsync(m_CLSSTEP);
        }

        /// <summary>
        /// OUTP:PROT:CLE
        /// 保護状態を解除する
        /// </summary>
        /// <returns></returns>
        public int ClearAlarm()
        {
            // Sends OUTP:PROT:CLE and returns the write result without reading SYST:ERR?
            // afterwards.
            return m_Interface.VisaWriteAsync(m_CLSARM);
        }

        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているレンジを読む：VOLT:RANG?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているレンジ</param>
        /// <returns></returns>
        public int IsVoltageRange(ref String response)
        {
            // Each of these query wrappers forwards its fixed command to VisaWriteSyncfarst and
            // returns that int. The incoming value of the ref parameter is never read, only
            // overwritten through the out argument, so callers may pass any initial string.
            return m_Interface.VisaWriteSyncfarst(m_IsvoltRange, out response);
        }

        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているモードを読む
        /// :OUTP:COUP?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているモード</param>
        /// <returns></returns>
        public int IsMode(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsMode, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているAC電圧の方向を読む
        /// ：VOLT0?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているAC電圧の方向</param>
        /// <returns></returns>
        public int IsAcVoltDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsVoltDir, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているAC電流リミットの方向を読む
        /// ：CURR0?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているAC電流リミットの方向</param>
        /// <returns></returns>
        public int IsAcLimCurrDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsCurrLimAcDir, out response);
        }

        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているDC電流リミットの方向を読む
        /// ：CURR0:OFFS?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているDC電流リミットの方向</param>
        /// <returns></returns>
        public int IsDcLimCurrDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsCurrLimDcDir, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定している電流ピークの緯度を読む
        /// ：CURR0:PEAK:UPP?
        /// </summary>
        /// <param name="response">サンプルデータの指定している電流ピークの緯度</param>
        /// <returns></returns>
        public int IsCurrPeakUppDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsCurrPeakUppDir, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定している電流トリップの緯度を読む
        /// ：CURR0:PEAK:LOW?
        /// </summary>
        /// <param name="response">サンプルデータの指定している電流トリップの緯度</param>
        /// <returns></returns>
        public int IsCurrPeakLowDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsCurrPeakLowDir, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定している電流トリップの方向を読む
        /// ：CURR:PROT:STAT?
        /// </summary>
        /// <param name="response">サンプルデータの指定している電流トリップの方向</param>
        /// <returns></returns>
        public int IsCurrTripDir(ref String response)
        {
            // Reads the state that SetCurrProtStat writes as ON or OFF. The reply text is returned
            // unparsed.
            return m_Interface.VisaWriteSyncfarst(m_IsTrip, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定している電流トリップ時間を読む
        /// ：CURR:PROT:TRIP:TIME?
        /// </summary>
        /// <param name="response"> サンプルデータの指定している電流トリップ時間</param>
        /// <returns></returns>
        public int IsCurrTripTimeDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsTripTime, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定している周波数の上限リミットを読む
        /// ：FREQ:LIM:UPP?
        /// </summary>
        /// <param name="response">サンプルデータの指定している周波数の上限リミット</param>
        /// <returns></returns>
        public int IsFreqLimUppDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsFreqLimUpp, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定している周波数の下限リミットを読む
        /// ：FREQ:LIM:LOW?
        /// </summary>
        /// <param name="response">サンプルデータの指定している周波数の下限リミット</param>
        /// <returns></returns>
        public int IsFreqLimLowDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsFreqLimLow, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているAC電圧の上限リミットを読む
        /// ：VOLT:LIM:UPP?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているAC電圧の上限リミット</param>
        /// <returns></returns>
        public int IsVoltLimAcUppDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsVoltLimAcUpp, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているAC電圧の下限リミットを読む
        /// ：VOLT:LIM:LOW?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているAC電圧の下限リミット</param>
        /// <returns></returns>
        public int IsVoltLimAcLowDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsVoltLimAcLow, out response);
        }

        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているDC電圧の上限リミットを読む
        /// ：VOLT:OFFS:LIM:UPP?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているDC電圧の上限リミット</param>
        /// <returns></returns>
        public int IsVoltLimDcUppDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsVoltLimDcUpp, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているDC電圧の下限リミットを読む
        /// ：VOLT:OFFS:LIM:LOW?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているDC電圧の下限リミット</param>
        /// <returns></returns>
        public int IsVoltLimDcLowDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsVoltLimDcLow, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているAC過電圧保護値を読む
        /// ：VOLT:PROT:LEV:UPP?
        /// </summary>
        /// <param name="response"> サンプルデータの指定しているAC過電圧保護値</param>
        /// <returns></returns>
        public int IsVoltOvpAc(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsVoltOvpAc, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているAC不足電圧保護値を読む
        /// ：VOLT:PROT:LEV:LOW?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているAC不足電圧保護値</param>
        /// <returns></returns>
        public int IsVoltUvpAc(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsVoltUvpAc, out response);
        }

        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているDC過電圧保護値を読む
        /// ：VOLT:OFFS:PROT:LEV:UPP?
        /// </summary>
        /// <param name="response">サンプルデータの指定しているDC過電圧保護値</param>
        /// <returns></returns>
        public int IsVoltOvpDc(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsVoltOvpDc, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているDC不足電圧保護値を読む
        /// ：VOLT:OFFS:PROT:LEV:LOW?
        /// </summary>
        /// <param name="response"> サンプルデータの指定しているDC不足電圧保護値</param>
        /// <returns></returns>
        public int IsVoltUvpDc(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsVoltUvpDc, out response);
        }

        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定している電流保護時間を読む
        /// ：CURR:PROT:OCP2:TIME?
        /// </summary>
        /// <param name="response">サンプルデータの指定している電流保護時間</param>
        /// <returns></returns>
        public int IsCurrOcp2Time(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsCurrOcpTime, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているDC電圧の方向を読む
        /// ：VOLT:OFFS?
        /// </summary>
        /// <param name="response"> サンプルデータの指定しているDC電圧の方向</param>
        /// <returns></returns>	
        public int IsDcVoltDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsDcVoltDir, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定している出力周波数の方向を読む
        /// ：SOUR:FREQ?
        /// </summary>
        /// <param name="response">サンプルデータの指定している出力周波数の方向</param>
        /// <returns></returns>
        public int IsFreqDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsFreqDir, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているuv相位差を読む
        ///：SYST:CONF:PHAS:UV?
        /// </summary>
        /// <param name="response"> サンプルデータの指定している相位差</param>
        /// <returns></returns>
        public int IsUvPhaseDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsUvPhaseDir, out response);
        }
        /// <summary>
        /// メッセージボードから、ユーザモードに導入した
        /// サンプルデータの指定しているuw相位差を読む
        ///：SYST:CONF:PHAS:UW?
        /// </summary>
        /// <param name="response"> サンプルデータの指定している相位差</param>
        /// <returns></returns>
        public int IsUwPhaseDir(ref String response)
        {
            return m_Interface.VisaWriteSyncfarst(m_IsUwPhaseDir, out response);
        }

        #region レンジ設定・出力モード設定・インターロック設定・テスト実行・
        /// <summary>
        /// 最大レンジ
        /// </summary>
        public void SetVoltageRangeMax()
        {
            // The int from VisaWriteAsync is dropped here and in the other void command methods of
            // this region, so a failed write is not reported to the caller.
            m_Interface.VisaWriteAsync(m_voltRangeMax);
        }

        /// <summary>
        /// 最小レンジ
        /// </summary>
        public void SetVoltageRangeMin()
        {
            m_Interface.VisaWriteAsync(m_voltRangeMin);
        }

        #region モード設定
        /// <summary>
        /// AC 出力のみ
        /// </summary>
        public void SetModeAc()
        {
            // The chosen coupling can be read back with IsMode or with QueryOutpCoup; the latter
            // also runs an error query.
            m_Interface.VisaWriteAsync(m_ModeAC);
        }

        /// <summary>
        /// DC 出力のみ
        /// </summary>
        public void SetModeDc()
        {
            m_Interface.VisaWriteAsync(m_ModeDC);
        }

        /// <summary>
        /// AC DC重畳モード（AC+DC）
        /// </summary>
        public void SetModeAcDc()
        {
            m_Interface.VisaWriteAsync(m_ModeACDC);
        }
        #endregion

        #region プログラム機能（アウトプット）
        /// <summary>
        /// カラム[PROG:STAT RUN]
        /// </summary>
        public void StepProgRun()
        {
            // Only changes the program state. The step data, step range and loop count sent
            // earlier by SetProgEdit, SetProgStepStar, SetProgStepEnd and SetProgLoop are not sent
            // again here.
            m_Interface.VisaWriteAsync(m_ProgRun);
        }

        /// <summary>
        /// プログラム一時停止、解除
        /// カラム［PROGL:STAT PAUS］
        /// </summary>
        public void StepProgPause()
        {
            m_Interface.VisaWriteAsync(m_ProgPause);
        }

        /// <summary>
        /// 一時停止解除
        /// カラム［PROGL:STAT CONT］
        /// </summary>
        public void StepProgContinue()
        {
            m_Interface.VisaWriteAsync(m_ProgContinue);
        }

        /// <summary>
        ///  カラム［PROGL:STAT STOP］
        /// </summary>
        public void StepProgStop()
        {
            m_Interface.VisaWriteAsync(m_ProgSTOP);
        }

        /// <summary>
        /// WAVE:BANK 0
        /// </summary>
        public void SetBankClr()
        {
            // Sends the fixed WAVE:BANK 0 command with no error check; the bank number cannot be
            // chosen.
            m_Interface.VisaWriteAsync(m_BankClr);
        }
        #endregion
        #endregion

        #region 出力有無状態
        /// <summary>
        /// 出力状態オン
        /// </summary>
        public bool IsOutputOn
        {
            get
            {
                // Wraps IsOutPut. A -1 result throws SystemErrorException with the
                // FailedConnectError text instead of returning false, so callers must be ready for
                // an exception from a property read.
                string outdata = null;
                var result = IsOutPut(out outdata);
                if( result== -1)
                {
                    throw new SystemErrorException(PCR.Properties.Resources.FailedConnectError);
                }
                else
                {
                    // A null reply is treated as empty, and surrounding whitespace such as a
                    // trailing newline is trimmed. Only exactly "1" reads as on: " 1" followed by
                    // a newline gives true, while "0" or "ON" gives false.
                    return ((outdata??"").Trim() == "1");
                }
            }
        }
        /// <summary>
        /// 出力状態オフ
        /// </summary>
        public int IsOutPut(out String IsOutputData)
        {
            // Raw OUTP? read through VisaWriteSyncfarst. The int is handed back unchanged and the
            // reply is left for the caller to interpret, as IsOutputOn does.
            return m_Interface.VisaWriteSyncfarst(m_IsOutPut, out IsOutputData);
        }
        #endregion

        #region 測定データ取得
        /// <summary>
        /// 測定電圧・周波数取得
        /// </summary>
        /// <param name="data">測定した値を順番に（0：U相、1：V相、2：W相、3：周波数）に入れる</param>
        /// <param name="Mode">AC or DC or AC+DC</param>
        /// <param name="wiring">3P or 1P</param>
        /// <param name="curr">測定した値を順番に（0：U相、1：V相、2：W相）に入れる</param>
        /// <param name="power">power[0]→U相、power[1]→V相、power[2]→W相、power[3]→総計</param>
        /// <returns></returns>
        public int GetAcVoltageFreq(ref String[] data,
                                    String Mode,
                                    String wiring,
                                    ref String[] curr,
                                    ref String[] power)
        {
            /// メッセージボードから取得したデータ
            string frequency = null;
            // Every slot starts as null, and a slot that no branch below assigns is copied out as
            // null. In DC mode that covers currV and currW, and also currU, powerU and powerTotal
            // when their reply has no fields. In AC mode with "3P" wiring it covers powerTotal
            // when the total reply is empty.
            string dataU = null;
            string dataV = null;
            string dataW = null;
            string currU = null;
            string currV = null;
            string currW = null;
            string powerU = null;
            string powerV = null;
            string powerW = null;
            string powerTotal = null;

            int ret;
            String response;
            // The body runs once, and every path leaves through a return inside it: -1 as soon as
            // any query returns -1, or 1 after the arrays are filled. Because the arrays are
            // written only at the end, a -1 leaves the caller's arrays as they were.
            do
            {
                // Only the exact string "DC" takes the DC branch. "AC", "ACDC" or any other value,
                // including null, takes this AC branch.
                if (Mode != "DC") /// AC or (AC + DC)
                {
                    // The frequency reply is stored whole, without splitting or trimming, and ends
                    // up in data[3].
                    ret = m_Interface.VisaWriteSync(m_IsFreq, out frequency);
                    if (ret == -1)
                    {
                        return -1;
                    }
                    ret = m_Interface.VisaWriteSync(m_IsVoltAC, out response);
                    if (ret == -1)
                    {
                        return -1;
                    }
                    // Splits on commas, trims each field and drops empty ones. So "100.1, 99.8
                    // ,100.3" gives three fields and "100.1,," gives one. Fields are taken by
                    // position as U, V and W, and any fourth field is ignored.
                    var vltag = response.Split(',').Select(s => s.Trim()).Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();

                    // U falls back to "0" when the reply produced no field at all.
                    if (vltag.Length > 0)
                    {
                        dataU = vltag[0];
                    }
                    else
                    {
                        dataU = "0";
                    }

                    // A missing V or W field becomes "0" for "3P" wiring and "---" for any other
                    // wiring string. Example: reply "100.1" gives U=100.1 and V=W=0 under "3P",
                    // but V=W=--- otherwise.
                    if (vltag.Length > 1)
                    {
                        dataV = vltag[1];
                    }
                    else if (wiring == "3P")
                    {
                        dataV = "0";
                    }
                    else
                    {
                        dataV = "---";
                    }

                    if (vltag.Length > 2)
                    {
                        dataW = vltag[2];
                    }
                    else if (wiring == "3P")
                    {
                        dataW = "0";
                    }
                    else
                    {
                        dataW = "---";
                    }

                    // Current and power below follow the same field rules as voltage, so the three
                    // arrays line up phase by phase with the same placeholders.
                    ret = m_Interface.VisaWriteSync(m_IsCurrAC, out response);
                    if (ret == -1)
                    {
                        return -1;
                    }
                    var currtag = response.Split(',').Select(s => s.Trim()).Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();

                    if (currtag.Length > 0)
                    {
                        currU = currtag[0];
                    }
                    else
                    {
                        currU = "0";
                    }

                    if (currtag.Length > 1)
                    {
                        currV = currtag[1];
                    }
                    else if (wiring == "3P")
                    {
                        currV = "0";
                    }
                    else
                    {
                        currV = "---";
                    }

                    if (currtag.Length > 2)
                    {
                        currW = currtag[2];
                    }
                    else if (wiring == "3P")
                    {
                        currW = "0";
                    }
                    else
                    {
                        currW = "---";
                    }

                    ret = m_Interface.VisaWriteSync(m_IsPowerAC, out response);
                    if (ret == -1)
                    {
                        return -1;
                    }
                    var powtag = response.Split(',').Select(s => s.Trim()).Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();

                    ///橈数のデータを導入
                    if (powtag.Length > 0)
                    {
                        powerU = powtag[0];
                    }
                    else
                    {
                        powerU = "0";
                    }

                    if (powtag.Length > 1)
                    {
                        powerV = powtag[1];
                    }
                    else if (wiring == "3P")
                    {
                        powerV = "0";
                    }
                    else
                    {
                        powerV = "---";
                    }

                    if (powtag.Length > 2)
                    {
                        powerW = powtag[2];
                    }
                    else if (wiring == "3P")
                    {
                        powerW = "0";
                    }
                    else
                    {
                        powerW = "---";
                    }

                    // With "3P" wiring the total comes from FETC:POW:AC:TOT?, keeping only its
                    // first field. For any other wiring the U-phase power doubles as the total, so
                    // a single-phase reading of 250 gives power[0] = power[3] = 250.
                    if (wiring == "3P")
                    {
                        ret = m_Interface.VisaWriteSync(m_IsPowerTotalAC, out response);
                        if (ret == -1)
                        {
                            return -1;
                        }
                        var totaltag = response.Split(',').Select(s => s.Trim()).Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();

                        ///総計数のデータを導入
                        if (totaltag.Length > 0)
                        {
                            powerTotal = totaltag[0];
                        }
                    }
                    else
                    {
                        ///総計数のデータを導入
                        powerTotal = powerU;
                    }

                }
                else/// DC
                {
                    // DC reports only the U slot. V, W, frequency and the V and W power slots are
                    // set to "---" before any query, and the V and W currents are not assigned.
                    dataV = "---";
                    dataW = "---";
                    frequency = "---";
                    powerV = "---";
                    powerW = "---";

                    // The DC voltage reply goes straight into dataU without splitting or trimming,
                    // unlike the current and power replies below.
                    ret = m_Interface.VisaWriteSync(m_IsVoltDC, out dataU);
                    if (ret == -1)
                    {
                        return -1;
                    }
                    ret = m_Interface.VisaWriteSync(m_IsCurrDC, out response);
                    if (ret == -1)
                    {
                        return -1;
                    }
                    // Only the first field of the DC current reply is kept. An empty reply leaves
                    // currU null rather than "0" as in the AC branch.
                    var currtag = response.Split(',').Select(s => s.Trim()).Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();
                    if (currtag.Length > 0)
                    {
                        currU = currtag[0];
                    }

                    // DC power is likewise reduced to its first field, and the total below repeats
                    // it.
                    ret = m_Interface.VisaWriteSync(m_IsPowerDC, out response);
                    if (ret == -1)
                    {
                        return -1;
                    }
                    var powtag = response.Split(',').Select(s => s.Trim()).Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();

                    ///橈数のデータを導入
                    if (powtag.Length > 0)
                    {
                        powerU = powtag[0];
                    }

                    powerTotal = powerU;
                }


                // Fixed slot layout: data and power need at least four elements and curr at least
                // three. Shorter arrays throw IndexOutOfRangeException here, after all queries
                // have already been sent.
                data[0] = dataU;
                data[1] = dataV;
                data[2] = dataW;
                data[3] = frequency;

                curr[0] = currU;
                curr[1] = currV;
                curr[2] = currW;

                power[0] = powerU;
                power[1] = powerV;
                power[2] = powerW;
                power[3] = powerTotal;

                // 1 signals success; -1 from a failed query is the only other result.
                return 1;/// 完成
            } while (false);
        }
        #endregion

        #region テスト設定
        /// <summary>
        /// 周波数を設定するコードを作成する
        /// </summary>
        /// <param name="frequency">周波数</param>
        public void SetFrequency(decimal frequency)
        {
            // InvariantCulture keeps '.' as the decimal point whatever the thread culture, and
            // decimal keeps its scale. So 50m sends "FREQ 50" and 59.90m sends "FREQ 59.90". Every
            // numeric setter in this group formats the same way.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "FREQ {0}",
                                          frequency);

            // The write result is ignored and no range check is made on the value. The error query
            // that follows is what reports a rejected setting.
            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("FREQ");
        }

        /// <summary>
        /// トリガー信号をテストに送り終わるとFETCh:?を実行できるようになります
        /// </summary>
        public void SetInitSeq3()
        {
            // Within this class it is called only by CallInitSeq3, which records in _isInitSeq3ed
            // that it was sent. A direct call does not set that flag, so a later CallInitSeq3
            // still sends it again while the flag is false.
            m_Interface.VisaWriteAsync("INIT:SEQ3");
        }

        /// <summary>
        /// 相位角度（uv）を設定するコードを作成する
        /// </summary>
        /// <param name="degree">角度（0.0～360.0）</param>
        public void SetConfPhasUv(decimal degree)
        {
            // Example: 90m sends "SYST:CONF:PHAS:UV 90". The angle is not range-checked here; any
            // rejection shows up in the error query that follows.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "SYST:CONF:PHAS:UV {0}",
                                          degree);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("SYST:CONF.PHAS:UV");
        }

        /// <summary>
        /// 相位角度（uw）を設定するコードを作成する
        /// </summary>
        /// <param name="degree">角度（0.0～360.0）</param>
        public void SetConfPhasUw(decimal degree)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "SYST:CONF:PHAS:UW {0}",
                                          degree);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("SYST:CONF.PHAS:UW");
        }

        /// <summary>
        /// DCオフセットを設定するコードを作成する
        /// </summary>
        /// <param name="voltage">DC電圧</param>
        public void SetVoltOffs(decimal voltage)
        {
            // Writes the DC offset for all phases at once. SetVoltDCU, SetVoltDCV and SetVoltDCW
            // send VOLT1:OFFS to VOLT3:OFFS for single phases instead.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT:OFFS {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT:OFFS");
        }

        /// <summary>
        /// 電圧を設定するコードを作成する
        /// </summary>
        /// <param name="voltage">電圧</param>
        public void SetVolt(decimal voltage)
        {
            // The unnumbered VOLT form sets every phase at once. The three-argument SetVolt
            // overload picks it when all phases share one value.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT");
        }

        /// <summary>
        /// U相の電圧を設定するコードを作成する
        /// </summary>
        /// <param name="voltage">電圧</param>
        public void SetVoltU(decimal voltage)
        {
            // Phase commands are numbered 1 to 3 for U, V and W, so 100.5m here sends "VOLT1
            // 100.5". Each per-phase setter runs its own error query.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT1 {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT (U)");
        }

        /// <summary>
        /// V相の電圧を設定するコードを作成する
        /// </summary>
        /// <param name="voltage">電圧</param>
        public void SetVoltV(decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT2 {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT (V)");
        }

        /// <summary>
        /// W相の電圧を設定するコードを作成する
        /// </summary>
        /// <param name="voltage">電圧</param>
        public void SetVoltW(decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT3 {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT (W)");
        }

        /// <summary>
        /// DC U相の電圧を設定するコードを作成する
        /// </summary>
        /// <param name="voltage">電圧</param>
        public void SetVoltDCU(decimal voltage)
        {
            // DC per-phase form: 12m sends "VOLT1:OFFS 12". No overload collapses these three into
            // one command.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT1:OFFS {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLTDC (U)");
        }

        /// <summary>
        /// DC V相の電圧を設定するコードを作成する
        /// </summary>
        /// <param name="voltage">電圧</param>
        public void SetVoltDCV(decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT2:OFFS {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLTDC (V)");
        }

        /// <summary>
        /// DC W相の電圧を設定するコードを作成する
        /// </summary>
        /// <param name="voltage">電圧</param>
        public void SetVoltDCW(decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT3:OFFS {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLTDC (W)");
        }

        /// <summary>
        /// 各相の電圧を設定するコードを作成する
        /// </summary>
        /// <param name="voltageU">U相の電圧</param>
        /// <param name="voltageV">V相の電圧</param>
        /// <param name="voltageW">W相の電圧</param>
        public void SetVolt(decimal voltageU,
                            decimal voltageV,
                            decimal voltageW)
        {
            // Equal values are collapsed into one VOLT command with one error query; otherwise
            // three numbered commands are sent. Example: (100, 100, 100) sends "VOLT 100", while
            // (100, 100, 101) sends VOLT1 100, VOLT2 100 and VOLT3 101. Decimal equality ignores
            // scale, so (100.0, 100, 100) collapses and sends "VOLT 100.0".
            if (voltageU == voltageV && voltageU == voltageW)
            {
                SetVolt(voltageU);
            }
            else
            {
                // Sent in U, V, W order. If one of them throws SystemErrorException, the later
                // phases are not sent and the earlier phases stay changed.
                SetVoltU(voltageU);
                SetVoltV(voltageV);
                SetVoltW(voltageW);
            }
        }

        /// <summary>
        /// リミットの設定
        /// </summary>
        /// <param name="voltage">AC電圧の上限リミット</param>
        public void SetVoltLimUpp(decimal voltage)
        {
            // The upper AC limit is sent as VOLT:LIM and the lower one as VOLT:LIM:LOW by
            // SetVoltLimLow. They are read back with IsVoltLimAcUppDir and IsVoltLimAcLowDir.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT:LIM {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT:LIM");
        }

        /// <summary>
        /// VOLT:LIM:LOW
        /// リミットの設定
        /// </summary>
        /// <param name="voltage">AC電圧の下限リミット</param>
        public void SetVoltLimLow(decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT:LIM:LOW {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT:LIM:LOW");
        }

        /// <summary>
        /// DC電圧の上限リミットの設定
        /// </summary>
        /// <param name="voltage">DC電圧の上限リミット</param>
        public void SetVoltOffsLimUpp(decimal voltage)
        {
            // DC limits use the VOLT:OFFS:LIM commands: the upper limit here, the lower one in
            // SetVoltOffsLimLow. They are read back by IsVoltLimDcUppDir and IsVoltLimDcLowDir.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT:OFFS:LIM {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT:OFFS:LIM");
        }

        /// <summary>
        /// DC電圧の下限リミットの設定
        /// </summary>
        /// <param name="voltage">DC電圧の下限リミット</param>
        public void SetVoltOffsLimLow(decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT:OFFS:LIM:LOW {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT:OFFS:LIM:LOW");
        }

        /// <summary>
        /// 周波数の上限リミットを設定するコードを作成する
        /// </summary>
        /// <param name="frequency">周波数</param>
        public void SetFreqLimUpp(decimal frequency)
        {
            // Upper frequency limit, for example 65m sends "FREQ:LIM 65". It is read back by
            // IsFreqLimUppDir; the lower limit is a separate command in SetFreqLimLow.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "FREQ:LIM {0}",
                                          frequency);

            m_Interface.VisaWriteAsync(outcom);
            RaiseSystemErrorIfExists("FREQ:LIM");
        }

        /// <summary>
        /// 周波数の下限リミットを設定するコードを作成する
        /// </summary>
        /// <param name="frequency">周波数</param>
        public void SetFreqLimLow(decimal frequency)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "FREQ:LIM:LOW {0}",
                                          frequency);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("FREQ:LIM:LOW");
        }

        /// <summary>
        /// 電流を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurr(decimal current)
        {
            // The unnumbered CURR form applies to every phase. The three-argument overload uses it
            // when all values match.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR");
        }

        /// <summary>
        /// U相の電流を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrU(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR1 {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR (U)");
        }

        /// <summary>
        /// V相の電流を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrV(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR2 {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR (V)");
        }

        /// <summary>
        /// W相の電流を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrW(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR3 {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR (W)");
        }

        /// <summary>
        /// 各相の電流を設定するコードを作成する
        /// </summary>
        /// <param name="currentU">U相の電流</param>
        /// <param name="currentV">V相の電流</param>
        /// <param name="currentW">W相の電流</param>
        public void SetCurr(decimal currentU,
                            decimal currentV,
                            decimal currentW)
        {
            // Same collapsing rule as SetVolt: (5, 5, 5) sends one "CURR 5". Any difference sends
            // CURR1, CURR2 and CURR3 in that order, each followed by its own error query.
            if (currentU == currentV && currentU == currentW)
            {
                SetCurr(currentU);
            }
            else
            {
                SetCurrU(currentU);
                SetCurrV(currentV);
                SetCurrW(currentW);
            }
        }

        /// <summary>
        /// DCの電流を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrOffs(decimal current)
        {
            // DC current for all phases. The per-phase forms CURR1:OFFS to CURR3:OFFS follow, and
            // no overload collapses them.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR:OFFS {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:OFFS");
        }

        /// <summary>
        /// U相のDCの電流を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrUOffs(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR1:OFFS {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR1:OFFS");
        }

        /// <summary>
        /// V相のDCの電流を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrVOffs(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR2:OFFS {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR2:OFFS");
        }

        /// <summary>
        /// W相のDCの電流を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrWOffs(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR3:OFFS {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR3:OFFS");
        }

        /// <summary>
        /// 電流保護上限を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrPeakUpp(decimal current)
        {
            // Upper peak current for all phases. The three-argument overload below falls back to
            // this form when all values are equal, and otherwise sends CURR1:PEAK to CURR3:PEAK.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR:PEAK {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:PEAK");
        }

        /// <summary>
        /// U相の電流保護上限を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrPeakUppU(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR1:PEAK {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:PEAK (U)");
        }

        /// <summary>
        /// V相の電流保護上限を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrPeakUppV(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR2:PEAK {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:PEAK (V)");
        }

        /// <summary>
        /// W相の電流保護上限を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrPeakUppW(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR3:PEAK {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:PEAK (W)");
        }

        /// <summary>
        /// 各相の電流保護上限を設定するコードを作成する
        /// </summary>
        /// <param name="currentU">U相の電流</param>
        /// <param name="currentV">V相の電流</param>
        /// <param name="currentW">W相の電流</param>
        public void SetCurrPeakUpp(decimal currentU,
                            decimal currentV,
                            decimal currentW)
        {
            // Example: (30, 30, 30) sends "CURR:PEAK 30". (30, 30, 25) sends three commands and
            // stops at the first one whose error query throws.
            if (currentU == currentV && currentU == currentW)
            {
                SetCurrPeakUpp(currentU);
            }
            else
            {
                SetCurrPeakUppU(currentU);
                SetCurrPeakUppV(currentV);
                SetCurrPeakUppW(currentW);
            }
        }

        /// <summary>
        /// 電流保護下限を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrPeakLow(decimal current)
        {
            // Lower peak current for all phases, for example -30m sends "CURR:PEAK:LOW -30". The
            // numbered forms follow for single phases.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR:PEAK:LOW {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:PEAK:LOW");
        }

        /// <summary>
        /// U相の電流保護下限を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrPeakLowU(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR1:PEAK:LOW {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:PEAK:LOW (U)");
        }

        /// <summary>
        /// V相の電流保護下限を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrPeakLowV(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR2:PEAK:LOW {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:PEAK:LOW (V)");
        }

        /// <summary>
        /// W相の電流保護下限を設定するコードを作成する
        /// </summary>
        /// <param name="current">電流</param>
        public void SetCurrPeakLowW(decimal current)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR3:PEAK:LOW {0}",
                                          current);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:PEAK:LOW (W)");
        }

        /// <summary>
        /// 各相の電流保護下限を設定するコードを作成する
        /// </summary>
        /// <param name="currentU">U相の電流</param>
        /// <param name="currentV">V相の電流</param>
        /// <param name="currentW">W相の電流</param>
        public void SetCurrPeakLow(decimal currentU,
                            decimal currentV,
                            decimal currentW)
        {
            // Same rule for the lower peak: equal values send one CURR:PEAK:LOW, different ones
            // send the numbered forms in U, V, W order.
            if (currentU == currentV && currentU == currentW)
            {
                SetCurrPeakLow(currentU);
            }
            else
            {
                SetCurrPeakLowU(currentU);
                SetCurrPeakLowV(currentV);
                SetCurrPeakLowW(currentW);
            }
        }

        /// <summary>
        /// 過電流トリップを設定する
        /// </summary>
        /// <param name="isTrip">true : トリップ はい
        /// false : トリップ いいえ</param>
        public void SetCurrProtStat(bool isTrip)
        {
            // The flag becomes the word ON or OFF, so true sends "CURR:PROT:STAT ON".
            String isTripstr = isTrip ? "ON" : "OFF";
            // No culture is passed because only the ON/OFF word is formatted, with no number whose
            // separator could vary.
            m_Interface.VisaWriteAsync(String.Format("CURR:PROT:STAT {0}", isTripstr));
            RaiseSystemErrorIfExists("CURR:PROT:STAT");
        }

        /// <summary>
        /// 過電流時間を設定するコードを作成する
        /// </summary>
        /// <param name="tripTime">過電流トリップ時間（0.1～999s）</param>
        public void SetCurrProtTripTime(decimal tripTime)
        {
            // Example: 0.5m sends "CURR:PROT:TRIP:TIME 0.5". The range given in the parameter note
            // is not enforced here.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR:PROT:TRIP:TIME {0}",
                                          tripTime);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:PROT:TRIP:TIME");
        }

        /// <summary>
        /// AC過電圧保護値設定
        /// </summary>
        /// <param name="voltage">過電圧保護値（上限値）（1～110%） 百分率</param>
        public void SetVoltProtLevUpp(decimal voltage)
        {
            // The value goes out as a bare number, for example 110m as "VOLT:PROT:LEV 110". No
            // unit is appended, unlike SetProgEdit, which appends HZ, V and S.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT:PROT:LEV {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT:PROT:LEV");
        }

        /// <summary>
        /// AC不足電圧保護値設定
        /// </summary>
        /// <param name="voltage">不足電圧保護値（下限値）（0～109.9%）百分率</param>
        public void SetVoltProtLevLow(decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT:PROT:LEV:LOW {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT:PROT:LEV:LOW");
        }

        /// <summary>
        /// DC過電圧保護値設定
        /// </summary>
        /// <param name="voltage">過電圧保護値（上限値）（14～140%）百分率</param>.
        public void SetVoltOffsProtLevUpp(decimal voltage)
        {
            // DC counterpart of the AC protection levels, using the VOLT:OFFS:PROT:LEV commands.
            // Like them, it appends no unit and does no range check.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT:OFFS:PROT:LEV {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT:OFFS:PROT:LEV");
        }

        /// <summary>
        /// DC不足電圧保護値設定
        /// </summary>
        /// <param name="voltage">不足電圧保護値（下限値）（0～139%）百分率</param>.
        public void SetVoltOffsProtLevLow(decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "VOLT:OFFS:PROT:LEV:LOW {0}",
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("VOLT:OFFS:PROT:LEV:LOW");
        }

        /// <summary>
        /// 瞬間大電流保護
        /// </summary>
        /// <param name="ocp2Time">瞬間大電流を流す時間（0.1～999s）</param>
        public void SetCurrProtOcp2Time(decimal ocp2Time)
        {
            // Example: 2m sends "CURR:PROT:OCP2:TIME 2", which IsCurrOcp2Time reads back.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "CURR:PROT:OCP2:TIME {0}",
                                          ocp2Time);

            m_Interface.VisaWriteAsync(outcom);

            RaiseSystemErrorIfExists("CURR:PROT:OCP2:TIME");
        }
        #endregion

        #region プロメラム設定
        /// <summary>
        /// プログラムステップの開始を指定するコードを作成する
        /// </summary>
        /// <param name="number">ステップ番号</param>
        public void SetProgStepStar(int number)
        {
            // From here on the program-setting methods only write; none of them queries SYST:ERR?.
            // A rejected value stays in the error queue until a later RaiseSystemErrorIfExists
            // call reports it, possibly from an unrelated method.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:STEP:STAR {0}",
                                          number);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// プログラムステップの終了を指定するコードを作成する
        /// </summary>
        /// <param name="number">ステップ番号</param>
        public void SetProgStepEnd(int number)
        {
            // 3 sends "PROG:STEP:END 3". The integer is formatted as is, with no check against the
            // start step.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:STEP:END {0}",
                                          number);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// ループ回数を設定するコードを作成する
        /// </summary>
        /// <param name="number">ループ回数</param>
        public void SetProgLoop(int number)
        {
            // Integer loop count formatted as is, so 10 sends "PROG:LOOP 10".
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:LOOP {0}",
                                          number);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// テスト実行パラメータを設定
        /// </summary>
        /// <param name="stepNumber">ステップ（番号）</param>
        /// <param name="freqRamp">周波数ランプのオン／オフ</param>
        /// <param name="freq">周波数</param>
        /// <param name="acvRamp">AC電圧ランプのオン／オフ</param>
        /// <param name="acv">AC電圧</param>
        /// <param name="dcvRamp">DC電圧ランプのオン／オフ</param>
        /// <param name="dcv">DC電圧</param>
        /// <param name="time">ステップ実行時間</param>
        /// <param name="bank">ステップで導入したバンクナンバー</param>
        /// <param name="statusOut">ステータス出力のオン／オフ</param>
        /// <param name="trigOut">トリガ出力のオン／オフ</param>
        /// <param name="trigIn">トリガ入力のオン／オフ</param>
        /// <param name="output">出力のオン／オフ</param>
        public void SetProgEdit(int stepNumber,
                                bool freqRamp,
                                decimal freq,
                                bool acvRamp,
                                decimal acv,
                                bool dcvRamp,
                                decimal dcv,
                                decimal time,
                                int bank,
                                bool statusOut,
                                bool trigOut,
                                bool trigIn,
                                bool output)
        {
            // Builds one comma-separated step with units appended to the numbers. Example: step 1;
            // frequency ramp off at 50; AC ramp on at 100; DC ramp off at 0; time 1.5; bank 0;
            // status, trigger out and trigger in off; output on. This gives "PROG:EDIT
            // 1,OFF,50HZ,ON,100V,OFF,0V,1.5S,0,OFF,OFF,OFF,ON".
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT {0},{1},{2}HZ,{3},{4}V,{5},{6}V,{7}S,{8},{9},{10},{11},{12}",
                                          stepNumber,
                                          freqRamp ? "ON" : "OFF", freq,
                                          acvRamp ? "ON" : "OFF", acv,
                                          dcvRamp ? "ON" : "OFF", dcv,
                                          time, bank,
                                          statusOut ? "ON" : "OFF",
                                          trigOut ? "ON" : "OFF",
                                          trigIn ? "ON" : "OFF",
                                          output ? "ON" : "OFF");

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// プログラム実行中の値を編集するコードを作成する
        /// </summary>
        /// <param name="stepNumber">ステップ番号</param>
        /// <param name="voltage">電圧</param>
        public void SetProgEditVolt(int stepNumber, decimal voltage)
        {
            // Overwrites the voltage of one step for all phases, so step 2 with 100.5m sends
            // "PROG:EDIT:VOLT 2,100.5".
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:VOLT {0},{1}",
                                          stepNumber,
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// プログラム実行中のU相の値を編集するコードを作成する
        /// </summary>
        /// <param name="stepNumber">ステップ番号</param>
        /// <param name="voltage">電圧</param>
        public void SetProgEditVoltU(int stepNumber, decimal voltage)
        {
            // Per-phase step voltage, numbered 1 to 3 for U, V and W like the direct VOLT1 to
            // VOLT3 setters.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:VOLT1 {0},{1}",
                                          stepNumber,
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// プログラム実行中のV相の値を編集するコードを作成する
        /// </summary>
        /// <param name="stepNumber">ステップ番号</param>
        /// <param name="voltage">電圧</param>
        public void SetProgEditVoltV(int stepNumber, decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:VOLT2 {0},{1}",
                                          stepNumber,
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// プログラム実行中のW相の値を編集するコードを作成する
        /// </summary>
        /// <param name="stepNumber">ステップ番号</param>
        /// <param name="voltage">電圧</param>
        public void SetProgEditVoltW(int stepNumber, decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:VOLT3 {0},{1}",
                                          stepNumber,
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// uv相位差力点して、出力することを設定する。
        /// </summary>
        /// <param name="stepNumber">現在のステップ番号。</param>
        /// <param name="uvphase">uv相位差あり、出力する指示は１で、相位差がありません。出力しない指示は０にあります。
        /// 設定したのuv相位差は、数値（0～360）の間にあります。</param>
        public void SetProgEditUvPhase(int stepNumber, decimal uvphase)
        {
            // The middle field is fixed at 1 and the angle follows it, so step 2 with 90m sends
            // "PROG:EDIT:PHAS:UV 2,1,90". The off form below sends 0 in that field instead.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:PHAS:UV {0},1,{1}",
                                          stepNumber,
                                          uvphase);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// uw相位差力点して、出力することを設定する。
        /// </summary>
        /// <param name="stepNumber">現在のステップ番号。</param>
        /// <param name="uwphase">uw相位差あり、出力する指示は１で、相位差がありません。出力しない指示は０にあります。
        /// 設定したのuw相位差は、数値（0～360）の間にあります。</param>
        public void SetProgEditUwPhase(int stepNumber, decimal uwphase)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:PHAS:UW {0},1,{1}",
                                          stepNumber,
                                          uwphase);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// UV相の位相差を指示する
        /// </summary>
        /// <param name="stepNumber"></param>
        /// <returns></returns>
        public void SetProgEditUvOffPhase(int stepNumber)
        {
            // Sends 0 in the middle field with the angle fixed at 120, the same angle
            // SetDefaultPhase uses for UV. So step 4 gives "PROG:EDIT:PHAS:UV 4,0,120".
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:PHAS:UV {0},0,{1}",
                                          stepNumber,
                                          120);

            m_Interface.VisaWriteAsync(outcom);
        }
        /// <summary>
        /// UW相の位相差を指示する
        /// </summary>
        /// <param name="stepNumber"></param>
        /// <returns></returns>
        public void SetProgEditUwOffPhase(int stepNumber)
        {
            // UW counterpart with the fixed angle 240, matching the angle SetDefaultPhase sends
            // for UW.
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:PHAS:UW {0},0,{1}",
                                          stepNumber,
                                          240);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// プログラム実行中のDC-U相の値を編集するコードを作成する
        /// </summary>
        /// <param name="stepNumber">ステップ番号</param>
        /// <param name="voltage">電圧</param>
        public void SetProgEditVoltDCU(int stepNumber, decimal voltage)
        {
            // DC per-phase step voltage: step 1 with 12m sends "PROG:EDIT:VOLT1:OFFS 1,12".
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:VOLT1:OFFS {0},{1}",
                                          stepNumber,
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// プログラム実行中のDC-V相の値を編集するコードを作成する
        /// </summary>
        /// <param name="stepNumber">ステップ番号</param>
        /// <param name="voltage">電圧</param>
        public void SetProgEditVoltDCV(int stepNumber, decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:VOLT2:OFFS {0},{1}",
                                          stepNumber,
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// プログラム実行中のDC-W相の値を編集するコードを作成する
        /// </summary>
        /// <param name="stepNumber">ステップ番号</param>
        /// <param name="voltage">電圧</param>
        public void SetProgEditVoltDCW(int stepNumber, decimal voltage)
        {
            String outcom = String.Format(CultureInfo.InvariantCulture,
                                          "PROG:EDIT:VOLT3:OFFS {0},{1}",
                                          stepNumber,
                                          voltage);

            m_Interface.VisaWriteAsync(outcom);
        }

        /// <summary>
        /// プログラム実行中の値を編集するコードを作成する
        /// </summary>
        /// <param name="stepNumber">ステップ番号</param>
        /// <param name="voltageU">U相の電圧</param>
        /// <param name="voltageV">V相の電圧</param>
        /// <param name="voltageW">W相の電圧</param>
        public void SetProgEditVolt(int stepNumber,
                                    decimal voltageU,
                                    decimal voltageV,
                                    decimal voltageW)
        {
            // Same collapse as SetVolt. Equal U, V and W values send one PROG:EDIT:VOLT for the
            // step; otherwise the three numbered forms are sent in U, V, W order.
            if (voltageU == voltageV && voltageU == voltageW)
            {
                SetProgEditVolt(stepNumber, voltageU);
            }
            else
            {
                SetProgEditVoltU(stepNumber, voltageU);
                SetProgEditVoltV(stepNumber, voltageV);
                SetProgEditVoltW(stepNumber, voltageW);
            }
        }

        /// <summary>
        /// プログラム実行中の値を編集するコードを作成する
        /// </summary>
        /// <param name="stepNumber">ステップ番号</param>
        /// <param name="voltageU">U相の電圧</param>
        /// <param name="voltageV">V相の電圧</param>
        /// <param name="voltageW">W相の電圧</param>
        public void SetProgEditDCVolt(int stepNumber,
                                    decimal voltageU,
                                    decimal voltageV,
                                    decimal voltageW)
        {
            // Unlike SetProgEditVolt, nothing is collapsed here: all three DC phase commands are
            // always sent, even when the values match.
            SetProgEditVoltDCU(stepNumber, voltageU);
            SetProgEditVoltDCV(stepNumber, voltageV);
            SetProgEditVoltDCW(stepNumber, voltageW);
        }

        /// <summary>
        /// プログラム実行ジャンプを設定する
        /// </summary>
        /// <param name="stepNumber">ステップ番号</param>
        /// <param name="jumpEnable">ジャンプ動作のオン／オフ</param>
        /// <param name="jumpStep">ジャンプ先のステップ番号</param>
        /// <param name="jumpCount">ジャンプ回数</param>
        public void SetProgEditJump(int stepNumber,
                                    bool jumpEnable,
                                    int jumpStep,
                                    int jumpCount)
        {

            // Both branches send the same four fields, and only the last one differs. Enabled
            // example: step 3 jumping to step 1 five times sends "PROG:EDIT:JUMP 3,ON,1,5".
            if (jumpEnable)
            {
                String outcom = String.Format(CultureInfo.InvariantCulture,
                                              "PROG:EDIT:JUMP {0},{1},{2},{3}",
                                              stepNumber,
                                              jumpEnable ? "ON" : "OFF", jumpStep,
                                              jumpCount);

                m_Interface.VisaWriteAsync(outcom);
            }
            else
            {
                // When disabled, the caller's jumpCount is ignored while jumpStep is still passed
                // through. So (3, false, 1, 5) sends "PROG:EDIT:JUMP 3,OFF,1,1".
                String outcom = String.Format(CultureInfo.InvariantCulture,
                                              "PROG:EDIT:JUMP {0},{1},{2},{3}",
                                              stepNumber,
                                              jumpEnable ? "ON" : "OFF", jumpStep,
                                              1);  //   ジャンプを実行したくない場合、ループの回数を 1 に設定お願いします。

                m_Interface.VisaWriteAsync(outcom);
            }
        }
        #endregion

        #region 内部設定

        /// <summary>
        /// 任意波データをバンクに登録する。
        /// </summary>
        /// <param name="arbitraryBlockData">波形データ配位</param>
        public bool SetWaveEditUserData(int waveno, int bank, bool isNormal, int[] arbitraryBlockData)
        {
            // Format: WAVE<no>:GEN:USER:DATA <BankNo>,#<N><K><Data1><Data2><Data3>,<T>, 含まれている区切り文字を反映しなければならない
            // * <no>     = 波形ナンバー、1または2
            // * <arbitraryBlockData>  = データ点数、1Kまたは2K
            // * <Data>　= 波形データ、
            //   ノーマルのフォーマット = 14bits、ビットバスは0～13、波形データ位置=  bit0 ～ 13
            //   スワップフォーマット = 14bits、ビットバスは 2～15、波形データ位置=  bit2 ～ 15
            // * <N>	= configurations field 1 のデータ数
            // * <K>	= 波形データ数

            // Msg は、要求提出のバイト配位を送信する
            int waveDataLen = 2 * arbitraryBlockData.Length; // 1波形データ = 2 バイト
            // Header digit count for the block length, e.g. 1024 points give 2048 bytes, so the
            // count is 4; an empty array gives 0 bytes and a count of 1.
            int waveDataLenLen = waveDataLen.ToString(CultureInfo.InvariantCulture).Length; // 波形データ長さの長さ

            // Header of an IEEE 488.2 definite-length block: '#', then the number of digits in the
            // byte count, then the byte count. Example: wave 1, bank 3 and 1024 points give
            // "WAVE1:GEN:USER:DATA 3,#42048", followed by 2048 raw data bytes; no terminator is
            // added here.
            string msg = string.Format(
                CultureInfo.InvariantCulture,
                "WAVE{0}:GEN:USER:DATA {1},#{2}{3}",
                /*0*/waveno,
                /*1*/bank,
                /*2*/waveDataLenLen,
                /*3*/waveDataLen);


            // The header holds only ASCII letters, digits and punctuation, so ASCII encoding gives
            // one byte per character. bytesSend.Length is then exactly the offset where the data
            // begins.
            byte[] bytesSend = System.Text.Encoding.ASCII.GetBytes(msg); // 送信する文字列のバイト配位


            // Buffer は送信する配位となり、処理のネゴシエーション文字列 と 実際波形データを持つ
            byte[] bufferSend = new byte[bytesSend.Length + waveDataLen];
            // bufferSend holds the header at the front and exactly two bytes per point after it,
            // so the data for point i starts at bytesSend.Length + 2i.
            bytesSend.CopyTo(bufferSend, 0);

            // Chooses which bits go into the first byte of each pair. Normal order takes mask
            // 0x3F00 shifted right by 8, giving bits 8–13. Swapped order takes mask 0x00FF
            // unshifted, giving bits 0–7.
            uint fieldMask = (uint)(isNormal ? 0x3F00 : 0x00FF);
            int fieldShift = isNormal ? 8 : 0;

            // The second byte takes the remaining bits of the 14-bit field. 0x3FFF minus the first
            // mask gives 0x00FF for normal and 0x3F00 for swapped, with the opposite shift of 0 or
            // 8. Example: point 0x1234 is sent as 0x12, 0x34 in normal order and as 0x34, 0x12
            // swapped.
            uint fieldMaskInv = 0x3FFF - fieldMask;
            int fieldShiftInv = 8 - fieldShift;

            for (int i = 0; i < arbitraryBlockData.Length; i++)
            {
                // The int is reinterpreted as uint. Both masks together cover only bits 0–13, so
                // higher bits, including the sign bits of a negative value, are dropped: 0x7FFF
                // goes out as 0x3F, 0xFF.
                uint oneDataPoint = (uint)arbitraryBlockData[i];

                bufferSend[bytesSend.Length + i * 2] = (byte)((oneDataPoint & fieldMask) >> fieldShift);
                bufferSend[bytesSend.Length + i * 2 + 1] = (byte)((oneDataPoint & fieldMaskInv) >> fieldShiftInv);
            }

            // True only when VisaWriteAsync's int equals the full buffer length, so -1 or a
            // shorter count gives false. No error query follows the block.
            return m_Interface.VisaWriteAsync(bufferSend) == bufferSend.Length;
        }
        #endregion
        /// <summary>
        /// 任意波データをバンクに登録する。
        /// </summary>
        /// <param name="waveno">波形データがロングナンバー</param>
        /// <param name="bank">波形データ</param>
        /// <param name="isNormal">現在、ノーマルフォーマットならtrueです。</param>
        /// <param name="arbitraryBlockData">任意波形データの列挙</param>
        public void SetWaveEditUserData(int waveno, int bank, bool isNormal, IEnumerable<int> arbitraryBlockData)
        {
            // Materializes the sequence and hands it to the array overload with the caller's byte
            // order. That overload's bool result is discarded, so a short write is not reported
            // here.
            SetWaveEditUserData(waveno, bank, isNormal, arbitraryBlockData.ToArray());
        }

        /// <summary>
        /// 任意波データをバンクに登録する。
        /// </summary>
        /// <param name="waveno">ステップ（番号）</param>
        /// <param name="bank">電圧</param>
        /// <param name="arbitraryBlockData">任意波形データの配位</param>
        public void SetWaveEditUserData(int waveno, int bank, int[] arbitraryBlockData)
        {
            // Asks the device for its byte order with FORM:BORD?, which also runs an error query
            // and may throw. Only the exact reply "SWAP" selects the swapped layout; any other
            // reply, null included, selects normal order.
            var form = this.QueryWaveEditUserDataFormBord();
            this.SetWaveEditUserData(waveno, bank, form != "SWAP", arbitraryBlockData);
        }

        /// <summary>
        /// 任意波データをバンクに登録する。
        /// </summary>
        /// <param name="bank">電圧</param>
        /// <param name="arbitraryBlockData">任意波形データの配位</param>
        public void SetWaveEditUserData(int bank, IEnumerable<int> arbitraryBlockData)
        {
            // Wave number 0, as for single-phase wiring; the byte order is asked of the device.
            this.SetWaveEditUserData(0, bank, arbitraryBlockData.ToArray());
        }

#region クエリー
        /// <summary>
        /// Plain query that returns VisaWriteSync's reply text with no error check, so a device
        /// error stays queued for a later check.
        /// </summary>
        string Query(string message)
        {
            return m_Interface.VisaWriteSync(message);
        }

        /// <summary>
        /// Uses the command text itself as the position label for the error check.
        /// </summary>
        string QueryWithCheckError(string message)
        {
            return QueryWithCheckError(message,message);
        }

        string QueryWithCheckError(string message,string position)
        {
            // The reply is read before the error query. If that check throws, the reply is not
            // returned. With a simulated interface the reply comes back unchecked.
            var result= Query(message);

            RaiseSystemErrorIfExists(position);
            return result;
        }

        // 追加 2017.05.31
        // 
        // 過電圧、不足電圧エラーチェック方法の改修のため追加
        public string QueryFetcVoltAc()
        {
            // These FETC helpers send the queries GetAcVoltageFreq uses, or related ones. They
            // return the raw comma-separated reply without splitting, trimming or error checking,
            // and pass a null reply through unchanged.
            return Query("FETC:VOLT:AC?");
        }
        public string QueryFetcVoltDc()
        {
            return Query("FETC:VOLT?");
        }

        public string QueryFetcCurrAc()
        {
            return Query("FETC:CURR:AC?");
        }
        public string QueryFetcCurrDc()
        {
            return Query("FETC:CURR?");
        }
        public string QueryFetcPowAc()
        {
            return Query("FETC:POW:AC?");
        }
        public string QueryFetcPowDc()
        {
            return Query("FETC:POW?");
        }
        public string QueryFetcPowAcApp()
        {
            // The apparent, reactive and power-factor readings have no counterpart in
            // GetAcVoltageFreq and are available only through these helpers.
            return Query("FETC:POW:AC:APP?");
        }
        public string QueryFetcPowAcReac()
        {
            return Query("FETC:POW:AC:REAC?");
        }
        public string QueryFetcPowAcPfac()
        {
            return Query("FETC:POW:AC:PFAC?");
        }
        public string QueryFetcCurrCres()
        {
            return Query("FETC:CURR:CRES?");
        }



        // GetAcVoltageFreq にて、３相であるかを判定するために、
        // 取得メソッドを追加
        public string QueryFetcTotalPower()
        {
            // Same query that GetAcVoltageFreq sends for "3P" wiring. Here the reply is returned
            // unsplit, so the caller must pick the first field itself.
            return Query("FETC:POW:AC:TOT?");
        }

        // 追加 2018.12.26
        // 
        // GetAcVoltageFreq内判定を汎用化するための追加
        public string QueryFetcFreq()
        {
            // Returns the frequency reply whole, as GetAcVoltageFreq stores it in data[3] in its
            // AC branch.
            return Query("FETC:FREQ?");
        }


        /// <summary>
        /// 出力有無状態を照会するメッセージを発生する。
        /// </summary>
        /// <returns></returns>
        public string QueryOutpStat()
        {
            // Unlike IsOutPut, this reads OUTP? through Query and then runs the error query. It
            // returns a string and throws on a queued device error instead of returning an int.
            return QueryWithCheckError("OUTP?");
        }

        /// <summary>
        /// 結線方式を照会するメッセージを発生する。
        /// </summary>
        /// <returns></returns>
        public string QuerySystConfWirMeth()
        {
            // Wiring-method query followed by an error check. The NoError variant below sends the
            // same command without one, so a queued error is neither reported nor read from the
            // queue there.
            return QueryWithCheckError("SYST:CONF:WIR:METH?");
        }

        /// <summary>
        /// 結線方式を照会するメッセージを発生する。
        /// </summary>
        /// <returns></returns>
        public string QuerySystConfWirMethNoError()
        {
            return Query("SYST:CONF:WIR:METH?");
        }

        /// <summary>
        /// 導入したサンプルテストの実行状態を照会するメッセージを発生する。
        /// </summary>
        /// <returns></returns>
        public string QueryProgExec()
        {
            // Program execution state, read without an error check, so it does not consume
            // error-queue entries.
            return Query("PROG:EXEC?");
        }

        /// <summary>
        /// ボード形式を照会するメッセージを発生する。
        /// </summary>
        /// <returns></returns>
        public string QueryWaveEditUserDataFormBord()
        {
            // The three-argument SetWaveEditUserData also uses this to choose its byte order.
            // Because it runs the error query, an earlier queued error throws from here.
            return QueryWithCheckError("FORM:BORD?");
        }

        /// <summary>
        /// 出力モード方式を照会するメッセージを発生する。
        /// </summary>
        /// <returns></returns>
        public string QueryOutpCoup()
        {
            // Same command as IsMode, but sent through Query with an error check, and the reply is
            // returned instead of an int.
            return QueryWithCheckError("OUTP:COUP?");
        }

        /// <summary>
        /// 動作ステータス
        /// </summary>
        /// <returns></returns>
        public string QueryStatOper()
        {
            // STAT:OPER? is the event form. QueryStatOperCond below reads the condition form,
            // which is the one GetFetchStatus parses.
            return Query("STAT:OPER?");
        }

        /// <summary>
        /// 動作状態レジストリ
        /// </summary>
        /// <returns></returns>
        public string QueryStatOperCond()
        {
            // GetFetchStatus parses this reply as an integer and casts it to
            // StatusOperationRegister.
            return Query("STAT:OPER:COND?");
        }

        /// <summary>
        /// 問題ステータス状態
        /// </summary>
        /// <returns></returns>
        public string QueryStatQues()
        {
            // Condition reply of the questionable register; once parsed, its integer bits can be
            // cast to StatusQuestionableRegister.
            return Query("STAT:QUES:COND?");
        }
        #endregion


        #region フェッチステータス管理
        /// <summary>
        /// Shared by EnterFetchStatus, GetFetchStatus, CallInitSeq3 and ExitFetchStatus. True means
        /// INIT:SEQ3 has been sent and is not due again; false means the next CallInitSeq3 sends
        /// it. The field is per instance and has no locking, so fetch loops on one instance share
        /// it.
        /// </summary>
        bool _isInitSeq3ed = false;

        /// <summary>
        ///     フェッチステータスの管理を開始する
        /// </summary>
        public void EnterFetchStatus()
        {
            // Clearing the flag makes the first CallInitSeq3 after entering send INIT:SEQ3,
            // whatever state an earlier session left behind.
            _isInitSeq3ed = false;
        }

        /// <summary>
        ///     測定中でない場合、ステータスをチェックし、
        ///     フェッチに呼応させて INIT:SEQ3 を自動発行する
        /// </summary>
        /// <returns> 0: 測定中（または応答を解釈できない）
        ///  1: 測定中ではない
        /// -1: 取得失敗</returns>
        public int GetFetchStatus()
        {
            //フェッチ命令を受けたことを PCR に通知する
            CallInitSeq3();

            // 停止し、Meas 計測中状態以外を取得する
            System.Threading.Thread.Sleep(50);

            // Read after the possible INIT:SEQ3 and a 50 ms pause, then interpreted below. No
            // error query is made.
            string strStat = this.QueryStatOperCond();
            // 取得できなかったら、フェッチしても無駄です
            if(strStat == null)
            {
                // A null status leaves the flag true, as CallInitSeq3 set it, so a retry does not
                // send INIT:SEQ3 again.
                return-1;
            }

            int stat;
            // PCR の応答が情況から外れる場合がある。今は無視て、測定中と解釈する
            if (!int.TryParse(strStat, out stat))
            {
                // Here too the flag stays true, so the next call does not send INIT:SEQ3 again.
                return 0;
            }

            // Example: a reply of "16" has the Meas bit (0x0010) set, so the flag stays true and 0
            // is returned. "0" or "256" clears the flag and returns 1, and the next call sends
            // INIT:SEQ3 again.
            StatusOperationRegister operStatus = (StatusOperationRegister)stat;
            _isInitSeq3ed = (operStatus & StatusOperationRegister.Meas) == StatusOperationRegister.Meas;

            if (!_isInitSeq3ed)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        ///     フェッチ命令を発行する、ただし、発行したかを記憶しているため、
        ///     発行が冗長ではありません。それで、フェッチを命令する前にこのメソッドを呼びます。
        /// </summary>
        public void CallInitSeq3()
        {
            // Sends INIT:SEQ3 only while the flag is false and then raises it. Within this class
            // only GetFetchStatus (on a status without Meas), EnterFetchStatus and ExitFetchStatus
            // lower the flag again.
            if (!this._isInitSeq3ed)
            {
                this.SetInitSeq3();
                _isInitSeq3ed = true;
            } // else: call INIT:SEQ3 once between two fetches
        }

        /// <summary>
        ///     フェッチステータスの管理を終了する
        /// </summary>
        public void ExitFetchStatus()
        {
            // Lowers the flag so that any CallInitSeq3 after this, including one in a new session,
            // sends INIT:SEQ3 again.
            _isInitSeq3ed = false;
        }
        #endregion
        #endregion
    }
}
