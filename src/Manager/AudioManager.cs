/*
 * Plays the error sound on one shared AudioSource made on first use; each call reloads the clip
 * and plays it again.
 */
using UnityEngine;
using Galletor.Hunter.Framework.Common;

namespace Galletor.Hunter.Manager
{
    public class AudioManager : Singleton<AudioManager>
    {
        private readonly AudioSource _source = new GameObject("AudioManager").AddComponent<AudioSource>();

        public void PlayError()
        {
            _source.clip = Resources.Load<AudioClip>("Sound/error");
            _source.Play();
        }
    }
}
