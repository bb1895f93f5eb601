// Stand-in for Unity's rendering, audio and animation parts. Nothing is drawn or heard: audio
// keeps its settings and whether it plays, animation the clip last played, GUI draws nothing.
namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Font : Object { }
	public class Sprite : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public enum RenderTextureFormat { ARGB32 }
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { }
		/// <summary>
		/// Reports success without allocating anything; Unity's Create makes the texture on the
		/// graphics device.
		/// </summary>
		public bool Create() { return true; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1, pitch = 1;
		public bool isPlaying;
		bool paused;
		public void Play() { isPlaying = true; paused = false; }
		public void Pause() { paused = paused || isPlaying; isPlaying = false; }
		public void UnPause() { isPlaying = isPlaying || paused; paused = false; }
	}

	public class Animator : Behaviour
	{
		public string lastPlayed = "";
		public void Play(string stateName) { lastPlayed = stateName; }
	}

	public class Animation : Behaviour
	{
		public string lastPlayed = "";
		/// <summary>
		/// True for any name; Unity returns false when the clip can't be played.
		/// </summary>
		public bool Play(string animation) { lastPlayed = animation; return true; }
	}

	public class Camera : Behaviour { }
	public class Canvas : Behaviour { }
	public class TextMesh : Component { public string text = ""; }

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static void Label(Rect position, string text) { }
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}
}
