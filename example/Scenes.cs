// The start: does the engine's part, as the scene files would, for the menu, customisation and level scenes.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Builds the objects and references that each scene would supply, and keeps them in public fields
/// so Main and the tests can call the scripts' handlers directly and then inspect the results.
/// </summary>
public class Scenes
{
	public ApplicationManager menu;
	public Custom custom;
	public GameObject[] panels;
	public Renderer bus;
	public bus_customs slot;
	public Image swatch;
	public playerBIKEControl player;
	public DamageManager trafficCar, innocent;

	public Scenes()
	{
		var white = new Color(1, 1, 1, 1);
		menu = new GameObject("Menu").AddComponent<ApplicationManager>();

		custom = new GameObject("Custom").AddComponent<Custom>();
		// The order of this array matches the six custom fields assigned below, and the tests read
		// activeSelf in this order, so "001100" means only the two motor panels are shown.
		panels = new[] { "paneldesign1", "paneldesign2", "panelmotor1", "panelmotor2", "panelbrake1", "panelbrake2" }.Select(n => new GameObject(n)).ToArray();
		custom.paneldesign1 = panels[0];
		custom.paneldesign2 = panels[1];
		custom.panelmotor1 = panels[2];
		custom.panelmotor2 = panels[3];
		custom.panelbrake1 = panels[4];
		custom.panelbrake2 = panels[5];
		bus = new GameObject("Bus").AddComponent<Renderer>();
		// The bus gets two materials so that varmaterial = 1 selects the second one, while the
		// first stays as a control that a paint must leave unchanged.
		bus.materials = new[] { new Material { color = white }, new Material { color = white } };
		slot = new GameObject("Slot").AddComponent<bus_customs>();
		slot.containerImage = slot.gameObject.AddComponent<Image>();
		slot.containerImage.color = white;
		slot.receivingImage = new GameObject("Preview").AddComponent<Image>();
		// The grey starting colour differs from the red swatch, so a check that the receiving
		// image took the swatch colour can detect a change.
		slot.receivingImage.color = new Color(0.5f, 0.5f, 0.5f, 1);
		slot.bus = bus.gameObject;
		slot.varmaterial = 1;
		swatch = new GameObject("Red").AddComponent<Image>();
		swatch.color = new Color(1, 0, 0, 1);

		// Tags are set in the initialiser before AddComponent because Component.tag is read-only
		// and only reports its GameObject's tag.
		player = new GameObject("Player") { tag = "Player" }.AddComponent<playerBIKEControl>();
		player.gameOverPanel = new GameObject("GameOver");
		player.gameOverPanel.SetActive(false);
		trafficCar = Target("Car", "trafficCar");
		innocent = Target("Pedestrian", "innocent");

		// Messages go out in two passes: every script receives OnEnable before any receives Start,
		// the order Unity follows when a scene loads, and scripts without the method are skipped.
		foreach (var message in new[] { "OnEnable", "Start" })
			foreach (var script in new MonoBehaviour[] { menu, custom, slot, player, trafficCar, innocent })
				script.gameObject.SendMessage(message, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Creates a tagged GameObject with a DamageManager, a one-clip HitSound array and an Effect
	/// object; the car and the pedestrian differ only by name and tag.
	/// </summary>
	static DamageManager Target(string name, string tag)
	{
		var target = new GameObject(name) { tag = tag }.AddComponent<DamageManager>();
		target.HitSound = new[] { new AudioClip { name = "hit" } };
		target.Effect = new GameObject("Explosion");
		return target;
	}

	/// <summary>
	/// Runs one pass through the menu, a tab switch, a colour drag and drop, the level, two kills
	/// and quit, printing what each step changed.
	/// </summary>
	public static void Main()
	{
		var s = new Scenes();
		s.menu.CutomBus();
		s.custom.custommotor();
		// pointerDrag names the object being dragged, so the slot receives the red swatch.
		var drag = new PointerEventData { pointerDrag = s.swatch.gameObject };
		s.slot.OnPointerEnter(drag);
		s.slot.OnDrop(drag);
		// Lists the names of the active panels, then the colour of the bus material at index
		// varmaterial.
		Console.WriteLine("Panels shown: " + string.Join(" ", s.panels.Where(p => p.activeSelf).Select(p => p.name)) + "; bus colour: " + s.bus.materials[s.slot.varmaterial].color);
		s.menu.StartGame();
		s.trafficCar.ApplyDamage(100);
		s.innocent.ApplyDamage(100);
		// The counter is static, so it adds up over every Scenes created in the same process.
		Console.WriteLine("Cars killed: " + GamePlayController.killedEnemyGamePlayControllerClass + "; game over shown: " + s.player.gameOverPanel.activeSelf);
		s.menu.Quit();
	}
}
