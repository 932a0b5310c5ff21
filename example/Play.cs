/*
 * The start: the engine's host part and no more. It registers the game's scenes (Scenes.cs),
 * loads scene 0, then reads commands from standard input, one a line, until input ends or the
 * game quits, and writes what the game logs. README.md lists the commands.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;

/// <summary>
/// Every method here parses words as commands and drives the engine through the Engine host calls.
/// </summary>
public static class Play
{
	/// <summary>
	/// Assets made by Placeholder are keyed by the type's simple name, a colon and the asset name.
	/// Asking again for a Mesh named Road returns the same object, while a Texture2D named Road is
	/// a separate one.
	/// </summary>
	static readonly Dictionary<string, UnityEngine.Object> placeholders = new Dictionary<string, UnityEngine.Object>();

	public static void Main()
	{
		// The invariant culture is set both as the default for new threads and for the current
		// thread. The float.Parse and int.Parse calls in the commands then read "0.5" the same on
		// any machine, and numbers print with a dot.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		// Scene 0 is built and woken here, but its Start methods wait for the first frame that a
		// "frames" command runs.
		Engine.LoadLevelNow(0);
		string line;
		// Input is read only while the game has not quit, so any lines after a command that leads
		// to Application.Quit are left unread.
		while (!Engine.Quitting && (line = Console.ReadLine()) != null)
		{
			try
			{
				// A failing command, such as one missing a word (an index error) or with an
				// unreadable number, prints one error line, and the next line still runs.
				Run(Words(line));
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
		Console.Out.Flush();
		// Ends the game's worker threads with the run.
		Environment.Exit(0);
	}

	/// <summary>
	/// The words of a line; "quoted words" keep their spaces and # begins a comment.
	/// </summary>
	static string[] Words(string line)
	{
		List<string> words = new List<string>();
		// The first alternative takes a quoted run without its quotes, the second any run of
		// non-spaces. For send Car Boost "1 2" # x the words are send, Car, Boost and 1 2. Only a
		// word that begins with # ends the line, so a#b stays a word and a quoted "#" does not end
		// it.
		foreach (Match m in Regex.Matches(line, "\"([^\"]*)\"|(\\S+)"))
		{
			if (m.Value.StartsWith("#")) break;
			words.Add(m.Groups[1].Success ? m.Groups[1].Value : m.Value);
		}
		return words.ToArray();
	}

	static void Run(string[] w)
	{
		if (w.Length == 0) return;
		switch (w[0])
		{
		case "frames":
			// Runs up to the given count of frames and stops early if a frame makes the game quit;
			// a count of 0 or less runs none.
			for (int i = int.Parse(w[1]); i > 0 && !Engine.Quitting; i--) Engine.Frame();
			break;
		case "send":
			// The optional fourth word becomes an int, float, bool or text through Value. A named
			// target is sent with RequireReceiver. "*" walks a copy of the object list, since a
			// handler that makes or destroys objects would otherwise change the list being walked.
			object arg = w.Length > 3 ? Value(w[3]) : null;
			if (w[1] != "*") Find(w[1]).SendMessage(w[2], arg, SendMessageOptions.RequireReceiver);
			else foreach (GameObject go in Engine.Objects.ToArray()) go.SendMessage(w[2], arg, SendMessageOptions.DontRequireReceiver);
			break;
		case "key":
			// Any word but down releases the key.
			Engine.SetKey(w[1], w[2] == "down");
			break;
		case "mouse":
			// Any fourth word but down releases button 0.
			Engine.SetMouse(float.Parse(w[1]), float.Parse(w[2]), w[3] == "down");
			break;
		case "new":
			GameObject made = new GameObject(w[1]);
			// The parent is optional; without it the new object is a root.
			if (w.Length > 2) made.transform.parent = Find(w[2]).transform;
			break;
		case "add":
			Find(w[1]).AddComponent(TypeNamed(w[2]));
			break;
		case "set":
			Set(Find(w[1]), w[2], w[3], w[4]);
			break;
		case "move":
			Find(w[1]).transform.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));
			break;
		case "sleep":
			// Blocks the host in real time while the game clock stays put, since the clock
			// advances only in frames.
			Thread.Sleep(TimeSpan.FromSeconds(double.Parse(w[1])));
			break;
		case "load":
			// Only schedules the load, which happens at the end of the next frame, so a show
			// straight after still lists the old scene.
			Application.LoadLevel(int.Parse(w[1]));
			break;
		case "show":
			Show(w.Length > 1 ? Find(w[1]) : null);
			break;
		case "prefs":
			// Engine.Prefs is sorted by ordinal key, so the output comes in key order. The
			// optional second word keeps only keys with that case-sensitive prefix.
			foreach (KeyValuePair<string, int> p in Engine.Prefs)
				if (w.Length < 2 || p.Key.StartsWith(w[1], StringComparison.Ordinal)) Console.WriteLine(p.Key + "=" + p.Value);
			break;
		default:
			throw new ArgumentException("unknown command " + w[0]);
		}
	}

	/// <summary>
	/// An object by name, active ones first, or by a path of child names such as Desert/5/1.
	/// </summary>
	static GameObject Find(string path)
	{
		// The first name picks among all objects; the OrderBy is stable and puts false before
		// true, so an active match wins, and among equals the earlier one in the list wins. Each
		// later name steps to a child, so Desert/5/1 is child 1 of child 5 of that Desert. A
		// missing step anywhere throws.
		string[] names = path.Split('/');
		GameObject go = Engine.Objects.Where(o => o.name == names[0]).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
		for (int i = 1; go != null && i < names.Length; i++)
		{
			Transform child = go.transform.FindChild(names[i]);
			go = child != null ? child.gameObject : null;
		}
		if (go == null) throw new ArgumentException("no object " + path);
		return go;
	}

	static Type TypeNamed(string name)
	{
		// Matches the simple name only and searches the game's assembly before the engine's, so
		// where two types share a name the first one found is used.
		Type type = typeof(HomeControlScript).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).FirstOrDefault(t => t.Name == name);
		if (type == null) throw new ArgumentException("no type " + name);
		return type;
	}

	/// <summary>
	/// An int, a float, true or false, or else the text itself.
	/// </summary>
	static object Value(string text)
	{
		int i;
		float f;
		bool b;
		// The order decides the type: "3" is an int, "3.5" a float, "True" or "false" a bool, and
		// "3a" stays text.
		if (int.TryParse(text, out i)) return i;
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
		if (bool.TryParse(text, out b)) return b;
		return text;
	}

	/// <summary>
	/// A public field or property of the object's component of that type, or of the GameObject.
	/// </summary>
	static void Set(GameObject go, string typeName, string member, string text)
	{
		// "GameObject" sets members on the object itself; any other name is a component type, and
		// a missing component gives an error.
		object target = typeName == "GameObject" ? (object)go : go.GetComponent(TypeNamed(typeName));
		if (target == null) throw new ArgumentException(go.name + " has no " + typeName);
		// A public field is tried before a property of the same name.
		FieldInfo field = target.GetType().GetField(member);
		PropertyInfo property = target.GetType().GetProperty(member);
		if (field != null) field.SetValue(target, Convert(field.FieldType, text));
		else if (property != null) property.SetValue(target, Convert(property.PropertyType, text), null);
		else throw new ArgumentException(typeName + " has no " + member);
	}

	static object Convert(Type type, string text)
	{
		// Array text is split at commas and each part is converted alone, so "A,B" for a
		// GameObject[] finds both objects; no element can hold a comma.
		if (type.IsArray)
		{
			string[] parts = text.Split(',');
			Array array = Array.CreateInstance(type.GetElementType(), parts.Length);
			for (int i = 0; i < parts.Length; i++) array.SetValue(Convert(type.GetElementType(), parts[i]), i);
			return array;
		}
		if (type == typeof(Vector3))
		{
			// Vector3 text is three comma-separated numbers, such as 1,2.5,0; fewer throw, and
			// extra ones are ignored.
			float[] n = text.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
			return new Vector3(n[0], n[1], n[2]);
		}
		if (type == typeof(GameObject)) return Find(text);
		if (type == typeof(Transform)) return Find(text).transform;
		// Takes the component of that type on the named object, which may be null.
		if (typeof(Component).IsAssignableFrom(type)) return Find(text).GetComponent(type);
		// Other engine objects, such as clips or textures, become placeholders named by the text.
		if (typeof(UnityEngine.Object).IsAssignableFrom(type)) return Placeholder(type, text);
		if (type.IsEnum) return Enum.Parse(type, text);
		// The text goes through Value first, then ChangeType: "2" for a float field becomes 2f,
		// while "abc" for an int field throws and prints an error.
		return System.Convert.ChangeType(Value(text), type, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A blank asset of that type and name, one per name: a clip, texture or material with nothing
	/// in it, or a mesh of one triangle.
	/// </summary>
	public static UnityEngine.Object Placeholder(Type type, string name)
	{
		UnityEngine.Object asset;
		if (placeholders.TryGetValue(type.Name + ":" + name, out asset)) return asset;
		asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = name;
		Mesh mesh = asset as Mesh;
		if (mesh != null)
		{
			// The triangle's corners are the origin, (1,0,0) and (0,1,0), so a MeshFilter using it
			// has vertices to print.
			mesh.vertices = new Vector3[] { Vector3.zero, new Vector3(1, 0, 0), new Vector3(0, 1, 0) };
			mesh.triangles = new int[] { 0, 1, 2 };
		}
		return placeholders[type.Name + ":" + name] = asset;
	}

	static void Show(GameObject only)
	{
		Console.WriteLine("level " + Application.loadedLevel + " " + Application.loadedLevelName + ", time " + Time.time.ToString("F2") + ", timeScale " + Time.timeScale + ", listener volume " + AudioListener.volume);
		// A named object prints with its whole subtree, inactive children included; without one,
		// only active root objects and their active children print.
		if (only != null) Print(only.transform, 0, true);
		else foreach (GameObject go in Engine.Objects) if (go.transform.parent == null && go.activeSelf) Print(go.transform, 0, false);
		// GuiDraws holds what OnGUI drew in the last frame, since the engine clears it before each
		// OnGUI pass.
		foreach (string draw in Engine.GuiDraws) Console.WriteLine("gui " + draw);
	}

	static void Print(Transform t, int depth, bool all)
	{
		GameObject go = t.gameObject;
		string pad = new string('\t', depth);
		// Rotation is printed only when the Euler angles are not all zero, and the tag only when
		// it is not Untagged.
		Vector3 turn = t.rotation.eulerAngles;
		Console.WriteLine(pad + go.name + " " + t.position + (turn.magnitude > 0 ? " rotation " + turn : "")
			+ (go.tag != "Untagged" ? " tag " + go.tag : "") + (go.activeSelf ? "" : " inactive"));
		// Transform is skipped because the object's own line already gives its position.
		foreach (Component c in Engine.ComponentsOf(go)) if (!(c is Transform)) Console.WriteLine(pad + "\t" + State(c));
		foreach (Transform child in Engine.ChildrenOf(t)) if (all || child.gameObject.activeSelf) Print(child, depth + 1, all);
	}

	static string NameOf(UnityEngine.Object o)
	{
		// Relies on UnityEngine.Object's truth test, so a null reference prints none.
		return o ? o.name : "none";
	}

	static string State(Component c)
	{
		// Each test is separate, so a component matching several types gets each part in turn, and
		// a disabled Behaviour ends with disabled.
		string s = c.GetType().Name;
		if (c is UILabel) s += " text \"" + ((UILabel)c).text + "\"";
		if (c is UnityEngine.UI.Text) s += " text \"" + ((UnityEngine.UI.Text)c).text + "\"";
		if (c is UISprite) s += " sprite " + ((UISprite)c).spriteName + " depth " + ((UISprite)c).depth;
		if (c is UITexture) s += " alpha " + ((UITexture)c).alpha.ToString("F3");
		AudioSource a = c as AudioSource;
		if (a != null) s += " clip " + NameOf(a.clip) + " playing " + a.isPlaying + " mute " + a.mute + " volume " + a.volume.ToString("F3");
		Rigidbody r = c as Rigidbody;
		if (r != null) s += " velocity " + r.velocity + " angularVelocity " + r.angularVelocity + (r.isKinematic ? " kinematic" : "") + (r.useGravity ? " gravity" : "");
		Collider col = c as Collider;
		if (col != null) s += (col.isTrigger ? " trigger" : "") + (col.enabled ? "" : " disabled");
		Renderer ren = c as Renderer;
		if (ren != null) s += " material " + NameOf(ren.sharedMaterial) + " texture " + (ren.sharedMaterial ? NameOf(ren.sharedMaterial.mainTexture) : "none");
		MeshFilter filter = c as MeshFilter;
		if (filter != null) s += " mesh " + NameOf(filter.sharedMesh) + (filter.sharedMesh ? " vertices " + string.Join(" ", filter.sharedMesh.vertices) : "");
		Joint joint = c as Joint;
		if (joint != null) s += " connectedBody " + NameOf(joint.connectedBody) + " breakForce " + joint.breakForce;
		Behaviour b = c as Behaviour;
		if (b != null && !b.enabled) s += " disabled";
		return s;
	}
}
