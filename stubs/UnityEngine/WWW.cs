// Part of the stand-in of the Unity engine: a background HTTP GET.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace UnityEngine
{
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		volatile bool done;
		string failure;
		byte[] body;
		Texture2D tex;

		// Each download has its own thread, as the engine's do: a name lookup that hangs holds up no other work.
		public WWW(string url)
		{
			new Thread(() =>
			{
				try
				{
					using (HttpResponseMessage response = client.Send(new HttpRequestMessage(HttpMethod.Get, url)))
					using (MemoryStream content = new MemoryStream())
					{
						response.Content.ReadAsStream().CopyTo(content);
						body = content.ToArray();
						if (!response.IsSuccessStatusCode)
							failure = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					failure = e.Message;
				}
				finally
				{
					done = true;
				}
			}) { IsBackground = true }.Start();
		}

		public bool isDone { get { return done; } }
		public string error { get { return done ? failure : null; } }
		public string text { get { return done && body != null ? Encoding.UTF8.GetString(body) : ""; } }

		public Texture2D texture
		{
			get
			{
				if (!done || body == null) return null;
				// The downloaded bytes never reach this texture; Unity decodes them into it.
				return tex ?? (tex = new Texture2D());
			}
		}
	}
}
