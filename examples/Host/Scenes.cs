/*
 * Registers a builder for each scene name and builds that scene's objects on load, adding scripts
 * by type and wiring their references. Make gives every object a Collider and fills each null
 * public Texture, AudioClip or GUIStyle field with a new blank named after the field. Those names
 * are what GUI draws and what PlayOneShot prints, so they are what the tests look for. At sets a
 * ground position, with y always 0. In gameplay the train sits at the origin with an identity
 * rotation, so it drives along +z, and the carriage and door trail it through their parents.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's four scenes, built from its scripts with their fields wired as the engine's scene
/// files would hold them. Textures, clips and styles are blank placeholders named after their
/// fields. Every object has a Collider, so any of them can be the other side of a trigger.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.Register("new_menu", Menu);
		Engine.Register("modeenjine seletion", Selection);
		Engine.Register("levelmenu", () => { });
		Engine.Register("gameplay", Gameplay);
	}

	private static void Menu()
	{
		Make("menu", typeof(newmenu), typeof(SoomlaFoo)).GetComponent<SoomlaFoo>().purchaseIDs = new[] { "remove_ads" };
	}

	private static void Selection()
	{
		GameObject[] trains = { Make("train1"), Make("train2") };
		Make("selection", typeof(enjineselection)).GetComponent<enjineselection>().trains = trains;
		Make("effects", typeof(effects)).GetComponent<effects>().rain = Make("rain");
		Make("lights", typeof(omlights)).GetComponent<omlights>().lites = Make("lites");
	}

	/// <summary>The train runs along +z from the start platform at z 0 to the destination at z 500.</summary>
	private static void Gameplay()
	{
		GameObject train = Make("train", typeof(Rigidbody), typeof(Drive_Wheel), typeof(failsuccess));
		train.tag = "Player";
		train.GetComponent<failsuccess>().fail = Make("failpanel");
		GameObject carriage = Make("carriage").At(0f, -5f);
		carriage.tag = "ptwo";
		// The carriage keeps its place when it is parented; from then on, each move of the train's
		// position shifts it by the same step, and the door moves with it.
		carriage.transform.parent = train.transform;
		GameObject door = Make("door").At(3f, -5f);
		door.transform.parent = carriage.transform;

		GameObject hud = Make("hud", typeof(AudioSource), typeof(Acceleration), typeof(speeed), typeof(speed_text), typeof(horn),
			typeof(counter), typeof(pause2), typeof(timerscript), typeof(overpop2), typeof(copyfinalpop2), typeof(restartandmenu), typeof(showads));
		hud.GetComponent<Acceleration>().slider = Make("slider", typeof(Slider)).GetComponent<Slider>();

		Make("platform1", typeof(option)).At(6f, 0f);
		Make("platform2", typeof(option)).At(6f, 500f);
		GameObject stoppoint = Make("stoppoint").At(0f, 500f);
		GameObject exit = Make("exit").At(8f, 495f);
		foreach (Type trigger in new[] { typeof(stationpopup), typeof(station2), typeof(popups2), typeof(playclip), typeof(collision2),
			typeof(copytriggerwalatwo), typeof(finalpopchecker2), typeof(stop2), typeof(screencount), typeof(cscreencount) })
		{
			// Each trigger script gets an object named after its type, so host commands such as
			// "enter stop2 train" reach it by that name.
			Make(trigger.Name, typeof(AudioSource), trigger);
		}
		// Both passengers stand at x 9, beside platform1 at x 6: one behind the train's start and
		// one level with it.
		foreach ((string name, float z) in new[] { ("passenger1", -7f), ("passenger2", 0f) })
		{
			anklo1 passenger = Make(name, typeof(Animator), typeof(anklo1)).At(9f, z).GetComponent<anklo1>();
			passenger.target1 = door.transform;
			passenger.target2 = exit.transform;
			passenger.trainstoppoint = stoppoint.transform;
			passenger.boggi2Number = carriage;
		}

		Make("diba1").At(-5f, 20f).tag = "diba";
		Make("diba2").At(5f, 20f).tag = "diba";
		Make("walker", typeof(scriptforpeoples)).At(0f, 20f);
		move mover = Make("mover", typeof(move)).At(-20f, 0f).GetComponent<move>();
		mover.cube = Make("cube").At(-20f, 10f);
		mover.speed = 2f;
		Make("respawn").tag = "Respawn";
		Make("finish").tag = "Finish";
		Make("build").tag = "build";
	}

	private static GameObject Make(string name, params Type[] scripts)
	{
		GameObject made = new GameObject(name);
		made.AddComponent<Collider>();
		foreach (Type type in scripts)
		{
			Component script = made.AddComponent(type);
			foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				// A value the script has already set is kept.
				if (field.GetValue(script) == null && (field.FieldType == typeof(Texture) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(GUIStyle)))
				{
					object blank = Activator.CreateInstance(field.FieldType);
					// Texture and AudioClip carry the name field from Object, and GUIStyle has its
					// own.
					field.FieldType.GetField("name").SetValue(blank, field.Name);
					field.SetValue(script, blank);
				}
			}
		}
		return made;
	}

	private static GameObject At(this GameObject made, float x, float z)
	{
		made.transform.position = new Vector3(x, 0f, z);
		return made;
	}
}
