// Does the engine's part for the scripts in src/: creates one component as a scene would, calls its Start, then runs
// one frame (Update, then OnGUI) for each line typed: "click X Y", "key Escape", or an empty line.
using System;
using System.Reflection;
using UnityEngine;

public static class Runner
{
	public static int Main(string[] args)
	{
		Type type = args.Length == 1 ? Type.GetType(args[0]) : null;
		if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
		{
			Console.Error.WriteLine("usage: dotnet run -- menu|showAd");
			return 1;
		}
		MonoBehaviour component = Create(type);
		string line;
		while (!Application.ended && (line = Console.ReadLine()) != null)
			Frame(component, line);
		return 0;
	}

	// Creates the component, fills its public GUIStyle and GameObject fields as the scene would, and calls its Start.
	public static MonoBehaviour Create(Type type)
	{
		MonoBehaviour component = (MonoBehaviour) Activator.CreateInstance(type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.FieldType == typeof(GUIStyle))
				field.SetValue(component, new GUIStyle());
			else if (field.FieldType == typeof(GameObject))
				field.SetValue(component, new GameObject(field.Name));
		}
		Call(component, "Start");
		return component;
	}

	public static void Frame(MonoBehaviour component, string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		KeyCode key;
		Input.key = words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out key) ? key : (KeyCode?) null;
		Input.click = words.Length == 3 && words[0] == "click"
			&& float.TryParse(words[1], out Input.clickX) && float.TryParse(words[2], out Input.clickY);
		Call(component, "Update");
		Call(component, "OnGUI");
	}

	private static void Call(MonoBehaviour component, string method)
	{
		component.GetType().GetMethod(method).Invoke(component, null);
	}
}
