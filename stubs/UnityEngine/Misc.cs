// Stand-in for the Unity engine: coroutine waits, web requests, animation, particles, audio and inspector attributes.
using System;
using System.Collections;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal WWW www;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Fetches http(s) and file:// addresses for real, in the background.</summary>
	public class WWW : IDisposable
	{
		readonly HttpClient client = new HttpClient();
		readonly Task<byte[]> fetch;

		public WWW(string url)
		{
			fetch = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(new Uri(url).LocalPath)) : client.GetByteArrayAsync(url);
		}

		public void Dispose() { client.Dispose(); }

		public bool isDone { get { return fetch.IsCompleted; } }
		public string error { get { return fetch.IsFaulted ? fetch.Exception.InnerException.Message : null; } }
		public byte[] bytes { get { return fetch.IsCompletedSuccessfully ? fetch.Result : new byte[0]; } }
		public Texture2D texture { get { return new Texture2D { data = bytes }; } }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// Play only sets isPlaying; no clip runs and isPlaying stays true until Stop, unlike
		/// Unity.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour { }

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
