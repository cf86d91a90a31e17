using UnityEngine;

/// <summary>
/// NativeDialogModes
/// 
/// Set the app's native dialog mode (WebView or Skip/Fast App Switch) push the list of modes to the native app.
/// </summary>
namespace NativeDialogModes
{
    /// <summary>
    /// Values follow declaration order: WEBVIEW_DIALOG_MODE is 0, FAST_APP_SWITCH_SHARE_DIALOG is
    /// 1.
    /// </summary>
    public enum eModes
    {
        WEBVIEW_DIALOG_MODE,
        FAST_APP_SWITCH_SHARE_DIALOG
    };
}
