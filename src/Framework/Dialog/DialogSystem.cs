using UnityEngine;
using UnityEngine.UI;
using Galletor.Hunter.Framework.Common;
using Galletor.Hunter.Util;

namespace Galletor.Hunter.Framework.Dialog
{
    public class DialogSystem : Singleton<DialogSystem>
    {
        /// <summary> Shows the text in a confirm dialog; its OK button closes it. </summary>
        public void ShowConfirmDialog(string text)
        {
            var dialog = DisplayUtils.CreateUiToParent("GUI/Dialog/ConfirmDialog", null);
            dialog.transform.FindChild("Text").GetComponent<Text>().text = text;
            dialog.transform.FindChild("OkBtn").GetComponent<Button>().onClick.AddListener(() => GameObject.Destroy(dialog));
        }
    }
}
