/*
 * Defines unit blueprints for the JOJO faction by copying stock game assets and editing the
 * copies. 虫箭, 小乞丐 and 虚度光阴 each create a blueprint with SLMATool.CreateUnit, clone a prefab into
 * UPool.MyPool under a string key with AddObject, change the clone, and then point the blueprint
 * at it. Stock clothes, moves, blueprints and materials are read by name from SLMALoader.SDic. The
 * pool keys and SLMATool.SLMADic are state shared between builders: 小乞丐 reads the "虚度光阴" entry
 * from SLMADic, and 小乞丐和虚度光阴 runs 虚度光阴 before it. 迪奥和theworld chains two more builders in one
 * call.
 */
using BepInEx;
using Landfall.TABS;
using Landfall.TABS.AI.Components;
using Landfall.TABS.AI.Components.Modifiers;
using Landfall.TABS.UnitEditor;
using SLMA;
using UPool = SLMA.UPool;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JOJO
{
    public partial class STARTING : BaseUnityPlugin
    {
        /// <summary>
        /// Runs theworld and then 迪奥 in one call, so callers that need both get them in a fixed
        /// order.
        /// </summary>
        public void 迪奥和theworld()
        {
            theworld();
            迪奥();
        }
        public void 虫箭()
        {
            // The archer blueprint is looked up twice in SDic, once as the template and once for
            // its sprite icon, so the new unit shows the archer's icon; the faction is the JOJO
            // entry cast from SLMADic.
            UnitBlueprint unitBlueprint = SLMATool.CreateUnit("虫箭shooter", (UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_MEDIEVAL_ARCHER"],(Faction)SLMATool.SLMADic["JOJO"], ((UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_MEDIEVAL_ARCHER"]).Entity.SpriteIcon);
            // The arrow is cloned from the projectile of the new blueprint's current right weapon;
            // this has to happen before RightWeapon is replaced at the end, because after that the
            // lookup would reach the pooled bow instead of the archer's weapon.
            GameObject arrow = UPool.MyPool.AddObject("虫箭", unitBlueprint.RightWeapon.GetComponent<RangeWeapon>().ObjectToSpawn);
            // GetComponentInChildren returns only the first TeamColor found, so only that one is
            // removed, and Object.Destroy defers the removal to the end of the frame, so the
            // component still exists for the rest of this method.
            UnityEngine.Object.Destroy(arrow.GetComponentInChildren<TeamColor>());
            foreach (Renderer renderer in arrow.GetComponentsInChildren<Renderer>())
            {
                // Reading renderer.materials gives this renderer its own material instances, so
                // tinting them recolours only the cloned arrow and not the shared material assets
                // used by the stock archer's projectile.
                Material[] materials = renderer.materials;
                for (int i = 0; i < materials.Length; i++)
                {
                    // new Color(0f, 1f, 0f) is full green with alpha 1, written into every
                    // material slot of the renderers found under the arrow;
                    // GetComponentsInChildren skips inactive children by default.
                    materials[i].color = new Color(0f, 1f, 0f);
                }
            }
            // The bow is cloned from the same right weapon the arrow came from, still the original
            // at this point, so it keeps that weapon's other RangeWeapon settings.
            GameObject bow = UPool.MyPool.AddObject("虫弓", unitBlueprint.RightWeapon);
            // Pointing the cloned bow at the green arrow, rather than the stock projectile, is
            // what makes this unit fire the pooled copy.
            bow.GetComponent<RangeWeapon>().ObjectToSpawn = arrow;
            // Both internal timing fields are set to 9999; RangeWeapon is fetched again for each
            // assignment, but it is the same component every time.
            bow.GetComponent<RangeWeapon>().internalCooldown = 9999f;
            bow.GetComponent<RangeWeapon>().internalCounter = 9999f;
            // The 虫箭 component is added to the pooled arrow itself, so it is part of the object
            // the bow holds as ObjectToSpawn.
            arrow.AddComponent<虫箭>();
            // float.MaxValue puts the block-power threshold of the first ProjectileHit under the
            // arrow as high as a float can go.
            arrow.GetComponentInChildren<ProjectileHit>().blockPoweredNeeded = float.MaxValue;
            // Assigned last, once the arrow and bow are fully set up; from here the blueprint
            // refers to the pooled bow instead of the archer's own weapon.
            unitBlueprint.RightWeapon = bow;

        }

        public void 小乞丐()
        {
            // Built from a null base with its icon loaded from Dong.png by GetSprite, under the
            // same JOJO faction as the archer unit.
            UnitBlueprint unitBlueprint = SLMATool.CreateUnit("东方", null, (Faction)SLMATool.SLMADic["JOJO"], GetSprite("Dong.png"));
            unitBlueprint.health = 2000f;
            // The unit base is cloned into the pool as 替身使者-虚度光阴, so the GUID and component
            // changes below land on the copy and not on the object the blueprint started with.
            GameObject dongBase = UPool.MyPool.AddObject("替身使者-虚度光阴", unitBlueprint.UnitBase);
            // A fixed DatabaseID is written to the copy's Unit entity; it is set before the second
            // blueprint below takes this base, and since both share one object they carry the same
            // ID.
            dongBase.GetComponent<Unit>().Entity.GUID = new DatabaseID(12, 724523556);
            // A second blueprint is created only to take dongBase as its UnitBase; the returned
            // blueprint is not kept, and it shares the one pooled object with 东方, so later edits
            // to dongBase reach both.
            SLMATool.CreateUnit("Stand-loaf away my time", null, null, null).UnitBase = dongBase;
            // The 替身 field takes the SLMADic entry keyed 虚度光阴, the same name that 虚度光阴 passes to
            // CreateUnit; 小乞丐和虚度光阴 runs that method before this one.
            dongBase.AddComponent<替身使者>().替身 = SLMATool.SLMADic["虚度光阴"];
            // Both 射程 and 速度 are set from presets in 替身数据库 on the component added on the line
            // above.
            dongBase.GetComponent<替身使者>().射程 = 替身数据库.射程B;
            dongBase.GetComponent<替身使者>().速度 = 替身数据库.速A;
            // The BallAndChain_Jump move is cloned as 时间倒流 through the longer AddObject overload;
            // the extra arguments, including HideFlags.DontSave, are passed straight to UPool.
            GameObject rewind = UPool.MyPool.AddObject("时间倒流", (GameObject)SLMALoader.SDic["moves"]["BallAndChain_Jump"], true, HideFlags.DontSave, null, 76512378, true);
            rewind.AddComponent<TimeRe>();
            // Only the first DodgeMove found under the clone is destroyed, at the end of the
            // frame, so the clone keeps the jump move's other components alongside the TimeRe
            // added above.
            UnityEngine.Object.Destroy(rewind.GetComponentInChildren<DodgeMove>());
            // The new array replaces any spawn-as-children list the blueprint had, leaving 时间倒流 as
            // its only entry.
            unitBlueprint.objectsToSpawnAsChildren = new GameObject[]
            {
                rewind
            };
            // Assigned after the 替身使者 component, its settings and the GUID are already in place on
            // dongBase.
            unitBlueprint.UnitBase = dongBase;
            unitBlueprint.forceCost = 5000U;
            // Both hands take the same pooled object 隐形拳套, read with GetObject rather than added,
            // so that key has to be in the pool before this method runs.
            unitBlueprint.LeftWeapon = UPool.MyPool.GetObject("隐形拳套");
            unitBlueprint.RightWeapon = UPool.MyPool.GetObject("隐形拳套");
            // Twelve clothing assets read by name from SDic; wilnyl_hair001 appears twice, first
            // and third, and the third copy gets its own offset and scale in m_propData.
            unitBlueprint.m_props = new GameObject[]
            {
                (GameObject)SLMALoader.SDic["clothes"]["wilnyl_hair001"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_hair001"],
                (GameObject)SLMALoader.SDic["clothes"]["wilnyl_hair001"],
                (GameObject)SLMALoader.SDic["clothes"]["Pirate_Vest003"],
                (GameObject)SLMALoader.SDic["clothes"]["spooky_witch_shirt001"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_darkpeasant_vest001"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_shirt001"],
                (GameObject)SLMALoader.SDic["clothes"]["Medieval_Shirt006"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_darkpeasant_pants001"],
                (GameObject)SLMALoader.SDic["clothes"]["Medieval_Shoes001"],
                (GameObject)SLMALoader.SDic["clothes"]["evil_Firebat_pants001"],
                (GameObject)SLMALoader.SDic["clothes"]["MonsterMask001"]
            };
            // Twelve entries, written to line up by index with the twelve props above: the first
            // wilnyl hair is scaled to (1.1, 1.1, 1.2), the second one is offset slightly with a
            // negative Y scale, and the twelfth, MonsterMask001, has negative X and Z scale.
            unitBlueprint.m_propData = new PropItemData[]
            {
                new PropItemData
                {
                    // In every entry m_isTeamColor has the same length as m_colors, and new
                    // bool[n] leaves all its values false.
                    m_colors = new int[]
                    {
                        49
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1.1f, 1.1f, 1.2f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        49
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        49
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0.04f, -0.03f, 0.02f),
                    m_scale = new Vector3(0.8f, -0.8f, 0.6f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        45
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        46
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1,
                        -1,
                        -1,
                        -1,
                        -1
                    },
                    m_isTeamColor = new bool[5],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        45
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        48,
                        -1
                    },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        46,
                        -1,
                        49
                    },
                    m_isTeamColor = new bool[3],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        49,
                        -1
                    },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0.045f, 0f, 0.005f),
                    m_scale = new Vector3(-0.5f, 0.5f, -0.5f)
                }
            };
        }
        public void 虚度光阴()
        {
            // CreateUnit gets no base, faction or icon here, unlike 东方, which is given the JOJO
            // faction and a sprite.
            UnitBlueprint unitBlueprint = SLMATool.CreateUnit("虚度光阴", null, null, null);
            unitBlueprint.health = 10000f;
            // The movement list is replaced by a new list holding only NeverStopRunning, dropping
            // whatever components the blueprint started with.
            unitBlueprint.MovementComponents = new List<IMovementComponent>
            {
                new NeverStopRunning()
            };
            // Both hands take the pooled 替身拳套, read with GetObject, so it has to be in the pool
            // before this method runs.
            unitBlueprint.LeftWeapon = UPool.MyPool.GetObject("替身拳套");
            unitBlueprint.RightWeapon = UPool.MyPool.GetObject("替身拳套");
            unitBlueprint.Entity.SpriteIcon = null;
            unitBlueprint.m_props = new GameObject[0];
            unitBlueprint.m_propData = new PropItemData[0];
            // AddObject clones the blueprint's current UnitBase into the pool as 虚度光阴模型 and the
            // loop works on that clone, giving each TeamColor found under it the silver material
            // in both its blue and red slots, so both slots hold the same material.
            foreach (TeamColor teamColor in UPool.MyPool.AddObject("虚度光阴模型", unitBlueprint.UnitBase).GetComponentsInChildren<TeamColor>())
            {
                teamColor.blueMaterial = SLMALoader.SDic["materials"]["silver"];
                teamColor.redMaterial = SLMALoader.SDic["materials"]["silver"];
            }
            // GetObject fetches the clone just added under 虚度光阴模型; GetChild(3).GetChild(0) needs
            // at least four children under the root and one under the fourth, or Unity throws, and
            // the first ParticleSystem found there gets a grey start color of (0.4, 0.4, 0.4).
            UPool.MyPool.GetObject("虚度光阴模型").transform.GetChild(3).GetChild(0).GetComponentInChildren<ParticleSystem>().startColor = new Color(0.4f, 0.4f, 0.4f);
            // The blueprint switches to the recoloured clone only after that clone was copied from
            // the original UnitBase and edited.
            unitBlueprint.UnitBase = UPool.MyPool.GetObject("虚度光阴模型");
            // Twenty-five props: eleven copies of good_gauntlet_glove001 first, then a head piece,
            // a mask, two headbands, a belt, arm and torso pieces, two more belts and two pairs of
            // pants.
            unitBlueprint.m_props = new GameObject[]
            {
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["halloween_candle_head001"],
                (GameObject)SLMALoader.SDic["clothes"]["misc_mask_002"],
                (GameObject)SLMALoader.SDic["clothes"]["sporty_headband001"],
                (GameObject)SLMALoader.SDic["clothes"]["sporty_headband001"],
                (GameObject)SLMALoader.SDic["clothes"]["Ancient_Minotaur_Belt"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_superpeasant_bracers001"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_superboxer_armwraps001"],
                (GameObject)SLMALoader.SDic["clothes"]["asia_redjade_torso002"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_barrelroller_shirt001"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_blowdart_torso001"],
                (GameObject)SLMALoader.SDic["clothes"]["Farmer_Belt001"],
                (GameObject)SLMALoader.SDic["clothes"]["Ancient_Belt001"],
                (GameObject)SLMALoader.SDic["clothes"]["Pirate_Pants003"],
                (GameObject)SLMALoader.SDic["clothes"]["LandsknechtPants001"]
            };
            // Twenty-five entries matched by index to the props: the eleven gauntlets share one
            // plain setting, the two headbands differ in offset, scale and color value,
            // Ancient_Minotaur_Belt is lifted 0.53 and shrunk to (0.4, 0.4, 0.3), and
            // LandsknechtPants001 takes five color values.
            unitBlueprint.m_propData = new PropItemData[]
            {
                new PropItemData
                {
                    // As in 小乞丐, each m_isTeamColor array matches its m_colors array in length and
                    // holds only false.
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        42,
                        -1
                    },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0.04f, -0.2f, 0.03f),
                    m_scale = new Vector3(1.7f, 1.2f, 1.5f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        42,
                        49,
                        -1
                    },
                    m_isTeamColor = new bool[3],
                    m_positionOffset = new Vector3(-0.01f, 0f, -0.17f),
                    m_scale = new Vector3(1.2f, 1f, 3f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        49
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0.24f, 0f),
                    m_scale = new Vector3(1.8f, 1.2f, 1.9f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        12
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0.02f),
                    m_scale = new Vector3(2.3f, 1.2f, 2.3f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        41,
                        -1,
                        12
                    },
                    m_isTeamColor = new bool[3],
                    m_positionOffset = new Vector3(0f, 0.53f, 0.03f),
                    m_scale = new Vector3(0.4f, 0.4f, 0.3f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        -1,
                        49
                    },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 2f, 2f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        13
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1.2f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        49,
                        12,
                        40
                    },
                    m_isTeamColor = new bool[3],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        49,
                        12
                    },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        47,
                        49,
                        -1
                    },
                    m_isTeamColor = new bool[3],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        42,
                        12
                    },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        12,
                        46
                    },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0f, 0f, -0.04f),
                    m_scale = new Vector3(1.3f, 1.2f, 1.3f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        12
                    },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData
                {
                    m_colors = new int[]
                    {
                        60,
                        62,
                        42,
                        42,
                        46
                    },
                    m_isTeamColor = new bool[5],
                    m_positionOffset = new Vector3(0f, 0f, 0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                }
            };
        }

        public void 小乞丐和虚度光阴()
        {
            // 虚度光阴 runs first: it creates the unit named 虚度光阴 and the pooled 虚度光阴模型, and 小乞丐 then
            // reads SLMADic["虚度光阴"] when it sets 替身.
            虚度光阴();
            小乞丐();
        }
    }
}
