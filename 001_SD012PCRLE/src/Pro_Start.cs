/*
 * Declares internal delegate types: two message-box callbacks that take text and a MessageBoxIcon
 * and return a bool, and void callbacks taking an int, string, bool or nothing.
 */
using System.Windows.Forms;
using Common;

/// <summary>
/// CallMsgBox2 has the same signature, but C# treats them as distinct delegate types, so an
/// instance of one cannot be assigned to the other without wrapping.
/// </summary>
internal delegate bool CallMsgBox(string msg, MessageBoxIcon icon);

internal delegate bool CallMsgBox2(string msg, MessageBoxIcon icon);

internal delegate void DataGridRowEdit(int value);

internal delegate void DelTestStart(bool cntrl);

internal delegate void MeasureValue(string value);

internal delegate void MesureStart(string text);

internal delegate void ResetOutPutBtn();

internal delegate void RunProgres(int value);

internal delegate void SetMainMesureError(string text);

internal delegate void SetMesureError(string text);

internal delegate void SetMesureValue(string text);

internal delegate void SetOutputState(bool on);

internal delegate void SetTestCell(int Step);

internal delegate void TransferControl(bool istrn);

internal delegate void TransferProgres(int value);

internal delegate void UpdateView();
