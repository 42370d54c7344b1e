/*
 * Loads the zh_CN text table once, when Instance is first used, and looks each text up by section,
 * then key.
 */
using LitJson;
using UnityEngine;
using Galletor.Hunter.Framework.Common;

namespace Galletor.Hunter.Framework.Language
{
    public class LanguageSystem : Singleton<LanguageSystem>
    {
        private readonly JsonData _texts = JsonMapper.ToObject(Resources.Load<TextAsset>("Language/zh_CN").text);

        public string getText(string section, string key)
        {
            return (string)_texts[section][key];
        }
    }
}
