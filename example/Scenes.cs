// The scenes, built in code as their scene files would build them: objects, components and the
// fields the Inspector sets. Registered with the engine stand-in's scene table.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
	}
}
