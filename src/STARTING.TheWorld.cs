/*
 * Builds and configures a single custom unit blueprint, "The World", by editing one UnitBlueprint
 * returned from SLMATool.CreateUnit. It first sets the basic stats, movement and weapons. It then
 * registers a pooled unit base and recolors it. Next it derives three move objects from game
 * templates looked up in SLMALoader.SDic: two are built from the BallAndChain_Jump template and
 * one from BlockAlways. Each move is retuned, and the three are attached to the blueprint as child
 * spawns. Finally it replaces the blueprint's prop list and per-prop layout data. The steps share
 * state only through the blueprint and the SLMA.UPool.MyPool keys they register and read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BepInEx;
using UnityEngine;
using Landfall.TABS;
using Landfall.TABS.AI.Components;
using HarmonyLib;
using Landfall.TABS.AI.Components.Modifiers;
using SLMA;

namespace JOJO
{
    public partial class STARTING : BaseUnityPlugin
    {
        /// <summary>
        /// Every statement writes into the one theWorldUnit blueprint or into pooled objects it
        /// references, so running this more than once edits the same named pool entries again.
        /// </summary>
        public void theworld()
        {
            // The returned blueprint is named "The World", and every line below mutates this same
            // instance rather than building a new one.
            UnitBlueprint theWorldUnit = SLMATool.CreateUnit("The World");

            // Health is a raw float on the blueprint. At 8000 it takes 8000 points of damage
            // before this value is used up.
            theWorldUnit.health = 8000f;
            // Replaces the whole movement list with a single KeepRangedDistance entry, so any
            // movement components the blueprint started with are dropped rather than kept
            // alongside it.
            theWorldUnit.MovementComponents = new List<IMovementComponent>()
            {
            new KeepRangedDistance(),
            };
            // Both hands are filled from the pool under the same key "隐形拳套"; the left and right
            // assignments are two separate GetObject calls.
            theWorldUnit.LeftWeapon = SLMA.UPool.MyPool.GetObject("隐形拳套");
            theWorldUnit.RightWeapon = SLMA.UPool.MyPool.GetObject("隐形拳套");
            // A null SpriteIcon clears the icon on the blueprint's Entity rather than leaving
            // whatever CreateUnit put there.
            theWorldUnit.Entity.SpriteIcon = null;
            // These empty arrays clear the prop data at this point; both fields are assigned their
            // full contents again further down.
            theWorldUnit.m_props = new GameObject[0] { };
            theWorldUnit.m_propData = new PropItemData[0] { };
            // Registers the blueprint's current UnitBase in the pool under the key "the world
            // base" and keeps the returned object so its team colors can be edited.
            // HideFlags.DontSave keeps Unity from saving the object with a scene and from
            // unloading it as an unused asset.
            var theWorldBase = SLMA.UPool.MyPool.AddObject("the world base", theWorldUnit.UnitBase, true, HideFlags.DontSave, null, 0, false);
            // Visits every TeamColor found on the base or any of its children, so every
            // team-colored part gets the same treatment.
            foreach (var colour in theWorldBase.GetComponentsInChildren<TeamColor>())
            {
                // The blue and red materials are set to the same "silver" entry, so the unit looks
                // the same whichever team it fights for. The lookup result is cast to Material,
                // and the cast fails if that entry holds some other type.
                colour.blueMaterial = (Material)SLMALoader.SDic["materials"]["silver"];
                colour.redMaterial = (Material)SLMALoader.SDic["materials"]["silver"];
            }
            // Reads the base back from the pool by the key registered above and walks a fixed
            // child path, child 3 then its child 0. Unity's GetChild throws if an index is out of
            // range, so the base hierarchy must have at least four children. The RGBA color (0.8,
            // 0.8, 0, 1) becomes the start color of the first ParticleSystem found under that
            // child.
            SLMA.UPool.MyPool.GetObject("the world base").transform.GetChild(3).GetChild(0).GetComponentInChildren<ParticleSystem>().startColor = new Color(0.8f, 0.8f, 0, 1);

            // Registers a move object under the key "dio连打", built from the BallAndChain_Jump
            // template in SDic["moves"]. Unlike the base registration, the last flag here is true
            // and a nonzero number is passed.
            var rush = SLMA.UPool.MyPool.AddObject("dio连打", SLMALoader.SDic["moves"]["BallAndChain_Jump"], true, HideFlags.DontSave, null, 964578925, true);
            // Points the blueprint at the pooled base registered and recolored above. This must
            // come after the AddObject call for "the world base", or the lookup by that key has
            // nothing to return.
            theWorldUnit.UnitBase = SLMA.UPool.MyPool.GetObject("the world base");
            // Adds a 连打 component to the rush object and sets its spawn field to the "dio拳头"
            // prefab loaded from JOJO.Init.JOJO包; the block move below reuses the same prefab.
            rush.AddComponent<连打>().spawn = JOJO.Init.JOJO包.LoadAsset<GameObject>("dio拳头");
            // Removes the DodgeMove carried over from the jump template. Unity's Object.Destroy
            // takes effect at the end of the current frame, not immediately.
            UnityEngine.Object.Destroy(rush.GetComponentInChildren<DodgeMove>());

            // Attaches an AudioSource to the rush object holding the "木大" clip from the same asset
            // source as the prefab.
            rush.AddComponent<AudioSource>().clip = JOJO.Init.JOJO包.LoadAsset<AudioClip>("木大");
            // With playOnAwake false, the clip does not sound when the object is spawned or
            // enabled; it plays only when Play is called on it.
            rush.GetComponent<AudioSource>().playOnAwake = false;
            // Only the first event of the first ConditionalEvent found under the rush object is
            // edited. An empty events collection makes events[0] fail before the loop starts.
            foreach (EventCondition eventCondition in rush.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
            {
                // Only time-wait conditions are changed; conditions of any other type keep the
                // template's values.
                if (eventCondition.conditionType is EventCondition.ConditionType.SecondsWaited)
                {
                    // Scales the wait rather than replacing it. For example, a template wait of 4
                    // seconds becomes 4 × 0.65 = 2.6 seconds, so this move can trigger sooner than
                    // the template's.
                    eventCondition.value *= 0.65f;
                    // The counter is scaled by the same factor so it stays in proportion to value.
                    // A counter of 4 also becomes 2.6, matching the new wait.
                    eventCondition.counter *= 0.65f;
                }

            }
            // A second move built from the same BallAndChain_Jump template, registered under
            // "dio时停" with a different number. It is edited separately from the rush move below.
            var timeStop = SLMA.UPool.MyPool.AddObject("dio时停", SLMALoader.SDic["moves"]["BallAndChain_Jump"], true, HideFlags.DontSave, null, 58634578, true);
            // Adds a 时停 component and sets its 时间 field to 12.
            timeStop.AddComponent<时停>().时间 = 12;
            // As with the rush move, the template's DodgeMove is removed, and the removal is
            // applied at the end of the frame.
            UnityEngine.Object.Destroy(timeStop.GetComponentInChildren<DodgeMove>());

            // Attaches an AudioSource with the "dio时停" clip, loaded the same way as the rush
            // sound.
            timeStop.AddComponent<AudioSource>().clip = JOJO.Init.JOJO包.LoadAsset<AudioClip>("dio时停");
            // Kept silent on spawn, so the clip plays only when Play is called.
            timeStop.GetComponent<AudioSource>().playOnAwake = false;
            // The third move is built from the BlockAlways template and registered under "dio格挡".
            // Its last flag is false, unlike the two jump-based moves.
            var block = SLMA.UPool.MyPool.AddObject("dio格挡", SLMALoader.SDic["moves"]["BlockAlways"], true, HideFlags.DontSave, null, 4540, false);

            // Multiplies the template's block power by float.MaxValue. A starting value of 1 gives
            // float.MaxValue, 0 stays 0, and under IEEE float rules any value above 1 becomes
            // positive infinity.
            block.GetComponentInChildren<BlockMove>().blockPower *= float.MaxValue;
            // Sets the block angle to 360, which covers a full circle if the field is measured in
            // degrees.
            block.GetComponentInChildren<BlockMove>().blockAngle = 360;
            // Uses the same "dio拳头" prefab that the rush move spawns as the block's slice effect.
            block.GetComponentInChildren<BlockMove>().sliceEffect = JOJO.Init.JOJO包.LoadAsset<GameObject>("dio拳头");
            // Turns on the block's destoryProjectile flag; the field name is used as the BlockMove
            // type spells it.
            block.GetComponentInChildren<BlockMove>().destoryProjectile = true;
            // float.MinValue is the most negative finite float, about -3.4e38, not the smallest
            // positive one. Any positive time since the last block therefore compares as greater
            // than this value.
            block.GetComponentInChildren<BlockMove>().timeBetweenMeleeBlocks = float.MinValue;

            // This loop edits the time-stop move even though it follows the block setup. As
            // before, it uses the first event of the first ConditionalEvent, which must exist.
            foreach (EventCondition eventCondition in timeStop.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
            {
                // As in the rush loop, only SecondsWaited conditions are touched.
                if (eventCondition.conditionType is EventCondition.ConditionType.SecondsWaited)
                {
                    // Unlike the rush move's 0.65 scaling, this sets an absolute wait of 26 no
                    // matter what the template held. A template wait of 4 and one of 10 both end
                    // up at 26.
                    eventCondition.value = 26;
                    // The counter is set to the same 26 so that it matches the new value.
                    eventCondition.counter = 26;
                }
            }
            // The three moves are spawned as children of the unit in the order rush, time stop,
            // block. The list is only a convenient way to build the array that the field requires.
            theWorldUnit.objectsToSpawnAsChildren = (new List<GameObject> { rush, timeStop, block }).ToArray();
            // Replaces the empty prop array with the full outfit. Each element is an
            // SDic["clothes"] entry cast to GameObject, so an entry of another type fails the
            // cast. The same piece, such as Asia_Belt005 or BoxingHelmet001, can appear many
            // times, and each occurrence is a separate prop slot with its own layout entry below.
            theWorldUnit.m_props = new GameObject[] {

                  (GameObject)SLMALoader.SDic["clothes"]["Medieval_ShoulderPad003"],
                 (GameObject)SLMALoader.SDic["clothes"]["Medieval_ShoulderPad002"],
              (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                 (GameObject)SLMALoader.SDic["clothes"]["Medieval_Archer_Wrist001"],
                 (GameObject)SLMALoader.SDic["clothes"]["Renaissance_HandGuard"],
                (GameObject)SLMALoader.SDic["clothes"]["Renaissance_HandGuard"],
              (GameObject)SLMALoader.SDic["clothes"]["Good_Timeninja_PT_Weapon001"],
              (GameObject)SLMALoader.SDic["clothes"]["Halloween_Archer_Glove002"],
              (GameObject)SLMALoader.SDic["clothes"]["Medieval_Archer_Glove001"],
              (GameObject)SLMALoader.SDic["clothes"]["Tribal_ArmBand"],
              (GameObject)SLMALoader.SDic["clothes"]["Ancient_Armlet001"],
              (GameObject)SLMALoader.SDic["clothes"]["Ancient_WristGuard002"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
                  (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
                (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
                   (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
                    (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["legacy_poacher_pants001"],
              (GameObject)SLMALoader.SDic["clothes"]["Pirate_Boots001"],
              (GameObject)SLMALoader.SDic["clothes"]["Viking_Belt001"],
              (GameObject)SLMALoader.SDic["clothes"]["Medieval_ThighArmor002"],
              (GameObject)SLMALoader.SDic["clothes"]["Medieval_CalfArmor003"],
              (GameObject)SLMALoader.SDic["clothes"]["Crusader_Knight_KneeArmor"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Belt005"],
              (GameObject)SLMALoader.SDic["clothes"]["SpawnEyes_Ghost"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Mask001"],
              (GameObject)SLMALoader.SDic["clothes"]["western_beard002"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Hat001"],
              (GameObject)SLMALoader.SDic["clothes"]["spooky_skullskull001"],
              (GameObject)SLMALoader.SDic["clothes"]["spooky_skullskull001"],
              (GameObject)SLMALoader.SDic["clothes"]["Asia_Mask001"],
              (GameObject)SLMALoader.SDic["clothes"]["spooky_horns001"],
               (GameObject)SLMALoader.SDic["clothes"]["spooky_horns001"],
               (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["spooky_skullskull001"],
              (GameObject)SLMALoader.SDic["clothes"]["spooky_skullskull001"],
                (GameObject)SLMALoader.SDic["clothes"]["spooky_skullskull001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"],
              (GameObject)SLMALoader.SDic["clothes"]["BoxingHelmet001"]


            };
            // The layout entries are numbered from 0 in their own comments. Each one gives a color
            // index per material slot in m_colors, a team-color flag per slot, a position offset
            // and a scale. A negative scale component, such as the y of -1 in entry 5, flips that
            // axis if the value is applied as a transform scale.
            theWorldUnit.m_propData = new PropItemData[]
              {
                new PropItemData{//0 - Shoulder
                    // In every entry here, m_isTeamColor has the same length as m_colors and all
                    // its flags are false. Each slot therefore takes its color from the listed
                    // index rather than from the team color, which matches the silver base above.
                    m_colors = new int[] {64},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0f,0f,0f),
                    m_scale =new Vector3(0.73025125f, 0.67159861f, 0.4956409f),
                },
                new PropItemData{//1 - Shoulders
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0,0.0029064415F,0.0029064415F),
         m_scale =new Vector3(1.5807126f, 0.8182294F, 0.49564039F),
                },
                new PropItemData{//2 - gauntlet_leftHandBoxer001
                    m_colors = new int[] {64},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0,0.0029065609F,0.0029065609F),

                m_scale =new Vector3(1.0528409f, 1.0937917f, 0.97648668f),
                },
                new PropItemData{//3 - WRIST
                    m_colors = new int[] {18},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0,0.0029065609F,-0.055746015F),
                m_scale =new Vector3( 0.41928741F, 0.65389776F, 0.56591881F),

                },
                new PropItemData{//4 - ARM
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0,0,-0.011756596F),
                m_scale = new Vector3(1.0235136F, 1.1701462F, 1.2581246F),

                },
                new PropItemData{//5 - ARM
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0,-0.011756596F,-0.011756596F),
                m_scale = new Vector3(1F, -1F, 1.1408186F),

                },
                new PropItemData{//6 - arm_gauntlet_leftHandBoxer001
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                 m_positionOffset = new Vector3(0,0.017569784F,-0.005f),
                m_scale =new
           Vector3(1.1231177F, 0.91783428F, 1.2110971F),

                },
                new PropItemData{//7 - Shoulder_gauntlet_leftHandBoxer001
                    m_colors = new int[] {64},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0,0.017569784F,0.017569784F),
                m_scale =new Vector3(1.1524437F, 0.97648668F, 0.88850814F),

                },
                new PropItemData{//8 - spacer
                    m_colors = new int[] {64},
                    m_isTeamColor = new bool[1]{false},
                 m_positionOffset = new Vector3(0,0.061559203F,-0.011756475F),
                m_scale =new Vector3(1.0937914F, 0.30198231F, 1.0058131F),

                },
                new PropItemData{//9 - spacer
                    m_colors = new int[] {64},
                    m_isTeamColor = new bool[1]{false},
                  m_positionOffset = new Vector3(0,0.061559203F,0),
                m_scale =new Vector3( 1.5043595F, 0.36063439F, 0.1553504F),

                },
                new PropItemData{//10 - sphere_glove002 (1)
                    m_colors = new int[] {64},
                    m_isTeamColor = new bool[1]{false},
                 m_positionOffset = new Vector3(0,0.032232887F,-0.005f),
                m_scale =new Vector3( 1.5043595F, 1.0351391F, 0.85918099F),

                },
                new PropItemData{//11 - Cube
                    m_colors = new int[] {-1},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0,0.01f,0),
                m_scale =new Vector3(0.4486134F, 1.1231177F, 1.0937917F),

                },
                 new PropItemData{//12 - Cube.001
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                     m_positionOffset = new Vector3(0.16420069F,-0.20237769F,0.017569309F),
                m_scale =new Vector3(0.24332903F, 1.1979525F, 0.50726539F),

                },
                new PropItemData{//13 - Cube.001 (1)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(-0.16F,-0.20237769F,0.02F),
                    m_scale =new Vector3(0.24F, 1.1979525F, 0.51F),

                },

                new PropItemData
                {//14 - Cube.002 (1)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(-0.12F, 0.4F,0.1143271F),
                    m_scale =new Vector3(0.36F, 0.65F, 0.4281375F),
                },
                 new PropItemData
                {//15 - Cube.002 (2)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(-0.12F,0.3254952F,0.09966385F),
                    m_scale =new Vector3(0.36F, 0.65F, 0.4281375F),
                },
                  new PropItemData
                {//16 - Cube.002 (3)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0.12F, 0.33F, 0.10F),
                    m_scale =new Vector3(0.36F, 0.65F, 0.43F),
                },
                   new PropItemData
                {//17 - Cube.002 (4)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new  Vector3(0.12F, 0.2609586F, 0.09F),
                    m_scale =new Vector3(0.36F, 0.65F, 0.43F),
                },
                   new PropItemData
                {//18 - Cube.002 (5)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                   m_positionOffset = new Vector3(-0.12F, 0.2609587F, 0.09F),
                    m_scale =new Vector3(0.36F, 0.65F, 0.43F),
                },
                    new PropItemData
                {//19 - Cube.002 (6)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                   m_positionOffset = new Vector3( -0.11F, 0.19F, 0.085F),
                    m_scale =new Vector3(0.3841481F, 0.65F, 0.43F),
                },
                 new PropItemData
                {//20 - Cube.002 (7)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                   m_positionOffset = new Vector3(0.10F, 0.19F, 0.09F),
                    m_scale =new Vector3(0.38F, 0.65F, 0.43F),
                },
                  new PropItemData
                {//21 - Cube.002 (8)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                   m_positionOffset = new Vector3(0.1F, 0.1143274F, 0.08F),
                    m_scale =new Vector3(0.36F, 0.65F, 0.43F),
                },
                   new PropItemData
                {//22 - Cube.002 (9)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(-0.1F, 0.1143274F, 0.08F),
                     m_scale =new Vector3(0.36F, 0.65F, 0.43F),
               },
                   new PropItemData
                {//23 - Cube.002 (10)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                   m_positionOffset = new Vector3(-0.09F, 0.035F, 0.08F),
                     m_scale =new Vector3(0.36F, 0.7F, 0.43F),
                },
                  new PropItemData
                {//24 - Cube.002 (11)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                 m_positionOffset = new Vector3(0.09F, 0.035F, 0.08F),
                     m_scale =new Vector3(0.36F, 0.7F, 0.43F),
                },
                  new PropItemData
                {//25 - Cube.002 (12)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
           m_positionOffset = new Vector3(0.115F, 0.4515796F, 0.085001F),
                    m_scale =new Vector3(0.38F, 0.7F, 0.5161161F),
               },
                  new PropItemData
                {//26 - Cube.002 (13)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
        m_positionOffset = new Vector3(0.115F, 0.48090610F , 0.099664332F),
                    m_scale =new Vector3(0.38F, 0.7F, 0.2961691F),
                },
                  new PropItemData
                {//27 - Cube.002 (14)
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(-0.115f, 0.45f, 0.09f),
                    m_scale =new Vector3(0.38F, 0.7F, 0.52F),
                },
                  new PropItemData
                {//28 - Cube.004
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
              m_positionOffset = new Vector3(0, 0.017569424F, 0.032232521F),
                    m_scale =new Vector3(0.5161163F, 0.8020477F, 0.80204749F),
                },
                 new PropItemData
                {//29 - Cube.005
                    m_colors = new int[] {18,64,64,64},
                    m_isTeamColor = new bool[4]{false,false,false,false},
                    m_positionOffset = new Vector3(0,0,0),
                    m_scale =new Vector3(1, 1, 1),
                },
                   new PropItemData
                {//30 - Cube.006
                    m_colors = new int[] {64,64,65},
                    m_isTeamColor = new bool[3]{false,false,false},
                    m_positionOffset = new Vector3(0,0,0),
  m_scale =new Vector3(1, 1F, 1),
                },
                   new PropItemData
                {//31 - Cube.045
                    m_colors = new int[] {64,18, 15},
                    m_isTeamColor = new bool[3]{false,false,false},
                    m_positionOffset = new Vector3(0, -0.16129459F, 0),
  m_scale =new Vector3(1F, 1F, 1F),
                },
                    new PropItemData
                {//32 - Cube.007
                    m_colors = new int[] {64,64,64},
                    m_isTeamColor = new bool[3]{false,false,false},
                    m_positionOffset = new Vector3(0, 0, 0),
                   m_scale =new Vector3(0.89445144F, 0.90911448F, 0.96776742F ),
                },
                new PropItemData
                {//33 - nipple
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0, -0.058652579F, 0),
                   m_scale =new Vector3( 1, 1F, -0.70383072F),
                },
                 new PropItemData
                {//34 - Cube.046
                    m_colors = new int[] {64,64,64},
                    m_isTeamColor = new bool[3]{false,false,false},
                    m_positionOffset = new Vector3(0, 0.0439893F, -1.192093E-07F),
                   m_scale =new Vector3(0.75957679F, 1F,-1F),
                },
                   new PropItemData
                {//35 - Cube.038
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0, 0.26684281F, 0.061558834F),
                   m_scale =new Vector3(0.7947164F,1.241942F, 0.73606348F),
                },
                    new PropItemData
                {//36 - Cube.083
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0, 0.19062097F, 0.090885158F),
                   m_scale =new Vector3(0.6040951F,1F, 0.53811115F),
                },
                   new PropItemData
                {//37 - Cube.010
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0, 0.087978964F, 0.055674794F),
                    m_scale =new Vector3(0.53811115F, 1, 0.71406853F),
                },
                   new PropItemData
                {//38 - Cube.066
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                   m_positionOffset = new Vector3(0.12021120F,0.39881099F , 0.10554809F),
                   m_scale =new Vector3(0.36215349F, 0.64808482F , 0.4281375F),
                },
                  new PropItemData
                {//39 - Cube.067
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                   m_positionOffset = new Vector3(-0.115f,0.4809061F , 0.11432777F),
                   m_scale =new Vector3(0.38f, 0.7F,  -0.58210027F),
                },
                  new PropItemData
                {//40 - Cube.075
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                 m_positionOffset = new Vector3(-0.115F, 0.56888521F ,0.070338488F),
                   m_scale =new Vector3(0.38f, 0.38566679F , -0.47212693F ),
                },
                   new PropItemData
                {//41 - Cube.061
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                m_positionOffset = new Vector3(-0.12f ,0.52489567F ,-0.0029782057F),
                   m_scale =new Vector3(0.38f, 0.39f, 0.49564039F),
                },
                    new PropItemData
                {//42 - Cube.072
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
               m_positionOffset = new Vector3(0.12f ,0.57f ,0.07f),
                   m_scale =new Vector3(0.38f, 0.39f, -0.47F),
                },
                new PropItemData
                {//43 - Cube.060
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                 m_positionOffset = new Vector3(0.12f ,0.52000000F ,0),
                   m_scale =new Vector3(0.38f, 0.39f, 0.50F),
                },
                 new PropItemData
                {//44 - Cube.076
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                  m_positionOffset = new Vector3(0.11F ,0.4222528F ,-0.017641429F),
                   m_scale =new Vector3(0.38f, 0.69359308F , 0.5F),
                },
                 new PropItemData
                {//45 - Cube.063
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
               m_positionOffset = new Vector3(0.11F ,0.35F ,-0.02f),
                   m_scale =new Vector3( 0.38f, 0.68f , 0.5F),
                },
                new PropItemData
                {//46 - Cube.059
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(-0.11f,0.35f,-0.02f),
                   m_scale =new Vector3(0.38f, 0.68f, 0.5f),
                },
                 new PropItemData
                {//47 - Cube.073
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                     m_positionOffset = new Vector3(-0.11f,0.42f,-0.02f),
                   m_scale =new Vector3(0.38f, 0.69f, 0.5f),
                },
                new PropItemData
                {//48 - Cube.057
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                   m_positionOffset = new Vector3(-0.1f,0.28f,-0.02f),
                     m_scale =new Vector3(0.38f, 0.68f, 0.5f),
                },
                 new PropItemData
                {//49 - Cube.058
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0.1f,0.28f,-0.02f),
                     m_scale =new Vector3(0.38f, 0.68f, 0.5f),
                },
                 new PropItemData
                {//50 - Cube.079
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                   m_positionOffset = new Vector3(0.1f,0.2f,-0.02f),
                     m_scale =new Vector3(0.36f, 0.68f, 0.5f),
                },
                 new PropItemData
                {//51 - Cube.080
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(-0.1f,0.2f,-0.02f),
                     m_scale =new Vector3(0.36f, 0.68f, 0.5f),
                },
                 new PropItemData
                {//52 - Cube.078
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(-0.1f,0.13f,-0.02f),
                     m_scale =new Vector3(0.36f, 0.68f, 0.5f),
                },
                 new PropItemData
                {//53 - Cube.081
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                   m_positionOffset = new Vector3(0.1f,0.13f,-0.02f),
                     m_scale =new Vector3(0.36f, 0.68f, 0.5f),
                },
                 new PropItemData
                {//54 - Cube.074
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0.1f,0.05f,-0.02f),
                     m_scale =new Vector3(0.36f, 0.68f, 0.5f),
                },
                 new PropItemData
                {//55 - Cube.077
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(-0.1f,0.05f,-0.02f),
                     m_scale =new Vector3(0.36f, 0.68f, 0.5f),
                },
                new PropItemData
                {//56 - Cube.085
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(-0.1f,0.055f,-0.06f),
                 m_scale =new Vector3(0.3f, 3f, 0.5f),
                },
                   new PropItemData
                {//57 - Cube.084
                    m_colors = new int[] {64,64},
                    m_isTeamColor = new bool[2]{false,false},
                    m_positionOffset = new Vector3(0.1f,0.055f,-0.06f),
                     m_scale =new Vector3(0.3f, 3f, 0.5f),
                },
                 new PropItemData
                {//58 - Cube.026
                    m_colors = new int[] {40,13,40,13},
                    m_isTeamColor = new bool[4]{false,false,false,false},
                    m_positionOffset = new Vector3(0,-0.0085f,0.032232642F),
                    m_scale =new Vector3(0.85F, 0.7F, 1),
                },
                new PropItemData
                {//59 - Cube.075
                    m_colors = new int[] {64},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0,0.1788641F,0.01F),
                     m_scale =new Vector3(1.25F, 1.42f, 1.3621541F),
                },
                 new PropItemData
                {//60 - Cube.160
                    m_colors = new int[] {64},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0.002f,-0.1290620F,0.017569424F),
                     m_scale =new Vector3(0.60561407F, -1F, 1.0015192F),
                },
                    new PropItemData
                {//61 - Cube.161
                    m_colors = new int[] {18,18,18},
                    m_isTeamColor = new bool[3]{false,false,false},
             m_positionOffset = new Vector3(0.002f,-0.19f, 0.061559203F),
                     m_scale =new Vector3(0.093791722F, -0.17014465F, -0.029999999F),
                },
                 new PropItemData
                {//62 - Cube.070
                    m_colors = new int[] {18},
                    m_isTeamColor = new bool[1]{false},
         m_positionOffset = new Vector3(0.008f,-0.19f, 0.058f),
                     m_scale =new Vector3(0.21109659F, 0.18177032F, -0.082166187F),
                },
                 new PropItemData
                {//63 - Cube.071
                    m_colors = new int[] {18},
                    m_isTeamColor = new bool[1]{false},
      m_positionOffset = new Vector3(-0.005f,-0.19f, 0.058f),
                    m_scale =new Vector3(0.21f, 0.18f, -0.08f),
                },
                new PropItemData
                {//64 - Cube.086
                    m_colors = new int[] {64},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0, 0.100999917F, -0.0117566F),
                    m_scale =new Vector3(1.1788635F, 1F, 1F),
                },
                new PropItemData
                {//65 - Cube.126
                    m_colors = new int[] {47},
                    m_isTeamColor = new bool[1]{false},
               m_positionOffset = new Vector3(0.002f,-0.055746015F,0.046895981F),
                  m_scale =new Vector3(0.251999986F, -0.44999999F, -0.26684269F),
                },
                 new PropItemData
                {//66 - Cube.127
                    m_colors = new int[] {47},
                    m_isTeamColor = new bool[1]{false},
         m_positionOffset = new Vector3(0.0025f,-0.032f, 0.10554861F),
                    m_scale =new Vector3(0.11439919F, 0.2317044F, -0.13f),
                },
                 new PropItemData
                {//67 - LOD1
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0.0762220621F, -0.0850724578F, 0.00290632248F),
                    m_scale =new Vector3(0.15f, 0.15f, -0.15f),
                },
                new PropItemData
                {//68 - LOD1 (1)
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(-0.078f, -0.085f, 0),
                    m_scale =new Vector3(0.15f, 0.15f, -0.15f),
                },
                new PropItemData
                {//69 - LOD1 (2)
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(-0.09f, -0.09973556F, -0.01175678F),
                    m_scale =new Vector3(0.12f, 0.12f, -0.15f),
                },
                  new PropItemData
                {//70 - LOD1 (3)
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0.09f, -0.1f, -0.01f),
                    m_scale =new Vector3(0.12f, 0.12f, -0.15f),
                },
                 new PropItemData
                {//71 - Cube.062
                    m_colors = new int[] {64},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0.0015f, -0.08507246F, -0.02641982F),
                    m_scale =new Vector3(0.8182303F, 0.70092499F, 0.77f),
                },
                new PropItemData
                {//72 - Cylinder.002
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
                  m_positionOffset = new Vector3(-0.05574614F, -0.041082978F, -0.087F),
                    m_scale =new Vector3(0.11999999F, -0.1788635F, 0.1730518F),
                },
                  new PropItemData
                {//73 - Cylinder.002
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
                     m_positionOffset = new Vector3(0.06F, -0.04F, -0.087F),
                    m_scale =new Vector3(0.12F, -0.18F, 0.17F),
                },
                new PropItemData
                {//74 - bullet
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
                    m_positionOffset = new Vector3(0.090f, -0.1070f ,-0.025f),
                         m_scale =new Vector3(0.11999999F, 0.12F, -0.15f),
                },
                 new PropItemData
                {//75 - bullet (1)
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
        m_positionOffset = new Vector3(-0.09F,-0.1070f,-0.025f),
                    m_scale =new Vector3(0.11999999F, 0.12F, -0.15f),
                },
                 new PropItemData
                {//76 - bullet (2)
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
        m_positionOffset = new Vector3(-0.09F,-0.1070f,-0.045f),
                    m_scale =new Vector3(0.12F,0.11F, -0.15F),
                },
                 new PropItemData
                {//77 - bullet (3)
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
               m_positionOffset = new Vector3(0.09F,-0.1070f,-0.045f),
                    m_scale =new Vector3(0.12F, 0.11F, -0.15F),
                },
                   new PropItemData
                {//78 - bullet (4)
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
              m_positionOffset = new Vector3(0.085F,-0.1070f,-0.07040930F),
                    m_scale =new Vector3(0.12F, 0.11F, 0.15F),
                },
                  new PropItemData
                {//79 - bullet.001
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
          m_positionOffset = new Vector3(-0.085F,-0.1070f, -0.07F),
                    m_scale =new Vector3(0.12F, 0.11F, 0.15F),
                },
                   new PropItemData
                {//80 - bullet.001
                    m_colors = new int[]   {65},
                    m_isTeamColor = new bool[1]{false},
               m_positionOffset = new Vector3(-0.070F, -0.0940F, -0.0910F),
                    m_scale =new Vector3(0.12F, 0.13F, 0.12F),
                },
                   new PropItemData
                {//81 - bullet
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
             m_positionOffset = new Vector3(0.070F, -0.0940F, -0.0910F),
                    m_scale =new Vector3(0.12F, 0.13F, 0.12F),
                },
                    new PropItemData
                {//82 - bullet.001
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
            m_positionOffset = new Vector3(0.06F, -0.0704093F, -0.0910F),
                    m_scale =new Vector3(0.12F, 0.13F, 0.12F),
                },
                 new PropItemData
                {//83 - bullet.001
                    m_colors = new int[] {65},
                    m_isTeamColor = new bool[1]{false},
          m_positionOffset = new Vector3(-0.06F, -0.0700F, -0.0910F),
                    m_scale =new Vector3(0.12F, 0.13F, 0.12F),
                }
              };
        }
    }

}
