/*
 * Sets up two units in the STARTING plugin class by filling in UnitBlueprint objects. TheReJOrdist
 * gives its pooled base object a 远程替身使者 component that points at the "Bad Moon Rising" blueprint.
 * 迪奥 gives its base object a 替身使者 component that points at "The World". Both follow the same
 * steps: create the blueprint with SLMATool.CreateUnit, get a GameObject from MyPool.AddObject,
 * give its Entity a fixed DatabaseID, register a second "Stand-..." blueprint on that same object,
 * add and configure the component, install the object as the blueprint's UnitBase, and then set
 * stats, movement, weapons and clothing. Lookups go through the shared dictionaries
 * SLMATool.SLMADic and SLMALoader.SDic, so every named entry must already exist when these methods
 * run, and TheReJOrdistAndBadMoonRising runs BadMoonRising before TheReJOrdist reads "Bad Moon
 * Rising".
 */
using BepInEx;
using Landfall.TABS;
using SLMA.UPool;
using System.Collections.Generic;
using UnityEngine;

namespace JOJO
{
    public partial class STARTING : BaseUnityPlugin
    {
        /// <summary>
        /// Builds the "TheReJOrdist" unit in the faction stored under "JOJO". It reads SLMADic["Bad
        /// Moon Rising"] but does not call BadMoonRising itself, so calling it directly relies on
        /// that entry already being there. If the stored value is not a UnitBlueprint, the as cast
        /// puts null into the component's 替身 field instead of throwing.
        /// </summary>
        public void TheReJOrdist()
        {
            {
                // Creates the blueprint, then passes its current UnitBase to MyPool.AddObject
                // under the pool name "替身使者-Bad Moon Rising". The GameObject returned is the one
                // edited in the lines below and later installed as this blueprint's UnitBase. The
                // as Faction cast gives null rather than throwing if the "JOJO" entry holds
                // another type.
                UnitBlueprint 替身B = SLMATool.CreateUnit("TheReJOrdist", null, SLMATool.SLMADic["JOJO"] as Faction, null); UnityEngine.GameObject 替身使者B = MyPool.AddObject("替身使者-Bad Moon Rising", 替身B.UnitBase);
                // Fixed DatabaseID pair for the base object's Entity. 迪奥 uses the pair (12, 5489),
                // so the two base objects do not share an ID. A new unit built on this pattern
                // should get a pair of its own rather than reuse one of these two.
                替身使者B.GetComponent<Unit>().Entity.GUID = new DatabaseID(12, 78678111);
                // Registers a second blueprint, "Stand-Bad Moon Rising", with no faction argument.
                // Its UnitBase is this same GameObject reference, so the ID set above and the
                // component added below are seen through both blueprints, not through a separate
                // copy.
                SLMATool.CreateUnit("Stand-Bad Moon Rising", null).UnitBase = 替身使者B;
                // Adds 远程替身使者 and points its 替身 field at the "Bad Moon Rising" blueprint; 迪奥 adds
                // 替身使者 instead. The next two lines look the component up again with GetComponent,
                // so this AddComponent must come before them, or those lookups would return null
                // and the assignments would throw.
                替身使者B.AddComponent<远程替身使者>().替身 = SLMATool.SLMADic["Bad Moon Rising"] as UnitBlueprint;
                // 射程A and 速A are read from 替身数据库. 迪奥 uses 射程B together with the same 速A, so a
                // change to 速A affects both units while the two range values stay separate.
                替身使者B.GetComponent<远程替身使者>().射程 = 替身数据库.射程A;
                替身使者B.GetComponent<远程替身使者>().速度 = 替身数据库.速A;
                // Installs the configured object as this blueprint's base, replacing the UnitBase
                // that was read when the unit was created. From here on, "TheReJOrdist" and
                // "Stand-Bad Moon Rising" both refer to 替身使者B.
                替身B.UnitBase = 替身使者B;
                替身B.health = 5200;
                // The roster icon is loaded through GetSprite from the file name "T.png".
                替身B.Entity.SpriteIcon = GetSprite("T.png");
                替身B.forceCost = 20000;
                // Replaces any existing movement components with a new list that holds only a
                // KeepRangedDistance modifier. 迪奥 assigns the same single-item list.
                替身B.MovementComponents = new List<Landfall.TABS.AI.Components.Modifiers.IMovementComponent>() { new Landfall.TABS.AI.Components.Modifiers.KeepRangedDistance() };
                // Only the left hand is armed here; RightWeapon is left as CreateUnit set it. The
                // weapons table is cast to Dictionary<string, dynamic>, so a table of another type
                // becomes null and the indexer then throws a NullReferenceException. A missing
                // "Glock18" key throws KeyNotFoundException.
                替身B.LeftWeapon = (SLMALoader.SDic["weapons"] as Dictionary<string, dynamic>)["Glock18"];
                // Seven clothing props, each pulled from the "clothes" table by name in the same
                // way as the weapon lookup. Element i here pairs with element i of m_propData
                // below, where a comment names each prop, so adding, removing or reordering a prop
                // here needs the same change there.
                替身B.m_props = new GameObject[] {
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Pirate_Hair004"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["DorkyHair001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Hoodie002"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Western_pants002"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["LongShirt001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Western_shoes001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["wilnyl_Gloves001"],
            };
                // One PropItemData per prop, in the same order as m_props. Within each entry,
                // m_colors and m_isTeamColor have the same length: one slot for Pirate_Hair004,
                // two for DorkyHair001 and three for Western_pants002. Every team flag is false.
                // Two of the pant slots and the glove slot hold -1. Unlike the entries in 迪奥, none
                // of these sets m_positionOffset or m_scale.
                替身B.m_propData = new PropItemData[]
                {
                    new PropItemData()
                    {
                        //Pirate_Hair004
                        m_colors = new int[]
                        {
                            46,
                        },
                        m_isTeamColor = new bool[]
                        {
                            false,
                        }
                    },

                    new PropItemData()
                    {
                        //DorkyHair001
                        m_colors = new int[]
                        {
                            46,49,
                        },
                        m_isTeamColor = new bool[]
                        {
                            false,false,
                        }
                    },

                    new PropItemData()
                    {
                        //Hoodie002
                        m_colors = new int[]
                        {
                            48,
                        },
                        m_isTeamColor = new bool[]
                        {
                            false,
                        }
                    },

                    new PropItemData()
                    {
                        //Western_pants002
                        m_colors = new int[]
                        {
                            48,  -1, -1
                        },
                        m_isTeamColor = new bool[]
                        {
                            false, false, false
                        }
                    },

                    new PropItemData()
                    {
                        //LongShirt001
                        m_colors = new int[]
                        {
                            48,
                        },
                        m_isTeamColor = new bool[]
                        {
                            false,
                        }
                    },

                    new PropItemData()
                    {
                        //Western_shoes001
                        m_colors = new int[]
                        {
                            48,
                        },
                        m_isTeamColor = new bool[]
                        {
                            false,
                        }
                    },

                    new PropItemData()
                    {
                        //wilnyl_Gloves001
                        m_colors = new int[]
                        {
                            -1
                        },
                        m_isTeamColor = new bool[]
                        {
                            false,
                        }
                    },
                };
            }
        }

        /// <summary>
        /// Runs BadMoonRising and then TheReJOrdist. Keeping BadMoonRising first means it has
        /// already run by the time TheReJOrdist reads SLMADic["Bad Moon Rising"]. Swapping the two
        /// calls would make that read happen before BadMoonRising has done anything.
        /// </summary>
        public void TheReJOrdistAndBadMoonRising()
        {
            BadMoonRising(); TheReJOrdist();   
        }

        /// <summary>
        /// Builds the "Dio" unit in the "JOJO" faction by the same path as TheReJOrdist, but with
        /// several differences. It adds the 替身使者 component aimed at "The World", swaps particle
        /// materials inside the base object's hierarchy, puts the same pooled object in both hands,
        /// and dresses the unit in a 35-piece outfit whose entries carry their own offsets and
        /// scales.
        /// </summary>
        public void 迪奥()
        {
            {
                // Same creation step as in TheReJOrdist, here under the name "Dio" with a sprite
                // from "Dio.png" passed to CreateUnit. Health is set to 9999 on the same line.
                UnitBlueprint 替身A = SLMATool.CreateUnit("Dio", null, SLMATool.SLMADic["JOJO"] as Faction, GetSprite("Dio.png")); 替身A.health = 9999;
                // Pool name "替身使者-世界". The GameObject returned is edited in place below and then
                // becomes this blueprint's UnitBase.
                GameObject 替身使者A = MyPool.AddObject("替身使者-世界", 替身A.UnitBase);
                // DatabaseID pair for this base object, different from the (12, 78678111) used in
                // TheReJOrdist.
                替身使者A.GetComponent<Unit>().Entity.GUID = new DatabaseID(12, 5489);
                // Second blueprint, "Stand-The world", that shares this base object reference.
                // Every edit made below to 替身使者A therefore also shows through it.
                SLMATool.CreateUnit("Stand-The world", null).UnitBase = 替身使者A;
                // Needs a UnitBlueprint stored under "The World" in SLMADic; with any other value,
                // the as cast leaves 替身 null. The two lines that follow fetch this component
                // again, so it has to be added first.
                替身使者A.AddComponent<替身使者>().替身 = SLMATool.SLMADic["The World"] as UnitBlueprint;
                // Uses 射程B where TheReJOrdist uses 射程A. The speed comes from the shared 速A.
                替身使者A.GetComponent<替身使者>().射程 = 替身数据库.射程B;
                替身使者A.GetComponent<替身使者>().速度 = 替身数据库.速A;
                #region 红蓝手
                // Writes child 3 of the base object to the Unity log as a warning. The whole
                // region assumes the base object has at least four children and that child 3 has
                // at least two, because Unity's GetChild throws for an index out of range.
                Debug.LogWarning(替身使者A.transform.GetChild(3));
                // For child 0 under child 3, the first ParticleTeamColor that
                // GetComponentInChildren finds gets the same "扣子" material in both blueMat and
                // redMat, so the material is the same whichever of the two fields is used. If no
                // ParticleTeamColor exists under that child, GetComponentInChildren returns null
                // and the assignment throws.
                替身使者A.transform.GetChild(3).GetChild(0).GetComponentInChildren<ParticleTeamColor>().blueMat =
                    JOJO.Init.JOJO包.LoadAsset<Material>("扣子");
                替身使者A.transform.GetChild(3).GetChild(0).GetComponentInChildren<ParticleTeamColor>().redMat =
                JOJO.Init.JOJO包.LoadAsset<Material>("扣子");
                // The same pair of assignments, with the same "扣子" material, for child 1 under
                // child 3. Each material is loaded by its own LoadAsset call.
                替身使者A.transform.GetChild(3).GetChild(1).GetComponentInChildren<ParticleTeamColor>().blueMat =
                JOJO.Init.JOJO包.LoadAsset<Material>("扣子");
                替身使者A.transform.GetChild(3).GetChild(1).GetComponentInChildren<ParticleTeamColor>().redMat =
                JOJO.Init.JOJO包.LoadAsset<Material>("扣子");
                #endregion
                // Installs the configured base object on "Dio". From here on, both "Dio" and
                // "Stand-The world" refer to 替身使者A.
                替身A.UnitBase = 替身使者A;
                替身A.forceCost = 99999;
                // The same single KeepRangedDistance modifier that TheReJOrdist uses, replacing
                // any movement components the blueprint already had.
                替身A.MovementComponents = new List<Landfall.TABS.AI.Components.Modifiers.IMovementComponent>() { new Landfall.TABS.AI.Components.Modifiers.KeepRangedDistance() };
                // Both hands get an object named "隐形拳套" from MyPool.GetObject, with a separate
                // call made for each side.
                替身A.LeftWeapon = MyPool.GetObject("隐形拳套");
                替身A.RightWeapon = MyPool.GetObject("隐形拳套");
                替身A.Entity.SpriteIcon = null;
                替身A.m_props = new GameObject[]
                {

                };
                替身A.m_propData = new PropItemData[]
                {

                };
                // The outfit the unit ends up with: 35 props at indices 0 to 34, matching the
                // numbered comments in m_propData. Several assets appear more than once:
                // Viking_Belt002, legacy_superpeasant_hair001, RockabillyHair002,
                // Cp_good_cleric_hair001 and RockabillyHair001 each twice, spooky_horns001 three
                // times and spooky_skullskull001 five times. Each copy is placed separately by the
                // entry at its own index, so moving one line here without its entry detaches the
                // copy from its offset and scale.
                替身A.m_props = new GameObject[]
                {
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Asia_Pants003"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Asia_Shoes001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["TankTop001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Pirate_Jacket001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Medieval_Archer_Glove001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["western_ammobelt002"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Viking_Belt001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Viking_Belt002"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Viking_Belt002"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Ancient_Minotaur_Belt"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Asia_Mask001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["misc_egyptiancollar002"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["legacy_superpeasant_hair001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["legacy_superpeasant_hair001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["SpawnEyes_SuperPeasant"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Viking_Hair003"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["RockabillyHair002"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["RockabillyHair002"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["CrazyHair001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Cp_good_cleric_hair001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["Cp_good_cleric_hair001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["PompadourHair001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["DadHair001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["RockabillyHair001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["RockabillyHair001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["good_smitepriest_hat001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["spooky_skullskull001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["spooky_horns001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["spooky_skullskull001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["western_beard006"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["spooky_skullskull001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["spooky_skullskull001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["spooky_horns001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["spooky_skullskull001"],
                (SLMALoader.SDic["clothes"] as Dictionary<string, dynamic>)["spooky_horns001"],
                };
                // Entries pair with m_props by index, and each one sets colours, team flags, a
                // position offset and a scale. Paired copies sit on opposite sides through signs.
                // RockabillyHair002 at 16 has offset x -0.041 and scale x 0.399, and at 17 it has
                // offset x 0.04 and scale x -0.4. Cp_good_cleric_hair001 at 19 and 20 uses x
                // -0.055 and 0.055. RockabillyHair001 at 23 and 24 uses x 0.076 and -0.075.
                // Legacy_superpeasant_hair001 at 12 and 13 has scale x -0.80 and 0.87.
                替身A.m_propData = new PropItemData[]
                {
                    new PropItemData()//0.Asia_Pants003
                    {
                        // m_colors and m_isTeamColor stay the same length within each entry: two
                        // here, five for each Viking_Belt002, seven for misc_egyptiancollar002,
                        // and four for SpawnEyes_SuperPeasant, whose -1 slots alternate with 13.
                        // Entries 0 to 4 and 22 use a zero offset and unit scale. Every other
                        // entry sets at least one non-default component, and many of the skull and
                        // horn pieces have negative scale components.
                        m_colors = new int[]
                {
                    19, 10,
                },
                        m_isTeamColor = new bool[]
                {
                    false, false,
                },
                        m_positionOffset = new Vector3(0,0,0),
                        m_scale=new Vector3(1,1,1),
                    },

                    new PropItemData()//1.Asia_Shoes001
                    {
                        m_colors = new int[]
                {
                    64, 64,
                },
                        m_isTeamColor = new bool[]
                {
                    false, false,
                },
                        m_positionOffset = new Vector3(0,0,0),
                        m_scale=new Vector3(1,1,1),
                    },

                    new PropItemData()//2.TankTop001
                    {
                        m_colors = new int[]
                {
                    47,
                },
                        m_isTeamColor = new bool[]
                {
                    false,
                },
                        m_positionOffset = new Vector3(0,0,0),
                        m_scale=new Vector3(1,1,1),
                    },

                    new PropItemData()//3.Pirate_Jacket001
                    {
                        m_colors = new int[]
                {
                    10, 10,
                },
                        m_isTeamColor = new bool[]
                {
                    false, false,
                },
                        m_positionOffset = new Vector3(0,0,0),
                        m_scale=new Vector3(1,1,1),
                    },

                    new PropItemData()//4.Medieval_Archer_Glove001
                    {
                        m_colors = new int[]
                {
                    64,
                },
                        m_isTeamColor = new bool[]
                {
                    false,
                },
                        m_positionOffset = new Vector3(0,0,0),
                        m_scale=new Vector3(1,1,1),
                    },

                    new PropItemData()//5.western_ammobelt002
                    {
                        m_colors = new int[]
                {
                    19, 19
                },
                        m_isTeamColor = new bool[]
                {
                    false, false
                },
                        m_positionOffset = new Vector3(0,-0.0410834f,0.09088457f),
                        m_scale=new Vector3(1.001518f,1,0.4516507f),
                    },

                    new PropItemData()//6.Viking_Belt001
                    {
                        m_colors = new int[]
                {
                    19, 19,15
                },
                        m_isTeamColor = new bool[]
                {
                    false, false,false
                },
                        m_positionOffset = new Vector3(0,-0.01175731f,0),
                        m_scale=new Vector3(1,0.9135398f,1),
                    },

                    new PropItemData()//7.Viking_Belt002
                    {
                        m_colors = new int[]
                {
                    47,47,47,47,47
                },
                        m_isTeamColor = new bool[]
                {
                    false,false,false,false,false
                },
                        m_positionOffset = new Vector3(0,0.01168489f,0.134874f),
                        m_scale=new Vector3(-0.3841484f,-0.6920743f,-0.4061428f),
                    },

                    new PropItemData()//8.Viking_Belt002
                    {
                        m_colors = new int[]
                {
                    47,47,47,47,47
                },
                        m_isTeamColor = new bool[]
                {
                    false,false,false,false,false
                },
                        m_positionOffset = new Vector3(0,0.05567408f,-0.09095728f),
                        m_scale=new Vector3(0.3196826f,-0.8240423f,0.2756931f),
                    },

                    new PropItemData()//9.Ancient_Minotaur_Belt
                    {
                        m_colors = new int[]
                {
                    47,47,47
                },
                        m_isTeamColor = new bool[]
                {
                    false,false,false
                },
                        m_positionOffset = new Vector3(0,-0.06163102f,0.04101098f),
                        m_scale=new Vector3(0.1217302f,0.2756932f,0.2317036f),
                    },

                    new PropItemData()//10.Asia_Mask001
                    {
                        m_colors = new int[]
                {
                    47
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0,-0.1202835f,-0.01f),
                        m_scale=new Vector3(0.7815713f,0.8255606f,0.9135394f),
                    },

                    new PropItemData()//11.misc_egyptiancollar002
                    {
                        m_colors = new int[]
                {
                    47,47,47,47,47,47,47
                },
                        m_isTeamColor = new bool[]
                {
                    false,false,false,false,false,false,false
                },
                        m_positionOffset = new Vector3(0,0.02634788f,0),
                        m_scale=new Vector3(0.4515434f,1,0.7154799f),
                    },

                    new PropItemData()//12.legacy_superpeasant_hair001
                    {
                        m_colors = new int[]
                {
                    10,
                },
                        m_isTeamColor = new bool[]
                {
                    false,
                },
                        m_positionOffset = new Vector3(0,-0.03f,-0.01f),
                        m_scale=new Vector3(-0.8035668f,0.62f,0.7f),
                    },

                    new PropItemData()//13.legacy_superpeasant_hair001
                    {
                        m_colors = new int[]
                {
                    10,
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0,-0.03f,-0.01f),
                        m_scale=new Vector3(0.8680317f,0.62f,0.7038308f),
                    },

                    new PropItemData()//14.SpawnEyes_SuperPeasant
                    {
                        m_colors = new int[]
                {
                    -1,13,-1,13
                },
                        m_isTeamColor = new bool[]
                {
                    false,false,false,false
                },
                        m_positionOffset = new Vector3(0,-0.017f,0),
                        m_scale=new Vector3(0.85f,0.65f,1),
                    },

                    new PropItemData()//15.Viking_Hair003
                    {
                        m_colors = new int[]
                {
                    10
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0,-0.07040948f,-0.02642006f),
                        m_scale=new Vector3(0.7507266f,0.6040952f,0.6627477f),
                    },

                    new PropItemData()//16.RockabillyHair002
                    {
                        m_colors = new int[]
                {
                    10
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(-0.0410831f,0,0),
                        m_scale=new Vector3(0.3988113f,0.7507267f,1),
                    },

                    new PropItemData()//17.RockabillyHair002
                    {
                        m_colors = new int[]
                {
                    10
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0.04f,0,0),
                        m_scale=new Vector3(-0.4f,0.75f,1),
                    },

                    new PropItemData()//18.CrazyHair001
                    {
                        m_colors = new int[]
                {
                    10
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0,0.04689586f,0.01756954f),
                        m_scale=new Vector3(0.6334215f,0.882695f,0.5894322f),
                    },

                    new PropItemData()//19.Cp_good_cleric_hair001
                    {
                        m_colors = new int[]
                {
                    10,10,10,10
                },
                        m_isTeamColor = new bool[]
                {
                    false,false,false,false
                },
                        m_positionOffset = new Vector3(-0.055f,0.01175654f,-0.06155908f),
                        m_scale=new Vector3(0.3108325f,0.1935275f,-0.353434f),
                    },

                    new PropItemData()//20.Cp_good_cleric_hair001
                    {
                        m_colors = new int[]
                {
                    10,10,10,10
                },
                        m_isTeamColor = new bool[]
                {
                    false,false,false,false
                },
                        m_positionOffset = new Vector3(0.055f,0.01f,-0.06f),
                        m_scale=new Vector3(0.31f,0.19f,-0.35f),
                    },

                    new PropItemData()//21.PompadourHair001
                    {
                        m_colors = new int[]
                {
                    10
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0,0,0),
                        m_scale=new Vector3(1,0.6480846f,0.7653898f),
                    },

                    new PropItemData()//22.DadHair001
                    {
                        m_colors = new int[]
                {
                    10
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0,0,0),
                        m_scale=new Vector3(1,1,1),
                    },

                    new PropItemData()//23.RockabillyHair001
                    {
                        m_colors = new int[]
                {
                    10
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0.07622206f,-0.02641994f,0),
                        m_scale=new Vector3(0.1495379f,1,0.4603705f),
                    },

                    new PropItemData()//24.RockabillyHair001
                    {
                        m_colors = new int[]
                {
                    10
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(-0.075f,-0.03f,0),
                        m_scale=new Vector3(0.15f,1,0.46f),
                    },

                    new PropItemData()//25.good_smitepriest_hat001
                    {
                        m_colors = new int[]
                {
                    15,19,10
                },
                        m_isTeamColor = new bool[]
                {
                    false,false,false
                },
                        m_positionOffset = new Vector3(0,-0.0117569f,0.03223252f),
                        m_scale=new Vector3(0.809379f,0.2521796f,0.4574635f),
                    },

                    new PropItemData()//26.spooky_skullskull001
                    {
                        m_colors = new int[]
                {
                    15
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0.002f,0.025f,0.07f),
                        m_scale=new Vector3(0.105548f,-0.1877146f,-0.08507264f),
                    },

                    new PropItemData()//27.spooky_horns001
                    {
                        m_colors = new int[]
                {
                    15
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0.002f,-0.005f,0.07622206f),
                        m_scale=new Vector3(0.09088492f,0.09088492f,-0.01175714f),
                    },

                    new PropItemData()//28.spooky_skullskull001
                    {
                        m_colors = new int[]
                {
                    15
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0.002f,0.024f,0.07f),
                        m_scale=new Vector3(0.1935266f,-0.145f,-0.09f),
                    },

                    new PropItemData()//29.western_beard006
                    {
                        m_colors = new int[]
                {
                    47
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0,-0.112f,-0.08507252f),
                        m_scale=new Vector3(0.8826948f,-0.77f,1.890027f),
                    },

                    new PropItemData()//30.spooky_skullskull001
                    {
                        m_colors = new int[]
                {
                    47
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0.0322324f,-0.065f,0.04f),
                        m_scale=new Vector3(0.4f,-0.02351311f,-0.3754284f),
                    },

                    new PropItemData()//31.spooky_skullskull001
                    {
                        m_colors = new int[]
                {
                    47
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(-0.03f,-0.065f,0.04f),
                        m_scale=new Vector3(0.4f,-0.02f,-0.38f),
                    },

                    new PropItemData()//32.spooky_horns001
                    {
                        m_colors = new int[]
                {
                    47
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0.002f,-0.05f,0.04689538f),
                        m_scale=new Vector3(0.26f,-0.4414127f,-0.04550794f),
                    },

                    new PropItemData()//33.spooky_skullskull001
                    {
                        m_colors = new int[]
                {
                    47
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0.002f,0.002905846f,0.06155849f),
                        m_scale=new Vector3(-0.01023814f,-0.3841481f,-0.2081904f),
                    },

                    new PropItemData()//34.spooky_horns001
                    {
                        m_colors = new int[]
                {
                    47
                },
                        m_isTeamColor = new bool[]
                {
                    false
                },
                        m_positionOffset = new Vector3(0.002f,-0.035f,0.07622182f),
                        m_scale=new Vector3(0.03375134f,0.09973556f,-0.09821683f),
                    },
                };
            }
        }
    }
}
