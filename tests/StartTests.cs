/*
 * Exercises single scripts and library classes that work without the game controller, mostly
 * through Play's commands and, for fonts and meshes, by direct calls. Most tests type field values
 * or call methods by name with Run and read the results back with Show. A few quit and start again
 * to check what is kept in prefs. The last test shows that an exception thrown in a script is
 * printed with its stack while frames keep running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NGUI;
using Play;
using UnityEngine;
using Xunit;

/// <summary>The scripts that need no game controller, each job driven through Play's commands.</summary>
public class StartTests : PlayTest
{
    [Fact]
    public void PlayerIdIsMadeOnceAndKept()
    {
        // The id must be set to something other than 0 on the first start and read back unchanged
        // after quitting and starting again.
        string id = Show("PlayerID.player_id");
        Assert.NotEqual("0", id);
        Run("quit");
        player = Start();
        Assert.Equal(id, Show("PlayerID.player_id"));
    }

    [Fact]
    public void CraftCostTablesAreFilledAtAwake()
    {
        Assert.Equal("250", Show("Table_formula.Craft_Gold_Cost.2"));
        Assert.Equal("2207", Show("EnemyStat.HP.12"));
    }

    [Fact]
    public void NumbersAreFormattedWithGroupsAndMagnitudeLetters()
    {
        // Worked values: 12345 gets a group separator, 1234567 is shown in thousands as "1,234 k",
        // 123456789 in millions as "123 m", and a number as large as 1e170 ends with " +".
        Assert.Equal("12,345", Run("call Info_out.FormatNumber 12345"));
        Assert.Equal("1,234 k", Run("call Info_out.FormatNumber 1234567"));
        Assert.Equal("123 m", Run("call Info_out.FormatNumber 123456789"));
        Assert.EndsWith(" +", Run("call Info_out.FormatNumber 1e170"));
    }

    [Fact]
    public void TypewriterShowsLetterByLetterAndFinishShowsAll()
    {
        Run("call TypewriterEffect.Finish");
        Run("type UILabel#TypewriterEffect.text Hello world");
        Run("call TypewriterEffect.ResetToBeginning");
        Run("frames 6");
        string part = Show("UILabel#TypewriterEffect.text");
        // After six frames only part of the 11 letters of "Hello world" may show, and what shows
        // must be its beginning.
        Assert.True(part.Length > 0 && part.Length < 11, part);
        Assert.StartsWith(part, "Hello world");
        Run("call TypewriterEffect.Finish");
        Assert.Equal("Hello world", Show("UILabel#TypewriterEffect.text"));
    }

    [Fact]
    public void ArrowKeysMoveTheSelectionToTheNeighbour()
    {
        // The collider is added before cloning so the copy carries one too; the copy is then moved
        // 300 to the right.
        Run("call GameObject#UIKeyNavigation.AddComponent Collider");
        Run("call Object.Instantiate UIKeyNavigation");
        Run("call Transform#UIKeyNavigation(Clone).set_localPosition 300,0,0");
        Run("type UIKeyNavigation.startsSelected true");
        Run("call UIKeyNavigation.Start");
        Assert.Equal("UIKeyNavigation active", Show("UICamera.selectedObject"));
        Run("key RightArrow");
        Assert.Equal("UIKeyNavigation(Clone) active", Show("UICamera.selectedObject"));
        // Up has no neighbour, so the selection stays on the clone, and Left returns it to the
        // original.
        Run("key UpArrow");
        Assert.Equal("UIKeyNavigation(Clone) active", Show("UICamera.selectedObject"));
        Run("key LeftArrow");
        Assert.Equal("UIKeyNavigation active", Show("UICamera.selectedObject"));
    }

    [Fact]
    public void LagPositionFollowsItsParentWithALag()
    {
        Run("call Transform#LagPosition.SetParent EquipRandomItem");
        Run("call LagPosition.ResetPosition");
        Run("call Transform#EquipRandomItem.set_position 10,0,0");
        Run("frames 1");
        float x = float.Parse(Show("Transform#LagPosition.position.x"));
        // One frame in, the follower is strictly between its start and the parent's new x of 10,
        // and after 120 more frames it matches 10 to three decimals.
        Assert.InRange(x, 0.1f, 9.9f);
        Run("frames 120");
        Assert.Equal(10f, float.Parse(Show("Transform#LagPosition.position.x")), 3);
    }

    [Fact]
    public void DragArrowsAndClicksMoveTheView()
    {
        // A drag of (10, 5) moves the dragged camera by the negated delta, and a second drag after
        // the object is made inactive changes nothing.
        Run("call UIDragCamera.OnDrag 10,5");
        Assert.Equal("(-10.0, -5.0, 0.0)", Show("Transform#draggableCamera.localPosition"));
        Run("call GameObject#UIDragCamera.SetActive false");
        Run("call UIDragCamera.OnDrag 10,5");
        Assert.Equal("(-10.0, -5.0, 0.0)", Show("Transform#draggableCamera.localPosition"));

        // Thirty RightArrow presses must move the camera more than 0.5 to the right.
        for (int i = 0; i < 30; i++) Run("key RightArrow");
        Assert.True(float.Parse(Show("Transform#CameraMovement.position.x")) > 0.5f);

        // The panel parent with UICenterOnChild recenters on the tapped child at (100, 50), so
        // after 120 frames the parent sits at (-100, -50).
        Run("call GameObject#EquipRandomItem.AddComponent UIPanel");
        Run("call GameObject#EquipRandomItem.AddComponent UICenterOnChild");
        Run("call Transform#UICenterOnClick.SetParent EquipRandomItem");
        Run("call Transform#UICenterOnClick.set_localPosition 100,50,0");
        Run("tap UICenterOnClick");
        Run("frames 120");
        Assert.Equal("(-100.0, -50.0, 0.0)", Show("Transform#EquipRandomItem.localPosition"));
    }

    [Fact]
    public void ItemsAreFoundByIdAndNameAndHeldInStorageSlots()
    {
        Run("type InvBaseItem.name Sword");
        Run("type InvBaseItem.id16 7");
        Run("call InvDatabase.items.Add InvBaseItem");
        Assert.Equal("NGUI.InvBaseItem", Run("call InvDatabase.FindByID 7"));
        // 65543 is 65536 + 7, so it shares the low 16 bits of id 7, yet it must not find the item.
        Assert.Equal("null", Run("call InvDatabase.FindByID 65543"));
        Assert.Equal("NGUI.InvBaseItem", Run("call InvDatabase.FindByName Sword"));
        Assert.Equal("7", Run("call InvDatabase.FindItemID InvBaseItem"));

        Assert.Equal("10", Show("UIItemStorage.transform.childCount"));
        // Replace returns what the slot held before, null for empty slot 3, and GetItem then
        // returns the new item.
        Assert.Equal("null", Run("call UIItemStorage.Replace 3 InvGameItem"));
        Assert.Equal("NGUI.InvGameItem", Run("call UIItemStorage.GetItem 3"));
        Assert.Equal("NGUI.InvGameItem", Run("call UIItemStorage.Replace 9 InvGameItem"));
        Assert.Equal("null", Run("call UIItemStorage.GetItem 9"));
    }

    [Fact]
    public void SliderSetsTheSoundVolume()
    {
        Run("call UISlider#UISoundVolume.set_value 0.25");
        // The slider writes the shared sound volume, and after a restart both the slider and the
        // volume read 0.25 again.
        Assert.Equal("0.25", Show("NGUITools.soundVolume"));
        Run("quit");
        player = Start();
        Assert.Equal(new[] { "0.25", "0.25" }, new[] { Show("UISlider#UISoundVolume"), Show("NGUITools.soundVolume") });
    }

    [Fact]
    public void LanguageListHoldsTheKnownLanguagesAndSetsTheChoice()
    {
        Assert.Equal("[English, Russian]", Show("UIPopupList#LanguageSelection.items"));
        Run("call UIPopupList#LanguageSelection.set_value Russian");
        // Setting the popup's value changes the localization language at once.
        Assert.Equal("Russian", Show("Localization.language"));
    }

    [Fact]
    public void QualityLevelSwitchesAndIsKept()
    {
        Run("call Quality.SelectQuality_High");
        // High quality shows the plain turquoise sprite and turns the effects on; the choice comes
        // back as 1 after a restart, and Medium switches to the black sprite and turns the effects
        // off.
        Assert.Equal("Button Turquoise A2", Show("Quality.Button_Quality_High"));
        Assert.Equal("Effects_0 active", Show("Quality.Effects.0"));
        Run("quit");
        player = Start();
        Assert.Equal("1", Show("Quality.Quality_value"));
        Run("call Quality.SelectQuality_Medium");
        Assert.Equal("Button Turquoise A2_black", Show("Quality.Button_Quality_High"));
        Assert.Equal("Effects_0 inactive", Show("Quality.Effects.0"));
    }

    [Fact]
    public void StartCloseHidesAndBlackBackCoversThreeScreens()
    {
        Run("frames 1");
        // One frame is enough for StartClose to hide itself and for the backdrop to be sized to
        // 3840 by 2160.
        Assert.Equal("StartClose inactive", Show("StartClose"));
        Assert.Equal("3840", Show("UISprite#BlackBackSize.width"));
        Assert.Equal("2160", Show("UISprite#BlackBackSize.height"));
    }

    [Fact]
    public void TutorialTweensTakeTheirDurationFromTheProgressBar()
    {
        Run("call GameObject#Tutorial5.AddComponent UIProgressBar");
        Run("call GameObject#Tutorial5.AddComponent UITweener");
        // The handler is hooked to the bar's onChange, so setting the value to 0.5 gives the tween
        // a duration of 1.25.
        Run("call UIProgressBar#Tutorial5.onChange.Add Tutorial5.SetDurationToCurrentProgress");
        Run("call UIProgressBar#Tutorial5.set_value 0.5");
        Assert.Equal("1.25", Show("UITweener#Tutorial5.duration"));
    }

    [Fact]
    public void MailButtonOpensMailAndWebAddresses()
    {
        string id = Show("PlayerID.player_id");
        string mail = Run("call UIMailButton.SendEmail");
        // OpenURL is not followed; Run returns the call as text, and the mail link carries a
        // URL-encoded subject and the player's id.
        Assert.StartsWith("OpenURL: mailto:support@studio.example?subject=Tap%20Craft%202", mail);
        Assert.Contains("id%20" + id, mail);
        Assert.StartsWith("OpenURL: ", Run("call UIMailButton.OpenCraftLink"));
        foreach (string link in new[] { "OpenGemLink", "OpenQualityLink", "OpenWeaponLink", "OpenArmorLink" })
            Assert.StartsWith("OpenURL: ", Run("call UIMailButton." + link));
    }

    [Fact]
    public void SelectedAchievementIsTheOneThePanelShows()
    {
        Run("type Achievement.number_ach 5");
        Run("type Achievement.Int_NeedForAch 30");
        // Selecting copies the achievement's number and requirement into the selected fields and
        // records this achievement as the one shown.
        Run("call Achievement.Select_Ach");
        Assert.Equal("5", Show("Achievement.Selected_number_ach"));
        Assert.Equal("30", Show("Achievement.Selected_NeedForAch"));
        Assert.Equal("Achievement (Achievement)", Show("Achievement.SelectAch"));
    }

    [Fact]
    public void FontHoldsItsGlyphsAndTrimsThem()
    {
        BMFont font = new BMFont();
        Assert.False(font.isValid);
        BMGlyph a = font.GetOrAddGlyph(65);
        // The glyph spans x from -2 to 8; trimming to 0..5 cuts 2 from the left, which raises
        // offsetX to 2, and 3 from the right, which leaves width 5.
        a.x = -2; a.width = 10; a.height = 4;
        // Asking again for index 65 returns the same glyph without adding a second one, and an
        // unknown index gives null.
        Assert.Same(a, font.GetOrAddGlyph(65));
        Assert.Null(font.FindGlyph(66));
        Assert.Equal(1, font.glyphCount);
        font.Trim(0, 0, 5, 5);
        Assert.Equal(5, a.width);
        Assert.Equal(2, a.offsetX);
    }

    [Fact]
    public void ALoadedFontFindsEachGlyphByItsIndex()
    {
        BMFont made = new BMFont(), loaded = new BMFont();
        foreach (int index in new[] { 65, 66, 67 }) made.GetOrAddGlyph(index);
        loaded.glyphs.AddRange(made.glyphs); // a load brings back the saved glyphs, not their lookup
        // FindGlyph must still find each glyph by its index when only the list was filled, and
        // GetOrAddGlyph must return the existing glyph instead of adding a fourth.
        foreach (BMGlyph g in made.glyphs) Assert.Same(g, loaded.FindGlyph(g.index));
        Assert.Same(made.glyphs[0], loaded.GetOrAddGlyph(65));
        Assert.Equal(3, loaded.glyphCount);
    }

    [Fact]
    public void MeshSegmentTransformsAndFillsItsVertices()
    {
        MeshSegment m = new MeshSegment();
        m.localVertices.AddRange(new[] { new Vector3(1, 0, 0), new Vector3(0, 1, 0) });
        m.uvs.AddRange(new[] { Vector2.zero, Vector2.one });
        m.colors.AddRange(new[] { Color.white, Color.black });
        // The transform translates by (5, 0, 0) and scales by 2, so (1, 0, 0) becomes (7, 0, 0)
        // and (0, 1, 0) becomes (5, 2, 0).
        m.ApplyTransform12(Matrix4x4.TRS(new Vector3(5, 0, 0), Quaternion.identity, Vector3.one * 2));
        Assert.True(m.IsInSync());
        var vertices = new List<Vector3>();
        var normals = new List<Vector3>();
        var uv2 = new List<Vector4>();
        m.FillBuffers8(vertices, new List<Vector2>(), new List<Color>(), normals, new List<Vector4>(), uv2);
        Assert.Equal(new Vector3(7, 0, 0), vertices[0]);
        Assert.Equal(new Vector3(5, 2, 0), vertices[1]);
        Assert.Equal(Vector3.back, normals[0]);
        Assert.Equal(1f, uv2[1].y);
    }

    [Fact]
    public void GamesServiceResultsAreReadThroughTheJavaWrapper()
    {
        // PutStatic and Put set what the wrapped Java calls return here: handle 5 answers 12
        // sessions, and handle 6 answers a status code of 4, which does not count as a success.
        Run("call JavaObjWrapper.PutStatic com/google/android/gms/games/stats/PlayerStats UNSET_VALUE -1");
        Assert.Equal("-1", Show("PlayerStatsObject.UnsetValue"));
        Run("call JavaObjWrapper.Put 5 getNumberOfSessions 12");
        Assert.Equal("12", Run("call PlayerStatsObject#5.GetNumberOfSessions"));
        Run("call JavaObjWrapper.Put 6 getStatusCode 4");
        Assert.Equal("4", Run("call Status#6.GetStatusCode"));
        Assert.Equal("False", Run("call Status#6.IsSuccess"));
    }

    [Fact]
    public void AnExceptionIsPrintedWithItsStackAndPlayGoesOn()
    {
        // BlackBackSize throws a NullReferenceException in Awake on the PlayerID object, and the
        // output carries the stack; the next frame, a typed screen width and the frame count of 2
        // then show that play went on.
        string output = Run("call GameObject#PlayerID.AddComponent BlackBackSize");
        Assert.Contains("NullReferenceException", output);
        Assert.Contains("at BlackBackSize.Awake()", output);
        Assert.Equal("", Run("frames 1"));
        Assert.Equal("", Run("type Screen.width 1000"));
        Assert.Equal("1000", Show("Screen.width"));
        Assert.Equal("2", Show("Time.frameCount"));
    }
}
