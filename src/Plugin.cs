/*
 * Registers a JOJO faction in TABS through BepInEx and builds its units from existing game assets.
 * When Unity calls Start, Init runs a fixed sequence of per-character setup methods and then
 * START.UnitGlad is called. The shown setup, 白金加承太郎, clones weapons, an explosion, moves and a
 * unit base into SLMA.UPool.MyPool under string keys and reads them back by the same keys. It then
 * links a Jojotaro unit to a separate 白金之星 blueprint through a 替身使者 component. 承太郎 and 白金 only
 * dress a blueprint with props, and GetSprite turns embedded images into icons.
 */
using System;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using Landfall.TABS;
using Landfall.TABS.AI.Components.Modifiers;
using UnityEngine;
using UnityEngine.SceneManagement;
using Landfall.TABS.AI;
using BepInEx;

namespace JOJO
{
    using static Init;
    [BepInPlugin("JOJO", "JOJO", "1.0.0")]
    public partial class STARTING : BaseUnityPlugin
    {
        public STARTING() {}
        /// <summary>
        /// Runs Init before START.UnitGlad, so everything Init registers is already in place when
        /// UnitGlad is called.
        /// </summary>
        void Start()
        {
            Init();
            START.UnitGlad();
        }
        /// <summary>
        /// Replaces the blueprint's whole outfit with eight props and eight data entries in
        /// matching order, one data entry per prop. The first prop, a hat, is loaded from the JOJO包
        /// bundle rather than from SLMALoader.SDic.
        /// </summary>
        public void 承太郎(UnitBlueprint unit)
        {
            unit.m_props = new GameObject[]
            {
                JOJO包.LoadAsset<GameObject>("承太郎帽子"),
                (GameObject)SLMALoader.SDic["clothes"]["legacy_jacket001"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_shirt001"],
                (GameObject)SLMALoader.SDic["clothes"]["Pirate_Coat001"],
                (GameObject)SLMALoader.SDic["clothes"]["PolicePants001"],
                (GameObject)SLMALoader.SDic["clothes"]["Western_torso_006"],
                (GameObject)SLMALoader.SDic["clothes"]["Western_shoes001"],
                (GameObject)SLMALoader.SDic["clothes"]["Ancient_Belt001"]
            };
            unit.m_propData = new PropItemData[]
            {
                new PropItemData()
                {
                    // Only this first entry sets a scale, 1.25 on every axis, and it leaves
                    // m_isTeamColor unset; each later entry gives an all-false bool array as long
                    // as its colour array.
                    m_colors = new int[] { 49, -1 },
                    m_scale = new Vector3(1.25f, 1.25f, 1.25f)
                },
                new PropItemData()
                {
                    m_colors = new int[3] { 49, 49, -1 },
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[1] { 15 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[3] { 49, 65, 65 },
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[3] { -1, 3, 31 },
                    m_isTeamColor = new bool[3]
                },
                new PropItemData()
                {
                    m_colors = new int[1] { 15 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[1] { 18 },
                    m_isTeamColor = new bool[1]
                },
                new PropItemData()
                {
                    m_colors = new int[2] { 31, 68 },
                    m_isTeamColor = new bool[2]
                },
            };
        }
        /// <summary>
        /// Gives the stand blueprint fifteen props with fifteen matching data entries. The
        /// superboxer hair and the smitepriest hat each appear twice, and the two copies differ
        /// only in the offsets and scales at their matching data positions.
        /// </summary>
        public void 白金(UnitBlueprint unit)
        {
            unit.m_props = new GameObject[]
            {
                (GameObject)SLMALoader.SDic["clothes"]["ottomanian_scarf001"],
                (GameObject)SLMALoader.SDic["clothes"]["SpawnEyes_SuperPeasant"],
                (GameObject)SLMALoader.SDic["clothes"]["WrestlingOutfit001"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_flagbearer_shoes002"],
                (GameObject)SLMALoader.SDic["clothes"]["ElvisBoots001"],
                (GameObject)SLMALoader.SDic["clothes"]["Crusader_HandGuard001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_gauntlet_glove001"],
                (GameObject)SLMALoader.SDic["clothes"]["Good_Timeninja_PT_Weapon001"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_superboxer_hair001"],
                (GameObject)SLMALoader.SDic["clothes"]["legacy_superboxer_hair001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_smitepriest_hat001"],
                (GameObject)SLMALoader.SDic["clothes"]["good_smitepriest_hat001"],
                (GameObject)SLMALoader.SDic["clothes"]["Crusader_Knight_ShoulderPad"],
                (GameObject)SLMALoader.SDic["clothes"]["egyptian_skirt003"],
                (GameObject)SLMALoader.SDic["clothes"]["Farmer_Belt001"]
            };
            // Entries with a zero offset and a scale of one leave their prop unchanged. The ninth
            // to twelfth entries belong to the duplicated hair and hats and shift and shrink them.
            // A negative scale component mirrors the prop along that axis, as z -0.48 does on the
            // second hair copy and y -0.496 on the second hat.
            unit.m_propData = new PropItemData[]
            {
                new PropItemData()
                {
                    m_colors = new int[5] { 6, 39, 64, 38, 64 },
                    m_isTeamColor = new bool[5],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData()
                {
                    m_colors = new int[4] { -1, 49, 40, 49 },
                    m_isTeamColor = new bool[4],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData()
                {
                    m_colors = new int[4] { 38, 64, 48, 48 },
                    m_isTeamColor = new bool[4],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData()
                {
                    m_colors = new int[2] { 48, 64 },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData()
                {
                    m_colors = new int[2] { 48, 48 },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData()
                {
                    m_colors = new int[2] { 48, 48 },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData()
                {
                    m_colors = new int[1] { 48 },
                    m_isTeamColor = new bool[1],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData()
                {
                    m_colors = new int[2] { 48, 64 },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1.055746f, 1f, 1f)
                },
                new PropItemData()
                {
                    m_colors = new int[2] { 48, 48 },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0.0f, 0.002906442f, -0.02641994f),
                    m_scale = new Vector3(0.9266844f, 0.5938568f, 0.7067372f)
                },
                new PropItemData()
                {
                    m_colors = new int[2] { 48, 48 },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0.0f, -0.0117569f, -0.03230458f),
                    m_scale = new Vector3(0.8533685f, 0.4721267f, -0.4809773f)
                },
                new PropItemData()
                {
                    m_colors = new int[3] { 64, 64, 48 },
                    m_isTeamColor = new bool[3],
                    m_positionOffset = new Vector3(0.0f, -0.01f, 0.01168489f),
                    m_scale = new Vector3(0.8826944f, 0.4281373f, 0.8533683f)
                },
                new PropItemData()
                {
                    m_colors = new int[3] { 38, 38, 38 },
                    m_isTeamColor = new bool[3],
                    m_positionOffset = new Vector3(0.0f, 0.01168501f, 0.01168501f),
                    m_scale = new Vector3(1f, -0.4956409f, 0.4428f)
                },
                new PropItemData()
                {
                    m_colors = new int[2] { 64, 64 },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData()
                {
                    m_colors = new int[3] { 40, 40, 40 },
                    m_isTeamColor = new bool[3],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                },
                new PropItemData()
                {
                    m_colors = new int[2] { 64, 64 },
                    m_isTeamColor = new bool[2],
                    m_positionOffset = new Vector3(0.0f, 0.0f, 0.0f),
                    m_scale = new Vector3(1f, 1f, 1f)
                }
            };
        }
        /// <summary>
        /// Calls the per-character setups one after another. The first setup also creates the JOJO
        /// faction, so it runs before the rest.
        /// </summary>
        public void Init()
        {
            白金加承太郎();
            法皇加花京院();
            老东西加紫色隐者();
            阿布德尔加红色魔术师();
            波鲁那列夫加银色战车();
            迪奥和theworld();
            小乞丐和虚度光阴(); 
            TheReJOrdistAndBadMoonRising();
            虫箭();
        }
        /// <summary>
        /// Builds a blueprint by instantiating the UNIT_TRIBAL_CLUB blueprint and changing the
        /// instance, not the entry in SLMALoader.SDic. It strips the instance's props and right
        /// weapon and gives it KeepRangedDistance movement. The blueprint is added to the database
        /// before its name and icon are set, and the name is also its key in SLMATool.SLMADic.
        /// </summary>
        public static UnitBlueprint CreateUnit(string name, UnitBlueprint unit, Faction faction, Sprite sprite)
        {
            LandfallUnitDatabase landfallUnitDatabase = LandfallUnitDatabase.GetDatabase();
            UnitBlueprint blueprint = UnityEngine.Object.Instantiate<UnitBlueprint>((UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_TRIBAL_CLUB"]);
            blueprint.m_props = null;
            blueprint.RightWeapon = null;
            blueprint.MovementComponents = new List<IMovementComponent>()
      {
        new KeepRangedDistance()
      };
            landfallUnitDatabase.AddUnitWithID(blueprint);
            blueprint.Entity.Name = name;
            blueprint.Entity.SpriteIcon = sprite;
            // With a null faction, the blueprint is still registered but joins no roster.
            // Otherwise, it is appended to the end of faction.Units, so a faction with 3 units
            // ends up with 4 and this one last.
            if (faction != null && blueprint != null)
            {
                if (faction.Units == null)
                    faction.Units = new UnitBlueprint[1] { blueprint };
                else
                {
                    List<UnitBlueprint> list = faction.Units.ToList();
                    list.Add(blueprint);
                    faction.Units = list.ToArray();
                }
            }
            SLMATool.SLMADic.Add(name, blueprint);
            return blueprint;
        }
        /// <summary>
        /// Reads an embedded resource of this assembly by its full manifest name and decodes it as
        /// an image. The 4x4 texture is only a starting size, because LoadImage resizes it to the
        /// image. The sprite covers the whole texture and has its pivot at the centre. If no
        /// resource has that name, the stream is null and reading its Length throws.
        /// </summary>
        public static Sprite GetSprite(string name)
        {
            using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            {
                Texture2D tex = new Texture2D(4, 4);
                byte[] buffer = new byte[manifestResourceStream.Length];
                manifestResourceStream.Read(buffer, 0, (int)manifestResourceStream.Length);
                ImageConversion.LoadImage(tex, buffer);
                return Sprite.Create(tex, new Rect(0.0f, 0.0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            }
        }
        /// <summary>
        /// Sets up the JOJO faction, the Jojotaro unit and the 白金之星 stand. Each pool key is added
        /// before GetObject reads it back. The stand's original base is pooled before that base is
        /// replaced. Both steps depend on the order of the code below.
        /// </summary>
        public void 白金加承太郎()
        {
            // Pools a copy of the boxer leg weapon and turns off every renderer in it, so the
            // weapon object stays in use while nothing of it is drawn.
            GameObject standGauntlet = SLMA.UPool.MyPool.AddObject("替身拳套", (GameObject)SLMALoader.SDic["weapons"]["Leg_Boxer"], true, HideFlags.DontSave, null, 25324563, false);
            foreach (Renderer renderer in standGauntlet.GetComponentsInChildren<Renderer>())
                renderer.enabled = false;
            (SLMA.UPool.MyPool.AddObject("白金效果", (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionIceGiant"], true, HideFlags.DontSave, null, 25313, false).GetComponentInChildren<Explosion>()).ignoreTeamMates = true;
            standGauntlet.AddComponent<MeleeWeaponSpawn>().objectToSpawn = SLMA.UPool.MyPool.GetObject("白金效果");
            // Pools a second invisible copy under its own key and ID for Jojotaro's hands. Unlike
            // standGauntlet, this copy gets no MeleeWeaponSpawn.
            GameObject invisibleGauntlet = SLMA.UPool.MyPool.AddObject("隐形拳套", (GameObject)SLMALoader.SDic["weapons"]["Leg_Boxer"], true, HideFlags.DontSave, null, 7968441, false);
            foreach (Renderer renderer in invisibleGauntlet.GetComponentsInChildren<Renderer>())
                renderer.enabled = false;
            // Creates the faction, sets its m_isSecret field to true and gives it the embedded
            // JOJO.png as its icon.
            Faction faction = SLMATool.CreateFaction("JOJO", null, null, 1616);
            SLMA.s.SetField<Faction>(faction, "m_isSecret", true);
            faction.Entity.SpriteIcon = JOJO.STARTING.GetSprite("JOJO.png");
            // Jojotaro gets the same cleared props, empty right hand and KeepRangedDistance
            // movement that CreateUnit sets. Here, though, the unit is made through
            // SLMATool.CreateUnit with this faction.
            UnitBlueprint jojotaro = SLMATool.CreateUnit("Jojotaro", null, faction, null);
            jojotaro.m_props = null;
            jojotaro.RightWeapon = null;
            jojotaro.MovementComponents = new List<IMovementComponent>()
      {
        new KeepRangedDistance()
      };
            jojotaro.Entity.SpriteIcon = JOJO.STARTING.GetSprite("承太郎.png");
            jojotaro.Entity.Name = "Jojotaro";
            // The stand is a separate blueprint made with no faction. Jojotaro reaches it only
            // through the 替身使者 component added below.
            UnitBlueprint starPlatinum = SLMATool.CreateUnit("白金之星", null, null, null);
            // The pooled object returned here is the one changed below and later set as Jojotaro's
            // UnitBase. It is given its own DatabaseID.
            GameObject jojotaroBase = SLMA.UPool.MyPool.AddObject("替身使者-白金之星", jojotaro.UnitBase, true, HideFlags.DontSave, null, 0, false);
            jojotaroBase.GetComponent<Unit>().Entity.GUID = new DatabaseID(12, 94789489U);
            // A second blueprint, Stand-Star Platinum, uses the same pooled base, and its
            // reference is not kept.
            SLMATool.CreateUnit("Stand-Star Platinum", null, null, null).UnitBase = jojotaroBase;
            // 替身 holds the stand blueprint. 射程 here and 速度 further down come from 替身数据库.
            jojotaroBase.AddComponent<替身使者>().替身 = starPlatinum;
            jojotaroBase.GetComponent<替身使者>().射程 = 替身数据库.射程C;
            // GetChild(3).GetChild(0) and GetChild(1) walk a fixed path in the base's hierarchy,
            // so a change in that child order makes these lookups reach other objects or throw.
            // Blue and red get the same material, so these particles look alike for both teams.
            jojotaroBase.transform.GetChild(3).GetChild(0).GetComponentInChildren<ParticleTeamColor>().blueMat = JOJO包.LoadAsset<Material>("白金之星皮肤");
            jojotaroBase.transform.GetChild(3).GetChild(0).GetComponentInChildren<ParticleTeamColor>().redMat = JOJO包.LoadAsset<Material>("白金之星皮肤");
            jojotaroBase.transform.GetChild(3).GetChild(1).GetComponentInChildren<ParticleTeamColor>().blueMat = JOJO包.LoadAsset<Material>("白金之星皮肤");
            jojotaroBase.transform.GetChild(3).GetChild(1).GetComponentInChildren<ParticleTeamColor>().redMat = JOJO包.LoadAsset<Material>("白金之星皮肤");
            jojotaroBase.GetComponent<替身使者>().速度 = 替身数据库.速A;
            UnityEngine.Debug.LogError("fsdaf");
            // Builds a Standard-shader material in transparent mode: _Mode 3, blending with
            // SrcAlpha (5) and OneMinusSrcAlpha (10), the alpha-blend keyword, and render queue
            // 3000. The colour is 194, 119, 217 out of 255 with alpha 0.9, so the stand is drawn
            // slightly see-through.
            Material starPlatinumMaterial = new Material(Shader.Find("Standard"));
            starPlatinumMaterial.color = new Color(194f / 255f, 119f / 255f, 217f / 255f, 0.9f);
            starPlatinumMaterial.SetFloat("_Mode", 3f);
            starPlatinumMaterial.SetInt("_SrcBlend", 5);
            starPlatinumMaterial.SetInt("_DstBlend", 10);
            starPlatinumMaterial.EnableKeyword("_ALPHABLEND_ON");
            starPlatinumMaterial.renderQueue = 3000;
            // Pools a copy of the stand's current base and gives every TeamColor in it the same
            // material for both teams. The stand therefore has one colour whichever side it fights
            // on, and this copy becomes its UnitBase further down.
            TeamColor[] teamColors = SLMA.UPool.MyPool.AddObject("白金之星", starPlatinum.UnitBase, true, HideFlags.DontSave, null, 0, false).GetComponentsInChildren<TeamColor>();
            for (int index = 0; index < teamColors.Length; ++index)
            {
                teamColors[index].redMaterial = starPlatinumMaterial;
                teamColors[index].blueMaterial = starPlatinumMaterial;
            }
            // Jojotaro uses the pooled base that carries 替身使者 and the recoloured particles. He has
            // 2000 health and a force cost of 10000, and both hands hold the same invisible
            // gauntlet.
            jojotaro.UnitBase = jojotaroBase;
            jojotaro.health = 2000f;
            jojotaro.forceCost = 10000U;
            jojotaro.LeftWeapon = invisibleGauntlet;
            jojotaro.RightWeapon = invisibleGauntlet;
            承太郎(jojotaro);
            // The stand has four times Jojotaro's health. Its speed multiplier is scaled rather
            // than set, so a multiplier of 1 becomes 2.5.
            starPlatinum.health = 8000f;
            starPlatinum.LeftWeapon = standGauntlet;
            starPlatinum.RightWeapon = standGauntlet;
            starPlatinum.movementSpeedMuiltiplier *= 2.5f;
            starPlatinum.UnitBase = SLMA.UPool.MyPool.GetObject("白金之星");
            // Builds the rush move from a pooled copy of the ball-and-chain jump move. It adds 连打
            // with the fist prefab to spawn and destroys the copied DodgeMove, which Unity removes
            // at the end of the frame. It also adds an AudioSource with playOnAwake off, so the
            // clip plays only when started.
            GameObject rush = SLMA.UPool.MyPool.AddObject("白金连打", (GameObject)SLMALoader.SDic["moves"]["BallAndChain_Jump"], true, HideFlags.DontSave, null, 9678925, true);
            rush.AddComponent<连打>().spawn = JOJO包.LoadAsset<GameObject>("拳头");
            UnityEngine.Object.Destroy(rush.GetComponentInChildren<DodgeMove>());
            rush.AddComponent<AudioSource>().clip = JOJO包.LoadAsset<AudioClip>("欧拉");
            rush.GetComponent<AudioSource>().playOnAwake = false;
            // Builds the time-stop move the same way, with 时间 on 时停 set to 6. Its own clip is
            // attached and does not play on awake.
            GameObject timeStop = SLMA.UPool.MyPool.AddObject("白金时停", (GameObject)SLMALoader.SDic["moves"]["BallAndChain_Jump"], true, HideFlags.DontSave, null, 76586378, true);
            timeStop.AddComponent<时停>().时间 = 6f;
            UnityEngine.Object.Destroy(timeStop.GetComponentInChildren<DodgeMove>());
            timeStop.AddComponent<AudioSource>().clip = JOJO包.LoadAsset<AudioClip>("承太郎时停");
            timeStop.GetComponent<AudioSource>().playOnAwake = false;
            // Tunes a pooled always-block move: blockPower is multiplied by float.MaxValue,
            // blockAngle 360 covers every direction, and blocked projectiles are destroyed. The
            // fist prefab is used as the slice effect.
            GameObject block = SLMA.UPool.MyPool.AddObject("白金格挡", (GameObject)SLMALoader.SDic["moves"]["BlockAlways"], true, HideFlags.DontSave, null, 6556, false);
            block.GetComponentInChildren<BlockMove>().blockPower *= float.MaxValue;
            block.GetComponentInChildren<BlockMove>().blockAngle = 360f;
            block.GetComponentInChildren<BlockMove>().sliceEffect = JOJO包.LoadAsset<GameObject>("拳头");
            block.GetComponentInChildren<BlockMove>().destoryProjectile = true;
            block.GetComponentInChildren<BlockMove>().timeBetweenMeleeBlocks = float.MinValue;
            // Only the conditions of the first event are visited, and only Counter conditions
            // change, with both value and counter set to 26. Other condition types keep their
            // values. An empty events array would throw here.
            foreach (EventCondition condition in timeStop.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
            {
                if (condition.conditionType == EventCondition.ConditionType.Counter)
                {
                    condition.value = 26f;
                    condition.counter = 26f;
                }
            }
            // Sets the three pooled moves as the objects the stand spawns as children, in this
            // order.
            starPlatinum.objectsToSpawnAsChildren = new GameObject[3]
                               {
         rush,
         timeStop,
         block
                               };
            // Applies the outfit last, after the base, weapons and moves are set.
            白金(starPlatinum);
        }
    }
}
