using System;
using UnityEngine;

namespace Galletor.Hunter.Framework.Common
{
    public class BasicView : MonoBehaviour
    {
        /// <summary> Set by the view's controller: told on each Show, and when the view is destroyed. </summary>
        internal Action Shown, Destroyed;

        public Transform CachedTransform
        {
            get { return transform; }
        }

        public void Show()
        {
            gameObject.SetActive(true);
            Shown();
        }

        protected void OnDestroy()
        {
            Destroyed();
        }
    }
}
