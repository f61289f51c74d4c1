// Part of the stand-in of the Unity engine: an orthographic camera.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		/// <summary>
		/// Unity lets aspect be set and takes it from the camera's viewport; here it always follows
		/// the whole screen.
		/// </summary>
		public float aspect { get { return Screen.width / (float)Screen.height; } }
		public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);

		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineHost.objects)
				{
					if (go.destroyed || go.tag != "MainCamera" || !go.activeInHierarchy) continue;
					foreach (Component c in go.components)
						if (c is Camera cam && !cam.destroyed && cam.enabled) return cam;
				}
				return null;
			}
		}

		/// <summary>
		/// Unlike Unity, this uses only the camera's position and ignores its rotation and
		/// projection mode.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 cameraPosition = transform.position;
			float w = Screen.width, h = Screen.height;
			float x = (p.x - cameraPosition.x) / (orthographicSize * aspect) * w / 2f + w / 2f;
			float y = (p.y - cameraPosition.y) / orthographicSize * h / 2f + h / 2f;
			return new Vector3(x, y, p.z - cameraPosition.z);
		}
	}
}
