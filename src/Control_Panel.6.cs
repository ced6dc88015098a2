public partial class Control_Panel : UnityEngine.MonoBehaviour
{
  public void ĂÃĸʥ()
  {
    // Returns before anything changes, so no window state, flags or slots are touched, while the
    // tutorial step is below 3 and the Target's name equals the given string.
    if (Game_Control.Tutorial_Step < 3 && this.Target != null && this.Target.name == "[b]")
    {
      return;
    }

    // The shared _windows_animated flag is set at the end of this method and cleared by ŽƋÝû.
    // While it is true, every further open request on any Control_Panel is ignored, so only one
    // window animates at a time.
    if (!Control_Panel._windows_animated)
    {
      // The two static slots behave as a two-deep stack. The first open fills openedPanel_1 and
      // later opens write openedPanel_2. With both slots full, a third open overwrites slot 2, and
      // slot 1 is kept.
      if (Control_Panel.openedPanel_1 != null)
      {
        Control_Panel.openedPanel_2 = this.Target_Close;
      }
      else
      {
        Control_Panel.openedPanel_1 = this.Target_Close;
      }

      // When Target is assigned, it is the window that gets moved and animated. Otherwise
      // Target_link and its parent's game object are used, so Target_link must be assigned
      // whenever Target is null.
      if (this.Target != null)
      {
        // This test is on this panel's own name, not the Target's. The warehouse scroll panel is
        // flagged, the HP label is rebuilt from a localized format with current HP floored (for
        // example 37.8 becomes 37) and max HP, and a method is scheduled by name.
        if (this.name == "ʖïɈǈ")
        {
          ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Panel_Scroll_Warehouse.gameObject, true);
          Game_Control.GC.Text_Player_HP.icq = string.Format(gb.lϠЋͭ("blockingConnect", true), (object)System.Math.Floor((double)Game_Control.Player_HP_Current), (object)Game_Control.Player_HP_Max);
          // Unity's Invoke calls the named method on this MonoBehaviour after the given number of
          // seconds.
          this.Invoke("Attack_icon", 468f);
        }

        // The three return objects are set by craft state. CraftInProcess is tested first, so it
        // takes precedence when both CraftInProcess and UpgradeForgeinProcess are true.
        if (this.Target.name == " / 10")
        {
          if (Game_Control.CraftInProcess)
          {
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_res_go, true);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_forge_go, false);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_gem_go, true);
          }
          else if (Game_Control.UpgradeForgeinProcess)
          {
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_forge_go, false);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_res_go, true);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_gem_go, false);
          }
          else
          {
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_forge_go, true);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_res_go, false);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_gem_go, true);
          }
        }

        // Every opened window is moved to the shared static position_window_open before its
        // opening animation starts.
        ŶˉëƵ.ťū͟Ȱ(this.Target.gameObject, true);
        this.Target.transform.position = (UnityEngine.Vector3)Control_Panel.position_window_open;
        this.Target.GetComponent<UnityEngine.Animation>().Play("res_");
      }
      else
      {
        ŶˉëƵ.ťū͟Ȱ(this.Target_link.transform.parent.gameObject, true);
        this.Target_link.transform.position = (UnityEngine.Vector3)Control_Panel.position_window_open;
        this.Target_link.GetComponent<UnityEngine.Animation>().Play("Timer_1_Update_Merc_Default");
      }

      // This is an else-if chain on this panel's name, so at most one of these per-panel extras
      // runs on each open.
      if (this.name == "hasConnectedApi")
      {
        if (Game_Control.Tutorial_Step == 3)
        {
          ŶˉëƵ.ťū͟Ȱ(Tutorial_Control.TC.Arrow_Tut_done_craft, true);
        }

        Control_Click.CC.ʖƧγΌ();
        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_DoneCraft, true);
      }
      else if (this.name == "gem_inventory_info_")
      {
        Game_Control.GC.aag();
      }
      else if (this.name == "NGUI State: ")
      {
        Game_Control.GC.Check_gem_value_return_cancel();
      }
      else if (this.name == "Constitution increases health")
      {
        ŶˉëƵ.ťū͟Ȱ(this.gameObject, true);
      }
      else if (this.name == "%)" && (string)Control_Panel.current_tab_name_skills is "[NGUI] Mesh" && Mercenary_Upgrade.MU.Znak_Upgrade_Merc.activeSelf)
      {
        if (Game_Control.GC.Znak_Complete_Merc_train.activeSelf)
        {
          ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Znak_Complete_Merc_train, true);
        }

        // With an integer count, a value below 1 means no free skill points are left (0 or
        // negative).
        if (Game_Control.FreePointSkill < 1)
        {
          ŶˉëƵ.ťū͟Ȱ(Mercenary_Upgrade.MU.Znak_Upgrade_Merc, true);
        }
      }

      // The chained assignment sets both the animation lock and the click block to true in one
      // statement.
      Control_Panel._windows_animated = Control_Panel._block_click = true;
      this.Invoke("Stat_kill_monster", 758f);
      // This sets the shared pause_agress flag of Control_Click. The close handler shown here does
      // not reset it.
      Control_Click.pause_agress = true;
    }
  }

  public void uv()
  {
    // Before tutorial step 1, clicking a craft tab has no effect at all.
    if (Game_Control.Tutorial_Step >= 1)
    {
      ŶˉëƵ.ťū͟Ȱ(this.tab_object, true);
      // Clicking the tab that is already current only repeats the tab_object call above. All
      // switching work below happens only when a different tab is chosen.
      if ((UnityEngine.Object)Control_Panel.prev_tab_in_craft != (UnityEngine.Object)this)
      {
        // The previous textures are checked for null because they may not be set yet.
        // prev_tab_in_craft on the next line is dereferenced without a check, so it must already
        // be set, as ţDSŢ does for the object with the matching name.
        if ((UnityEngine.Object)Control_Panel.prev_texture_craft_select != (UnityEngine.Object)null)
        {
          ŶˉëƵ.ťū͟Ȱ(Control_Panel.prev_texture_craft_empty, false);
          ŶˉëƵ.ťū͟Ȱ(Control_Panel.prev_texture_craft_select, true);
        }

        ŶˉëƵ.ťū͟Ȱ(Control_Panel.prev_tab_in_craft.tab_object, false);
        // This tab becomes the new "previous" one, so the next switch deactivates this tab's
        // tab_object.
        Control_Panel.prev_tab_in_craft = this;
        Game_Control._move_light_subPanel_craft = true;
        // Prefixing string.Empty turns the name into a plain string before it is converted to the
        // ObscuredString stored for the current craft tab.
        Control_Panel.Current_tab_name_craft = (CodeStage.AntiCheat.ObscuredTypes.ObscuredString)(string.Empty + this.name);
        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Craft_tab_folder.gameObject, true);
        ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Select_Craft_Light).gameObject, false);
        ((UnityEngine.Component)Game_Control.GC.Select_Craft_Light).transform.parent = this.transform.parent;
        ŶˉëƵ.ťū͟Ȱ(this.sprite_item_craft_select, true);
        ŶˉëƵ.ťū͟Ȱ(this.sprite_item_craft_empty, true);
        // These sprites are stored as the previous textures, so the next tab switch updates them
        // through the null-checked branch above.
        Control_Panel.prev_texture_craft_empty = this.sprite_item_craft_empty;
        Control_Panel.prev_texture_craft_select = this.sprite_item_craft_select;
        // The tab type is cast to int to select which craft slot array is used. Cases 4 and 9, and
        // any value outside 0–11, do nothing.
        switch ((int)this.tab_craft_panel_type)
        {
          case 0:
            // Level_Forge indexes the slot array only when it is below the array length. For
            // example, with 5 armor slots and Level_Forge 2, Info_Open_new goes under
            // Craft_Slot_Armor[2]. At Level_Forge 5 only the flag call runs, so no out-of-range
            // index is read.
            if (Game_Control.Level_Forge < Game_Control.GC.Craft_Slot_Armor.Length)
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, false);
              // Info_Open_new is re-parented before its local position is set, so
              // pos_Info_Open_new is applied relative to the slot it now belongs to.
              Game_Control.GC.Info_Open_new.parent = ((UnityEngine.Component)Game_Control.GC.Craft_Slot_Armor[(int)Game_Control.Level_Forge]).transform;
              Game_Control.GC.Info_Open_new.localPosition = (UnityEngine.Vector3)Game_Control.pos_Info_Open_new;
            }
            else
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, false);
            }

            break;
          case 1:
            if (Game_Control.Level_Forge < Game_Control.GC.Craft_Slot_Belts.Length)
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, true);
              Game_Control.GC.Info_Open_new.parent = ((UnityEngine.Component)Game_Control.GC.Craft_Slot_Belts[(int)Game_Control.Level_Forge]).transform;
              Game_Control.GC.Info_Open_new.localPosition = (UnityEngine.Vector3)Game_Control.pos_Info_Open_new;
            }
            else
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, true);
            }

            break;
          case 2:
            if (Game_Control.Level_Forge < Game_Control.GC.Craft_Slot_Boots.Length)
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, false);
              Game_Control.GC.Info_Open_new.parent = ((UnityEngine.Component)Game_Control.GC.Craft_Slot_Boots[(int)Game_Control.Level_Forge]).transform;
              Game_Control.GC.Info_Open_new.localPosition = (UnityEngine.Vector3)Game_Control.pos_Info_Open_new;
            }
            else
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, true);
            }

            break;
          case 3:
            if (Game_Control.Level_Forge < Game_Control.GC.Craft_Slot_Bracer.Length)
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, true);
              Game_Control.GC.Info_Open_new.parent = ((UnityEngine.Component)Game_Control.GC.Craft_Slot_Bracer[(int)Game_Control.Level_Forge]).transform;
              Game_Control.GC.Info_Open_new.localPosition = (UnityEngine.Vector3)Game_Control.pos_Info_Open_new;
            }
            else
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, false);
            }

            break;
          case 4:
            break;
          case 5:
            if (Game_Control.Level_Forge < Game_Control.GC.Craft_Slot_Helmet.Length)
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, false);
              Game_Control.GC.Info_Open_new.parent = ((UnityEngine.Component)Game_Control.GC.Craft_Slot_Helmet[(int)Game_Control.Level_Forge]).transform;
              Game_Control.GC.Info_Open_new.localPosition = (UnityEngine.Vector3)Game_Control.pos_Info_Open_new;
            }
            else
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, true);
            }

            break;
          case 6:
            if (Game_Control.Level_Forge < Game_Control.GC.Craft_Slot_ShinPad.Length)
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, false);
              Game_Control.GC.Info_Open_new.parent = ((UnityEngine.Component)Game_Control.GC.Craft_Slot_ShinPad[(int)Game_Control.Level_Forge]).transform;
              Game_Control.GC.Info_Open_new.localPosition = (UnityEngine.Vector3)Game_Control.pos_Info_Open_new;
            }
            else
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, false);
            }

            break;
          case 7:
            if (Game_Control.Level_Forge < Game_Control.GC.Craft_Slot_ShoulderPad.Length)
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, false);
              Game_Control.GC.Info_Open_new.parent = ((UnityEngine.Component)Game_Control.GC.Craft_Slot_ShoulderPad[(int)Game_Control.Level_Forge]).transform;
              Game_Control.GC.Info_Open_new.localPosition = (UnityEngine.Vector3)Game_Control.pos_Info_Open_new;
            }
            else
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, true);
            }

            break;
          case 8:
            if (Game_Control.Level_Forge < Game_Control.GC.Craft_Slot_Weapon.Length)
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, true);
              Game_Control.GC.Info_Open_new.parent = ((UnityEngine.Component)Game_Control.GC.Craft_Slot_Weapon[(int)Game_Control.Level_Forge]).transform;
              Game_Control.GC.Info_Open_new.localPosition = (UnityEngine.Vector3)Game_Control.pos_Info_Open_new;
            }
            else
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, true);
            }

            break;
          case 9:
            break;
          case 10:
            if (Game_Control.Level_Forge < Game_Control.GC.Craft_Slot_Necklace.Length)
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, true);
              Game_Control.GC.Info_Open_new.parent = ((UnityEngine.Component)Game_Control.GC.Craft_Slot_Necklace[(int)Game_Control.Level_Forge]).transform;
              Game_Control.GC.Info_Open_new.localPosition = (UnityEngine.Vector3)Game_Control.pos_Info_Open_new;
            }
            else
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, false);
            }

            break;
          case 11:
            if (Game_Control.Level_Forge < Game_Control.GC.Craft_Slot_Rings.Length)
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, false);
              Game_Control.GC.Info_Open_new.parent = ((UnityEngine.Component)Game_Control.GC.Craft_Slot_Rings[(int)Game_Control.Level_Forge]).transform;
              Game_Control.GC.Info_Open_new.localPosition = (UnityEngine.Vector3)Game_Control.pos_Info_Open_new;
            }
            else
            {
              ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Info_Open_new).gameObject, true);
            }

            break;
        }
      }
    }
  }

  private void uw()
  {
    // Runs only while the warehouse scroll panel sits under Root_Inventory, and then moves it
    // under Panel_Upgrade_Gems. A second call does nothing; vb performs the reverse move.
    if ((UnityEngine.Object)((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).transform.parent == (UnityEngine.Object)Game_Control.GC.Root_Inventory)
    {
      // Removing any SpringPanel and zeroing mMomentum stops an in-progress NGUI scroll motion.
      // Otherwise the view would keep moving after it is re-parented.
      if ((UnityEngine.Object)((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).GetComponent<SpringPanel>() != (UnityEngine.Object)null)
      {
        UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).GetComponent<SpringPanel>());
      }

      ((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).GetComponent<UIScrollView>().mMomentum = UnityEngine.Vector3.zero;
      ((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).transform.parent = Game_Control.GC.Panel_Upgrade_Gems;
      ((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).transform.localScale = (UnityEngine.Vector3)new UnityEngine.Vector2(503f, 1462f);
      // The new size and clip values are applied after re-parenting, so they take effect in the
      // gem panel's hierarchy.
      Game_Control.GC.Panel_Scroll_Warehouse.hpy(new UnityEngine.Vector2(403f, 900f));
      Game_Control.GC.Panel_Scroll_Warehouse.Ȯñ͑I = new UnityEngine.Vector4(727f, 1765f, 22f, 1623f);
      ((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).transform.localPosition = (UnityEngine.Vector3)new UnityEngine.Vector2(402f, 874f);
      // The grid is laid out 8 items per line in this layout; vb sets it to 1.
      Game_Control.GC.Grid_Warehouse.maxPerLine = 8;
      ((UnityEngine.Component)Game_Control.GC.Grid_Warehouse).transform.localPosition = (UnityEngine.Vector3)new UnityEngine.Vector2(1176f, 1017f);
      // The loop starts at index 1, so the first warehouse entry is never processed.
      for (int index = 1; index < Game_Control.GC.Warehouse_List.Count; ++index)
      {
        // An entry is considered when it is not a gem, or when its rank is 106 or higher. Among
        // those, only entries whose game object is currently active get the call.
        if (!Game_Control.GC.Warehouse_List[index]._isGem || (int)Game_Control.GC.Warehouse_List[index].Rank_Item >= 106)
        {
          if (((UnityEngine.Component)Game_Control.GC.Warehouse_List[index]).gameObject.activeSelf)
          {
            ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Warehouse_List[index]).gameObject, true);
          }
        }
      }

      // Smooth animation is turned off before the grid is disabled, so the grid does not animate
      // its items into the new layout. ȴƷЕ̹ turns both back on.
      if (Game_Control.GC.Grid_Warehouse.animateSmoothly)
      {
        Game_Control.GC.Grid_Warehouse.animateSmoothly = false;
      }

      ((UnityEngine.Behaviour)Game_Control.GC.Grid_Warehouse).enabled = false;
      // The follow-up step is scheduled by name after the given delay rather than run in this
      // frame.
      this.Invoke("Button Turquoise A2_black", 1723f);
    }
  }

  /// <summary>
  /// Switches the settings sub-tab. It mirrors the craft and skills tab switching, using the static
  /// prev_tab_in_settings reference.
  /// </summary>
  public void ux()
  {
    ŶˉëƵ.ťū͟Ȱ(this.tab_object, false);
    // prev_tab_in_settings is dereferenced without a null check, so it must already be set. ţDSŢ
    // sets it for the object with the matching name.
    if ((UnityEngine.Object)Control_Panel.prev_tab_in_settings != (UnityEngine.Object)this)
    {
      ŶˉëƵ.ťū͟Ȱ(Control_Panel.prev_tab_in_settings.sprite_item_craft_empty, true);
      ŶˉëƵ.ťū͟Ȱ(Control_Panel.prev_tab_in_settings.sprite_item_craft_select, true);
      ŶˉëƵ.ťū͟Ȱ(Control_Panel.prev_tab_in_settings.tab_object, true);
      // Records this tab as the previous one before updating its own sprites, so the next switch
      // can reset it.
      Control_Panel.prev_tab_in_settings = this;
      ŶˉëƵ.ťū͟Ȱ(this.sprite_item_craft_empty, true);
      ŶˉëƵ.ťū͟Ȱ(this.sprite_item_craft_select, true);
      // Signals through a shared Game_Control flag that the settings sub-panel light should move.
      Game_Control._move_light_subPanel_settings = true;
    }
  }

  public void uy()
  {
    // Only schedules a method by name on this MonoBehaviour after the given delay.
    this.Invoke("Level_Forge", 769f);
  }

  /// <summary>
  /// Seeds the static "previous tab" references that the tab switch methods dereference without
  /// null checks. The three tests are independent ifs, so only an instance whose name matches
  /// writes each reference. The statics are shared by all Control_Panel instances, so the last
  /// matching instance to run wins.
  /// </summary>
  private void ţDSŢ()
  {
    if (this.name == "English")
    {
      Control_Panel.prev_tab_in_craft = this;
      Control_Panel.prev_texture_craft_empty = this.sprite_item_craft_empty;
      Control_Panel.prev_texture_craft_select = this.sprite_item_craft_select;
    }

    if (this.name == " / ")
    {
      Control_Panel.prev_tab_in_skills = this;
      // The skills tab name is seeded from the game object's name and stored as an ObscuredString,
      // like in Ͻʡýã.
      Control_Panel.current_tab_name_skills = (CodeStage.AntiCheat.ObscuredTypes.ObscuredString)((UnityEngine.Object)this.gameObject).name;
    }

    if (this.name == "Value_Donate_Autoclicker_Blacksmith")
    {
      Control_Panel.prev_tab_in_settings = this;
    }
  }

  private void ȴƷЕ̹()
  {
    // Turns smooth animation back on and re-enables the warehouse grid, undoing the state that uw
    // and vb leave it in.
    Game_Control.GC.Grid_Warehouse.animateSmoothly = true;
    ((UnityEngine.Behaviour)Game_Control.GC.Grid_Warehouse).enabled = true;
  }

  public void ϖτɈȿ()
  {
    ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).gameObject, true);
  }

  /// <summary>
  /// A second open handler with the same flow as ĂÃĸʥ, but with different name tests, flag values
  /// and callbacks. Its tutorial guard blocks the matching Target until step 6.
  /// </summary>
  public void uz()
  {
    if (Game_Control.Tutorial_Step < 6 && this.Target != null && this.Target.name == "Button Turquoise A2")
    {
      return;
    }

    if (!Control_Panel._windows_animated)
    {
      // Fills the same shared two-slot stack as the other open handler, so opens through either
      // method count toward the two slots.
      if (Control_Panel.openedPanel_1 != null)
      {
        Control_Panel.openedPanel_2 = this.Target_Close;
      }
      else
      {
        Control_Panel.openedPanel_1 = this.Target_Close;
      }

      if (this.Target != null)
      {
        if (this.name == "bonus_4_")
        {
          ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Panel_Scroll_Warehouse.gameObject, false);
          Game_Control.GC.Text_Player_HP.icq = string.Format(gb.lϠЋͭ("Purchase_text_value_warrior", true), (object)System.Math.Floor((double)Game_Control.Player_HP_Current), (object)Game_Control.Player_HP_Max);
          this.Invoke("{0:#,###0}", 406f);
        }

        // Same three-way choice on craft state as the other open handler. CraftInProcess is
        // checked first and wins over UpgradeForgeinProcess.
        if (this.Target.name == "<")
        {
          if (Game_Control.CraftInProcess)
          {
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_res_go, true);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_forge_go, true);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_gem_go, true);
          }
          else if (Game_Control.UpgradeForgeinProcess)
          {
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_forge_go, true);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_res_go, false);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_gem_go, true);
          }
          else
          {
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_forge_go, true);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_res_go, true);
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Return_gem_go, false);
          }
        }

        ŶˉëƵ.ťū͟Ȱ(this.Target.gameObject, false);
        // The window is placed at the shared open position before its animation plays.
        this.Target.transform.position = (UnityEngine.Vector3)Control_Panel.position_window_open;
        this.Target.GetComponent<UnityEngine.Animation>().Play("F8");
      }
      else
      {
        ŶˉëƵ.ťū͟Ȱ(this.Target_link.transform.parent.gameObject, true);
        this.Target_link.transform.position = (UnityEngine.Vector3)Control_Panel.position_window_open;
        this.Target_link.GetComponent<UnityEngine.Animation>().Play("[b]5 / ");
      }

      // The tutorial arrow is flagged here at step 2, not step 3 as in the other open handler,
      // before Control_Click.CC.sm is called.
      if (this.name == "UI")
      {
        if (Game_Control.Tutorial_Step == 2)
        {
          ŶˉëƵ.ťū͟Ȱ(Tutorial_Control.TC.Arrow_Tut_done_craft, true);
        }

        Control_Click.CC.sm();
        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_DoneCraft, false);
      }
      else if (this.name == "Button Turquoise A2")
      {
        Game_Control.GC.aag();
      }
      else if (this.name == " / ")
      {
        Game_Control.GC.zj();
      }
      else if (this.name == ")")
      {
        ŶˉëƵ.ťū͟Ȱ(this.gameObject, false);
      }
      else if (this.name == " / " && (string)Control_Panel.current_tab_name_skills is "create_necklace" && Mercenary_Upgrade.MU.Znak_Upgrade_Merc.activeSelf)
      {
        if (Game_Control.GC.Znak_Complete_Merc_train.activeSelf)
        {
          ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Znak_Complete_Merc_train, true);
        }

        // Because FreePointSkill is compared with 0, this branch runs only when the value is
        // negative.
        if (Game_Control.FreePointSkill < 0)
        {
          ŶˉëƵ.ťū͟Ȱ(Mercenary_Upgrade.MU.Znak_Upgrade_Merc, true);
        }
      }

      // Like the other open handler, this one sets the lock and click block in one assignment
      // while the window animates.
      Control_Panel._windows_animated = Control_Panel._block_click = true;
      this.Invoke("_", 822f);
      Control_Click.pause_agress = true;
    }
  }

  /// <summary>
  /// Clears only the second panel slot and leaves openedPanel_1 untouched. Then it plays an
  /// animation on Target, which must be assigned, and schedules a method by name.
  /// </summary>
  public void va()
  {
    if (Control_Panel.openedPanel_2 != null)
    {
      Control_Panel.openedPanel_2 = (Control_Panel)null;
    }

    this.Target.GetComponent<UnityEngine.Animation>().Play("SCOPE_GAMES");
    this.Invoke("K1", 1112f);
  }

  public void ŽƋÝû()
  {
    // Closing is ignored while a window animation is in progress, which keeps close and open
    // handlers from overlapping.
    if (!Control_Panel._windows_animated)
    {
      if (this.name == "com/google/android/gms/games/stats/PlayerStats" || this.name == "Res_Value_6")
      {
        // For the two craft panel names, the craft tab folder and the selection light are flagged,
        // and the light is re-parented under this panel's parent.
        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Craft_tab_folder.gameObject, false);
        ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Select_Craft_Light).gameObject, false);
        ((UnityEngine.Component)Game_Control.GC.Select_Craft_Light).transform.parent = this.transform.parent;
      }
      else if (this.name == "Button Turquoise A2" || this.name == "[b]")
      {
        ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Select_Skill_Talants).gameObject, false);
        ((UnityEngine.Component)Game_Control.GC.Select_Skill_Talants).transform.parent = this.transform.parent;
        // The chained temporaries all hold string.Empty, so the next-level text, the selected
        // talent text and the talent name label are all cleared.
        UILabel uiLabel = Game_Control.GC.Text_Name_SelectedTalant;
        string str1 = string.Empty;
        Game_Control.GC.Text_Info_Next_Level.icq = str1;
        string str2 = str1;
        Game_Control.GC.Text_Info_SelectedTalant.icq = str2;
        string str3 = str2;
        uiLabel.icq = str3;
        Game_Control.GC.Button_Upgrade_Talant.iea = "Button Turquoise A2_black";
        ((UnityEngine.Collider)((UnityEngine.Component)Game_Control.GC.Button_Upgrade_Talant).GetComponent<UnityEngine.BoxCollider>()).enabled = false;
      }
      else if (this.name == "J15" || this.name == "Stat_Total_Ring" || this.name == "LateClosePanel" || this.name == "M2")
      {
        if (this.name == "UIWidgets must fill the buffer with 4 vertices per quad. Found " || this.name == "item_2_")
        {
          if (Game_Control.GC.Upgrade_Gem_Folder.activeSelf)
          {
            ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Upgrade_Gem_Folder, true);
          }
        }

        // Game_Control.GC.Unselect is called for any of the four names in the enclosing test.
        Game_Control.GC.Unselect();
      }

      // At tutorial step 5, closing the Target with this name also advances tutorial handling
      // through auq.
      if (this.Target.name == "x" && Game_Control.Tutorial_Step == 5)
      {
        Tutorial_Control.TC.auq();
      }

      this.Target.GetComponent<UnityEngine.Animation>().Play("_");
      this.Invoke("lvl_gem", 1606f);
      // The animation lock is released at once, not when the close animation ends. _block_click is
      // left as set by the open handlers.
      Control_Panel._windows_animated = false;
      // Undoes the open handlers' slot filling in reverse order. With two panels open, the first
      // close clears slot 2 and the next clears slot 1.
      if (Control_Panel.openedPanel_2 != null)
      {
        Control_Panel.openedPanel_2 = (Control_Panel)null;
      }
      else if (Control_Panel.openedPanel_1 != null)
      {
        Control_Panel.openedPanel_1 = (Control_Panel)null;
      }
    }
  }

  private void vb()
  {
    // The reverse of uw. It runs only while the scroll panel is under Panel_Upgrade_Gems and moves
    // it back under Root_Inventory, with its own size, clip and position.
    if ((UnityEngine.Object)((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).transform.parent == (UnityEngine.Object)Game_Control.GC.Panel_Upgrade_Gems)
    {
      // Stops any spring motion and momentum before re-parenting, for the same reason as in uw.
      if ((UnityEngine.Object)((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).GetComponent<SpringPanel>() != (UnityEngine.Object)null)
      {
        UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).GetComponent<SpringPanel>());
      }

      ((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).GetComponent<UIScrollView>().mMomentum = UnityEngine.Vector3.zero;
      ((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).transform.parent = Game_Control.GC.Root_Inventory;
      ((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).transform.localScale = (UnityEngine.Vector3)new UnityEngine.Vector2(829f, 1442f);
      Game_Control.GC.Panel_Scroll_Warehouse.hqa(new UnityEngine.Vector2(48f, 1948f));
      Game_Control.GC.Panel_Scroll_Warehouse.ͳȡúĦ(new UnityEngine.Vector4(1395f, 1845f, 1357f, 1193f));
      ((UnityEngine.Component)Game_Control.GC.Panel_Scroll_Warehouse).transform.localPosition = (UnityEngine.Vector3)new UnityEngine.Vector2(1756f, 1330f);
      // One item per line in this layout, compared with 8 per line in the gem layout.
      Game_Control.GC.Grid_Warehouse.maxPerLine = 1;
      ((UnityEngine.Component)Game_Control.GC.Grid_Warehouse).transform.localPosition = (UnityEngine.Vector3)new UnityEngine.Vector2(1160f, 1553f);
      for (int index = 1; index < Game_Control.GC.Warehouse_List.Count; ++index)
      {
        // Since && binds tighter than ||, the test reads (ItemID > 1 and not a gem) or Rank_Item
        // >= -83. For example, a gem with ItemID 5 and rank 0 passes through the rank test.
        if ((int)Game_Control.GC.Warehouse_List[index].ItemID > 1 && !Game_Control.GC.Warehouse_List[index]._isGem || (int)Game_Control.GC.Warehouse_List[index].Rank_Item >= -83)
        {
          // Unlike uw, entries that pass are handled only when their game object is currently
          // inactive.
          if (!((UnityEngine.Component)Game_Control.GC.Warehouse_List[index]).gameObject.activeSelf)
          {
            ŶˉëƵ.ťū͟Ȱ(((UnityEngine.Component)Game_Control.GC.Warehouse_List[index]).gameObject, true);
          }
        }
      }

      if (Game_Control.GC.Grid_Warehouse.animateSmoothly)
      {
        Game_Control.GC.Grid_Warehouse.animateSmoothly = true;
      }

      ((UnityEngine.Behaviour)Game_Control.GC.Grid_Warehouse).enabled = false;
      this.Invoke("TAPCRAFT2_a_", 636f);
    }
  }

  public void Ͻʡýã()
  {
    // The skills tab name is stored before the check below, so that check sees the newly clicked
    // tab's name, not the previous one.
    ŶˉëƵ.ťū͟Ȱ(this.tab_object, true);
    Control_Panel.current_tab_name_skills = (CodeStage.AntiCheat.ObscuredTypes.ObscuredString)((UnityEngine.Object)this.gameObject).name;
    // Same merc-upgrade marker handling as the open handlers, applied here when the clicked tab's
    // name matches the given string.
    if ((string)Control_Panel.current_tab_name_skills is "you" && Mercenary_Upgrade.MU.Znak_Upgrade_Merc.activeSelf)
    {
      if (Game_Control.GC.Znak_Complete_Merc_train.activeSelf)
      {
        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Znak_Complete_Merc_train, false);
      }

      if (Game_Control.FreePointSkill < 0)
      {
        ŶˉëƵ.ťū͟Ȱ(Mercenary_Upgrade.MU.Znak_Upgrade_Merc, true);
      }
    }

    // prev_tab_in_skills is dereferenced without a null check, so it must already be set; ţDSŢ
    // sets it for the object with the matching name.
    if ((UnityEngine.Object)Control_Panel.prev_tab_in_skills != (UnityEngine.Object)this)
    {
      ŶˉëƵ.ťū͟Ȱ(Control_Panel.prev_tab_in_skills.sprite_item_craft_empty, false);
      ŶˉëƵ.ťū͟Ȱ(Control_Panel.prev_tab_in_skills.sprite_item_craft_select, false);
      ŶˉëƵ.ťū͟Ȱ(Control_Panel.prev_tab_in_skills.tab_object, false);
      // This tab becomes the previous skills tab, so the next switch can reset its sprites and
      // tab_object.
      Control_Panel.prev_tab_in_skills = this;
      ŶˉëƵ.ťū͟Ȱ(this.sprite_item_craft_empty, true);
      ŶˉëƵ.ťū͟Ȱ(this.sprite_item_craft_select, false);
      // Signals through a shared Game_Control flag that the skills sub-panel light should move to
      // the new tab.
      Game_Control._move_light_subPanel_skills = true;
    }
  }
}
