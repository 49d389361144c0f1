/*
 * xUnit creates a new Tests instance for each Fact, so each test gets a fresh Scenes. Static state
 * still carries over between tests, including the kill counter, the Application fields and the
 * stub's list of every GameObject. For that reason the tests compare the counter with a value read
 * beforehand rather than with a fixed number.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class Tests
{
	Scenes s = new Scenes();

	[Fact]
	public void MenuLoadsTheLevelAndTheCustomisationAndQuits()
	{
		s.menu.StartGame();
		Assert.Equal("level", Application.loadedLevelName);
		s.menu.CutomBus();
		Assert.Equal("custombus", Application.loadedLevelName);
		s.menu.Quit();
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void EachTabShowsItsTwoPanelsAndHidesTheOthers()
	{
		// Maps the panels, in construction order, to a string of 1 for active and 0 for hidden.
		string shown() => string.Concat(s.panels.Select(p => p.activeSelf ? 1 : 0));
		s.custom.custommotor();
		Assert.Equal("001100", shown());
		s.custom.custombrake();
		Assert.Equal("000011", shown());
		s.custom.customdesign();
		Assert.Equal("110000", shown());
	}

	[Fact]
	public void DraggedSwatchPreviewsOnTheBusAndDropPaintsIt()
	{
		Color slotColour = s.slot.containerImage.color, busColour = s.bus.materials[1].color;
		var drag = new PointerEventData { pointerDrag = s.swatch.gameObject };
		// An event with no dragged object must leave both the slot and the bus untouched.
		s.slot.OnPointerEnter(new PointerEventData());
		Assert.Equal(slotColour, s.slot.containerImage.color);
		Assert.Equal(busColour, s.bus.materials[1].color);
		s.slot.OnPointerEnter(drag);
		Assert.Equal(Color.yellow, s.slot.containerImage.color);
		Assert.Equal(s.swatch.color, s.bus.materials[1].color);
		s.slot.OnPointerExit(drag);
		Assert.Equal(slotColour, s.slot.containerImage.color);
		Assert.Equal(busColour, s.bus.materials[1].color);
		s.slot.OnPointerEnter(drag);
		// Resets the bus colour left by the preview, so the later check proves that the drop
		// itself painted material 1.
		s.bus.materials[1].color = busColour;
		s.slot.OnDrop(drag);
		Assert.Equal(slotColour, s.slot.containerImage.color);
		Assert.Equal(s.swatch.color, s.slot.receivingImage.color);
		Assert.Equal(s.swatch.color, s.bus.materials[1].color);
		Assert.Equal(busColour, s.bus.materials[0].color);
	}

	[Fact]
	public void TrafficCarShotToDeathIsCountedOnceWithoutGameOver()
	{
		int killed = GamePlayController.killedEnemyGamePlayControllerClass;
		s.trafficCar.ApplyDamage(50);
		// The assertion relies on the stub's implicit bool conversion, which becomes false once
		// Destroy has run.
		Assert.True(s.trafficCar.gameObject);
		s.trafficCar.ApplyDamage(50);
		Assert.False(s.trafficCar.gameObject);
		// A third hit on a dead car must keep HP at 0 and must not count the kill again.
		s.trafficCar.ApplyDamage(50);
		Assert.Equal(0, s.trafficCar.HP);
		Assert.Equal(killed + 1, GamePlayController.killedEnemyGamePlayControllerClass);
		Assert.False(s.player.gameOverPanel.activeSelf);
	}

	[Fact]
	public void InnocentShotToDeathShowsGameOverAndIsNotCounted()
	{
		int killed = GamePlayController.killedEnemyGamePlayControllerClass;
		s.innocent.ApplyDamage(100);
		Assert.True(s.player.gameOverPanel.activeSelf);
		Assert.Equal(killed, GamePlayController.killedEnemyGamePlayControllerClass);
	}
}
