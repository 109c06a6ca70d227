// The scene table: each scene's objects, named after their scripts, as Unity's scenes would lay
// them out, with blank placeholders for what the inspector sets (no art files).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static List<GameObject> Build(string name)
	{
		switch (name)
		{
			case "MainMenu":
				return new List<GameObject> { Make(typeof(Main_Menu)) };
			case "Bed_Room":
				return Room(typeof(Controller_Bed_Room), "Room", typeof(RoomBin), typeof(PopupBounce),
					typeof(Bin_Room), typeof(RoomMissDetector), typeof(RoomTargetCleaner));
			case "Lounge":
				return Room(typeof(Controller_Lounge), "Lounge", typeof(Success), typeof(PopupBounceAlt),
					typeof(Bin_Lounge), typeof(BallMissTrigger), typeof(Barrier));
			case "Office":
				return Room(typeof(Controller_Office), "Office", typeof(OfficeBin), typeof(Popup),
					typeof(Bin_Office), typeof(OfficeMissDetector), typeof(OfficeTargetCleaner), typeof(floor_office));
			default:
				return null;
		}
	}

	static List<GameObject> Room(Type controller, string room, Type bin, Type popup, params Type[] others)
	{
		var popupPrefab = Make(popup);
		popupPrefab.transform.position = new Vector3(0, -14.5f, 0);
		var objects = new List<GameObject> { Make(controller, field => Throwable(field, room)), Make(bin, field => popupPrefab) };
		objects.AddRange(others.Select(t => Make(t)));
		return objects;
	}

	// A prefab to throw, outside the scene: "Aeroplane_Room" for the field Paper_Plane, and so on.
	// The tennis ball's and the can's colliders are their child meshes.
	static GameObject Throwable(string field, string room)
	{
		var prefab = new GameObject((field == "Paper_Plane" ? "Aeroplane" : field) + "_" + room);
		prefab.AddComponent<Rigidbody>();
		var mesh = field == "Tennis_Ball" ? "tennisball" : field == "Can" ? "pCylinder1" : null;
		if (mesh == null)
			prefab.AddComponent<Collider>();
		else
			new GameObject(mesh) { transform = { parent = prefab.transform } }.AddComponent<Collider>();
		return prefab;
	}

	static GameObject Make(Type script, Func<string, GameObject> prefabs = null)
	{
		var go = new GameObject(script.Name);
		var behaviour = go.AddComponent(script);
		foreach (var f in script.GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.FieldType == typeof(Texture))
				f.SetValue(behaviour, new Texture { name = f.Name, width = 100, height = 100 });
			else if (f.FieldType == typeof(GUIStyle))
				f.SetValue(behaviour, new GUIStyle { name = f.Name });
			else if (f.FieldType == typeof(AudioClip))
			{
				f.SetValue(behaviour, new AudioClip { name = f.Name });
				if (go.GetComponent<AudioSource>() == null)
					go.AddComponent<AudioSource>();
			}
			else if (f.FieldType == typeof(GameObject))
				f.SetValue(behaviour, prefabs(f.Name));
		}
		return go;
	}
}
