/*
 * These tests check the random crowd characters through the Game helper and reflection. Active
 * lists which GameObject fields with a given name prefix are active on a script. Colour reads a
 * material colour by path, and Weights joins the distinct values of a renderer's weights
 * dictionary. The first test inspects the nine exercising people made at start. The second remakes
 * people many times to check the extra-large dumbbell rule and the skin colours, and the third
 * checks the walker, the woman and the colour-setting scripts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CrowdTests
{
	/// <summary>
	/// none is the default Color with every component zero, which the third test expects on several
	/// materials.
	/// </summary>
	static readonly Color white = Color.white, none = default;

	/// <summary>
	/// Reads the script's public fields by reflection and returns, with the prefix cut off, the
	/// names of those typed GameObject whose object is active itself. For example, an active
	/// go_sulyzo_L_L gives "L_L". Every matching field must hold an object for the activeSelf read.
	/// </summary>
	static string[] Active(object script, string prefix) => script.GetType().GetFields()
		.Where(f => f.Name.StartsWith(prefix) && f.FieldType == typeof(GameObject) && ((GameObject)f.GetValue(script)).activeSelf).Select(f => f.Name.Substring(prefix.Length)).ToArray();

	static Color Colour(string path) => (Color)Commands.Resolve(path);

	/// <summary>
	/// Callers parse the result as a single int, so every weight must share one whole value. For
	/// example, weights that are all 42 give "42".
	/// </summary>
	static string Weights(string path) => string.Join(" ", ((System.Collections.Generic.Dictionary<int, float>)Commands.Resolve(path + ".weights")).Values.Distinct());

	[Fact]
	public void MainMakesNineExercisingPeopleEachWithItsOwnLookAndDumbbells()
	{
		var game = new Game();
		var exercises = "fekvo huzo biceps abs chest vall triceps comb calf".Split(' ');
		// These are the dumbbell suffixes expected active for each person, in the same order as
		// exercises. An empty string means no dumbbells.
		var dumbbells = new[] { "", "", "L S_L L_L R S_R L_R", "", "mell S_mell L_mell", "L S_L L_L R S_R L_R", "L S_L L_L", "comb S_comb L_comb", "L S_L L_L R S_R L_R" };
		Assert.Equal("9", game.Show("random_characters.transform.childCount"));
		var people = Enumerable.Range(0, 9).Select(i => (random_character)Commands.Resolve("random_characters.transform." + i + ".random_character")).ToArray();
		for (int i = 0; i < 9; i++)
		{
			string path = "random_characters.transform." + i + ".random_character.";
			// Each person's animator gets AnimEdzesNum equal to its index plus one, and a first
			// layer whose clip is named after its exercise.
			Assert.Equal("[AnimEdzesNum, " + (i + 1) + "]", game.Show(path + "random_character_animator.parameters"));
			Assert.StartsWith("[0, (anim_" + exercises[i] + "_random,", game.Show(path + "random_character_animator.layers"));
			int muscle = int.Parse(Weights(path + "skinnedMeshRenderer"));
			Assert.InRange(muscle, 15, 84);
			// From 60 up the extra-large weight comes beside each large one.
			var expected = dumbbells[i].Split(' ', System.StringSplitOptions.RemoveEmptyEntries).SelectMany(d => d.StartsWith("L_") && muscle >= 60 ? new[] { d, "X" + d } : new[] { d });
			// For example, muscle 70 on "L S_L L_L" expects L S_L L_L XL_L. The exercise name is
			// put before both sides so that a failure shows which person it was.
			Assert.Equal(exercises[i] + " " + string.Join(" ", expected), exercises[i] + " " + string.Join(" ", Active(people[i], "go_sulyzo_")));
			Assert.Single(Active(people[i], "hair"));
			// The hair sits two levels below the person's own transform.
			Assert.Same(people[i].transform, people[i].hair1.transform.parent.parent);
		}
		// The nine people must not all share a material 1 colour, and each must own a distinct
		// material 0 object.
		Assert.True(people.Select(p => p.skinnedMeshRenderer.materials[1].color).Distinct().Count() > 1);
		Assert.Equal(9, people.Select(p => p.skinnedMeshRenderer.materials[0]).Distinct().Count());
		game.Run("tap gameLogic.startButton");
		// After start, all nine people are on layer 10.
		Assert.All(people, p => Assert.Equal(10, p.gameObject.layer));
		game.Clean();
	}

	[Fact]
	public void StrongPeopleLiftTheExtraLargeWeightsAndEverySkinColourComesUp()
	{
		var game = new Game();
		int strong = 0;
		// These four people carry large weights in their lists. Over 20 remakes each, XL dumbbells
		// must show exactly when the shared weight is 60 or more, and at least one of the 80
		// people must be strong.
		foreach (int i in new[] { 2, 4, 6, 7 })
			for (int n = 0; n < 20; n++)
			{
				string path = "random_characters.transform." + i + ".random_character";
				game.Run("tap " + path + ".createRandomCharacter");
				bool xl = Active(Commands.Resolve(path), "go_sulyzo_").Any(d => d.StartsWith("XL_"));
				Assert.Equal(int.Parse(Weights(path + ".skinnedMeshRenderer")) >= 60, xl);
				if (xl) strong++;
			}
		Assert.True(strong > 0);
		var skins = new System.Collections.Generic.HashSet<Color>();
		// Between them, 60 remakes of the woman must show every colour in her skinColors and no
		// other colour.
		for (int n = 0; n < 60; n++)
		{
			game.Run("tap random_character_no.createRandomCharacter");
			skins.Add(Colour("random_character_no.skinnedMeshRenderer.materials.0.color"));
		}
		Assert.Equal(((Color[])Commands.Resolve("random_character_no.skinColors")).ToHashSet(), skins);
		game.Clean();
	}

	[Fact]
	public void WalkersAndColourScriptsColourThePeopleTheySitOn()
	{
		var game = new Game();
		var walker = (random_character)Commands.Resolve("walker.random_character");
		Assert.Empty(Active(walker, "go_sulyzo_"));
		Assert.Single(Active(walker, "pant"));
		Assert.Equal(2, Active(walker, "shoe").Length);
		Assert.NotEqual(white, walker.skinnedMeshRenderer.materials[0].color);
		var woman = (random_character_no)Commands.Resolve("random_character_no");
		Assert.Single(Active(woman, "hair"));
		Assert.Equal(2, Active(woman, "shoe").Length);
		Assert.Single(Active(woman, "sunglass"));
		Assert.NotEqual(white, woman.skinnedMeshRenderer.materials[0].color);
		Assert.InRange(int.Parse(Weights("random_muscle.SkinnedMeshRenderer")), 15, 84);
		// random_material_color gives the skin, hair and accessory colours to the materials marked for them.
		var skin = Colour("random_material_color.SkinnedMeshRenderer.materials.0.color");
		Assert.Contains(skin, ((random_material_color)Commands.Resolve("random_material_color")).skinColors);
		Assert.NotEqual(white, Colour("random_material_color.SkinnedMeshRenderer.materials.1.color"));
		Assert.NotEqual(white, Colour("random_material_color.SkinnedMeshRenderer.materials.2.color"));
		// Material 3 keeps white, so random_material_color colours only the first three materials.
		Assert.Equal(white, Colour("random_material_color.SkinnedMeshRenderer.materials.3.color"));
		// material_color turns only its first material red. The maleColors and femaleColor
		// materials checked here read the default colour, except maleColors' material 2, which
		// stays white.
		Assert.Equal(Color.red, Colour("material_color.SkinnedMeshRenderer.materials.0.color"));
		Assert.Equal(white, Colour("material_color.SkinnedMeshRenderer.materials.1.color"));
		Assert.Equal(none, Colour("maleColors.SkinnedMeshRenderer.materials.0.color"));
		Assert.Equal(white, Colour("maleColors.SkinnedMeshRenderer.materials.2.color"));
		Assert.Equal(none, Colour("maleColors.go_gatya.SkinnedMeshRenderer.materials.1.color"));
		Assert.Equal(none, Colour("femaleColor.SkinnedMeshRenderer.materials.13.color"));
		Assert.Equal(none, Colour("femaleColor.go_hat.SkinnedMeshRenderer.materials.1.color"));
		game.Clean();
	}
}
