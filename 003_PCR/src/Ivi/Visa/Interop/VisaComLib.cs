/*
 * Declares COM interop types for a serial VISA session: an interface exposing line settings as
 * properties, and enums whose values pass through those properties. The TypeIdentifier attributes
 * bind each type to a type library GUID, so the runtime matches embedded copies of these types by
 * that identity rather than by assembly.
 */
using System;
using System.Runtime.InteropServices;

namespace Ivi.Visa.Interop
{
	[TypeIdentifier("db8cbf00-d6d3-11d4-aa51-00a024ee30bd", "Ivi.Visa.Interop.AccessMode")]
	public enum AccessMode
	{
		EXCLUSIVE_LOCK = 1,
		LOAD_CONFIG = 4,
		NO_LOCK = 0,
		SHARED_LOCK = 2
	}

	/// <summary>
	/// Because this is an IUnknown-based ComImport interface, calls go by vtable slot, so property
	/// order here must not change.
	/// </summary>
	[ComImport, Guid("DB8CBF0C-D6D3-11D4-AA51-00A024EE30BD"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISerial : IVisaSession
	{
		int BaudRate
		{
			get;
			// Marks the setter's value as marshaled into the call only.
			[param: In]
			set;
		}

		short DataBits
		{
			get;
			[param: In]
			set;
		}

		SerialEndConst EndIn
		{
			get;
			[param: In]
			set;
		}

		SerialEndConst EndOut
		{
			get;
			[param: In]
			set;
		}

		SerialFlowControl FlowControl
		{
			get;
			[param: In]
			set;
		}

		SerialParity Parity
		{
			get;
			[param: In]
			set;
		}

		SerialStopBits StopBits
		{
			get;
			[param: In]
			set;
		}
	}

	[TypeIdentifier("db8cbf00-d6d3-11d4-aa51-00a024ee30bd", "Ivi.Visa.Interop.SerialEndConst")]
	public enum SerialEndConst
	{
		ASRL_END_BREAK = 3,
		ASRL_END_LAST_BIT = 1,
		ASRL_END_NONE = 0,
		ASRL_END_TERMCHAR = 2
	}

	[TypeIdentifier("db8cbf00-d6d3-11d4-aa51-00a024ee30bd", "Ivi.Visa.Interop.SerialFlowControl")]
	public enum SerialFlowControl
	{
		ASRL_FLOW_DTR_DSR = 4,
		ASRL_FLOW_DTR_DSR_AND_XON_XOFF = 5,
		ASRL_FLOW_NONE = 0,
		ASRL_FLOW_RTS_CTS = 2,
		ASRL_FLOW_RTS_CTS_AND_XON_XOFF = 3,
		ASRL_FLOW_XON_XOFF = 1
	}

	[TypeIdentifier("db8cbf00-d6d3-11d4-aa51-00a024ee30bd", "Ivi.Visa.Interop.SerialParity")]
	public enum SerialParity
	{
		ASRL_PAR_EVEN = 2,
		ASRL_PAR_MARK = 3,
		ASRL_PAR_NONE = 0,
		ASRL_PAR_ODD = 1,
		ASRL_PAR_SPACE = 4
	}

	[TypeIdentifier("db8cbf00-d6d3-11d4-aa51-00a024ee30bd", "Ivi.Visa.Interop.SerialStopBits")]
	public enum SerialStopBits
	{
		/// <summary>
		/// Each value is ten times the stop-bit count its name gives: 10 for one, 15 for one and a
		/// half, and 20 for two.
		/// </summary>
		ASRL_STOP_ONE = 10,
		ASRL_STOP_ONE5 = 15,
		ASRL_STOP_TWO = 20
	}
}
