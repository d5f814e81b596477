namespace NativeDialogModes{
//modes of displaying native share dialog
public enum eModes{
	/// <summary>
	/// Value 0 is the default when no mode is set.
	/// </summary>
	WEBVIEW_DIALOG_MODE,
	FAST_APP_SWITCH_SHARE_DIALOG
}

}
