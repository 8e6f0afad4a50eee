using System;

namespace CCCommonInterfaces
{
	/// <summary>
	/// Button set (low nibble) and icon (0x30) of a message box. The parts spell the same
	/// choice in several ways; names for one choice share one value.
	/// </summary>
	[Flags]
	public enum enumMSGFLAGS
	{
		MB_OK = 0,
		MSG_OK = MB_OK,
		MSGBTN_OK = MB_OK,
		OKCancel = 1,
		ABORT_RETRY_IGNORE = 2,
		MB_YESNO = 4,
		YESNO = MB_YESNO,
		RetryCancelIgnore = 6,
		WARNING = 0x30,
		WARN_ICON = WARNING
	}

	/// <summary>
	/// Which button of the set is the default: the first, second or third.
	/// </summary>
	public enum enumMSGDEFAULTBTN
	{
		MBDEF_OK = 0,
		MSGDEFAULT_OK = MBDEF_OK,
		MSG_DEFAULT_BTN1 = MBDEF_OK,
		DEF_BTN1 = MBDEF_OK,
		MB_BUTTON1 = MBDEF_OK,
		OK = MBDEF_OK,
		BUTTON2 = 1,
		MSG_BTN2 = BUTTON2,
		DEFAULT_2ND_BUTTON = BUTTON2,
		Cancel = BUTTON2
	}

	public enum enumMSGICON
	{
		MBICON_NONE = 0,
		MSGICON_NONE = MBICON_NONE,
		MSGICON_INFO = 1,
		MSG_ICON_INFORMATION = MSGICON_INFO,
		MSGICON_WARN = 2,
		MSGICON_WARNING = MSGICON_WARN,
		MSGICON_EXCLA = MSGICON_WARN,
		MSGICON_ERROR = 3,
		MB_ICONERROR = MSGICON_ERROR,
		Error = MSGICON_ERROR
	}

	/// <summary>
	/// The button a message box was closed with.
	/// </summary>
	public enum enumMSGResults
	{
		OK = 1,
		Cancel = 2,
		MBRES_CANCEL = Cancel,
		IDABORT = 3,
		Retry = 4,
		Ignore = 5,
		Yes = 6,
		No = 7,
		NO = No,
		MSG_ID_NO = No
	}

	/// <summary>
	/// What the user did on a GUI step's page.
	/// </summary>
	public enum enumGUIEvent
	{
		GUIEVENT_NONE = 0,
		GUIEVENT_NEXT,
		GUIEVENT_BACK,
		GUIEVENT_CANCEL
	}
}
