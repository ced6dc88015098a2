using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using CodeStage.AntiCheat.ObscuredTypes;
using NGUI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Play
{
    /// <summary>
    /// Does Unity's part for the game: builds the scene (an object for each of the game's
    /// MonoBehaviour classes, its inspector fields filled with objects of their own), runs the
    /// player loop and answers the commands of GUIDE.md. Each command returns what it printed.
    /// </summary>
    public class Player
    {
        public static readonly Assembly Game = typeof(PlayerID).Assembly;
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly Dictionary<short, OpCode> opCodes = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);

        readonly Dictionary<Type, Component> scene = new Dictionary<Type, Component>();
        readonly Dictionary<Type, object> plain = new Dictionary<Type, object>();
        readonly Dictionary<FieldInfo, int> indexed = new Dictionary<FieldInfo, int>();
        readonly Dictionary<object, int> bounds = new Dictionary<object, int>();
        readonly List<KeyValuePair<FieldInfo, object>> indexedBy = new List<KeyValuePair<FieldInfo, object>>();
        readonly HashSet<FieldInfo> lengthRead = new HashSet<FieldInfo>();
        readonly Dictionary<Type, HashSet<Type>> needs = new Dictionary<Type, HashSet<Type>>();
        readonly Dictionary<FieldInfo, HashSet<Type>> fieldNeeds = new Dictionary<FieldInfo, HashSet<Type>>();
        readonly HashSet<string> found = new HashSet<string>();
        readonly HashSet<KeyValuePair<Type, string>> ownNames = new HashSet<KeyValuePair<Type, string>>();
        readonly HashSet<FieldInfo> drawn = new HashSet<FieldInfo>();
        readonly Dictionary<object, int> rings = new Dictionary<object, int>();
        readonly List<KeyValuePair<object, FieldInfo>> walkedTo = new List<KeyValuePair<object, FieldInfo>>();
        readonly Dictionary<Tuple<MethodBase, FieldInfo>, int> caps = new Dictionary<Tuple<MethodBase, FieldInfo>, int>();
        readonly Queue<KeyValuePair<Component, int>> toFill = new Queue<KeyValuePair<Component, int>>();

        public bool Quit { get; private set; }

        /// <summary>The game's own MonoBehaviour classes: those of the build outside the stand-ins' namespaces.</summary>
        public static IEnumerable<Type> GameTypes
        {
            get
            {
                return Game.GetTypes().Where(t => t.Namespace == null && t.IsSubclassOf(typeof(MonoBehaviour))
                    && !t.IsAbstract && !t.IsGenericTypeDefinition && !t.IsNested).OrderBy(t => t.Name, StringComparer.Ordinal);
            }
        }

        /// <summary>Builds the scene and wakes it: every Awake and OnEnable runs.</summary>
        public string Start()
        {
            return Capture(() =>
            {
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                StandIn.Reset();
                ResetStatics();
                Type[] types = GameTypes.ToArray();
                foreach (Type t in types) Scan(t);
                foreach (var walk in walkedTo)
                    if (caps.TryGetValue(Tuple.Create(((Tuple<MethodBase, int>)walk.Key).Item1, walk.Value), out int cap)) bounds[walk.Key] = Math.Max(bounds.TryGetValue(walk.Key, out int b) ? b : 0, cap);
                foreach (var use in indexedBy)
                    if (!lengthRead.Contains(use.Key) && bounds.TryGetValue(use.Value, out int bound)) indexed[use.Key] = Math.Max(indexed.TryGetValue(use.Key, out int n) ? n : 0, bound);
                // Counts that no index shows: the warehouse holds Warehouse_Max items, which stops at 100 (Game_Control.Awake.cs:360);
                // the units are the player and mercenaries 1 to 24 (Game_Control.TalentsAndSetBonus.cs:184, Load_Items). A unit's equipment is also the
                // player's or a Panel_Merc_i_slots (Join): it holds what each of them reaches.
                indexed[typeof(Game_Control).GetField("Warehouse_List")] = 100;
                indexed[typeof(Game_Control).GetField("AllMercenary")] = 25;
                // One break-all toggle a quality: checkbox_bool's 9 (Game_Control.BreakItems.cs:195).
                indexed[typeof(Game_Control).GetField("checkbox_quality")] = 9;
                FieldInfo equipment = typeof(Mercenary).GetField("Slots_Merc_items");
                indexed[equipment] = Math.Max(indexed[equipment], indexed[typeof(Game_Control).GetField("Player_Equip_List")]);
                var roots = new List<GameObject>();
                foreach (Type t in types)
                {
                    GameObject go = new GameObject(t.Name);
                    go.SetActive(false);
                    roots.Add(go);
                    scene[t] = go.AddComponent(t);
                }
                foreach (Type t in types)
                    foreach (Type need in Needs(t))
                        if (scene[t].GetComponent(need) == null) Add(scene[t].gameObject, need, 1);
                foreach (string name in found) if (GameObject.Find(name) == null) roots.Add(MakePath(name));
                foreach (Component c in scene.Values) toFill.Enqueue(new KeyValuePair<Component, int>(c, 0));
                FillQueued();
                // A class that asks its own object's name (name == "Button_Inventory") sits on an object of that name.
                foreach (var named in ownNames)
                {
                    GameObject go = StandIn.Objects.FirstOrDefault(g => g.name == named.Value && g.GetComponent(named.Key) == null);
                    if (go == null) { go = new GameObject(named.Value); go.transform.SetParent(scene[named.Key].transform, false); }
                    if (!StandIn.Objects.Any(g => g.name == named.Value && g.GetComponent(named.Key) != null)) Add(go, named.Key, 1);
                }
                FillQueued();
                Join();
                Number();
                foreach (GameObject go in roots) go.SetActive(true);
            });
        }

        /// <summary>
        /// Fields of different classes that stand for one object in the game's scene get that object;
        /// what Fill made for the second goes.
        /// </summary>
        void Join()
        {
            Game_Control gc = (Game_Control)scene[typeof(Game_Control)];
            Control_Click cc = (Control_Click)scene[typeof(Control_Click)];
            Skill_Control sc = (Skill_Control)scene[typeof(Skill_Control)];
            gc.Monter_Click_Button = Same(gc.Monter_Click_Button, cc.Monster_Click_Button);
            gc.Craft_Click_Button = Same(gc.Craft_Click_Button, cc.Craft_Click_Button);
            // The back key registers the exit window's closer as the open panel (Control_Click.Update.cs:309): it is the window's own.
            cc.Button_Close_ExitGame = Same(cc.Button_Close_ExitGame, cc.Panel_ExitGame.GetComponent<Control_Panel>());
            for (int i = 0; i < sc.Slots_Panel.Length; i++) sc.Skill_act[i] = Same(sc.Skill_act[i], sc.Slots_Panel[i].Skill_active_scripts);
            // Unit i's equipment is the set Load_Items loads for it: the player's, then Panel_Merc_i_slots (Game_Control.LoadItems.cs:102).
            for (int i = 0; i < gc.AllMercenary.Length; i++)
            {
                FieldInfo set = typeof(Game_Control).GetField(i == 0 ? "Player_Equip_List" : "Panel_Merc_" + i + "_slots");
                set.SetValue(gc, Same((Item[])set.GetValue(gc), gc.AllMercenary[i].Slots_Merc_items));
            }
            // Dying steps back to the tile before; from the page's first tile that is its last, Loc_Scene[4] (Game_Control.GemSlotsAndDeath.cs:285).
            for (int i = 0; i < gc.Loc_Scene.Length; i++) gc.Loc_Scene[i].Prev_Location = gc.Loc_Scene[i == 0 ? 4 : i - 1];
        }

        /// <summary>One object for two fields: the one made for the first (an object or an array's elements) goes.</summary>
        static T Same<T>(T made, T one) where T : class
        {
            foreach (object o in made as Array ?? new object[] { made })
                if (o is Object x && x && !ReferenceEquals(x, one)) Object.DestroyImmediate(x is Component c ? c.gameObject : x);
            return one;
        }

        /// <summary>Each element's own number field, counted by its place as the code that reads it counts (from 0 or from 1).</summary>
        static readonly Dictionary<string, int> numberedFrom = new Dictionary<string, int>
        {
            { "NumberUnit", 0 },            // AllMercenary[NumberUnit] is the unit itself, 0 the player (Mercenary.cs:52, 60)
            { "NumberTalant", 1 },          // talent 11 is Talants_List[10] (Talants.cs:87, Control_Click.Update.cs:331)
            { "Number_Slot", 1 },           // skill N reads Time_Active_Skill[N - 1] (Skill_Slots.cs:41)
            { "NumberLoc", 1 },             // LevelCheck numbers the five tiles from 1 (Game_Control.TakeItemAndLevel.cs:432)
            { "CurrentRank_ItemCraft", 1 }, // forge level N opens the slots 0 to N-1 for ranks 1 to N (Craft_Control.InitCraft.cs:56)
        };

        /// <summary>What each element holds for its place: its own number, its item type, its save key, its name.</summary>
        void Number()
        {
            foreach (Component c in scene.Values)
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    if (f.GetValue(c) is IList list)
                        for (int i = 0; i < list.Count; i++)
                            foreach (var number in numberedFrom)
                                list[i]?.GetType().GetField(number.Key)?.SetValue(list[i], (ObscuredInt)(number.Value + i));
            Game_Control gc = (Game_Control)scene[typeof(Game_Control)];
            // A craft slot makes the item type its array is named after (Craft_Slot_Belts: Type_Item.Belt).
            foreach (FieldInfo f in typeof(Game_Control).GetFields().Where(x => x.Name.StartsWith("Craft_Slot_")))
            {
                int type = (int)typeof(AllEnum.Type_Item).GetFields().First(t => f.Name.Substring("Craft_Slot_".Length).StartsWith(t.Name)).GetValue(null);
                foreach (Craft_Control slot in (Craft_Control[])f.GetValue(gc)) slot.CurrentType_ItemCraft = type;
            }
            // Items are saved under their Slot_ID: the warehouse's from 1 (Slot_ID > 0 is a warehouse item, Item.ShowInfo.cs:176), the
            // units' equipment from 0 down, so that no two slots share a key (Game_Control.LoadItems.cs:122).
            for (int i = 0; i < gc.Warehouse_List.Count; i++) gc.Warehouse_List[i].Slot_ID = i + 1;
            int next = 0;
            foreach (Mercenary unit in gc.AllMercenary) foreach (Item slot in unit.Slots_Merc_items) slot.Slot_ID = next--;
            // A mercenary's slot in the training panel stands for AllMercenary[Number_Slot + 1] (Skill_Slots.cs:66). Unit 0, the
            // player's, is open from the start: the code opens mercenaries from 1 (Game_Control.Awake.cs:949) and pages back to 0.
            for (int i = 1; i < gc.AllMercenary.Length; i++) gc.AllMercenary[i].Skill_ramka_dublicate.GetComponent<Skill_Slots>().Number_Slot = i - 1;
            gc.AllMercenary[0].is_open = true;
            // The break-all toggles are named by their index, which their change reads as checkbox_bool's (Game_Control.SortAndCraftBonus.cs:293).
            for (int i = 0; i < gc.checkbox_quality.Length; i++)
            {
                gc.checkbox_quality[i].name = i.ToString();
                EventDelegate.Add(gc.checkbox_quality[i].onChange, () => gc.Change_checkbox_delete_all(UIToggle.current));
            }
            // The gem-slot filter of break all saves its own change (Game_Control.Disassemble.cs:271).
            EventDelegate.Add(gc.checkbox_have_slot.onChange, gc.Change_checkbox_slot_gem);
            // Each window opens from the main screen: its closer lifts the fight's pause (LateClosePanel, Control_Panel.SubMenus.cs:8).
            foreach (Control_Panel closer in StandIn.Objects.SelectMany(g => g.GetComponents<Control_Panel>())) closer.is_root_close = true;
            // The windows that the code knows by name, each the Target of the button that opens it (Control_Panel.OpenClose.cs:36, 71, 94-131).
            foreach (string window in new[] { "DoneCraft", "Cancel_Craft" })
                StandIn.Objects.Select(g => g.GetComponent<Control_Panel>()).First(p => p != null && p.name == "Button_" + window).Target.name = "Panel_" + window;
        }

        static Dictionary<FieldInfo, object> statics;

        /// <summary>A new start is a new process for the game: its static fields go back to the values their initializers gave.</summary>
        static void ResetStatics()
        {
            if (statics == null)
            {
                statics = new Dictionary<FieldInfo, object>();
                foreach (Type t in Game.GetTypes().Where(t => t.Namespace == null && !t.IsGenericTypeDefinition))
                {
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsLiteral && !f.IsInitOnly) statics[f] = f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null);
                }
            }
            else
                foreach (var kept in statics) kept.Key.SetValue(null, kept.Value is Array a ? a.Clone() : kept.Value);
        }

        static GameObject MakePath(string path)
        {
            GameObject root = null, parent = null;
            foreach (string part in path.Trim('/').Split('/'))
            {
                Transform t = parent != null ? parent.transform.Find(part) : null;
                GameObject go = t != null ? t.gameObject : new GameObject(part);
                if (parent != null) go.transform.SetParent(parent.transform, false);
                if (root == null) { root = go; go.SetActive(false); }
                parent = go;
            }
            return root;
        }

        /// <summary>
        /// Reads what the class's code shows of the scene Unity would load: the components it gets
        /// from its own object, the array slots it indexes, and the objects it finds by name.
        /// </summary>
        void Scan(Type type)
        {
            HashSet<Type> own = needs[type] = new HashSet<Type>();
            var bodies = new List<MethodBase>();
            foreach (Type t in new[] { type }.Concat(type.GetNestedTypes(All)))
            {
                bodies.AddRange(t.GetMethods(All | BindingFlags.DeclaredOnly));
                bodies.AddRange(t.GetConstructors(All | BindingFlags.DeclaredOnly));
            }
            foreach (MethodBase m in bodies)
            {
                var code = Decode(m).ToList();
                Func<int, bool> compares = k => k < code.Count && new[] { "clt", "cgt", "blt", "bge", "bgt", "ble" }.Any(code[k].Key.Name.StartsWith);
                for (int i = 1; i < code.Count; i++)
                {
                    object op = code[i].Value, before = code[i - 1].Value;
                    bool onSelf = code[i - 1].Key == OpCodes.Ldarg_0 || before is FieldInfo self && self.Name.Contains("__this");
                    if (op is MethodInfo call && call.IsGenericMethod && call.Name == "GetComponent"
                        && (call.DeclaringType == typeof(Component) || call.DeclaringType == typeof(GameObject)))
                    {
                        Type need = call.GetGenericArguments()[0];
                        FieldInfo from = onSelf ? null : Receiver(code, i);
                        if (!typeof(Component).IsAssignableFrom(need) || need.IsAbstract) { }
                        else if (onSelf) own.Add(need);
                        else if (from != null) (fieldNeeds.TryGetValue(from, out var set) ? set : fieldNeeds[from] = new HashSet<Type>()).Add(need);
                    }
                    if (op is MethodInfo find && find.DeclaringType == typeof(GameObject) && find.Name == "Find" && before is string name)
                        found.Add(name);
                    if (op is string asked && before is MethodInfo getName && getName.Name == "get_name" && i + 1 < code.Count
                        && code[i + 1].Value is MethodInfo equals && equals.DeclaringType == typeof(string) && (equals.Name == "op_Equality" || equals.Name == "Equals")
                        && (code[i - 2].Key == OpCodes.Ldarg_0 || code[i - 2].Value is MethodInfo g && g.Name == "get_gameObject" && code[i - 3].Key == OpCodes.Ldarg_0))
                        ownNames.Add(new KeyValuePair<Type, string>(type, asked));
                    // An array the code draws from at random (X[Random.Range(a, X.Length)]): Unity's scene holds a few different things there.
                    if (op is MethodInfo draw && draw.DeclaringType == typeof(UnityEngine.Random) && draw.Name == "Range" && i >= 3 && code[i - 2].Key == OpCodes.Ldlen && code[i - 3].Value is FieldInfo pool && pool.FieldType.IsArray)
                        drawn.Add(pool);
                    if (before is FieldInfo array && array.FieldType.IsArray && code[i].Value is int index)
                        indexed[array] = Math.Max(indexed.TryGetValue(array, out int n) ? n : 0, index + 1);
                    // A loop's local (k < 10) or a counter field that goes back to 0 at a bound (if (k >= 15) k = 0) that
                    // indexes an array: the array holds that many, unless the code reads its Length (then any size does).
                    object counter = before is Tuple<MethodBase, int> ? before : before as FieldInfo ?? (before is MethodInfo && i >= 2 ? code[i - 2].Value as FieldInfo : null);
                    if (counter is FieldInfo cf && cf.FieldType.IsArray) counter = null;
                    // The same counter compared below a bound (k < N) or set back at it: an array it indexes whose Length the code reads holds the smallest such N.
                    if (op is int ring && counter != null && i + 1 < code.Count && code[i + 1].Key == OpCodes.Clt && (counter is Tuple<MethodBase, int> || code.Skip(i + 2).Take(10).Any(x => x.Key == OpCodes.Stfld && Equals(x.Value, counter))))
                        rings[counter] = Math.Min(rings.TryGetValue(counter, out int r) ? r : ring, ring);
                    if (op is int limit && compares(i + 1) && counter != null
                        && (counter is Tuple<MethodBase, int> || code.Skip(i + 2).Take(10).Where((x, j) => x.Key == OpCodes.Ldc_I4_0 && code.Skip(i + 3 + j).Take(2).Any(y => y.Key == OpCodes.Stfld && Equals(y.Value, counter))).Any()))
                        bounds[counter] = Math.Max(bounds.TryGetValue(counter, out int b) ? b : 0, limit + 1);
                    // A loop that walks up to a count field (i < Value_Donate_Blacksmith_Pack), and the bound its method stops that count at (>= 9).
                    if (op is FieldInfo count && !count.FieldType.IsArray && before is Tuple<MethodBase, int> && (compares(i + 1) || i + 1 < code.Count && code[i + 1].Value is MethodInfo && compares(i + 2)))
                        walkedTo.Add(new KeyValuePair<object, FieldInfo>(before, count));
                    if (op is int cap && counter is FieldInfo capped && compares(i + 1))
                        caps[Tuple.Create(m, capped)] = Math.Max(caps.TryGetValue(Tuple.Create(m, capped), out int c) ? c : 0, cap);
                    if (op is FieldInfo measured && code[i + 1 < code.Count ? i + 1 : i].Key == OpCodes.Ldlen) lengthRead.Add(measured);
                    if (code[i].Key.Name.StartsWith("ldelem") && i >= 3 && counter != null)
                        foreach (int k in new[] { i - 2, i - 3, i - 4 })
                            if (k >= 0 && code[k].Value is FieldInfo indexedArray && indexedArray.FieldType.IsArray) { indexedBy.Add(new KeyValuePair<FieldInfo, object>(indexedArray, counter)); break; }
                }
            }
        }

        /// <summary>The inspector field that a GetComponent call at i most likely reads from: the last object field loaded before it.</summary>
        static FieldInfo Receiver(List<KeyValuePair<OpCode, object>> code, int i)
        {
            for (int j = i - 1; j >= 0 && j >= i - 8; j--)
                if (code[j].Value is FieldInfo f)
                {
                    Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.IsGenericType ? f.FieldType.GetGenericArguments()[0] : f.FieldType;
                    if (typeof(Object).IsAssignableFrom(t)) return f;
                }
            return null;
        }

        /// <summary>The instructions of a method body: each op code with its resolved operand.</summary>
        static IEnumerable<KeyValuePair<OpCode, object>> Decode(MethodBase m)
        {
            byte[] il;
            try { il = m.GetMethodBody()?.GetILAsByteArray(); } catch (Exception) { il = null; }
            if (il == null) yield break;
            Type[] typeArgs = m.DeclaringType.IsGenericType ? m.DeclaringType.GetGenericArguments() : null;
            Type[] methodArgs = m.IsGenericMethod ? m.GetGenericArguments() : null;
            for (int pos = 0; pos < il.Length;)
            {
                short value = il[pos] == 0xFE ? (short)(0xFE00 | il[pos + 1]) : il[pos];
                pos += il[pos] == 0xFE ? 2 : 1;
                if (!opCodes.TryGetValue(value, out OpCode op)) yield break;
                object operand = null;
                int token = op.OperandType == OperandType.InlineNone ? 0 : BitConverter.ToInt32(il.Concat(new byte[4]).Skip(pos).Take(4).ToArray(), 0);
                switch (op.OperandType)
                {
                    case OperandType.InlineNone: break;
                    case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineVar: pos += 1; break;
                    case OperandType.ShortInlineI: operand = (int)(sbyte)il[pos]; pos += 1; break;
                    case OperandType.InlineVar: pos += 2; break;
                    case OperandType.InlineI: operand = token; pos += 4; break;
                    case OperandType.InlineI8: case OperandType.InlineR: pos += 8; break;
                    case OperandType.InlineSwitch: pos += 4 + 4 * token; break;
                    case OperandType.InlineString: operand = Try(() => m.Module.ResolveString(token)); pos += 4; break;
                    case OperandType.InlineField: operand = Try(() => m.Module.ResolveField(token, typeArgs, methodArgs)); pos += 4; break;
                    case OperandType.InlineMethod: operand = Try(() => m.Module.ResolveMethod(token, typeArgs, methodArgs)); pos += 4; break;
                    default: pos += 4; break;
                }
                // A coroutine keeps its loop counter in a field of its state machine (<i>5__2): it counts as a local.
                if (operand is FieldInfo hoisted && hoisted.Name.Contains(">5__") && hoisted.FieldType == typeof(int)) operand = Tuple.Create(m, -1 - (hoisted.MetadataToken & 0xFFFFFF));
                if (op.Value >= OpCodes.Ldc_I4_0.Value && op.Value <= OpCodes.Ldc_I4_8.Value) operand = op.Value - OpCodes.Ldc_I4_0.Value;
                if (op.Value >= OpCodes.Ldloc_0.Value && op.Value <= OpCodes.Ldloc_3.Value || op == OpCodes.Ldloc_S)
                    operand = Tuple.Create(m, op == OpCodes.Ldloc_S ? (int)il[pos - 1] : op.Value - OpCodes.Ldloc_0.Value);
                yield return new KeyValuePair<OpCode, object>(op, operand);
            }
        }

        static object Try(Func<object> resolve)
        {
            try { return resolve(); } catch (Exception) { return null; }
        }

        /// <summary>Fills the components queued for it, and those that filling adds.</summary>
        void FillQueued()
        {
            while (toFill.Count > 0) { var next = toFill.Dequeue(); Fill(next.Key, next.Value); }
        }

        /// <summary>Gives each empty inspector field of a component an object named after the field.</summary>
        void Fill(Component c, int depth)
        {
            for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsDefined(typeof(HideInInspector)) || (!f.IsPublic && !f.IsDefined(typeof(SerializeField)))) continue;
                    Type ft = f.FieldType;
                    object value = f.GetValue(c);
                    int count = Math.Max(drawn.Contains(f) ? 3 : 1, indexed.TryGetValue(f, out int n) ? n : 0);
                    if (lengthRead.Contains(f)) count = Math.Max(count, indexedBy.Where(x => x.Key == f && rings.ContainsKey(x.Value)).Select(x => rings[x.Value]).DefaultIfEmpty(0).Min());
                    if (ft.IsArray && IsObject(ft.GetElementType()))
                    {
                        Array a = (Array)value;
                        if (a == null || a.Length < count)
                        {
                            Array grown = Array.CreateInstance(ft.GetElementType(), count);
                            if (a != null) Array.Copy(a, grown, a.Length);
                            a = grown;
                        }
                        for (int i = 0; i < a.Length; i++) if (a.GetValue(i) == null) a.SetValue(Make(c, ft.GetElementType(), f.Name + "_" + i, f, depth), i);
                        // The things drawn at random differ: each one's text fields (a monster's name) hold its object's name.
                        foreach (Component drawnOne in drawn.Contains(f) ? a.OfType<Component>() : new Component[0])
                            foreach (FieldInfo text in drawnOne.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(x => x.FieldType == typeof(string) || x.FieldType == typeof(CodeStage.AntiCheat.ObscuredTypes.ObscuredString)))
                                if (text.GetValue(drawnOne) == null) text.SetValue(drawnOne, Convert(drawnOne.name, text.FieldType));
                        f.SetValue(c, a);
                    }
                    else if (ft.IsArray && value == null)
                        f.SetValue(c, Array.CreateInstance(ft.GetElementType(), count));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && IsObject(ft.GetGenericArguments()[0]))
                    {
                        IList list = (IList)value ?? (IList)Activator.CreateInstance(ft);
                        for (int i = list.Count; i < count; i++) list.Add(Make(c, ft.GetGenericArguments()[0], f.Name + "_" + i, f, depth));
                        f.SetValue(c, list);
                    }
                    else if (IsObject(ft) && (value == null || !(Object)value))
                        f.SetValue(c, Make(c, ft, f.Name, f, depth));
                }
        }

        /// <summary>Adds a component the code gets from an object, with those it gets from its own; one of a game class gets its own inspector fields (a few levels deep).</summary>
        void Add(GameObject go, Type type, int depth)
        {
            Component c = go.AddComponent(type);
            foreach (Type need in Needs(type))
                if (go.GetComponent(need) == null) Add(go, need, depth);
            if (type.Assembly == Game && type.Namespace == null && depth < 3) toFill.Enqueue(new KeyValuePair<Component, int>(c, depth));
        }

        /// <summary>What a game class's object carries beside it: the components its code gets from its own object, and those got from fields of its type.</summary>
        IEnumerable<Type> Needs(Type type)
        {
            return needs.TryGetValue(type, out var own) ? own.Concat(fieldNeeds.Where(f => f.Key.FieldType == type).SelectMany(f => f.Value)) : Enumerable.Empty<Type>();
        }

        static bool IsObject(Type t) { return typeof(Object).IsAssignableFrom(t) && !t.IsAbstract; }

        /// <summary>
        /// A new object for a field: a child of the owner's object; for a single field of a game class, the
        /// owner's own component of it or else the scene's one; an array's or list's element gets its own.
        /// </summary>
        object Make(Component owner, Type type, string name, FieldInfo field, int depth)
        {
            bool element = field.FieldType.IsArray || field.FieldType.IsGenericType;
            if (!element && type.Assembly == Game && type.Namespace == null && owner.GetComponent(type) is Component own) return own;
            // A class that asks its own object's name (Control_Panel) is no shared one: each such field has its own, named after the field.
            if (!element && scene.TryGetValue(type, out Component existing) && !ownNames.Any(n => n.Key == type)) return existing;
            if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
            {
                Object asset = (Object)Activator.CreateInstance(type);
                asset.name = name;
                return asset;
            }
            GameObject go = new GameObject(name);
            go.transform.SetParent(owner.transform, false);
            Component made = type == typeof(GameObject) ? null : type == typeof(Transform) ? go.transform : null;
            if (made == null && type != typeof(GameObject)) { Add(go, type, depth + 1); made = go.GetComponent(type); }
            if (fieldNeeds.TryGetValue(field, out var more))
                foreach (Type need in more) if (go.GetComponent(need) == null) Add(go, need, depth + 1);
            return made == null ? go : made;
        }

        /// <summary>Runs one command line and returns what it printed.</summary>
        public string Run(string line)
        {
            string[] words = (line ?? "").Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return "";
            return Capture(() =>
            {
                try
                {
                    Command(words[0], words.Skip(1).ToArray(), line.Trim());
                }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
                catch (Exception e) when (e is ArgumentException || e is TargetException || e is IndexOutOfRangeException || e is FormatException || e is InvalidOperationException || e is OverflowException || e is InvalidCastException)
                {
                    Console.WriteLine("? " + e.Message);
                }
            });
        }

        void Command(string verb, string[] args, string line)
        {
            switch (verb)
            {
                case "frames":
                    for (int i = 0, n = args.Length > 0 ? int.Parse(args[0]) : 1; i < n && !Quit; i++) Frame();
                    break;
                case "tap":
                    Tap(FindObject(args[0]));
                    break;
                case "call":
                    Call(args[0], args.Skip(1).ToArray());
                    StandIn.EndOfFrame();
                    break;
                case "show":
                    Console.WriteLine(args[0] + " = " + Show(Member(args[0])));
                    break;
                case "type":
                    string text = line.Substring(line.IndexOf(args[0], StringComparison.Ordinal) + args[0].Length).Trim();
                    TypeText(args[0], text);
                    break;
                case "key":
                    Key(ParseKey(args[0]));
                    break;
                case "quit":
                    StandIn.Broadcast("OnApplicationPause", true);
                    StandIn.Broadcast("OnApplicationQuit");
                    PlayerPrefs.Save();
                    Quit = true;
                    Console.WriteLine("saved, bye");
                    break;
                default:
                    Console.WriteLine("? commands: frames N, tap NAME, call TYPE.METHOD [ARG ...], show TYPE.MEMBER | NAME, type TYPE.FIELD TEXT, key KEYCODE, quit");
                    break;
            }
        }

        void Frame()
        {
            StandIn.Frame();
            if (Application.quitting) { Console.WriteLine("Application.Quit"); StandIn.Broadcast("OnApplicationQuit"); PlayerPrefs.Save(); Quit = true; }
        }

        static string Capture(Action action)
        {
            TextWriter before = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(before); }
            return output.ToString();
        }

        /// <summary>Presses and releases the mouse on the object, as the input and NGUI's camera report it.</summary>
        void Tap(GameObject go)
        {
            if (go == null || !go.activeInHierarchy) { Console.WriteLine("? no active object to tap"); return; }
            StandIn.Pointed = go;
            if (go.GetComponent<Collider>() == null) go.AddComponent<BoxCollider>();
            StandIn.Press(KeyCode.Mouse0);
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            Frame();
            if (go) go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            if (go) go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            Frame();
            StandIn.Pointed = null;
        }

        static KeyCode ParseKey(string name)
        {
            return int.TryParse(name, out int code) ? (KeyCode)code : (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
        }

        /// <summary>Holds a key down for one frame; NGUI's camera sends it to the selected object (an arrow as OnNavigate).</summary>
        void Key(KeyCode key)
        {
            StandIn.Press(key);
            GameObject selected = UICamera.selectedObject;
            if (selected != null && selected.activeInHierarchy)
                selected.SendMessage(key >= KeyCode.UpArrow && key <= KeyCode.LeftArrow ? "OnNavigate" : "OnKey", key, SendMessageOptions.DontRequireReceiver);
            Frame();
        }

        static GameObject FindObject(string name)
        {
            return GameObject.Find(name) ?? StandIn.Objects.FirstOrDefault(g => g.name == name);
        }

        static Type FindType(string name)
        {
            return Game.GetTypes().Where(t => t.Name == name && !t.IsNested).OrderBy(t => t.Namespace == null ? 0 : 1).FirstOrDefault()
                ?? throw new ArgumentException("no type " + name);
        }

        /// <summary>The object that TYPE or TYPE#NAME stands for: the scene's component, or a kept instance of a plain class.</summary>
        object Target(string spec, out Type type)
        {
            string[] parts = spec.Split('#');
            type = FindType(parts[0]);
            if (typeof(Component).IsAssignableFrom(type))
            {
                Type t = type;
                if (parts.Length > 1)
                    return (parts[1].Contains('/') ? FindObject(parts[1])?.GetComponent(t) : StandIn.Objects.Where(g => g.name == parts[1]).Select(g => g.GetComponent(t)).FirstOrDefault(x => x != null))
                        ?? throw new ArgumentException("no " + spec);
                if (scene.TryGetValue(t, out Component c) && c) return c;
                return StandIn.Objects.Select(g => g.GetComponent(t)).FirstOrDefault(x => x != null);
            }
            if (type.IsAbstract && type.IsSealed) return null;
            if (type == typeof(GameObject)) return FindObject(parts.Length > 1 ? parts[1] : "") ?? throw new ArgumentException("no object " + spec);
            if (parts.Length > 1)
            {
                ConstructorInfo ctor = type.GetConstructors().Where(x => x.GetParameters().Length == 1)
                    .OrderBy(x => x.GetParameters()[0].ParameterType == typeof(IntPtr) ? 0 : 1).First();
                return ctor.Invoke(new[] { Convert(parts[1], ctor.GetParameters()[0].ParameterType) });
            }
            if (!plain.TryGetValue(type, out object o) && type.GetConstructor(Type.EmptyTypes) != null)
                plain[type] = o = Activator.CreateInstance(type);
            return o;
        }

        /// <summary>TYPE.MEMBER[.MEMBER ...] (or NAME): the value it names.</summary>
        object Member(string path)
        {
            int dot = path.IndexOf('.', path.IndexOf('#') + 1);
            if (dot < 0 && !path.Contains('#') && FindObject(path) != null) return FindObject(path);
            object value = Target(dot < 0 ? path : path.Substring(0, dot), out Type type);
            if (dot < 0) return value;
            foreach (string name in path.Substring(dot + 1).Split('.'))
            {
                if (int.TryParse(name, out int index) && value is IList list) { value = list[index]; type = value?.GetType(); continue; }
                Type t = value?.GetType() ?? type;
                FieldInfo f = t.GetField(name, All);
                PropertyInfo p = f == null ? t.GetProperty(name, All) : null;
                if (f == null && p == null) throw new ArgumentException("no member " + name + " in " + t.Name);
                value = f != null ? f.GetValue(value) : p.GetValue(value);
                type = f != null ? f.FieldType : p.PropertyType;
            }
            return value;
        }

        object Owner(string spec, out Type type)
        {
            type = null;
            return spec.Contains('.') ? Member(spec) : Target(spec, out type);
        }

        void Call(string spec, string[] args)
        {
            int dot = spec.LastIndexOf('.');
            string owner = spec.Substring(0, dot);
            object target = Owner(owner, out Type type);
            string name = spec.Substring(dot + 1);
            MethodInfo m = (target?.GetType() ?? type).GetMethods(All).Where(x => x.Name == name && !x.IsGenericMethodDefinition && x.GetParameters().Length == args.Length)
                .OrderBy(x => x.IsPublic ? 0 : 1).FirstOrDefault() ?? throw new ArgumentException("no method " + name + " with " + args.Length + " arguments");
            if (m.IsStatic) target = null;
            object[] values = m.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
            object result = m.Invoke(target, values);
            if (result is IEnumerator routine && target is MonoBehaviour b) b.StartCoroutine(routine);
            else if (m.ReturnType != typeof(void)) Console.WriteLine(Show(result));
        }

        /// <summary>
        /// An argument: a number, text, an enum's name, an object's name for an object, "x,y[,z]"
        /// for a vector, "TYPE.METHOD" for an event delegate, or TYPE.MEMBER for a value in the game.
        /// </summary>
        object Convert(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type == typeof(Vector2) || type == typeof(Vector3))
            {
                float[] xyz = text.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).Concat(new float[3]).ToArray();
                return type == typeof(Vector2) ? (object)new Vector2(xyz[0], xyz[1]) : new Vector3(xyz[0], xyz[1], xyz[2]);
            }
            if (type == typeof(EventDelegate))
            {
                int dot = text.LastIndexOf('.');
                return new EventDelegate((MonoBehaviour)Target(text.Substring(0, dot), out _), text.Substring(dot + 1));
            }
            if (type == typeof(Type)) return FindType(text);
            if (type.IsArray && !text.Contains('#') && !Game.GetTypes().Any(t => t.Name == text.Split('.')[0]))
            {
                string[] items = text.Split(',');
                Array a = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) a.SetValue(Convert(items[i], type.GetElementType()), i);
                return a;
            }
            if (!type.IsPrimitive && (text.Contains('#') || Game.GetTypes().Any(t => t.Name == text.Split('.')[0])))
            {
                object value = Member(text);
                if (value == null || type.IsInstanceOfType(value)) return value;
            }
            if (type.IsEnum) return int.TryParse(text, out int n) ? Enum.ToObject(type, n) : Enum.Parse(type, text, true);
            if (type == typeof(GameObject)) return FindObject(text);
            if (typeof(Component).IsAssignableFrom(type)) return FindObject(text)?.GetComponent(type);
            if (type == typeof(object)) return text;
            if (type == typeof(IntPtr)) return new IntPtr(long.Parse(text, CultureInfo.InvariantCulture));
            MethodInfo implicitFrom = type.GetMethods().FirstOrDefault(x => x.Name == "op_Implicit" && x.ReturnType == type
                && (x.GetParameters()[0].ParameterType.IsPrimitive || x.GetParameters()[0].ParameterType == typeof(string)));
            if (implicitFrom != null) return implicitFrom.Invoke(null, new[] { Convert(text, implicitFrom.GetParameters()[0].ParameterType) });
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>Enters text into an input field, as typing and submitting it would (or sets a plain field or a list's element).</summary>
        void TypeText(string path, string text)
        {
            int dot = path.LastIndexOf('.');
            object owner = Owner(path.Substring(0, dot), out Type type);
            string name = path.Substring(dot + 1);
            FieldInfo f = (owner?.GetType() ?? type).GetField(name, All);
            PropertyInfo p = f == null ? (owner?.GetType() ?? type).GetProperty(name, All) : null;
            object field = f != null ? f.GetValue(owner) : null;
            if (owner is IList list && int.TryParse(name, out int index)) list[index] = Convert(text, list.GetType().GetElementType() ?? typeof(object));
            else if (field is UIInput input) { input.value = text; input.Submit(); }
            else if (f != null && !IsObject(f.FieldType)) f.SetValue(owner, Convert(text, f.FieldType));
            else if (p != null && p.CanWrite && !IsObject(p.PropertyType)) p.SetValue(owner, Convert(text, p.PropertyType));
            else throw new ArgumentException(path + " is not an input field");
        }

        /// <summary>How a value reads: a label's text, a sprite's name, a slider's value, an object's active state, a number.</summary>
        public static string Show(object v)
        {
            switch (v)
            {
                case null: return "null";
                case Object o when !o: return "null (destroyed)";
                case UILabel label: return label.text;
                case UISprite sprite: return sprite.spriteName;
                case UIProgressBar bar: return bar.value.ToString(CultureInfo.InvariantCulture);
                case UIInput input: return input.value;
                case GameObject go: return go.name + (go.activeSelf ? " active" : " inactive");
                case string s: return s;
                case Component c: return c.name + " (" + c.GetType().Name + ")";
                case IEnumerable list: return "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]";
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return v.ToString();
            }
        }
    }
}
