// Stand-in for the Unity engine: UnityEngine.WWW and WWWForm. The request is made at once, in the constructor.
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
    public class WWW
    {
        private static readonly HttpClient Client = new HttpClient();

        public string text, error;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            var request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (form != null)
                request.Content = new FormUrlEncodedContent(form.Fields);
            var response = Client.Send(request);
            text = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
                error = (int)response.StatusCode + " " + response.ReasonPhrase;
        }
    }

    public class WWWForm
    {
        internal readonly Dictionary<string, string> Fields = new Dictionary<string, string>();

        public void AddField(string fieldName, int i)
        {
            // A repeated field name overwrites the earlier value here, whereas Unity's WWWForm
            // sends both.
            Fields[fieldName] = i.ToString();
        }
    }
}
