using System;
using System.Collections;
using LitJson;
using UnityEngine;
using Galletor.Hunter.Framework.Dialog;

namespace Galletor.Hunter.Framework.Net
{
    public class HTTP : MonoBehaviour
    {
        public static string ServerUrl; // set by the host

        private static HTTP mRunner;

        /// <summary>
        /// Sends the act, as a POST when a form is given, and calls back with the answer's "data". A failed
        /// request shows its error and calls nothing back.
        /// </summary>
        public static void JsonAct(string act, WWWForm form, Action<JsonResult> callback)
        {
            if (!mRunner)
                mRunner = new GameObject("HTTP").AddComponent<HTTP>();
            mRunner.StartCoroutine(Send(ServerUrl + act, form, callback));
        }

        private static IEnumerator Send(string url, WWWForm form, Action<JsonResult> callback)
        {
            var www = form == null ? new WWW(url) : new WWW(url, form);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                DialogSystem.Instance.ShowConfirmDialog(www.error);
                yield break;
            }
            callback(new JsonResult { data = JsonMapper.ToObject(www.text)["data"] });
        }
    }

    public class JsonResult
    {
        public JsonData data;
    }
}
