// Part of the stand-in of the Unity engine: a background HTTP GET.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		volatile bool done;
		string failure;
		byte[] body;
		Texture2D tex;

		public WWW(string url)
		{
			Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
					{
						body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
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
			});
		}

		public bool isDone { get { return done; } }
		public string error { get { return done ? failure : null; } }
		public string text { get { return done && body != null ? Encoding.UTF8.GetString(body) : ""; } }

		public Texture2D texture
		{
			get
			{
				if (!done || body == null) return null;
				return tex ?? (tex = new Texture2D());
			}
		}
	}
}
