/*
 * Builds the settings screen by hand from its checkboxes, refresh slider and seconds label, then
 * runs one frame so Settings_Initialized can start. It checks three things: a tap on the share
 * checkbox reaches Main's data settings, and moving the slider updates the label, Main's frequency
 * and the saved Settings.txt.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Prefab;

/// <summary>The settings screen (Settings_Initialized) as its prefab holds it: checkboxes and the refresh slider.</summary>
public class SettingsTests
{
	[Fact]
	public void ACheckboxTapAndASliderMoveChangeTheSettings()
	{
		Stage.Begin();
		var main = Stage.Start(SceneName.SCENE_SETTINGS);
		var screen = new GameObject("Settings");
		var share = Child<UICheckbox>(screen, "Checkbox - ShareFB");
		Child<UICheckbox>(screen, "Juggling Tutorial");
		Child<UICheckbox>(screen, "Pik Tutorial");
		var slider = Child<UISlider>(screen, "Slider_Frq");
		// The slider reports its moves to the screen object, where Settings_Initialized listens.
		slider.eventReceiver = screen;
		var seconds = Child<UILabel>(screen, "Freq_sec");
		screen.AddComponent<Settings_Initialized>();
		Player.Frame();
		Assert.True(share.isChecked);   // sharing is on by default

		Click(share);
		Player.Frame();
		Assert.False(main.DataSetting.GetShareFBAutomaticly());

		// Half of the slider's range gives 90 seconds, both on the label and in Main.
		slider.sliderValue = 0.5f;
		Assert.Equal(("90", 90f), (seconds.text, main.GetFrequencyTime()));
		Assert.Equal("90", File.ReadAllText(Path.Combine(Application.persistentDataPath, "Settings.txt")));
		Assert.Empty(Player.Errors);
	}
}
