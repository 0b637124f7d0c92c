/*
 * Builds unit blueprints for this plugin: two units that each carry a stand component (远程替身使者 or
 * 替身使者), the Silver Chariot unit, and a heavy rock-throwing unit. Each method creates a blueprint
 * with SLMATool.CreateUnit, clones game objects into UPool.MyPool under string keys, edits those
 * copies, then sets health, cost, weapons, spawned moves and props. Later steps fetch the copies
 * back with GetObject and the same key, so a key must be added before it is read. 波鲁那列夫() looks up
 * SLMADic with "Silver Chariot", which is the name 银色战车() passes to CreateUnit; that is why
 * 波鲁那列夫加银色战车() calls 银色战车() first.
 */
using BepInEx;
using Landfall.TABS;
using System;
using System.Collections.Generic;
using UnityEngine;
using SLMA;
using Landfall.TABS.AI.Components.Modifiers;
using UPool = SLMA.UPool;
using System.Runtime.CompilerServices;
using static JOJO.Init;

namespace JOJO
{
    public partial class STARTING : BaseUnityPlugin
    {
        /// <summary>
        /// Builds the "Muhammad Avdol" blueprint in the JOJO faction. It also builds a second,
        /// faction-less stand blueprint, and both blueprints share one pooled unit base that
        /// carries a 远程替身使者 component.
        /// </summary>
        public void 阿布德尔()
        {
            // The icon is passed as null here and assigned further down through Entity.SpriteIcon.
            UnitBlueprint 阿布哒尔Base = SLMATool.CreateUnit("Muhammad Avdol", null, SLMATool.SLMADic["JOJO"], null);
            (阿布哒尔Base).health = 2000;
            // The clone is taken from the blueprint's UnitBase before that UnitBase is replaced
            // below, so it copies the blueprint's starting base rather than itself.
            GameObject 红色魔术师Base = UPool.MyPool.AddObject("替身使者-红色魔术师", 阿布哒尔Base.UnitBase, true, HideFlags.DontSave, null, 0, false);
            // Gives the cloned base its own DatabaseID; 波鲁那列夫() sets a different ID on its own
            // clone, so the two bases do not share one.
            红色魔术师Base.GetComponent<Unit>().Entity.GUID = new Landfall.TABS.DatabaseID(12, 114514);
            // The stand blueprint gets no faction and no icon, and it reuses the same base object,
            // so edits to 红色魔术师Base affect both blueprints.
            SLMATool.CreateUnit("stand-Magician's Red", null, null, null).UnitBase = 红色魔术师Base;
            // 替身 is looked up in SLMADic by the key "红色魔术师", which nothing in this method
            // registers, so that entry must already exist when this runs.
            红色魔术师Base.AddComponent<远程替身使者>().替身 = SLMATool.SLMADic["红色魔术师"];
            // 射程 and 速度 are taken from shared 替身数据库 values rather than literals, so changing those
            // constants changes every stand that reads them.
            红色魔术师Base.GetComponent<远程替身使者>().射程 = 替身数据库.射程C;
            红色魔术师Base.GetComponent<远程替身使者>().速度 = 替身数据库.速B;
            (阿布哒尔Base).UnitBase = 红色魔术师Base;

            (阿布哒尔Base).forceCost = 4000;
            // Sets the icon after creation because CreateUnit was given null for it.
            阿布哒尔Base.Entity.SpriteIcon = GetSprite("阿布德尔.png");
            // Replaces the movement list with a single KeepRangedDistance entry, so this unit
            // keeps its distance instead of using whatever list CreateUnit set up.
            阿布哒尔Base.MovementComponents = new List<IMovementComponent>()
            {
                new KeepRangedDistance()
            };
            // m_props and m_propData are matched by index: the seven props here pair with the
            // seven PropItemData entries below, in the same order.
            阿布哒尔Base.m_props = new GameObject[]
            {
                SLMALoader.SDic["clothes"]["wilnyl_hair001"],
                SLMALoader.SDic["clothes"]["KarateBandana001"],
                SLMALoader.SDic["clothes"]["Shirt001"],
                SLMALoader.SDic["clothes"]["Pirate_Coat001"],
                SLMALoader.SDic["clothes"]["wilnyl_pants001"],
                SLMALoader.SDic["clothes"]["holiday_shoes001"],
                SLMALoader.SDic["clothes"]["Asia_Necklace"]
            };
            // In each entry, m_colors and m_isTeamColor have the same length, one slot per
            // colorable part. The bool arrays are left at their default of false, so no part takes
            // the team color.
            阿布哒尔Base.m_propData = new PropItemData[]
            {
                new PropItemData()
                {
                    // The colour values are indices used as they stand and are not explained here.
                    m_colors = new int[] { 53 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { -1, 53 },
                    m_isTeamColor = new bool[2]
                },
                new PropItemData()
                {
                    m_colors = new int[] { -1 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 3, 5, 2},
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[] { -1 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 52 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { -1 },
                    m_isTeamColor = new bool[1]
                }
            };
        }
        /// <summary>
        /// Builds the "Jan Pierre Polnareff" blueprint in the same way as 阿布德尔(), but with a 替身使者
        /// component whose 替身 is the blueprint that 银色战车() creates.
        /// </summary>
        public void 波鲁那列夫()
        {
            // Unlike 阿布德尔(), the icon is given to CreateUnit directly.
            UnitBlueprint 波鲁那列夫 = SLMATool.CreateUnit("Jan Pierre Polnareff", null, SLMATool.SLMADic["JOJO"], GetSprite("波鲁那列夫.png"));
            波鲁那列夫.health = 2000;
            // As in 阿布德尔(), the clone is made from the starting base before UnitBase is
            // reassigned, and it is then shared with the stand blueprint created below.
            GameObject 银色战车Base = UPool.MyPool.AddObject("替身使者-银色战车", 波鲁那列夫.UnitBase, true, HideFlags.DontSave, null, 0, false);
            银色战车Base.GetComponent<Unit>().Entity.GUID = new Landfall.TABS.DatabaseID(12, 7456);
            SLMATool.CreateUnit("Stand-Silver Chariot", null, null, null).UnitBase = 银色战车Base;
            // Uses the "Silver Chariot" key, which is the name 银色战车() passes to CreateUnit, so
            // 银色战车() must run first; 波鲁那列夫加银色战车() keeps that order.
            银色战车Base.AddComponent<替身使者>().替身 = SLMATool.SLMADic["Silver Chariot"];
            银色战车Base.GetComponent<替身使者>().射程 = 替身数据库.射程C;
            // Same range constant as 阿布德尔() but a different speed constant (速A instead of 速B).
            银色战车Base.GetComponent<替身使者>().速度 = 替身数据库.速A;
            (波鲁那列夫).UnitBase = 银色战车Base;

            (波鲁那列夫).forceCost = 5000;
            // Both hands are filled from the same pooled key, which nothing in this file adds, so
            // that entry must already be in the pool.
            波鲁那列夫.LeftWeapon = UPool.MyPool.GetObject("隐形拳套");
            波鲁那列夫.RightWeapon = UPool.MyPool.GetObject("隐形拳套");
            // There are five props here, matched by index with the five PropItemData entries
            // below.
            波鲁那列夫.m_props = new GameObject[]
            {
                SLMALoader.SDic["clothes"]["legacy_pharao_hat001"],
                SLMALoader.SDic["clothes"]["Renaissance_Cloth"],
                SLMALoader.SDic["clothes"]["wilnyl_pants001"],
                SLMALoader.SDic["clothes"]["VigilanteBoots001"],
                SLMALoader.SDic["clothes"]["legacy_superboxer_armwraps001"],
            };
            波鲁那列夫.m_propData = new PropItemData[]
            {
                new PropItemData()
                {
                    // The second entry also sets scale and offset. Vector3(1, 5, 1) stretches that
                    // prop five times along Y, and the 1.2 upward offset moves it up to fit.
                    m_colors = new int[] { 42, 42, 42 },
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_scale = new Vector3(1, 5,1),
                    m_positionOffset = new Vector3(0,1.2f,0),
                    m_colors = new int[] { 49 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 43 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 49 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 49 },
                    m_isTeamColor = new bool[1]
                }
            };
        }
        /// <summary>
        /// Builds the "Silver Chariot" stand unit: a recoloured pooled base with black team
        /// materials, edited eyes, a rapier, armour props, and two pooled moves spawned as
        /// children.
        /// </summary>
        public void 银色战车()
        {
            UnitBlueprint 银色战车Base = SLMATool.CreateUnit("Silver Chariot", null, null, null);
            // This blueprint has no faction, so it only appears through the key that other units
            // look up.
            银色战车Base.health = 2100;
            GameObject 银色战车 = UPool.MyPool.AddObject("银色战车", 银色战车Base.UnitBase, true, HideFlags.DontSave, null, 0, false);
            // Adds the 银色战车 behaviour component to the pooled base. The class is written with its
            // full name so it is not confused with this method, which has the same name.
            银色战车.AddComponent<JOJO.银色战车>();
            // Sets both the blue and red material of every TeamColor to the same material, so this
            // unit looks the same on either team.
            foreach (var item in UPool.MyPool.GetObject("银色战车").GetComponentsInChildren<TeamColor>())
            {

                item.blueMaterial = SLMALoader.SDic["materials"]["EyeBlack"];
                item.redMaterial = SLMALoader.SDic["materials"]["EyeBlack"];
            }
            // Copies the EyeSpawner's eye prefab into the pool so that the recolour below edits
            // the pooled copy.
            UPool.MyPool.AddObject("银色战车眼睛", UPool.MyPool.GetObject("银色战车").GetComponentInChildren<EyeSpawner>().eyeObject, true, HideFlags.DontSave, null, 0, false);
            var 眼睛渲染器 = UPool.MyPool.GetObject("银色战车眼睛").GetComponentsInChildren<Renderer>();
            // Renderer.materials returns a copy of the array. Changing an element does nothing
            // until the array is assigned back, which is why each material is read, changed and
            // written back. The code needs at least two renderers under the eye object.
            var 眼睛材质0 = 眼睛渲染器[0].materials;
            眼睛材质0[0] = SLMALoader.SDic["materials"]["EyeBlack"];
            眼睛渲染器[0].materials = 眼睛材质0;
            var 眼睛材质1 = 眼睛渲染器[1].materials;
            眼睛材质1[0] = SLMALoader.SDic["materials"]["Bee_Yellow"];
            眼睛渲染器[1].materials = 眼睛材质1;
            // Points the spawner at the recoloured pooled eye, so units built from this base spawn
            // the edited eyes.
            UPool.MyPool.GetObject("银色战车").GetComponentInChildren<EyeSpawner>().eyeObject = UPool.MyPool.GetObject("银色战车眼睛");
            银色战车Base.LeftWeapon = SLMALoader.SDic["weapons"]["Zorro_rapier"];
            // Fetches the pooled base again by key; it is the same object that the local 银色战车
            // variable holds.
            银色战车Base.UnitBase = UPool.MyPool.GetObject("银色战车");
            // Fifteen props, matched by index with the fifteen PropItemData entries below.
            银色战车Base.m_props = new GameObject[]
            {
                SLMALoader.SDic["clothes"]["Crusader_Knight_Helmet"],
                SLMALoader.SDic["clothes"]["Shemagh001"],
                SLMALoader.SDic["clothes"]["Medieval_ChestArmor001"],
                SLMALoader.SDic["clothes"]["Medieval_HandGuard001"],
                SLMALoader.SDic["clothes"]["Crusader_Knight_Shirt"],
                SLMALoader.SDic["clothes"]["Medieval_ShoulderPad003"],
                SLMALoader.SDic["clothes"]["Crusader_Knight_ShoulderPad"],
                SLMALoader.SDic["clothes"]["Medieval_ElbowArmor_Both"],
                SLMALoader.SDic["clothes"]["Medieval_ThighArmor002"],
                SLMALoader.SDic["clothes"]["Medieval_CalfArmor"],
                SLMALoader.SDic["clothes"]["Crusader_Knight_KneeArmor"],
                SLMALoader.SDic["clothes"]["Crusader_Knight_Boots"],
                SLMALoader.SDic["clothes"]["Medieval_CalfArmor003"],
                SLMALoader.SDic["clothes"]["Medieval_Pants003"],
                SLMALoader.SDic["clothes"]["ottomanian_scarf001"],
            };
            银色战车Base.m_propData = new PropItemData[]
            {
                new PropItemData()
                {
                    // Each m_colors array is as long as its bool array. The longest entry, with
                    // eight slots, pairs with the elbow armour at the same index.
                    m_colors = new int[] { 73,76,-1 },
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[] { -1 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] {76,-1 },
                    m_isTeamColor = new bool[2]
                },
                new PropItemData()
                {
                    m_colors = new int[] {74,-1  },
                    m_isTeamColor = new bool[2]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 44 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 75 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 76,-1 },
                    m_isTeamColor = new bool[2]
                },
                new PropItemData()
                {
                    m_colors = new int[] { -1,-1,74,-1,-1,-1,74,-1 },
                    m_isTeamColor = new bool[8]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 76,-1,-1 },
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[] {75,-1,-1,-1  },
                    m_isTeamColor = new bool[4]
                },
                new PropItemData()
                {
                    m_colors = new int[] {-1,75,-1 },
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[] { -1,-1,75,-1 },
                    m_isTeamColor = new bool[4]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 74,-1 },
                    m_isTeamColor = new bool[2]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 76,74,76 },
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 74 },
                    m_isTeamColor = new bool[1]
                }
            };
            // Clones a jump move as a new pooled move and adds a 连打 component whose spawn is the
            // "银色刺剑" asset from JOJO包.
            var 连刺 = UPool.MyPool.AddObject("银色战车连刺", SLMALoader.SDic["moves"]["BallAndChain_Jump"], true, HideFlags.DontSave, null, 96725, true);
            连刺.AddComponent<连打>().spawn = JOJO包.LoadAsset<GameObject>("银色刺剑");
            Debug.LogWarning("ad");
            // Object.Destroy only takes effect at the end of the frame. It removes the DodgeMove
            // from the cloned move, so the copy keeps the base move without its dodge part.
            UnityEngine.Object.Destroy(连刺.GetComponentInChildren<DodgeMove>());
            Debug.LogWarning("ad");

            // Clones the slash move into the pool and sets every renderer in it to white with
            // STool.RendererColorChanger. Only the renderers are changed.
            STool.RendererColorChanger(UPool.MyPool.AddObject("银色战车冲刺", SLMALoader.SDic["moves"]["Move_Shogun_Slash"], true, HideFlags.DontSave, null, 48, true).GetComponentsInChildren<Renderer>(), new Color(1, 1, 1));
            // Both moves are spawned as children of each unit built from this blueprint. The slash
            // move is fetched from the pool by its key.
            银色战车Base.objectsToSpawnAsChildren = new GameObject[]
            {
                连刺,
                UPool.MyPool.GetObject("银色战车冲刺")
            };
            Debug.LogWarning("ad");
        }
        /// <summary>
        /// Order matters: 银色战车() must register the "Silver Chariot" blueprint before 波鲁那列夫() looks
        /// it up.
        /// </summary>
        public void 波鲁那列夫加银色战车()
        {
            银色战车();
            波鲁那列夫();
        }
        /// <summary>
        /// Builds the "Bad Moon Rising" unit. One pooled rock projectile is shared by the thrown
        /// weapon, three spawning moves and the block effect, so any edit to 石头 changes all of
        /// them.
        /// </summary>
        public void BadMoonRising()
        {
            var 石头 = SLMA.UPool.MyPool.AddObject("石头", SLMALoader.SDic["projectiles"]["B_CatapultRock"], true, HideFlags.DontSave, null, 0, false);
            // Doubles the damage of the cloned rock's collision. The explosion is then set to
            // ignore teammates, so the rocks this unit spawns around itself do not hit its own
            // side.
            石头.GetComponentInChildren<CollisionWeapon>().damage *= 2f;
            石头.GetComponentInChildren<Explosion>().ignoreTeamMates = true;

            // The rock launcher is a clone of a shuriken throw: it fires one rock, from 3 units
            // above, at up to 50 range. Internal cooldown and counter are both set to 1.
            var 石头发射 = SLMA.UPool.MyPool.AddObject("石头发射", SLMALoader.SDic["weapons"]["Throw_Shuriken"], true, HideFlags.DontSave, null, 0, false);
            石头发射.GetComponent<RangeWeapon>().ObjectToSpawn = 石头;
            石头发射.GetComponent<RangeWeapon>().positionOffset = new Vector3(0, 3, 0);
            石头发射.GetComponent<RangeWeapon>().internalCooldown = 1f;
            石头发射.GetComponent<RangeWeapon>().internalCounter = 1f;
            石头发射.GetComponent<RangeWeapon>().maxRange = 50f;
            石头发射.GetComponent<RangeWeapon>().numberOfObjects = 1;
            // Multiplying by zero removes the weapon's force whatever its starting value was.
            石头发射.GetComponent<RangeWeapon>().force *= 0f;
            // Removes the ShowProjectile component from the launcher clone, and with it whatever
            // that component does there.
            UnityEngine.Object.Destroy(石头发射.GetComponentInChildren<ShowProjectile>());

            var 岩石风暴 = SLMA.UPool.MyPool.AddObject("岩石风暴", SLMALoader.SDic["moves"]["Move_Sensei_Tornado"], true, HideFlags.DontSave, null, 54785786, true);
            // Every SpawnObject in the cloned tornado move spawns the rock, five at a time. The
            // count is set to 5 outright, not scaled.
            var 岩石风暴生成 = 岩石风暴.GetComponentsInChildren<SpawnObject>();
            for (int i = 0; i < 岩石风暴生成.Length; i++)
            {
                岩石风暴生成[i].objectToSpawn =
                    石头;
                岩石风暴生成[i].numberToSpawn = 5;
            }

            var 岩石格挡 = SLMA.UPool.MyPool.AddObject("石头格挡", (SLMALoader.SDic["moves"]["BlockAlways"]), true, HideFlags.DontSave, null, 967, true);
            // Ten times the block power, a 360-degree block angle so it covers every direction,
            // and a thousand times the projectiles per block.
            岩石格挡.GetComponentInChildren<BlockMove>().blockPower *= 10;
            岩石格挡.GetComponentInChildren<BlockMove>().blockAngle = 360;
            岩石格挡.GetComponentInChildren<BlockMove>().projectilesPerBlock *= 1000;
            // The rock is used as the slice effect, so a successful block spawns a rock.
            岩石格挡.GetComponentInChildren<BlockMove>().sliceEffect = (
                石头);
            岩石格挡.GetComponentInChildren<BlockMove>().destoryProjectile = true;
            var 陨石 = SLMA.UPool.MyPool.AddObject("陨石", SLMALoader.SDic["moves"]["Move_Cannon_Barrage"], true, HideFlags.DontSave, null, 5436, true);
            var 陨石生成 = 陨石.GetComponentsInChildren<SpawnObject>();
            for (int i = 0; i < 陨石生成.Length; i++)
            {
                陨石生成[i].objectToSpawn = 
                    石头;
                // Here the count is multiplied, not set: a spawner that started at 3 now spawns 15
                // rocks.
                陨石生成[i].numberToSpawn *= 5;
            }
            // The third move's SpawnObjects spawn five rocks each with a spread of 15. The move
            // object is not kept in a variable, so it is fetched from the pool by key when the
            // children are listed.
            var 甩石生成 = SLMA.UPool.MyPool.AddObject("甩石", SLMALoader.SDic["moves"]["Move_RedJade_Tornado"], true, HideFlags.DontSave, null, 86876, true).GetComponentsInChildren<SpawnObject>();
            for (int i = 0; i < 甩石生成.Length; i++)
            {
                甩石生成[i].objectToSpawn = 
                    石头;
                甩石生成[i].numberToSpawn = 5;
                甩石生成[i].spread = 15;
            }
            // The blueprint gets no faction and no icon. It has 16900 health, and both hands use
            // the same launcher object.
            var BadMoonRisingBase = SLMATool.CreateUnit("Bad Moon Rising", null, null, null);
            BadMoonRisingBase.health = 16900;
            BadMoonRisingBase.LeftWeapon = 石头发射;
            // Four pooled moves are spawned as children of each unit built from this blueprint.
            BadMoonRisingBase.objectsToSpawnAsChildren = new GameObject[4]
            {
                岩石风暴,
                岩石格挡,
                陨石,
                UPool.MyPool.GetObject("甩石")
            };
            BadMoonRisingBase.RightWeapon = 石头发射;
            // Eleven props, matched by index with the eleven PropItemData entries below.
            BadMoonRisingBase.m_props = new GameObject[]
            {
                SLMALoader.SDic["clothes"]["evil_slicey_skull001"],
                SLMALoader.SDic["clothes"]["WetSuit001"],
                SLMALoader.SDic["clothes"]["SkeletonSuit001"],
                SLMALoader.SDic["clothes"]["Good_TimeninjaPTchestarmor001"],
                SLMALoader.SDic["clothes"]["Viking_ChestArmor001"],
                SLMALoader.SDic["clothes"]["Renaissance_HandGuard"],
                SLMALoader.SDic["clothes"]["Medieval_ShoulderPad003"],
                SLMALoader.SDic["clothes"]["Medieval_ThighArmor002"],
                SLMALoader.SDic["clothes"]["Medieval_CalfArmor002"],
                SLMALoader.SDic["clothes"]["Medieval_Helmet004"],
                SLMALoader.SDic["clothes"]["good_gauntlet_glove001"]
            };
            BadMoonRisingBase.m_propData = new PropItemData[]
            {
                new PropItemData()
                {
                    // Every slot uses colour index 40 and none is team-coloured. Each array's
                    // length still has to match its prop's colour slots.
                    m_colors = new int[] { 40, 40, 40, 40 },
                    m_isTeamColor = new bool[4]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 40, 40, 40},
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 40, 40,},
                    m_isTeamColor = new bool[2]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 40, 40, 40},
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 40 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 40, 40 },
                    m_isTeamColor = new bool[2]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 40 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 40,40, 40},
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 40, 40},
                    m_isTeamColor = new bool[2]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 40,40 },
                    m_isTeamColor = new bool[2]
                },
                new PropItemData()
                {
                    m_colors = new int[] { 40 },
                    m_isTeamColor = new bool[1]
                },
            };
        }
    }
}
