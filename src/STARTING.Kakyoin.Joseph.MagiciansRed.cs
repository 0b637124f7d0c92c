/*
 * Builds and registers several custom units by copying the game's stock units, weapons,
 * projectiles, moves and clothing into MyPool under new names, then changing the copies' stats,
 * materials and colors. Source assets are read from SLMALoader.SDic by category and name, and the
 * faction and one stand blueprint come from SLMATool.SLMADic. Pooled objects are found again by
 * the string they were added under, so a name must be registered before a later GetObject call
 * reads it. Two combined methods call the setup methods in a fixed order so that entries created
 * by the first exist when the second runs.
 */
using BepInEx;
using Landfall.TABS;
using Landfall.TABS.AI;
using static JOJO.Init;
using SLMA;
using SLMA.UPool;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Random = System.Random;
using Landfall.TABS.AI.Components.Modifiers;
using Landfall.TABS.AI.Components;

namespace JOJO
{
    public partial class STARTING : BaseUnityPlugin
    {
        /// <summary>
        /// Sets up the "kakyoin" blueprint with 2000 health and a force cost of 5000. Its base is a
        /// pooled copy that carries a 远程替身使者 component, which points at the "hierophant" blueprint
        /// from SLMADic and takes its range and speed from 替身数据库.
        /// </summary>
        public void 花京院()
        {
            UnitBlueprint U = SLMATool.CreateUnit("kakyoin", null, (Faction)SLMATool.SLMADic["JOJO"]);
            U.health = 2000;
            // The copy is registered as "替身使者-绿色法皇"; the unit base, the stand component and the
            // GUID below are all set on this pooled object and not on the original base.
            GameObject GU = MyPool.AddObject("替身使者-绿色法皇", U.UnitBase, true);
            // Gives the pooled base's entity a fixed DatabaseID so that it is distinct from the
            // base it was copied from.
            GU.GetComponent<Unit>().Entity.GUID = new DatabaseID(12, 9478489);
            SLMATool.CreateUnit("Stand-hierophant").UnitBase = GU;
            // SLMADic["hierophant"] is cast directly to UnitBlueprint, so that entry has to hold a
            // blueprint when this line runs.
            GU.AddComponent<远程替身使者>().替身 = (UnitBlueprint)SLMATool.SLMADic["hierophant"];
            GU.GetComponent<远程替身使者>().射程 = 替身数据库.射程A;
            GU.GetComponent<远程替身使者>().速度 = 替身数据库.速B;
            // The blueprint's base is replaced with the configured copy; the stand settings above
            // only reach units spawned from it through this assignment.
            U.UnitBase = GU;
            U.forceCost = 5000;
            // Replaces the whole movement list with one KeepRangedDistance, so no other movement
            // component stays on the blueprint.
            U.MovementComponents = new List<IMovementComponent>() { new KeepRangedDistance() };
            // Both hands take the same pooled "隐形拳套" object, which has to be registered before
            // this method runs.
            U.LeftWeapon = MyPool.GetObject("隐形拳套");
            U.RightWeapon = MyPool.GetObject("隐形拳套");
            U.Entity.SpriteIcon = GetSprite("花京院.png");
            // Ten props; each one is colored by the PropItemData at the same index in PD below, so
            // the two arrays must stay the same length and order.
            U.m_props =
                new GameObject[] {
                    SLMALoader.SDic["clothes"]["Western_torso_008"] as GameObject,
                    SLMALoader.SDic["clothes"]["TrackPants001"] as GameObject,
                    SLMALoader.SDic["clothes"]["legacy_superboxer_shorts001"] as GameObject,
                    SLMALoader.SDic["clothes"]["Sneaker002"] as GameObject,
                    SLMALoader.SDic["clothes"]["legacy_superpeasant_hair001"] as GameObject,
                    SLMALoader.SDic["clothes"]["legacy_superpeasant_hair001"] as GameObject,
                    SLMALoader.SDic["clothes"]["RockabillyHair001"] as GameObject,
                    SLMALoader.SDic["clothes"]["LongShirt001"] as GameObject,
                    SLMALoader.SDic["clothes"]["Glasses003"] as GameObject,
                    SLMALoader.SDic["clothes"]["RockabillyHair001"] as GameObject
                };
            // Every m_isTeamColor array is created with the same length as its m_colors array and
            // left all false, because a new bool array starts with every element false.
            PropItemData[] PD = new PropItemData[10];
            PD[0] = new PropItemData()
            {
                m_colors = new int[] { -1, 17, 17, 17, 17 },
                m_isTeamColor = new bool[5]
            };
            PD[1] = new PropItemData()
            {
                m_colors = new int[] { 19, 19 },
                m_isTeamColor = new bool[2]
            };
            PD[2] = new PropItemData()
            {
                m_colors = new int[] { 17, 17, 17 },
                m_isTeamColor = new bool[3]
            };
            PD[3] = new PropItemData()
            {
                m_colors = new int[] { 63, 63 },
                m_isTeamColor = new bool[2]
            };
            // Entries 4, 5 and 6 also carry a scale and position offset; a negative scale
            // component mirrors the prop along that axis.
            PD[4] = new PropItemData()
            {
                m_scale = new Vector3(-0.9912809f, -0.5513867f, 0.70964336f),
                m_positionOffset = new Vector3(0f, -0.13196856f, -0.021994948f),
                m_colors = new int[] { 8 },
                m_isTeamColor = new bool[1]
            };
            PD[5] = new PropItemData()
            {
                m_scale = new Vector3(-0.84464955f, 0.5630121f, -0.7273444f),
                m_positionOffset = new Vector3(-4.7683716E-07f, -0.06598443f, -0.043989956f),
                m_colors = new int[] { 8 },
                m_isTeamColor = new bool[1]
            };
            PD[6] = new PropItemData()
            {
                m_scale = new Vector3(0f, -0.021995485f, -0.021995306f),
                m_positionOffset = new Vector3(1f, 0.9735801f, 0.7976222f),
                m_colors = new int[] { 8 },
                m_isTeamColor = new bool[1]
            };
            PD[7] = new PropItemData()
            {
                m_colors = new int[] { 17 },
                m_isTeamColor = new bool[1]
            };
            PD[8] = new PropItemData()
            {
                m_colors = new int[] { 48, 47 },
                m_isTeamColor = new bool[2]
            };
            // The last prop keeps a unit scale of (1, 1, 1) and a zero offset, so it sits as the
            // source prop does.
            PD[9] = new PropItemData()
            {
                m_scale = new Vector3(1, 1, 1),
                m_positionOffset = new Vector3(0, 0, 0),
                m_colors = new int[] { 8 },
                m_isTeamColor = new bool[1]
            };
            // Assigning PD here joins each color entry to the prop with the same index in m_props.
            U.m_propData = PD;
        }
        /// <summary>
        /// Sets up the "hierophant" blueprint: a pooled copy of a rifle projectile with a new trail
        /// and triple damage, fired by a pooled copy of a thrown weapon, on a recolored base with
        /// 4000 health and a pooled move spawned as a child.
        /// </summary>
        public void 绿色法皇()
        {
            GameObject P = MyPool.AddObject("绿宝石子弹", SLMALoader.SDic["projectiles"]["P_M14"] as GameObject, true);
            P.GetComponentInChildren<TrailRenderer>().materials = new Material[] { JOJO包.LoadAsset<Material>("绿色法皇") };
            // Hides the bullet's mesh, so the projectile shows only through its trail material.
            P.GetComponentInChildren<MeshRenderer>().enabled = false;
            // Triples whatever damage the source projectile has; a base damage of 100 would become
            // 300.
            P.GetComponentInChildren<ProjectileHit>().damage *= 3;
            GameObject W = MyPool.AddObject("绿宝石", SLMALoader.SDic["weapons"]["Throw_Shuriken"] as GameObject, true);
            // The weapon fires the pooled bullet copy P instead of its own projectile.
            W.GetComponent<RangeWeapon>().ObjectToSpawn = P;
            // Moves the spawn point 3 units along the y axis.
            W.GetComponent<RangeWeapon>().positionOffset = new Vector3(0, 3, 0);
            W.GetComponent<RangeWeapon>().internalCooldown = 0.5f;
            W.GetComponent<RangeWeapon>().internalCounter = 0.5f;
            W.GetComponent<RangeWeapon>().maxRange = 50; //射程
            // Each shot releases five bullets spread over 10, with the launch force halved from
            // the source weapon's value.
            W.GetComponent<RangeWeapon>().numberOfObjects = 5;
            W.GetComponent<RangeWeapon>().spread = 10;
            W.GetComponent<RangeWeapon>().force *= 0.5f;
            UnitBlueprint UB = SLMATool.CreateUnit("hierophant");
            GameObject BG = MyPool.AddObject("绿色法皇", UB.UnitBase, true);
            // Every TeamColor gets the same material for both red and blue, so the unit looks the
            // same on either team.
            TeamColor[] TC = BG.GetComponentsInChildren<TeamColor>();
            for (int i = 0; i < TC.Length; i++)
            {
                TC[i].redMaterial = JOJO包.LoadAsset<Material>("绿色法皇");
                TC[i].blueMaterial = JOJO包.LoadAsset<Material>("绿色法皇");
            }
            UB.health = 4000;
            // Reads back the base just registered as "绿色法皇", the object BG whose TeamColor
            // materials were replaced above.
            UB.UnitBase = MyPool.GetObject("绿色法皇");
            // One weapon object W serves both hands.
            UB.LeftWeapon = W;
            UB.RightWeapon = W;
            UB.m_props =
                new GameObject[] {
                    SLMALoader.SDic["clothes"]["GasMask002"] as GameObject,
                    SLMALoader.SDic["clothes"]["HalfGasMask001"] as GameObject,
                    SLMALoader.SDic["clothes"]["FootballChestGear"] as GameObject,
                    SLMALoader.SDic["clothes"]["Renaissance_HandGuard"] as GameObject,
                    SLMALoader.SDic["clothes"]["Medieval_ThighArmor002"] as GameObject,
                    SLMALoader.SDic["clothes"]["Crusader_Knight_CalfArmor"] as GameObject
                };
            // Six color entries line up by index with the six props above, and each m_isTeamColor
            // length matches its m_colors.
            PropItemData[] PD = new PropItemData[6];
            PD[0] = new PropItemData()
            {
                m_colors = new int[] { 40, 41, 10, 42 },
                m_isTeamColor = new bool[4]
            };
            PD[1] = new PropItemData()
            {
                m_colors = new int[] { 42, -1, 42, 40 },
                m_isTeamColor = new bool[4]
            };
            PD[2] = new PropItemData()
            {
                m_colors = new int[] { 40, 40, 40 },
                m_isTeamColor = new bool[3]
            };
            PD[3] = new PropItemData()
            {
                m_colors = new int[] { 40, 40 },
                m_isTeamColor = new bool[2]
            };
            PD[4] = new PropItemData()
            {
                m_colors = new int[] { 40, 40, 40 },
                m_isTeamColor = new bool[3]
            };
            PD[5] = new PropItemData()
            {
                m_colors = new int[] { 40, 40, 40 },
                m_isTeamColor = new bool[3]
            };
            UB.m_propData = PD;
            // Pools a copy of a jump move under "绿宝石水花" and attaches 绿宝石水花召唤 with a spawn object
            // loaded from the JOJO包 bundle.
            GameObject O = MyPool.AddObject("绿宝石水花", SLMALoader.SDic["moves"]["BallAndChain_Jump"] as GameObject, true, HideFlags.DontSave, null, 925, true);
            O.AddComponent<绿宝石水花召唤>().spawn = JOJO包.LoadAsset<GameObject>("绿宝石水花");
            // Removes the copied move's DodgeMove so only the remaining parts of the move stay on
            // the pooled object.
            UnityEngine.Object.Destroy(MyPool.GetObject("绿宝石水花").GetComponentInChildren<DodgeMove>());
            // Only conditions of type Val in the first event of the ConditionalEvent are changed,
            // and both their value and counter are set to 90; other condition types keep the
            // source values.
            foreach (EventCondition C in MyPool.GetObject("绿宝石水花").GetComponentInChildren<ConditionalEvent>().events[0].conditions)
                if (C.conditionType == EventCondition.ConditionType.Val)
                {
                    C.value = 90;
                    C.counter = 90;
                }
            // The pooled move is attached as a spawned child, so every unit made from this
            // blueprint carries it.
            UB.objectsToSpawnAsChildren = new GameObject[] { MyPool.GetObject("绿宝石水花") };
        }
        /// <summary>
        /// 绿色法皇 runs first; 花京院 then reads the "hierophant" entry from SLMADic, the same name 绿色法皇
        /// passes to CreateUnit.
        /// </summary>
        public void 法皇加花京院()
        {
            绿色法皇();
            花京院();
        }
        /// <summary>
        /// Sets up the "Joseph Joestar" blueprint with 1500 health and a force cost of 2000, armed
        /// on both hands with a pooled harpoon gun whose renderers are all turned off and whose
        /// projectile is tinted magenta.
        /// </summary>
        public void 老东西加紫色隐者()
        {
            GameObject W = MyPool.AddObject("紫色隐者", SLMALoader.SDic["weapons"]["HarpoonGun"] as GameObject, true);
            // Turning off every renderer hides the gun model, but the weapon's RangeWeapon still
            // fires.
            foreach (Renderer I in W.GetComponentsInChildren<Renderer>())
                I.enabled = false;
            GameObject P = MyPool.AddObject("藤曼", SLMALoader.SDic["projectiles"]["P_Harpoon"] as GameObject, true);
            Debug.LogWarning("s");
            // Both the mesh renderers and the line renderers of the projectile copy get the color
            // (1, 0, 1); the LineRenderer array is passed as a Renderer array through array
            // covariance.
            STool.RendererColorChanger(P.GetComponentsInChildren<MeshRenderer>(), new Color(1f, 0f, 1f));
            Renderer[] RS = P.GetComponentsInChildren<LineRenderer>();
            STool.RendererColorChanger(RS, new Color(1f, 0, 1f));

            W.GetComponent<RangeWeapon>().ObjectToSpawn = P;
            // A cooldown and counter of 5 make this a slow weapon, but each shot releases five
            // projectiles with spread 10.
            W.GetComponent<RangeWeapon>().internalCooldown = 5;
            W.GetComponent<RangeWeapon>().internalCounter = 5;
            W.GetComponent<RangeWeapon>().maxRange = 替身数据库.射程D; //射程
            W.GetComponent<RangeWeapon>().numberOfObjects = 5;
            W.GetComponent<RangeWeapon>().spread = 10;
            UnitBlueprint UB = SLMATool.CreateUnit("Joseph Joestar", null, (Faction)SLMATool.SLMADic["JOJO"]);
            UB.health = 1500;
            UB.forceCost = 2000;
            UB.Entity.SpriteIcon = GetSprite("乔瑟夫.png");
            // Reads back the harpoon copy registered above as "紫色隐者", the same object as W.
            UB.LeftWeapon = MyPool.GetObject("紫色隐者");
            UB.RightWeapon = MyPool.GetObject("紫色隐者");
            UB.m_props =
                new GameObject[] {
                    SLMALoader.SDic["clothes"]["ShirtRolled001"] as GameObject,
                    SLMALoader.SDic["clothes"]["Western_pants002"] as GameObject,
                    SLMALoader.SDic["clothes"]["Shoes001"] as GameObject,
                    SLMALoader.SDic["clothes"]["CowboyHat001"] as GameObject,
                    SLMALoader.SDic["clothes"]["Ancient_Beard002"] as GameObject,
                    SLMALoader.SDic["clothes"]["wilnyl_Gloves001"] as GameObject
                };
            // Six color entries, one per prop above and in the same order.
            PropItemData[] PD = new PropItemData[6];
            PD[0] = new PropItemData()
            {
                m_colors = new int[] { 10, 10 },
                m_isTeamColor = new bool[2]
            };
            PD[1] = new PropItemData()
            {
                m_colors = new int[] { 13, -1, -1 },
                m_isTeamColor = new bool[3]
            };
            PD[2] = new PropItemData()
            {
                m_colors = new int[] { -1 },
                m_isTeamColor = new bool[1]
            };
            PD[3] = new PropItemData()
            {
                m_colors = new int[] { -1, -1 },
                m_isTeamColor = new bool[2]
            };
            PD[4] = new PropItemData()
            {
                m_colors = new int[] { 43 },
                m_isTeamColor = new bool[1]
            };
            PD[5] = new PropItemData()
            {
                m_colors = new int[] { -1 },
                m_isTeamColor = new bool[1]
            };
            UB.m_propData = PD;
        }
        /// <summary>
        /// Sets up the "红色魔术师" blueprint with 4000 health: eight clothing copies are pooled and
        /// recolored, a humanoid base gets its own eye object, and a fireball weapon copy is tuned
        /// for range, count and cooldown.
        /// </summary>
        public void 红色魔术师()
        {
            MyPool.AddObject("魔术师头", SLMALoader.SDic["clothes"]["Farmer_Hat004"] as GameObject);
            MyPool.AddObject("鸡嘴", SLMALoader.SDic["clothes"]["ToucanBeak001"] as GameObject);
            MyPool.AddObject("头套", SLMALoader.SDic["clothes"]["SkeletonMask002"] as GameObject);
            MyPool.AddObject("魔术师裤子1", SLMALoader.SDic["clothes"]["ElvisPants001"] as GameObject);
            MyPool.AddObject("魔术师鞋子", SLMALoader.SDic["clothes"]["VigilanteBoots001"] as GameObject);
            MyPool.AddObject("魔术师裤子2", SLMALoader.SDic["clothes"]["misc_nightgownpants_001"] as GameObject);
            MyPool.AddObject("皮肤", SLMALoader.SDic["clothes"]["SkeletonSuit001"] as GameObject);
            MyPool.AddObject("魔术师裤子3", SLMALoader.SDic["clothes"]["Pants002"] as GameObject);
            Renderer[] R = MyPool.GetObject("魔术师头").GetComponentsInChildren<Renderer>();
            TeamColor[] T = MyPool.GetObject("魔术师头").GetComponentsInChildren<TeamColor>();
            // Each TeamColor gets new Material copies before recoloring, so the color change
            // applies to the copies and not to the source materials.
            for (int i = 0; i < T.Length; i++)
            {
                T[i].redMaterial = new Material(T[i].redMaterial);
                T[i].blueMaterial = new Material(T[i].blueMaterial);
                T[i].redMaterial.color = new Color(0.8f, 0.1f, 0f);
                T[i].blueMaterial.color = new Color(0.8f, 0.1f, 0f);
            }
            R = MyPool.GetObject("鸡嘴").GetComponentsInChildren<Renderer>();
            foreach (Renderer r in R)
            {
                // Renderer.materials returns per-renderer material instances in Unity, so setting
                // their color here leaves the source clothing's shared materials unchanged.
                foreach (Material m in r.materials)
                    m.color = new Color(0.7f, 0.7f, 0f);
            }
            R = MyPool.GetObject("头套").GetComponentsInChildren<Renderer>();
            foreach (Renderer r in R)
            {
                foreach (Material m in r.materials)
                    m.color = new Color(0.8f, 0.1f, 0f);
            }
            R = MyPool.GetObject("魔术师裤子1").GetComponentsInChildren<Renderer>();
            foreach (Renderer r in R)
            {
                foreach (Material m in r.materials)
                    m.color = new Color(0.8f, 0.1f, 0f);
            }
            R = MyPool.GetObject("魔术师鞋子").GetComponentsInChildren<Renderer>();
            foreach (Renderer r in R)
            {
                foreach (Material m in r.materials)
                    m.color = new Color(0.8f, 0.1f, 0f);
            }
            R = MyPool.GetObject("魔术师裤子2").GetComponentsInChildren<Renderer>();
            foreach (Renderer r in R)
            {
                foreach (Material m in r.materials)
                    m.color = new Color(0.8f, 0.1f, 0f);
            }
            R = MyPool.GetObject("皮肤").GetComponentsInChildren<Renderer>();
            foreach (Renderer r in R)
            {
                // Color components are not clamped, so the red value of 1.1 is kept as given.
                foreach (Material m in r.materials)
                    m.color = new Color(1.1f, 0.1f, 0f);
            }
            R = MyPool.GetObject("魔术师裤子3").GetComponentsInChildren<Renderer>();
            foreach (Renderer r in R)
            {
                foreach (Material m in r.materials)
                    m.color = new Color(0.8f, 0.1f, 0f);
            }
            GameObject O1 = MyPool.AddObject("红色魔术师模型", SLMALoader.SDic["bases"]["Humanoid"] as GameObject, true, HideFlags.DontSave, null, 0, true);
            GameObject O2 = MyPool.AddObject("鸡眼", O1.GetComponentInChildren<EyeSpawner>().eyeObject, true);
            // EyeSpawner is pointed at the pooled "鸡眼" object before the recoloring, so the color
            // changes below act on that object.
            O1.GetComponentInChildren<EyeSpawner>().eyeObject = O2;
            // Indexes 0 and 1 require the eye object to hold at least two renderers, or these
            // lines throw IndexOutOfRangeException.
            O1.GetComponentInChildren<EyeSpawner>().eyeObject.GetComponentsInChildren<Renderer>()[0].materials[0].color = new Color(2.4f, 1.4f, 0.2f);
            O1.GetComponentInChildren<EyeSpawner>().eyeObject.GetComponentsInChildren<Renderer>()[1].materials[0].color = new Color(0.2f, 0.6f, 0.6f);
            GameObject O3 = MyPool.AddObject("红色魔术师火球", SLMALoader.SDic["weapons"]["Throw_FireBall"] as GameObject, true, HideFlags.DontSave, null, default, true);
            O3.GetComponent<RangeWeapon>().maxRange = 替身数据库.射程C;
            // Ten fireballs per shot with spread 12, on a cooldown and counter of 3; range comes
            // from 替身数据库.射程C.
            O3.GetComponent<RangeWeapon>().numberOfObjects = 10;
            O3.GetComponent<RangeWeapon>().spread = 12;
            O3.GetComponent<RangeWeapon>().internalCooldown = 3;
            O3.GetComponent<RangeWeapon>().internalCounter = 3;
            UnitBlueprint UB = SLMATool.CreateUnit("红色魔术师");
            UB.health = 4000;
            UB.UnitBase = O1;
            UB.LeftWeapon = O3;
            UB.RightWeapon = O3;
            // Props are read back by the names registered at the start of the method, so those
            // AddObject calls must come before this array is built.
            UB.m_props = new GameObject[]
            {
                MyPool.GetObject("魔术师头"),
                MyPool.GetObject("头套"),
                MyPool.GetObject("鸡嘴"),
                MyPool.GetObject("魔术师裤子1"),
                MyPool.GetObject("魔术师鞋子"),
                MyPool.GetObject("魔术师裤子2"),
                MyPool.GetObject("皮肤"),
                MyPool.GetObject("魔术师裤子3")
            };
        }
        /// <summary>
        /// 红色魔术师 runs before 阿布德尔, so the pooled entries it registers already exist when 阿布德尔
        /// starts.
        /// </summary>
        public void 阿布德尔加红色魔术师()
        {
            红色魔术师();
            阿布德尔();
        }
    }
}
