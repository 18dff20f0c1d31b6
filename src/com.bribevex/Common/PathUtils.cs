/*
 * Holds the path strings for a Unity client and the helpers that build, convert and walk them. A
 * static constructor resolves the runtime roots once: persistent data, the archive folder, which
 * it also creates on disk, and the per-version download folder inside it. The readonly and mutable
 * static fields keep those results. Most properties join a resource-relative base constant with a
 * fixed tail through CombinePath, which most helpers here reuse, so the strings they return use
 * forward slashes. The conversion helpers move a path between full, Assets-relative,
 * Resources-relative, archive and bundle-key forms. The directory helpers copy, move, list and
 * delete files on top of System.IO.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// The class is static, so its only state is the static fields that the static constructor
    /// fills. The fields that are not readonly, such as ServerListFilePath, AfficheFilePath and the
    /// idiom folder paths, are shared by every caller and any code can reassign them.
    /// </summary>
    public static class PathUtils
    {
        #region 路径与文件

        #region 公共

        /// <summary>
        /// Set once from Application.persistentDataPath in the static constructor. TempPath,
        /// GameRecordPath, SharePath, ArchivePath and ShareDocumentPath are all built on it, so
        /// with a persistent root P they all start with P/.
        /// </summary>
        public static readonly string PersistentDataPath;

        /// <summary>
        /// Only the string P/temp is computed. Unlike ArchivePath, no folder is created for it
        /// during type initialization.
        /// </summary>
        public static readonly string TempPath;

        // 游戏录像目录
        public static readonly string GameRecordPath;

        //游戏截图目录
        public static readonly string SharePath;

        #endregion

        #region 资源路径

        /// <summary>
        /// Public first segment for GetAssetPathFromFullPath and GetStreamingAssetsBundlePath. Both
        /// rebuild Assets-relative paths that begin with this word.
        /// </summary>
        public const string AssetsName = "Assets";
        /// <summary>
        /// Middle segment that GetFullPathFromResourcePath and GetResourcePathFromFullPath place
        /// under AssetsPath to reach the Resources folder on disk.
        /// </summary>
        private const string ResourcesName = "Resources";
        /// <summary>
        /// Used only as the middle segment when GetStreamingAssetsBundlePath maps a
        /// streaming-assets file to its copy in the download archive.
        /// </summary>
        private const string StreamingAssetsName = "StreamingAssets";

        //存储资源路径
        public static readonly string AssetsPath;
        /// <summary>
        /// dataPath with a literal suffix attached directly and no separator, unlike the
        /// CombinePath-built values in the constructor.
        /// </summary>
        public static readonly string StreamingAssetsPath;
        /// <summary>
        /// Ends with the platform directory separator, so GetStreamingAssetsBundlePath can use it
        /// as a plain StartsWith prefix and cut it off by length.
        /// </summary>
        public static readonly string StreamingAssetsWWWPath;
        /// <summary>
        /// Prefix that GetResourcePathFromAssetPath and its extension-keeping twin test with
        /// StartsWith. It is 16 characters long, which is exactly how much they strip before
        /// trimming the leading slash.
        /// </summary>
        public const string ResourcesAssetPath = "Assets/Resources";
        /// <summary>
        /// Written with forward slashes, like ResourcesAssetPath, which matches the form
        /// CombinePath produces.
        /// </summary>
        public const string ScenesAssetPath = "Assets/Scenes";

        #region 表格资源

        /// <summary>
        /// 资源中二进制资源路径
        /// </summary>
        public const string BytesResourcePath = "Bytes";

        /// <summary>
        /// 资源中配置文件资源路径
        /// </summary>
        public const string ConfigsResourcePath = "Configs";

        /// <summary>
        /// 资源中音效资源路径
        /// </summary>
        public const string AudiosResourcePath = "Audios";

        /// <summary>
        /// 资源中数据库资源路径
        /// </summary>
        public const string DatabasesResourcePath = "Databases";

        #endregion

        #region 预设资源

        /// <summary>
        /// 资源中预设资源路径
        /// </summary>
        public const string PrefabsResourcePath = "Prefabs";
        /// <summary>
        /// The prefab sub-folders below are relative to the Resources folder and carry no
        /// Assets/Resources prefix. The properties further down append a file tail to them through
        /// CombinePath.
        /// </summary>
        public const string PrefabsLightsResourcePath = "Prefabs/Lights";
        public const string PrefabsCamerasResourcePath = "Prefabs/Cameras";
        public const string PrefabsEffectsResourcePath = "Prefabs/Effects";
        /// <summary>
        /// One of the two substrings that IsUIPrefabPath looks for, so any path containing
        /// Prefabs/UIEffects counts as a UI prefab.
        /// </summary>
        public const string PrefabsUIEffectsResourcePath = "Prefabs/UIEffects";
        public const string PrefabsScenesResourcePath = "Prefabs/Scenes";
        /// <summary>
        /// Nested inside the Scenes prefab folder rather than beside it, so it also contains the
        /// PrefabsScenesResourcePath text as a prefix.
        /// </summary>
        public const string PrefabsJiaoFeiResourcePath = "Prefabs/Scenes/JiaoFei";
        public const string PrefabsRolesTankResourcePath = "Prefabs/Roles/Tank";
        /// <summary>
        /// Base of most properties in this class and the first substring IsUIPrefabPath checks.
        /// Changing it moves every element-view path and changes which paths count as UI prefabs.
        /// </summary>
        public const string PrefabsUIsResourcePath = "Prefabs/UIs";
        /// <summary>
        /// Base of the FullScreenUIView, PopUpUIView and the BuiltIn and Function widget
        /// properties.
        /// </summary>
        public const string PrefabsUIsWidgetsResourcePath = "Prefabs/UIs/Widgets";


        /// <summary>
        /// 资源中UI图集资源路径
        /// </summary>
        public const string UISpritesResourcePath = "UI/Atlases";

        /// <summary>
        /// 资源中UI皮肤资源路径
        /// </summary>
        public const string UISkinsResourcePath = "UI/Skins";

        /// <summary>
        /// 资源中UI材质资源路径
        /// </summary>
        public const string UIMaterialsResourcePath = "UI/Materials";

        /// <summary>
        /// 资源中UI图片材质资源路径
        /// </summary>
        public const string UITexturesResourcePath = "UI/Textures";

        /// <summary>
        /// Base for EffectUIAnimationsCombetTextsPath and the two tank animation controller paths.
        /// It lives under EffectsUI rather than under Prefabs.
        /// </summary>
        public const string EffectUIAnimationsNonReferencesPath = "EffectsUI/Animations/NonReferences";

        #endregion

        #region 模型资源

        /// <summary>
        /// 资源中二进制模型资源路径
        /// </summary>
        public const string ModelsResourcePath = "Models";


        /// <summary>
        /// 资源中特效图片资源路径
        /// </summary>
        public const string EffectsTexturesResourcePath = "Effects/Textures";

        /// <summary>
        /// 资源中特效UI图片资源路径
        /// </summary>
        public const string EffectsUIsTexturesResourcePath = "EffectsUI/Textures";

        /// <summary>
        /// 资源中坦克图片资源路径
        /// </summary>
        public const string TankTextureResourcePath = "Models/Roles/Tanks/Textures/Base";

        /// <summary>
        /// 资源中坦克图片资源路径
        /// </summary>
        public const string TankLowTextureResourcePath = "Models/Roles/Tanks/Textures/Base_Low";

        /// <summary>
        /// 资源中坦克图片资源路径
        /// </summary>
        public const string TankBlendTextureResourcePath = "Models/Roles/Tanks/Textures/Blend";

        /// <summary>
        /// 资源中坦克图片资源路径
        /// </summary>
        public const string TankMaskTextureResourcePath = "Models/Roles/Tanks/Textures/Mask";

        #endregion

        #region 文件资源

        /// <summary>
        /// 资源中公共表格数据资源路径
        /// </summary>
        public static readonly string PublicTableFileResourcePath;

        /// <summary>
        /// 资源中客户端表格数据资源路径
        /// </summary>
        public static readonly string ClientTableFileResourcePath;

        /// <summary>
        /// 资源中语言表格数据资源路径
        /// </summary>
        public static readonly string LanguageTableFileResourcePath;

        /// <summary>
        /// 资源中全配置数据资源路径
        /// </summary>
        public static readonly string AllConfigFileResourcePath;

        #endregion

        #endregion

        #region 二级路径与文件

        /// <summary>
        /// 【存档目录】APP信息文件路径
        /// </summary>
        public static readonly string AppInfoFilePath;

        /// <summary>
        /// 【下载存档目录】存档目录
        /// </summary>
        public static readonly string ArchivePath;

        /// <summary>
        /// 【游戏记录目录】下载存档目录，这里单独做个变量供提取,保留游戏下来的内容
        /// </summary>
        public static readonly string DownloadArchivePath;

        /// <summary>
        /// APP信息文件名称
        /// </summary>
        public const string AppInfoName = "appinfo.json";

        /// <summary>
        /// 补丁包版本信息文件名
        /// </summary>
        public const string PatchVersionName = "patchversion.json";

        /// <summary>
        /// 【目录：下载存档目录】补丁包信息路径
        /// </summary>
        public static string PatchVersionPath;

        /// <summary>
        /// 【目录：游戏记录目录】游戏公告文件名
        /// </summary>
        public static string AfficheFileName = "affiche.json";

        /// <summary>
        /// 【目录：游戏记录目录】游戏登陆后调取公告文件名
        /// </summary>
        public const string AfficheAfterLoginFileName = "afficheAfterLogin.json";

        /// <summary>
        /// 【目录：游戏记录目录】游戏公告文件路径
        /// </summary>
        public static string AfficheFilePath;

        /// <summary>
        /// 【目录：游戏记录目录】游戏公告文件路径
        /// </summary>
        public static readonly string AfficheAfterLoginFilePath;

        /// <summary>
        /// 【目录：游戏记录目录】服务器列表文件名
        /// </summary>
        public static string ServerListFileName = "serverlist.json";

        /// <summary>
        /// 【目录：游戏记录目录】服务器列表文件路径
        /// </summary>
        public static string ServerListFilePath;

        /// <summary>
        /// 【目录：下载存档目录】版本对应表格文件名
        /// </summary>
        public static string UpdateTableDataName = "updatetable.bytes";

        /// <summary>
        /// 【目录：下载存档目录】版本对应表格文件路径
        /// </summary>
        public static string UpdateTableDataPath;

        /// <summary>
        /// 【目录：下载存档目录】版本对应配置文件名
        /// </summary>
        public static string UpdateConfigName = "updateconfig.bytes";

        /// <summary>
        /// 【目录：下载存档目录】版本对应配置文件路径
        /// </summary>
        public static string UpdateConfigPath;

        /// <summary>
        /// 【目录：下载存档目录】版本注入代码文件名
        /// </summary>
        public static string InjectFixCodeName = "assembly-csharp.patch.bytes";

        /// <summary>
        /// 【目录：下载存档目录】版本对应注入代码路径
        /// </summary>
        public static string InjectFixCodePath;

        /// <summary>
        /// 成语游戏数据表
        /// </summary>
        public static string IdiomFolderName = "idioms";

        /// <summary>
        /// 成语游戏解析表
        /// </summary>
        public static string IdiomExplainFolderName = "idiomsExplain";

        /// <summary>
        /// 成语游戏字典
        /// </summary>
        public static string IdiomDictionariesName = "idiomDictionaries";

        /// <summary>
        /// 修炼成语字典
        /// </summary>
        public static string IdiomXiuLianDictionariesName = "xiulian";

        /// <summary>
        /// 修炼成语数据表
        /// </summary>
        public static string IdiomXiuLianName = "idiomsXiuLian";

        /// <summary>
        /// 诗句
        /// </summary>
        public static string IdiomPoemName = "poem";

        /// <summary>
        /// 【目录：下载存档目录】成语游戏
        /// </summary>
        public static string IdiomFolderPath;

        /// <summary>
        /// 【目录：下载存档目录】成语游戏 解析
        /// </summary>
        public static string IdiomExplainFolderPath;

        /// <summary>
        /// 【目录：下载存档目录】成语游字典
        /// </summary>
        public static string IdiomDictionariesFolderPath;

        /// <summary>
        /// 【目录：下载存档目录】成语游字典
        /// </summary>
        public static string IdiomXiuLianDictionariesFolderPath;

        /// <summary>
        /// 【目录：下载存档目录】成语游戏 修炼
        /// </summary>
        public static string IdiomXiuLianFolderPath;

        /// <summary>
        /// 【目录：下载存档目录】诗句
        /// </summary>
        public static string IdiomPoemFolderPath;

        /// <summary>
        /// A format template with a {0} slot. A caller must fill the slot with string.Format before
        /// the address is usable. The field is mutable static, so it can be replaced at runtime,
        /// and nothing in this class reads it.
        /// </summary>
        public static string IdiomCDNFilePath = "https://cdn.example/minigame/region/question/mission/chengyu{0}.json";

        /// <summary>
        /// Same {0} template form as IdiomCDNFilePath. It differs in folder and file prefix only.
        /// </summary>
        public static string IdiomExplainCDNFilePath = "https://cdn.example/minigame/region/question/idiomsExplain/idiomExplain{0}.json";

        /// <summary>
        /// Template with one {0} slot, like the two fields above.
        /// </summary>
        public static string IdiomTiaoZhanCDNFilePath = "https://cdn.example/minigame/chengyu/idiomsTiaoZhan/chengyu{0}.json";

        /// <summary>
        /// Template with one {0} slot. Any format call must pass exactly one argument for it.
        /// </summary>
        public static string IdiomTiaoZhanExplainCDNFilePath = "https://cdn.example/minigame/chengyu/idiomsTiaoZhanExplain/idiomExplain{0}.json";

        /// <summary>
        /// Last of the {0} templates. Like the others it is a public mutable field, not a constant.
        /// </summary>
        public static string IdiomXiuLianCDNFilePath = "https://cdn.example/minigame/chengyu/idiomsXiuLian/idiomXiuLian{0}.json";

        #endregion

        /// <summary>
        /// Written as a full literal that includes the Bytes folder and the extension, rather than
        /// being combined from BytesResourcePath in the constructor, so it can be a compile-time
        /// constant.
        /// </summary>
        public const string ShellAllTableFileResourcePath = "Bytes/ShellAllTableData.bytes";
        /// <summary>
        /// Compile-time counterpart of AllConfigFileResourcePath, with the same Bytes folder and
        /// .bytes extension spelled out.
        /// </summary>
        public const string ShellAllConfigFileResourcePath = "Bytes/ShellAllConfigData.bytes";

        /// <summary>
        /// 资源中UICanvas资源路径，在游戏加载前就要转挂载Canvas上
        /// </summary>
        public const string UICanvasResourcePath = "Prefabs/UIs/UICanvas.prefab";

        /// <summary>
        /// Runs once, before the first use of any static member. C# has already run the field
        /// initializers by then, such as AfficheFileName and ServerListFileName, which is why their
        /// values can be combined below. An exception thrown in here, for example by the directory
        /// creation, makes every later use of the class fail with a TypeInitializationException.
        /// </summary>
        static PathUtils()
        {
            // Read first because TempPath, GameRecordPath, SharePath and ArchivePath are built
            // from it. Moved lower, it would still be null, and CombinePath would throw when it
            // calls Replace on its first segment.
            PersistentDataPath = UnityEngine.Application.persistentDataPath;
            // For persistent root P this gives P/temp. CombinePath adds the missing slash after P
            // and appends the last segment without a trailing slash.
            TempPath = CombinePath(PersistentDataPath, "temp");
            // Gives P/GameRecord. Like TempPath, it is only a string; no folder is made for it
            // here.
            GameRecordPath = CombinePath(PersistentDataPath, "GameRecord");
            // Gives P/Share. ShareDocumentPath does not build on this field; it puts its file
            // directly under P.
            SharePath = CombinePath(PersistentDataPath, "Share");

            // Root from which RootPath, GetFullPathFromResourcePath, GetResourcePathFromFullPath
            // and GetAssetPathFromFullPath measure.
            AssetsPath = UnityEngine.Application.dataPath;
            StreamingAssetsPath = UnityEngine.Application.dataPath + "!assets";
            // On Windows the separator appended here is a backslash. Only paths written in that
            // same form pass the prefix test in GetStreamingAssetsBundlePath there.
            StreamingAssetsWWWPath = UnityEngine.Application.streamingAssetsPath + Path.DirectorySeparatorChar;
            // Resolves to Bytes/PublicTableData.bytes, relative to the Resources folder. The next
            // three lines follow the same pattern with their own file names.
            PublicTableFileResourcePath = CombinePath(BytesResourcePath, "PublicTableData.bytes");
            ClientTableFileResourcePath = CombinePath(BytesResourcePath, "ClientTableData.bytes");
            LanguageTableFileResourcePath = CombinePath(BytesResourcePath, "LanguageTableData.bytes");
            AllConfigFileResourcePath = CombinePath(BytesResourcePath, "AllConfigData.bytes");
            // Must be assigned before the lines below that read it. For persistent root P it is
            // P/archive.
            ArchivePath = CombinePath(PersistentDataPath, "archive");
            // P/archive/patchversion.json, directly in the archive folder and not in the
            // per-version folder.
            PatchVersionPath = CombinePath(ArchivePath, PatchVersionName);
            // Creates P/archive on disk during type initialization. DirectoryCreate returns at
            // once when the folder already exists, so on later launches this does nothing.
            DirectoryCreate(ArchivePath, true);
            // The app version string becomes a subfolder, P/archive/<version>, so each version
            // gets its own download area. GetArchivePathFromAssetPath, GetFullPathFromArchivePath
            // and GetArchivePathFromFullPath all resolve against this value.
            DownloadArchivePath = CombinePath(ArchivePath, Version.GetAndroidAppVersion());
            // This file and the notice and server-list files below sit directly under P/archive,
            // so they stay in place when the version subfolder changes.
            AppInfoFilePath = CombinePath(ArchivePath, AppInfoName);
            // Built from AfficheFileName as it stands at type initialization. Assigning a new
            // AfficheFileName later does not change AfficheFilePath, because nothing here
            // recomputes it.
            AfficheFilePath = CombinePath(ArchivePath, AfficheFileName);
            AfficheAfterLoginFilePath = CombinePath(ArchivePath, AfficheAfterLoginFileName);
            // SetServerList is the only method here that recomputes this path after startup.
            ServerListFilePath = CombinePath(ArchivePath, ServerListFileName);
            // Rebuilds the version folder instead of combining onto DownloadArchivePath, giving
            // P/archive/<version>/updatetable.bytes. The version lookup runs again for each of
            // these three lines, and each call's result goes into its own path.
            UpdateTableDataPath = CombinePath(ArchivePath, Version.GetAndroidAppVersion(), UpdateTableDataName);
            // P/archive/<version>/updateconfig.bytes, in the same folder as the line above.
            UpdateConfigPath = CombinePath(ArchivePath, Version.GetAndroidAppVersion(), UpdateConfigName);
            // P/archive/<version>/assembly-csharp.patch.bytes, again in the per-version folder. A
            // new version therefore does not see an earlier version's file here.
            InjectFixCodePath = CombinePath(ArchivePath, Version.GetAndroidAppVersion(), InjectFixCodeName);
            // The idiom folders sit directly under P/archive, outside the version folder; this one
            // is P/archive/idioms. Only the strings are built; none of these folders is created
            // here.
            IdiomFolderPath = CombinePath(ArchivePath, IdiomFolderName);
            IdiomExplainFolderPath = CombinePath(ArchivePath, IdiomExplainFolderName);
            IdiomDictionariesFolderPath = CombinePath(ArchivePath, IdiomDictionariesName);
            IdiomXiuLianDictionariesFolderPath = CombinePath(ArchivePath, IdiomXiuLianDictionariesName);
            IdiomXiuLianFolderPath = CombinePath(ArchivePath, IdiomXiuLianName);
            IdiomPoemFolderPath = CombinePath(ArchivePath, IdiomPoemName);
            // Placed after every assignment, so the logged path is the final value.
            LogManager.Log("AppInfoFilePath:" + PathUtils.AppInfoFilePath);
        }

        #region 相对资源路径

        /// <summary>
        /// 相对于服务器数据路径
        /// </summary>
        public static string RootPath
        {
            // Walks up from AssetsPath without normalizing. For AssetsPath D/Client/Assets the
            // result is D/Client/Assets/../, which the OS resolves to D/Client when the path is
            // opened. String.Contains is ordinal and case-sensitive, so only a path containing the
            // exact text Shell anywhere goes one level further, to D/Client/Assets/../../. The
            // string is rebuilt on every read.
            get
            {
                if (AssetsPath.Contains("Shell"))
                {
                    return CombinePath(AssetsPath, "../../");
                }
                else
                {
                    return CombinePath(AssetsPath, "../");
                }
            }
        }

        /// <summary>
        /// 资源中打包数据信息文件资源路径
        /// </summary>
        public static string BuildPackageDataFilePath
        {
            get
            {
                // RootPath already ends with a slash, and CombinePath only adds one when it is
                // missing, so no double slash appears. The example above gives
                // D/Client/Assets/../BuildTools/Tools/BuildPackageData.json.
                return CombinePath(RootPath, "BuildTools/Tools/BuildPackageData.json");
            }
        }


        /// <summary>
        /// 资源中UI配置资源路径
        /// </summary>
        public static string UIConfigsResourcePath
        {
            get
            {
                // Yields Configs/UIs. UIConfigResourcePath and UIDynamicEffectConfigResourcePath
                // build on this property, so a change here moves both.
                return CombinePath(ConfigsResourcePath, "UIs");
            }
        }

        /// <summary>
        /// 资源中场景配置资源路径
        /// </summary>
        public static string SceneConfigsResourcePath
        {
            get
            {
                // Configs/Scenes, the base that GlobalSceneConfigResourcePath reads.
                return CombinePath(ConfigsResourcePath, "Scenes");
            }
        }

        /// <summary>
        /// 资源中副本配置资源路径
        /// </summary>
        public static string FuBenConfigsResourcePath
        {
            get
            {
                // Configs/FuBen. Nothing in this class builds on it.
                return CombinePath(ConfigsResourcePath, "FuBen");
            }
        }

        /// <summary>
        /// 资源中新手引导第一关录像文件路径
        /// </summary>
        public static string BeginnerGuideFirstBattleRecordResourcePath
        {
            get
            {
                // Battle record paths keep their .bytes extension and are relative to Resources,
                // for example Bytes/BeginnerGuideFirstBattleRecord.bytes.
                return CombinePath(BytesResourcePath, "BeginnerGuideFirstBattleRecord.bytes");
            }
        }

        /// <summary>
        /// 资源中新手引导第二关录像文件路径
        /// </summary>
        public static string BeginnerGuideBattleSecondRecordResourcePath
        {
            get
            {
                // Bytes/BeginnerGuideSecondBattleRecord.bytes. Note the property name orders its
                // words differently from the file name it returns.
                return CombinePath(BytesResourcePath, "BeginnerGuideSecondBattleRecord.bytes");
            }
        }


        /// <summary>
        /// 资源中章节Boss战斗录像文件路径
        /// </summary>
        public static string ZJMonsterBattleRecordResourcePath
        {
            get
            {
                // Bytes/ZJMonsterBattleRecord.bytes, built the same way as the other record paths.
                return CombinePath(BytesResourcePath, "ZJMonsterBattleRecord.bytes");
            }
        }

        /// <summary>
        /// 资源中 阵营军屯 战斗录像文件路径
        /// </summary>
        public static string ZhenYingJunTunBattleRecordResourcePath
        {
            get
            {
                // Bytes/ZhenYingJunTunBattleRecord.bytes.
                return CombinePath(BytesResourcePath, "ZhenYingJunTunBattleRecord.bytes");
            }
        }

        /// <summary>
        /// 资源中UI配置资源路径
        /// </summary>
        public static string UIConfigResourcePath
        {
            get
            {
                // Two CombinePath calls deep: the inner property gives Configs/UIs, and this one
                // appends the file to give Configs/UIs/UIConfig.json.
                return CombinePath(UIConfigsResourcePath, "UIConfig.json");
            }
        }

        /// <summary>
        /// 资源中UI动效配置资源路径
        /// </summary>
        public static string UIDynamicEffectConfigResourcePath
        {
            get
            {
                // The tail contains its own slash. CombinePath only trims a leading slash and
                // leaves inner ones alone, so the result is
                // Configs/UIs/UIEffect/UIDynamicEffectConfig.json.
                return CombinePath(UIConfigsResourcePath, "UIEffect/UIDynamicEffectConfig.json");
            }
        }

        /// <summary>
        /// 资源中游戏场景配置资源路径
        /// </summary>
        public static string GlobalSceneConfigResourcePath
        {
            get
            {
                // Configs/Scenes/GlobalScene.json, built on SceneConfigsResourcePath.
                return CombinePath(SceneConfigsResourcePath, "GlobalScene.json");
            }
        }
        #endregion


        #region 转相对资源路径

        /// <summary>
        /// 资源中二进制分享资源路径
        /// </summary>
        public static string ShareResourcePath
        {
            get
            {
                // Resource-relative Bytes/ShareImage.bytes. ShareDocumentPath below is instead an
                // absolute file path under persistent storage with a different extension.
                return CombinePath(BytesResourcePath, "ShareImage.bytes");
            }
        }

        /// <summary>
        /// 文档目录下的分享文件路径
        /// </summary>
        public static string ShareDocumentPath
        {
            get
            {
                // Absolute path P/ShareImage.jpg, placed directly under the persistent root rather
                // than inside SharePath.
                return CombinePath(PersistentDataPath, "ShareImage.jpg");
            }
        }

        /// <summary>
        /// 资源中的全屏界面资源路径
        /// </summary>
        public static string FullScreenUIViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Widgets/UIView/FullScreenUIView.prefab. Like the other widget paths
                // it keeps the .prefab extension, while most element-view paths further down do
                // not.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "UIView/FullScreenUIView.prefab");
            }
        }

        /// <summary>
        /// 资源中的弹出界面资源路径
        /// </summary>
        public static string PopUpUIViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Widgets/UIView/PopUpUIView.prefab, a sibling of the full-screen view
                // in the same UIView folder.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "UIView/PopUpUIView.prefab");
            }
        }

        /// <summary>
        /// 资源中的内置文本框路径
        /// </summary>
        public static string LinkImageTextResourcePath
        {
            get
            {
                // The BuiltIn widgets, from here through UIContent, all resolve to
                // Prefabs/UIs/Widgets/BuiltIn/<Name>.prefab.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/LinkImageText.prefab");
            }
        }

        /// <summary>
        /// 资源中的字体文本框路径
        /// </summary>
        public static string BmpFontTextResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/BmpFontText.prefab");
            }
        }

        /// <summary>
        /// 资源中的渐变文本框路径
        /// </summary>
        public static string GradientTextResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/GradientText.prefab");
            }
        }

        /// <summary>
        /// 资源中的滚动视图资源路径
        /// </summary>
        public static string ScrollViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/ScrollView.prefab");
            }
        }

        /// <summary>
        /// 资源中的高性能滚动视图资源路径
        /// </summary>
        public static string SmartScrollViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/SmartScrollView.prefab");
            }
        }

        /// <summary>
        /// 资源中的多单元高性能滚动视图资源路径
        /// </summary>
        public static string MultiSmartScrollViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Widgets/BuiltIn/MultiSmartScrollView.prefab.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/MultiSmartScrollView.prefab");
            }
        }

        /// <summary>
        /// 资源中的标签滚动条资源路径
        /// </summary>
        public static string TextSliderResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/TextSlider.prefab");
            }
        }

        /// <summary>
        /// 资源中的溢字动画资源路径
        /// </summary>
        public static string EffectUIAnimationsCombetTextsPath
        {
            get
            {
                // No extension: EffectsUI/Animations/NonReferences/CombetTexts. This reads as a
                // folder-style tail, unlike the two controller files below.
                return CombinePath(EffectUIAnimationsNonReferencesPath, "CombetTexts");
            }
        }

        /// <summary>
        /// 资源中的抽坦克动画资源路径
        /// </summary>
        public static string EffectUITankChouKaAnimationsResourcePath
        {
            get
            {
                // Keeps the .controller extension:
                // EffectsUI/Animations/NonReferences/UITank_ChouKa_XiYou_Move.controller.
                return CombinePath(EffectUIAnimationsNonReferencesPath, "UITank_ChouKa_XiYou_Move.controller");
            }
        }

        /// <summary>
        /// 资源中的坦克展示动画资源路径
        /// </summary>
        public static string EffectUITankDrawShowAnimationsResourcePath
        {
            get
            {
                // EffectsUI/Animations/NonReferences/TankDrawShowUIView_1.controller.
                return CombinePath(EffectUIAnimationsNonReferencesPath, "TankDrawShowUIView_1.controller");
            }
        }

        /// <summary>
        /// 资源中的多文本标签滚动条资源路径
        /// </summary>
        public static string MultiTextSliderResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/MultiTextSlider.prefab");
            }
        }

        /// <summary>
        /// 资源中的唯一开关组资源路径
        /// </summary>
        public static string ToggleGroupResourcePath
        {
            get
            {
                // Prefabs/UIs/Widgets/BuiltIn/ToggleGroup.prefab.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/ToggleGroup.prefab");
            }
        }

        /// <summary>
        /// 资源中的唯一开关组+高性能滚动视图资源路径
        /// </summary>
        public static string ToggleSmartScrollViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/ToggleSmartScrollView.prefab");
            }
        }

        /// <summary>
        /// 资源中的万能滚动视图资源路径
        /// </summary>
        public static string UIContentResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/UIContent.prefab");
            }
        }

        /// <summary>
        /// 资源中的数量选择器升级资源路径
        /// </summary>
        public static string CountSelectorResourcePath
        {
            get
            {
                // The Function widgets, from here through QiPao, use the Function sub-folder
                // instead of BuiltIn, for example
                // Prefabs/UIs/Widgets/Function/CountSelector.prefab.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/CountSelector.prefab");
            }
        }

        /// <summary>
        /// 资源中的盒子进度条资源路径
        /// </summary>
        public static string BoxProgressResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/BoxProgress.prefab");
            }
        }

        /// <summary>
        /// 资源中的物品图标资源路径
        /// </summary>
        public static string MatterIconViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/MatterIconView.prefab");
            }
        }

        /// <summary>
        /// 资源中的物品最大重叠图标资源路径
        /// </summary>
        public static string MaxOverLapMatterIconViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/MaxOverLapMatterIconView.prefab");
            }
        }

        /// <summary>
        /// 资源中的菜单资源路径
        /// </summary>
        public static string MenuResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/Menu.prefab");
            }
        }

        /// <summary>
        /// 资源中的玩家头像资源路径
        /// </summary>
        public static string PlayerHeadResourcePath
        {
            get
            {
                // The file name PlayerHeadView.prefab differs from the property name, which has no
                // View in it.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/PlayerHeadView.prefab");
            }
        }

        /// <summary>
        /// 资源中的气泡框资源路径
        /// </summary>
        public static string QiPaoResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/QiPao.prefab");
            }
        }

        /// <summary>
        /// 资源中的技能遮罩资源路径
        /// </summary>
        public static string CameraMaskResourcePath
        {
            get
            {
                // Built on the Cameras base, not the UI base:
                // Prefabs/Cameras/Other/CameraMask_Skill.prefab. It therefore fails
                // IsUIPrefabPath.
                return CombinePath(PrefabsCamerasResourcePath, "Other/CameraMask_Skill.prefab");
            }
        }

        /// <summary>
        /// 资源中的UI模型灯光资源路径
        /// </summary>
        public static string UI3DLightResourcePath
        {
            get
            {
                // Prefabs/Lights/UI3DLight, with no extension.
                return CombinePath(PrefabsLightsResourcePath, "UI3DLight");
            }
        }

        /// <summary>
        /// 资源中的UI灰化材质资源路径
        /// </summary>
        public static string UIGreyMaterialResourcePath
        {
            get
            {
                // UI/Materials/UIGrey.mat. The extension is part of the tail, so callers get it as
                // is.
                return CombinePath(UIMaterialsResourcePath, "UIGrey.mat");
            }
        }

        /// <summary>
        /// UI模型渲染纹理资源路径
        /// </summary>
        public static string UI3DActorRenderTextureResourcePath
        {
            get
            {
                // UI/Textures/UI3DActor.renderTexture. UIMovieRenderTextureResourcePath below sits
                // in the same folder.
                return CombinePath(UITexturesResourcePath, "UI3DActor.renderTexture");
            }
        }

        /// <summary>
        /// UI视频渲染纹理资源路径
        /// </summary>
        public static string UIMovieRenderTextureResourcePath
        {
            get
            {
                // UI/Textures/Movie.renderTexture.
                return CombinePath(UITexturesResourcePath, "Movie.renderTexture");
            }
        }

        /// <summary>
        /// UI主场景大厅背景资源路径
        /// </summary>
        public static string HallBackgroundResourcePath
        {
            get
            {
                // Prefabs/Scenes/ZhuCheng/HallRender_Back, with no extension and under the Scenes
                // prefab folder, so IsUIPrefabPath returns false for it.
                return CombinePath(PrefabsScenesResourcePath, "ZhuCheng/HallRender_Back");
            }
        }

        /// <summary>
        /// 是否是UI预设路径
        /// </summary>
        public static bool IsUIPrefabPath(string resourcePath)
        {
            // Null or empty input returns false before Contains can throw. The checks are ordinal
            // substring tests, so Prefabs/UIs/LoadingView and Prefabs/UIEffects/ChouKa/x both
            // match, while Prefabs/Roles/Tank/x does not. A path written with backslashes never
            // matches, because the constants use forward slashes.
            return !string.IsNullOrEmpty(resourcePath) && (resourcePath.Contains(PrefabsUIsResourcePath) || resourcePath.Contains(PrefabsUIEffectsResourcePath));
        }

        /// <summary>
        /// UI活动登陆充值福利界面资源路径
        /// </summary>
        public static string ActivityDengJiLiBaoElementViewResourcePath
        {
            get
            {
                // The activity element paths start here. Most resolve under Prefabs/UIs/Activity
                // without an extension; this one gives
                // Prefabs/UIs/Activity/ActivityDengJiLiBaoElementView. Each of them contains
                // Prefabs/UIs, so IsUIPrefabPath accepts all of them.
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityDengJiLiBaoElementView");
            }
        }

        /// <summary>
        /// UI分享有礼界面资源路径
        /// </summary>
        public static string ActivityFenXiangYouLiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityFenXiangYouLiElementView");
            }
        }

        /// <summary>
        /// Prefabs/UIs/Activity/ActivityDanChongElementView, built the same way as the documented
        /// neighbours above.
        /// </summary>
        public static string ActivityDanChongElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityDanChongElementView");
            }
        }

        /// <summary>
        /// Goes one folder deeper than its neighbours:
        /// Prefabs/UIs/Activity/LoginChongZhi/ActivityLoginChongZhiElementView.
        /// </summary>
        public static string ActivityLoginChongZhiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/LoginChongZhi/ActivityLoginChongZhiElementView");
            }
        }
        /// <summary>
        /// Resolves inside the TuanGouTuanXiao sub-folder, so the file sits beside
        /// ActivityTuanGouDaLaoElementView rather than directly under Activity.
        /// </summary>
        public static string ActivityLunPanRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/TuanGouTuanXiao/ActivityLunPanRankElementView");
            }
        }

        /// <summary>
        /// Prefabs/UIs/Activity/TuanGouTuanXiao/ActivityTuanGouDaLaoElementView.
        /// </summary>
        public static string ActivityTuanGouDaLaoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/TuanGouTuanXiao/ActivityTuanGouDaLaoElementView");
            }
        }

        /// <summary>
        /// Prefabs/UIs/Activity/ActivityZhongQiuBuyElementView, a sibling of the next property.
        /// </summary>
        public static string ActivityZhongQiuBuyElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityZhongQiuBuyElementView");
            }
        }

        /// <summary>
        /// Prefabs/UIs/Activity/ActivityZhongQiuElementView.
        /// </summary>
        public static string ActivityZhongQiuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityZhongQiuElementView");
            }
        }

        //// <summary>
        /// UI活动积分兑换界面资源路径
        /// </summary>
        public static string ActivityJiFenDuiHuanViewResourcePath
        {
            // The property name drops ElementView, but the file is ActivityJiFenDuiHuanElementView
            // under Activity.
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityJiFenDuiHuanElementView");
            }
        }

        //// <summary>
        /// UI限时折扣界面资源路径
        /// </summary>
        public static string ActivityXianShiZheKouViewResourcePath
        {
            get
            {
                // As above, the property name omits Element while the returned file name keeps it.
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityXianShiZheKouElementView");
            }
        }

        //// <summary>
        /// UI活动连充界面资源路径
        /// </summary>
        public static string ActivityLianChongElementViewResourcePath
        {
            get
            {
                // The returned file is ActivityLianChongHaoLiElementView, which carries HaoLi
                // where the property name does not.
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityLianChongHaoLiElementView");
            }
        }

        //// <summary>
        /// UI空袭作战界面资源路径
        /// </summary>
        public static string AirdropWarElementViewResourcePath
        {
            get
            {
                // Under the AirdropWar folder rather than Activity:
                // Prefabs/UIs/AirdropWar/AirdropWarMissionElementView.
                return CombinePath(PrefabsUIsResourcePath, "AirdropWar/AirdropWarMissionElementView");
            }
        }

        //// <summary>
        /// UI空袭作战宝箱界面资源路径
        /// </summary>
        public static string AirdropWarBoxElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/AirdropWar/AirdropWarBoxMissionElementView.
                return CombinePath(PrefabsUIsResourcePath, "AirdropWar/AirdropWarBoxMissionElementView");
            }
        }

        /// <summary>
        /// UI幸运女神界面资源路径
        /// </summary>
        public static string XingYuNvShenElementViewResourcePath
        {
            get
            {
                // The file name XingYunNvShenPopItemElementView is spelled differently from the
                // property name and adds PopItem; callers get the file name as written here.
                return CombinePath(PrefabsUIsResourcePath, "Activity/XingYunNvShenPopItemElementView");
            }
        }

        //// <summary>
        /// UI- YY，， 首充界面资源路径
        /// </summary>
        public static string ActivityShouChongElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityShouChongElementView");
            }
        }

        /// <summary>
        /// UI - YY, 神装排行榜界面资源路径
        /// </summary>
        public static string ActivityShenZhuangRankElementViewResourcePath
        {
            get
            {
                // Two levels under Activity:
                // Prefabs/UIs/Activity/XianShiShenZhuang/ShenZhuangJiFenRankElementView.
                return CombinePath(PrefabsUIsResourcePath, "Activity/XianShiShenZhuang/ShenZhuangJiFenRankElementView");
            }
        }

        /// <summary>
        /// UI - YY, 神装排行奖励界面资源路径
        /// </summary>
        public static string ActivityShenZhuangRankRewardElementViewResourcePath
        {
            get
            {
                // Same XianShiShenZhuang folder as the rank view above.
                return CombinePath(PrefabsUIsResourcePath, "Activity/XianShiShenZhuang/ShenZhuangRankRewardElementView");
            }
        }

        /// <summary>
        /// UI活动，， 积分奖励界面资源路径
        /// </summary>
        public static string JiFenRewardElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/JiFenRewardElementView");
            }
        }

        /// <summary>
        /// UI活动，， 福利放送界面资源路径
        /// </summary>
        public static string FuLiFangSongElemenViewResourcePath
        {
            get
            {
                // Keeps the .prefab extension, unlike most Activity neighbours, so a caller that
                // strips or expects an extension must handle both forms.
                return CombinePath(PrefabsUIsResourcePath, "Activity/FuLiFangSongElementView.prefab");
            }
        }

        /// <summary>
        /// UI活动， 超级五金界面资源路径
        /// </summary>
        public static string ActivitySuperFiveGoldElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivitySuperFiveGoldElementView");
            }
        }

        /// <summary>
        /// UI活动，， 招募坦克界面资源路径
        /// </summary>
        public static string ActivityZhaoMuTankeElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityZhaoMuTankeElementView");
            }
        }

        /// <summary>
        /// UI活动，， 全民福利界面资源路径
        /// </summary>
        public static string ActivityQuanMingFuLiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/QuanMingFuLiElementView");
            }
        }

        /// <summary>
        /// UI活动，， 成长基金界面资源路径
        /// </summary>
        public static string ActivityChengZhangJiJinElementViewResourcePath
        {
            get
            {
                // The file name ChengZhangJiJiniElementView is returned exactly as written.
                return CombinePath(PrefabsUIsResourcePath, "Activity/ChengZhangJiJiniElementView");
            }
        }

        /// <summary>
        /// UI活动,,开服竞赛界面资源路径
        /// </summary>
        public static string ActivityKaiFuJingSaiElementViewResourcePath
        {
            get
            {
                // In the KaiFuJingSai sub-folder, shared with the ranking-list view below.
                return CombinePath(PrefabsUIsResourcePath, "Activity/KaiFuJingSai/ActivityKaiFuJingSaiElementView");
            }
        }

        /// <summary>
        /// UI活动,,开服竞赛排行榜界面资源路径
        /// </summary>
        public static string ActivityKaiFuJingSaiRankingListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/KaiFuJingSai/ActivityKaiFuJingSaiRankingListElementView");
            }
        }

        /// <summary>
        /// UI活动，， 限时兑换界面资源路径
        /// </summary>
        public static string ActivityXianShiZhuanHuanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/XianShiZhuanHuanElementView");
            }
        }

        /// <summary>
        /// UI，， VIP增补文本界面资源路径
        /// </summary>
        public static string VIPTextElementViewResourcePath
        {
            get
            {
                // Under the Human folder rather than Activity:
                // Prefabs/UIs/Human/VIPTextElementView.
                return CombinePath(PrefabsUIsResourcePath, "Human/VIPTextElementView");
            }
        }

        /// <summary>
        /// UI活动，，VIP每日礼包界面资源路径
        /// </summary>
        public static string ActivityVIPFuLiEveryDayElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Activity/VipFuLiEveryDayElementView; the file name uses Vip in mixed
                // case.
                return CombinePath(PrefabsUIsResourcePath, "Activity/VipFuLiEveryDayElementView");
            }
        }

        /// <summary>
        /// UI活动，，VIP每周礼包界面资源路径
        /// </summary>
        public static string ActivityVIPFuLiWeeklyElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Activity/VipFuLiWeeklyElementView.
                return CombinePath(PrefabsUIsResourcePath, "Activity/VipFuLiWeeklyElementView");
            }
        }

        /// <summary>
        /// UI活动，， 节日签到界面资源路径
        /// </summary>
        public static string ActivityQianDaoElementPanelElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityQianDaoElementPanelElementView");
            }
        }

        /// <summary>
        /// UI活动，， 节日签到豪华界面资源路径
        /// </summary>
        public static string ActivityHaoHuaQianDaoElementPanelElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityHaoHuaQianDaoElementPanelElementView");
            }
        }

        /// <summary>
        /// UI活动，， 军备竞赛界面资源路径
        /// </summary>
        public static string ActivityJunBeiJingSaiElementViewSingleResourcePath
        {
            get
            {
                // The returned file name AtvciityJunBeiJingSaiElementView is spelled differently
                // from the property name; it is returned exactly as written.
                return CombinePath(PrefabsUIsResourcePath, "Activity/AtvciityJunBeiJingSaiElementView");
            }
        }

        /// <summary>
        /// UI活动，， 页签节点界面资源路径
        /// </summary>
        public static string ActivityToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityToggleElementView");
            }
        }

        /// <summary>
        /// 聊天-表情-表情图片元素显示界面资源路径
        /// </summary>
        public static string ChatEmojiContentElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Chat/ChatEmoji/EmojiImage. The file name does not follow the
                // ElementView naming that the property name suggests.
                return CombinePath(PrefabsUIsResourcePath, "Chat/ChatEmoji/EmojiImage");
            }
        }

        /// <summary>
        /// UI聊天，，聊天元素显示界面资源路径
        /// </summary>
        public static string ChatContentElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Chat/ChatElementView.
                return CombinePath(PrefabsUIsResourcePath, "Chat/ChatElementView");
            }
        }

        /// <summary>
        /// UI成员，，成员技能UI界面资源路径
        /// </summary>
        public static string ChengYuanSkillIconResourcePath
        {
            get
            {
                // Keeps the .prefab extension: Prefabs/UIs/ChengYuan/ChengYuanSkillIcon.prefab.
                return CombinePath(PrefabsUIsResourcePath, "ChengYuan/ChengYuanSkillIcon.prefab");
            }
        }

        /// <summary>
        /// UI成员,，,成员招募，，角色框UI界面资源路径
        /// </summary>
        public static string ChengYuanZhaoMuBagViewResourcePath
        {
            get
            {
                // Prefabs/UIs/ChengYuanZhaoMu/ChengYuanInZhaoMuBagElementView.prefab, again with
                // the extension.
                return CombinePath(PrefabsUIsResourcePath, "ChengYuanZhaoMu/ChengYuanInZhaoMuBagElementView.prefab");
            }
        }

        /// <summary>
        /// UI战斗，， 战斗技能黑幕预设路径
        /// </summary>
        public static string CombatSkillLiHuiPath
        {
            get
            {
                // Prefabs/UIs/Combat/Battle/CombatSkillLiHui, two folders below the UI base.
                return CombinePath(PrefabsUIsResourcePath, "Combat/Battle/CombatSkillLiHui");
            }
        }

        /// <summary>
        /// UI通用货币条界面资源路径
        /// </summary>
        public static string UICurrencyTiaoViewResourcePath
        {
            get
            {
                // The currency bar and its entry below share the CurrencyTiao folder.
                return CombinePath(PrefabsUIsResourcePath, "CurrencyTiao/UICurrencyTiaoElementView");
            }
        }

        //货币条条目
        public static string CurrencyItemViewResourcePath
        {
            get
            {
                // Prefabs/UIs/CurrencyTiao/CurrencyItemElementView.
                return CombinePath(PrefabsUIsResourcePath, "CurrencyTiao/CurrencyItemElementView");
            }
        }

        /// <summary>
        /// UI副本，,每日副本界面资源路径
        /// </summary>
        public static string DailyMissionElementViewResourcePath
        {
            get
            {
                // The returned file name DailyMisssionElementView has three s letters; callers get
                // it exactly as written.
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Daily/DailyMisssionElementView");
            }
        }

        /// <summary>
        /// Prefabs/UIs/FuBen/Daily/QunYingLevelElementView, in the same Daily folder as the daily
        /// mission view.
        /// </summary>
        public static string QunYingLevelElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Daily/QunYingLevelElementView");
            }
        }

        /// <summary>
        /// UI副本，,每日副本和修炼副本界面资源路径
        /// </summary>
        public static string DailyStageElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/FuBen/Daily/DailyStageElementView.
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Daily/DailyStageElementView");
            }
        }

        /// <summary>
        /// UI抽卡联盟，,热点UI宝箱界面资源路径
        /// </summary>
        public static string HotRedDragCardBoxElementViewResourcePath
        {
            get
            {
                // The file is HotRedDrawCardBoxElementView.prefab, while the property name has
                // Drag in place of Draw.
                return CombinePath(PrefabsUIsResourcePath, "DrawCard/HotRedDrawCardBoxElementView.prefab");
            }
        }

        /// <summary>
        /// UI，,中秋宝箱界面资源路径
        /// </summary>
        public static string ZhongQiuBoxElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Activity/ZhongQiuBoxElementView.prefab, with the extension.
                return CombinePath(PrefabsUIsResourcePath, "Activity/ZhongQiuBoxElementView.prefab");
            }
        }

        /// <summary>
        /// UI，,积分转盘宝箱界面资源路径
        /// </summary>
        public static string JiFenZhuanPanBoxElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/JiFenZhuanPanBoxElementView.prefab");
            }
        }

        /// <summary>
        /// UI装备，,装备强化和突破属性界面资源路径
        /// </summary>
        public static string EquipCurrentAndPrePropResourcePath
        {
            get
            {
                // Prefabs/UIs/Equip/EquipCurrentAndPrePropElementView; the ChengYuan and TeJi
                // variants below follow the same pattern in their own folders.
                return CombinePath(PrefabsUIsResourcePath, "Equip/EquipCurrentAndPrePropElementView");
            }
        }

        /// <summary>
        /// UI成员,,成员升星和升级属性界面资源路径
        /// </summary>
        public static string ChengYuanCurrentAndPrePropResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ChengYuan/ChengYuanCurrentAndPrePropElementView");
            }
        }

        /// <summary>
        /// UI特技， 特技升星和升级属性界面资源路径
        /// </summary>
        public static string TeJiCurrentAndPrePropResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TeJi/TeJiCurrentAndPrePropElementView");
            }
        }

        /// <summary>
        /// UI装备，，装备属性界面资源路径
        /// </summary>
        public static string EquipCurrentPropResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Equip/EquipCurrentPropElementView");
            }
        }

        /// <summary>
        /// UI特技，，特技升星升级属性界面资源路径
        /// </summary>
        public static string TeJiCurrentPropElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TeJi/TeJiCurrentPropElementView");
            }
        }

        /// <summary>
        /// UI特技，，特技属性描述界面资源路径
        /// </summary>
        public static string TeJiCurrentDescViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TeJi/TeJiCurrentDescView");
            }
        }

        /// <summary>
        /// UI副本，，副本任务宝箱元素界面资源路径
        /// </summary>
        public static string FuBenMissionBoxElementView
        {
            get
            {
                // The property name lacks a ResourcePath suffix, but it returns a resource path
                // like its neighbours: Prefabs/UIs/FuBen/Mission/FuBenMissionBoxElementView.
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Mission/FuBenMissionBoxElementView");
            }
        }

        /// <summary>
        /// UI副本，， 副本界面资源路径
        /// </summary>
        public static string FuBenMissionContentElementViewResourcePath
        {
            get
            {
                // The returned file is FuBenMissionElementView, without the Content part that the
                // property name has.
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Mission/FuBenMissionElementView");
            }
        }

        /// <summary>
        /// UI副本，， 任务界面背景资源路径
        /// </summary>
        public static string FuBenMissionPerBackgroundElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Mission/FuBenMissionPerBackgroundElementView");
            }
        }

        /// <summary>
        /// UI副本，， 扫荡界面资源路径
        /// </summary>
        public static string FuBenSaoDangElementVeiwResourcePath
        {
            get
            {
                // Prefabs/UIs/FuBen/SaoDang/FuBenSaoDangElementVeiw; the file name spelling is
                // returned as written.
                return CombinePath(PrefabsUIsResourcePath, "FuBen/SaoDang/FuBenSaoDangElementVeiw");
            }
        }

        /// <summary>
        /// UI副本，扫荡物品界面资源路径
        /// </summary>
        public static string FuBenSaoDangDropElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "FuBen/SaoDang/FuBenSaoDangDropElementView");
            }
        }

        /// <summary>
        /// UI副本,， 副本关卡界面资源路径
        /// </summary>
        public static string FuBenStageContentElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Stage/FuBenStageElementView");
            }
        }

        /// <summary>
        /// UI聊天，,好友界面资源路径
        /// </summary>
        public static string FriendElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Chat/FriendElementView");
            }
        }

        /// <summary>
        /// UI登陆，,加载界面资源路径
        /// </summary>
        public static string LoadingViewResourcePath
        {
            get
            {
                // Prefabs/UIs/LoadingView, directly under the UI base with no sub-folder.
                return CombinePath(PrefabsUIsResourcePath, "LoadingView");
            }
        }

        /// <summary>
        /// UI，,好友界面资源路径
        /// </summary>
        public static string HaoYouItemResourcePath
        {
            get
            {
                // Prefabs/UIs/HaoYou/HaoYouElementView.
                return CombinePath(PrefabsUIsResourcePath, "HaoYou/HaoYouElementView");
            }
        }

        /// <summary>
        /// UI回收，,回收单选框界面资源路径
        /// </summary>
        public static string HuiShouLargeToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HuiShou/HuiShouLargeToggleElementView");
            }
        }

        /// <summary>
        /// UI登陆，,人物图标选择菜单界面资源路径
        /// </summary>
        public static string HumanIconToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Login/HumanIconToggleElementView");
            }
        }

        /// <summary>
        /// UI登陆，,角色选择界面资源路径
        /// </summary>
        public static string RoleSelectionElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Login/RoleSelectionElementView");
            }
        }

        /// <summary>
        /// UI，,护送邀请界面资源路径
        /// </summary>
        public static string HuSongAcceptInviteElementVeiwResourcePath
        {
            get
            {
                // Prefabs/UIs/HuSong/HuSongAcceptInviteElementVeiw; the name is returned as
                // spelled.
                return CombinePath(PrefabsUIsResourcePath, "HuSong/HuSongAcceptInviteElementVeiw");
            }
        }

        /// <summary>
        /// UI，,护送运输车界面资源路径
        /// </summary>
        public static string HuSongYunShuCheElementViewResourcePath
        {
            get
            {
                // The file YunShuCheElementView has no HuSong prefix, unlike the other views in
                // the HuSong folder.
                return CombinePath(PrefabsUIsResourcePath, "HuSong/YunShuCheElementView");
            }
        }

        /// <summary>
        /// UI护送，护送运输车选择页签界面资源路径
        /// </summary>
        public static string HuSongYunShuCheSlectToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HuSong/HuSongYunShuCheSlectToggleElementView");
            }
        }

        /// <summary>
        /// UI护送全服战报界面资源路径
        /// </summary>
        public static string HuSongWholeServiceBattleReportElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HuSong/HuSongWholeServiceBattleReportElementView");
            }
        }


        /// <summary>
        /// UI护送，，军团成员UI界面资源路径
        /// </summary>
        public static string HuSongInviteJunTuanMemberElementVeiwResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HuSong/HuSongInviteJunTuanMemberElementVeiw");
            }
        }

        /// <summary>
        /// UI，，加利宁对战阵营UI界面资源路径
        /// </summary>
        public static string JiaLiNingBattleZhenYingElementViewResourcePath
        {
            get
            {
                // Returns a format template, not a finished path:
                // Prefabs/UIs/JiaLiNingBattle/ZhenYingElement/ZhenYing{0}. A caller must fill the
                // {0} slot with string.Format before loading. Passing it straight to a loader
                // would look for a file literally named with braces.
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/ZhenYingElement/ZhenYing{0}");
            }
        }

        /// <summary>
        /// UI，，加利宁对战边对UI界面资源路径
        /// </summary>
        public static string JiaLiNingBattlegroundBianDuiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattlegroundBianDuiElementView");
            }
        }

        /// <summary>
        /// UI，，加利宁对战进攻UI界面资源路径
        /// </summary>
        public static string JiaLiNingBattlegroundAttackElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattlegroundAttackElementView");
            }
        }

        /// <summary>
        /// UI，，加利宁对战查看UI界面资源路径
        /// </summary>
        public static string JiaLiNingBattlegroundLookElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattlegroundLookElementView");
            }
        }

        /// <summary>
        /// UI军团地图军团敌人界面资源路径
        /// </summary>
        public static string JiaLiNingBattleSlotElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/SlotElementView");
            }
        }

        /// <summary>
        /// UI，，加利宁坦克界面资源路径
        /// </summary>
        public static string JiaLiNingBattleTankElementViewResourcePath
        {
            get
            {
                // In the JiaLiNingBattle/New sub-folder, shared with the ZhuShou and ZhanBao views
                // below.
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/New/TankElementView");
            }
        }

        /// <summary>
        /// UI，，加利宁助手界面资源路径
        /// </summary>
        public static string JiaLiNingBattleZhuShouElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/New/ZhuShouElementView");
            }
        }

        /// <summary>
        /// UI，，加利宁对战战报界面资源路径
        /// </summary>
        public static string JiaLiNingBattleZhanBaoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/New/JiaLiNingBattleZhanBaoElementView");
            }
        }

        /// <summary>
        /// UI，，卡丽娜布兰切边对界面资源路径
        /// </summary>
        public static string JiaLiNingBattleBianDuiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleBianDuiElementView");
            }
        }

        /// <summary>
        /// UI，，卡丽娜布兰关卡信息界面资源路径
        /// </summary>
        public static string JiLiNingBattlegroundInfoElementViewResourcePath
        {
            get
            {
                // The folder is JiaLiNingBattle, while the file name starts with JiLiNing; both
                // parts are returned as written.
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiLiNingBattlegroundInfoElementView");
            }
        }

        /// <summary>
        /// UI，，卡丽娜布兰切边主坦克界面资源路径
        /// </summary>
        public static string JiaLiNingBattleBianDuiMainTankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleBianDuiMainTankElementView");
            }
        }

        /// <summary>
        /// UI剿匪，， 剿匪任务UI界面资源路径
        /// </summary>
        public static string JiaoFeiMissionContentElementViewResourcePath
        {
            get
            {
                // The file is JiaoFeiMissionElementView, without the Content part of the property
                // name.
                return CombinePath(PrefabsUIsResourcePath, "JiaoFei/JiaoFeiMissionElementView");
            }
        }

        /// <summary>
        /// UI剿匪，,按剿匪气运展示叛军资源路径
        /// </summary>
        public static string JiaoFeiQiYuContentElementViewResourcePath
        {
            get
            {
                // The file is JiaoFeiQiYuToggleElementView, a toggle view despite the Content part
                // of the property name.
                return CombinePath(PrefabsUIsResourcePath, "JiaoFei/JiaoFeiQiYuToggleElementView");
            }
        }

        /// <summary>
        /// UI剿匪，,一键剿匪选择器资源路径
        /// </summary>
        public static string OneKeyJiaoFeiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaoFei/OneKeyJiaoFeiElementView");
            }
        }

        /// <summary>
        /// UI竞技场，,竞技场点赞界面资源路径
        /// </summary>
        public static string JingJiChangDianFengElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JingJiChang/JingJiChangDianFengElementView");
            }
        }

        /// <summary>
        /// UI，，竞技场主层获得奖励界面资源路径
        /// </summary>
        public static string JingJiChangAttackAwardGetElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JingJiChang/JingJiChangAttackAwardGetElementView");
            }
        }

        /// <summary>
        /// UI，,竞技场战报界面资源路径
        /// </summary>
        public static string JingJiChangBattleReportElementVeiwResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JingJiChang/JingJiChangBattleReportElementVeiw");
            }
        }

        /// <summary>
        /// UI竞技场，，竞技场排行榜界面资源路径
        /// </summary>
        public static string JingJiChangPlayerRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JingJiChang/JingJiChangPlayerRankElementView");
            }
        }

        /// <summary>
        /// UI，,军团创建界面资源路径
        /// </summary>
        public static string JunTuanCreateElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/JunTuan/JunTuanCreateElementView.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanCreateElementView");
            }
        }

        /// <summary>
        /// UI科技，属性值界面资源路径
        /// </summary>
        public static string KeJiPropElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "KeJi/KeJiPropElementView");
            }
        }

        /// <summary>
        /// UI，,物品列表界面资源路径
        /// </summary>
        public static string MatterBagElementViewResourcePath
        {
            get
            {
                // Under the Bag folder rather than Matter: Prefabs/UIs/Bag/MatterBagElementView.
                return CombinePath(PrefabsUIsResourcePath, "Bag/MatterBagElementView");
            }
        }

        /// <summary>
        /// UI回收，词条属性部件界面资源路径
        /// </summary>
        public static string MatterHuiShouElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterHuiShouElementView");
            }
        }

        /// <summary>
        /// UI，,扩充背包界面资源路径
        /// </summary>
        public static string BuJiZhanElementViewResourcePath
        {
            get
            {
                // The file BuJiZhanElementView sits in the Matter folder.
                return CombinePath(PrefabsUIsResourcePath, "Matter/BuJiZhanElementView");
            }
        }

        /// <summary>
        /// UI物品，装备选择界面资源路径
        /// </summary>
        public static string MatterEquipChooseElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterEquipChooseElementView");
            }
        }

        /// <summary>
        /// UI物品，成员选择界面资源路径
        /// </summary>
        public static string MatterChengYuanChooseElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterChengYuanChooseElementView");
            }
        }

        /// <summary>
        /// UI物品，装备强化选择界面资源路径
        /// </summary>
        public static string MatterEquipQiangHuaElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterEquipQiangHuaElementView");
            }
        }

        /// <summary>
        /// UI物品，坦克强化界面资源路径
        /// </summary>
        public static string MatterQiangHuaTankResourcePath
        {
            get
            {
                // Prefabs/UIs/Matter/MatterQiangHuaTank, with no ElementView suffix.
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterQiangHuaTank");
            }
        }



        /// <summary>
        /// 资源中的坦克预览元素界面资源路径
        /// </summary>
        public static string MatterTankPreviewResourcePath
        {
            get
            {
                // Although it sits among the Matter entries, this resolves under DrawCard:
                // Prefabs/UIs/DrawCard/DrawCardPreviewElementView.
                return CombinePath(PrefabsUIsResourcePath, "DrawCard/DrawCardPreviewElementView");
            }
        }

        /// <summary>
        /// UI物品，特技选择界面资源路径
        /// </summary>
        public static string MatterTeJiChooseElementViewResourcePath
        {
            get
            {
                // Under TeJi rather than Matter: Prefabs/UIs/TeJi/MatterTeJiChooseElementView.
                return CombinePath(PrefabsUIsResourcePath, "TeJi/MatterTeJiChooseElementView");
            }
        }

        /// <summary>
        /// UI物品，名将选择界面资源路径
        /// </summary>
        public static string MatterMingJiangChooseElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterMingJiangChooseElementView");
            }
        }

        /// <summary>
        /// UI物品，,大单选框界面资源路径
        /// </summary>
        public static string MatterLargeToggleElementViewResourcePath
        {
            get
            {
                // The toggle views from here through MatterZhiHuan all resolve under
                // Prefabs/UIs/Matter/Toggle.
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterLargeToggleElementView");
            }
        }

        /// <summary>
        /// UI物品， 辉力回收单选框界面资源路径
        /// </summary>
        public static string MatterHuiShouToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterHuiShouToggleElementView");
            }
        }

        /// <summary>
        /// UI物品，成员界面资源路径
        /// </summary>
        public static string MatterChengYuanToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterChengYuanToggleElementView");
            }
        }

        /// <summary>
        /// UI物品，,小单选框界面资源路径
        /// </summary>
        public static string MatterSmallToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterSmallToggleElementView");
            }
        }

        /// <summary>
        /// UI物品，重复开关2单选框界面资源路径，如属性筛选界面选中颜色在
        /// </summary>
        public static string MatterSmallToggle2ElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterSmallToggle2ElementView");
            }
        }

        /// <summary>
        /// UI物品，转换单选框界面资源路径
        /// </summary>
        public static string MatterZhiHuanToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterZhiHuanToggleElementView");
            }
        }

        /// <summary>
        /// UI坦克库，,坦克选择界面资源路径
        /// </summary>
        public static string TankArrayChooseElementViewResourcePath
        {
            get
            {
                // The tank array views from here on share the TankArray folder, for example
                // Prefabs/UIs/TankArray/TankArrayChooseElementView.
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayChooseElementView");
            }
        }

        /// <summary>
        /// UI坦克库，,坦克集班界面资源路径
        /// </summary>
        public static string TankArrayJiBanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayJiBanElementView");
            }
        }

        /// <summary>
        /// UI坦克库，,坦克成员界面资源路径
        /// </summary>
        public static string TankArrayChengYuanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayChengYuanElementView");
            }
        }

        /// <summary>
        /// UI坦克库，,坦克特技界面资源路径
        /// </summary>
        public static string TankArrayTeJiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayTeJiElementView");
            }
        }

        /// <summary>
        /// UI资源路径坦克库，,坦克成员技能界面
        /// </summary>
        public static string TankArrayChengyuanSkillElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayChengyuanSkillElementView");
            }
        }

        /// <summary>
        /// UI坦克库，,坦克转晶选择界面资源路径
        /// </summary>
        public static string ZhuanJingChooseElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/ZhuanJingChooseElementView");
            }
        }

        /// <summary>
        /// UI坦克库，，坦克说明属性
        /// </summary>
        public static string TankArrayPropExplainElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayPropExplainElementView");
            }
        }

        /// <summary>
        /// UI坦克，坦克集班界面资源路径
        /// </summary>
        public static string TankJiBanElementViewResourcePath
        {
            get
            {
                // Also in the TankArray folder, even though the file name drops the Array part.
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankJiBanElementView");
            }
        }

        /// <summary>
        /// UI坦克，坦克属性界面资源路径
        /// </summary>
        public static string TankArrayTankPropElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayTankPropElementView");
            }
        }

        /// <summary>
        /// UI坦克库，坦克界面地板界面资源路径
        /// </summary>
        public static string TankArrayUI3DActorFloorResourcePath
        {
            get
            {
                // Prefabs/UIs/TankArray/TankArrayUI3DActorFloor; compare the DrawCard floor paths
                // further down.
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayUI3DActorFloor");
            }
        }

        /// <summary>
        /// UI坦克库，,坦克强化界面资源路径
        /// </summary>
        public static string TankQiangHuaElementViewResourcePath
        {
            get
            {
                // Under the Tank folder, not TankArray: Prefabs/UIs/Tank/TankQiangHuaElementView.
                return CombinePath(PrefabsUIsResourcePath, "Tank/TankQiangHuaElementView");
            }
        }

        /// <summary>
        /// UI副本，，每日任务页签界面资源路径
        /// </summary>
        public static string TiaoZhanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/TiaoZhanElementView");
            }
        }

        /// <summary>
        /// UI军团战，军团大厅资源路径
        /// </summary>
        public static string LegionWarListElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/JunTuan/LegionWarListElementView.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/LegionWarListElementView");
            }
        }

        /// <summary>
        /// UI抽卡预览 坦克库，,坦克界面地板界面资源路径
        /// </summary>
        public static string DrawCardUI3DActorFloorResourcePath
        {
            get
            {
                // Prefabs/UIs/DrawCard/DrawCardUI3DActorFloor.
                return CombinePath(PrefabsUIsResourcePath, "DrawCard/DrawCardUI3DActorFloor");
            }
        }

        /// <summary>
        /// UI抽卡热点预览 坦克库，,坦克界面地板界面资源路径
        /// </summary>
        public static string DrawCardHotTankUI3DActorFloorResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "DrawCard/DrawCardHotTankUI3DActorFloor");
            }
        }

        /// <summary>
        /// UI，,集装箱界面资源路径
        /// </summary>
        public static string JiZhuangXiangResourcePath
        {
            get
            {
                // Built on PrefabsResourcePath rather than the UI base. The result,
                // Prefabs/UIEffects/ChouKa/UIFX_JiZhuangXiang, still contains Prefabs/UIEffects,
                // so IsUIPrefabPath accepts it through its second test.
                return CombinePath(PrefabsResourcePath, "UIEffects/ChouKa/UIFX_JiZhuangXiang");
            }
        }

        /// <summary>
        /// UI, 高级集装箱界面资源路径
        /// </summary>
        public static string GaoJiJiZhuangXiangResourcePath
        {
            get
            {
                // Same base and folder as above, with the _GaoJi suffix:
                // Prefabs/UIEffects/ChouKa/UIFX_JiZhuangXiang_GaoJi.
                return CombinePath(PrefabsResourcePath, "UIEffects/ChouKa/UIFX_JiZhuangXiang_GaoJi");
            }
        }

        /// <summary>
        /// UI副本，，试炼副本界面资源路径
        /// </summary>
        public static string BuJiBoxElementViewResourcePath
        {
            get
            {
                // The ShiLian views share the TiaoZhan/ShiLian folder, for example
                // Prefabs/UIs/TiaoZhan/ShiLian/BuJiBoxElementView.
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/ShiLian/BuJiBoxElementView");
            }
        }

        /// <summary>
        /// UI副本, 试炼补给宝箱界面资源路径
        /// </summary>
        public static string ShiLianBuJiBoxIconViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/ShiLian/ShiLianBuJiBoxIconView");
            }
        }

        /// <summary>
        /// UI活动,,枪帝来袭资源路径
        /// </summary>
        public static string QiangDiLaiXiQiangDiElementViewResourcePath
        {
            get
            {
                // The QiangDiLaiXi views from here through the total-damage award share one folder
                // directly under the UI base.
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiQiangDiElementView");
            }
        }

        /// <summary>
        /// UI活动,,枪帝来袭排行榜单次伤害资源路径
        /// </summary>
        public static string QiangDiLaiXiRankingListSingleDamageElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiRankingListSingleDamageElementView");
            }
        }

        /// <summary>
        /// UI活动,,枪帝来袭排行榜总伤害资源路径
        /// </summary>
        public static string QiangDiLaiXiRankingListTotalDamageElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiRankingListTotalDamageElementView");
            }
        }

        /// <summary>
        /// UI活动,,枪帝来袭排行榜伤害排名资源路径
        /// </summary>
        public static string QiangDiLaiXiRankingListDamageRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiRankingListDamageRankElementView");
            }
        }

        /// <summary>
        /// UI活动枪帝来袭获得奖励资源路径
        /// </summary>
        public static string QiangDiLaiXiGainAwardElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiGainAwardElementView");
            }
        }

        /// <summary>
        /// UI活动,,枪帝来袭一剑击杀资源路径
        /// </summary>
        public static string QiangDiLaiXiYiJianJiShaElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiYiJianJiShaElementView");
            }
        }

        /// <summary>
        /// UI活动,,枪帝来袭总伤害奖励资源路径
        /// </summary>
        public static string QiangDiLaiXiTotalDamageAwardElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiTotalDamageAwardElementView");
            }
        }

        /// <summary>
        /// UI副本, 奇遇宝箱界面资源路径
        /// </summary>
        public static string QiYuElementViewResourcePath
        {
            get
            {
                // The file QiYuBoxElementView is in TiaoZhan/ShiLian, next to
                // GainQiYuBoxElementView further down.
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/ShiLian/QiYuBoxElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸，当前服务器排行榜军团信息资源路径
        /// </summary>
        public static string QuartetForHegemonyHistoryOfGloryRankLegionElementViewResourcePath
        {
            get
            {
                // The QuartetForHegemony views share the QuartetForHegemony/ElementViews folder,
                // so moving that folder means changing each of these tails.
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyHistoryOfGloryRankLegionElementView");
            }
        }

        /// <summary>
        /// The personal counterpart of the legion history view above, in the same ElementViews
        /// folder.
        /// </summary>
        public static string QuartetForHegemonyHistoryOfGloryRankPersonalElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyHistoryOfGloryRankPersonalElementView");
            }
        }



        /// <summary>
        /// UI群雄争霸，国家军工排行榜信息资源路径
        /// </summary>
        public static string QuartetForHegemonyCountryMilitaryIndustryRankListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyCountryMilitaryIndustryRankListElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸，进度信息资源路径
        /// </summary>
        public static string QuartetForHegemonyScheduleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyScheduleElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸，作战指挥行资源路径
        /// </summary>
        public static string QuartetForHegemonyCombatInstructionlElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyCombatInstructionlElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸，进度子元素信息资源路径
        /// </summary>
        public static string QuartetForHegemonyScheduleSubElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyScheduleSubElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸，结算元素信息资源路径
        /// </summary>
        public static string QuartetForHegemonySettlementElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonySettlementElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸城市列表资源路径
        /// </summary>
        public static string QuartetForHegemonyListOfCityElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyListOfCityElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸城市归属资源路径
        /// </summary>
        public static string QuartetForHegemonyCityAttributionElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyCityAttributionElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸奖励预览资源路径
        /// </summary>
        public static string QuartetForHegemonyRewardPreviewElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyRewardPreviewElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸攻城目标资源路径
        /// </summary>
        public static string QuartetForHegemonyAttackTargetElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyAttackTargetElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸,军团的线资源路径
        /// </summary>
        public static string QuartetForHegemonyLineResourcePath
        {
            get
            {
                // Prefabs/UIs/QuartetForHegemony/ElementViews/QuartetForHegemonyLine, the one
                // entry here without ElementView in its name.
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyLine");
            }
        }

        /// <summary>
        /// UI群雄争霸排行榜军团资源路径
        /// </summary>
        public static string QuartetForHegemonyRankListLegionElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyRankListLegionElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸排行榜个人信息资源路径
        /// </summary>
        public static string QuartetForHegemonyRankListPersonalElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyRankListPersonalElementView");
            }
        }

        /// <summary>
        /// UI群雄争霸排行榜排名资源路径
        /// </summary>
        public static string QuartetForHegemonyRankListIndexElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyRankListIndexElementView");
            }
        }

        /// <summary>
        /// UI熔炉系统，,熔炉战详情对战阵营界面资源路径
        /// </summary>
        public static string RongYaoBeiSaiDuiZhanInfoElementViewResourcePath
        {
            get
            {
                // The RongYao views live in the RongYaoSai folder, for example
                // Prefabs/UIs/RongYaoSai/RongYaoBeiSaiDuiZhanInfoElementView.
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoBeiSaiDuiZhanInfoElementView");
            }
        }

        /// <summary>
        /// UI熔炉系统，,熔炉战战斗力排行榜军团细节界面资源路径
        /// </summary>
        public static string RongYaoBeiSaiJiFenRankingListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoBeiSaiJiFenRankingListElementView");
            }
        }

        /// <summary>
        /// UI熔炉系统，,熔炉战对战详情界面资源路径
        /// </summary>
        public static string RongYaoDuiZhanDetailInfoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoDuiZhanDetailInfoElementView");
            }
        }

        /// <summary>
        /// UI熔炉系统，,熔炉战加入服战力排行榜界面资源路径
        /// </summary>
        public static string RongYaoJoinServerListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoJoinServerListElementView");
            }
        }

        /// <summary>
        /// UI熔炉系统，,熔炉战分服排行榜奖励预览界面资源路径
        /// </summary>
        public static string RongYaoRankRewardPreViewElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoRankRewardPreViewElementView");
            }
        }

        /// <summary>
        /// UI熔炉系统，,熔炉战跨服排行榜界面资源路径
        /// </summary>
        public static string RongYaoKuaFuSaiRankingListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoKuaFuSaiRankingListElementView");
            }
        }

        /// <summary>
        /// UI副本，, 奇遇宝箱界面资源路径
        /// </summary>
        public static string GainQiYuElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/TiaoZhan/ShiLian/GainQiYuBoxElementView.
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/ShiLian/GainQiYuBoxElementView");
            }
        }

        /// <summary>
        /// UI副本，,试炼副本扫荡界面资源路径
        /// </summary>
        public static string ShiLianSaoDaongLevelElementViewResourcePath
        {
            get
            {
                // The file is ShiLianSaoDangLevelElementView, spelled differently from the
                // property name.
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/ShiLian/ShiLianSaoDangLevelElementView");
            }
        }

        /// <summary>
        /// UI福利，,获得金矿点界面资源路径
        /// </summary>
        public static string GetGoldPointElemtViewResourcePath
        {
            get
            {
                // Prefabs/UIs/GoldPoint/GetGoldPointElemtView; the file name is returned as
                // spelled.
                return CombinePath(PrefabsUIsResourcePath, "GoldPoint/GetGoldPointElemtView");
            }
        }

        /// <summary>
        /// UI人物，,充值界面资源路径
        /// </summary>
        public static string ChongZhiElemtViewResourcePath
        {
            get
            {
                // The property name says Elemt, but the file is ChongZhiElementView under Human.
                return CombinePath(PrefabsUIsResourcePath, "Human/ChongZhiElementView");
            }
        }

        /// <summary>
        /// UI坦克集班界面资源路径
        /// </summary>
        public static string TankJiBanElementResourcePath
        {
            get
            {
                // Keeps .prefab and uses the Tank folder:
                // Prefabs/UIs/Tank/TankJiBanElement.prefab, separate from the
                // TankArray/TankJiBanElementView path earlier.
                return CombinePath(PrefabsUIsResourcePath, "Tank/TankJiBanElement.prefab");
            }
        }

        /// <summary>
        /// UI，，重复
        /// </summary>
        public static string TuanWarTankElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Combat/TuanWar/TuanWarTankElementView.
                return CombinePath(PrefabsUIsResourcePath, "Combat/TuanWar/TuanWarTankElementView");
            }
        }

        /// <summary>
        /// UI，，重复
        /// </summary>
        public static string JiXianTiaoZhanTankElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Combat/JiXianTiaoZhan/JiXianTiaoZhanTankElementView, parallel to the
                // TuanWar path above.
                return CombinePath(PrefabsUIsResourcePath, "Combat/JiXianTiaoZhan/JiXianTiaoZhanTankElementView");
            }
        }

        /// <summary>
        /// UI坦克库，,坦克转晶孔界面资源路径
        /// </summary>
        public static string TankZhuanJingKongElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankZhuanJingKongElementView");
            }
        }

        /// <summary>
        /// UI，获取途径元素界面资源路径
        /// </summary>
        public static string MatterPathElementViewResourcePath
        {
            get
            {
                // The file is MatterGainPathElementView, with a Gain part that the property name
                // lacks.
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterGainPathElementView");
            }
        }

        /// <summary>
        /// UI，,获取途径弹出界面资源路径
        /// </summary>
        public static string MatterGainPathPopElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterGainPathPopElementView");
            }
        }

        /// <summary>
        /// UI,如何变强界面资源
        /// </summary>
        public static string HelpStrongerWillOpenElementViewResourcePath
        {
            get
            {
                // The Help/Stronger views share one folder. The first keeps no extension, while
                // the five below carry .prefab.
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerWillOpenElementView");
            }
        }

        /// <summary>
        /// 如何变强时  修改推荐的阵型  上阵成员的预制体
        /// </summary>
        public static string HelpStrongerRecommendSquadsJiBanElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerRecommendSquadsJiBanElement.prefab");
            }
        }

        /// <summary>
        /// 如何变强时  点击进行升级的技能预制体
        /// </summary>
        public static string HelpStrongerSkillTypeElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerSkillTypeElementView.prefab");
            }
        }

        /// <summary>
        /// 如何变强时  文本文框预制体
        /// </summary>
        public static string HelpStrongerTankStatuslementViewResourcePath
        {
            get
            {
                // The file HelpStrongerTankStatusElementView.prefab is spelled differently from
                // the property name.
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerTankStatusElementView.prefab");
            }
        }

        /// <summary>
        /// 如何变强时  改造道具信息 预制体
        /// </summary>
        public static string HelpStrongerTypeIntroductionElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerTypeIntroductionElementView.prefab");
            }
        }

        /// <summary>
        /// 如何变强时  点击升级时对应的图标或者锁链图标预设
        /// </summary>
        public static string HelpStrongerWantStrongerIconToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerWantStrongerIconToggleElementView.prefab");
            }
        }

        /// <summary>
        /// 如何变强时  重新开启解锁的功能时对应的图标预设
        /// </summary>
        public static string HelpStrongerWantStrongerShowPanelPromotelElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerWantStrongerShowPanelPromotelElementView.prefab");
            }
        }

        /// <summary>
        /// UI坦克改造，,坦克改造属性界面资源路径
        /// </summary>
        public static string TankGaiZaoPropElementResourcePath
        {
            get
            {
                // Prefabs/UIs/TankGaiZao/TankGaiZaoPropElement, with no View suffix and no
                // extension.
                return CombinePath(PrefabsUIsResourcePath, "TankGaiZao/TankGaiZaoPropElement");
            }
        }

        /// <summary>
        /// UI加利宁血战，详情界面资源路径
        /// </summary>
        public static string JiaLiNingBattleListInfoElementResourcePath
        {
            get
            {
                // The JiaLiNingBattle list and ranking views from here through JiangLi sit
                // directly in the JiaLiNingBattle folder, not in its New sub-folder.
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleListInfoElementView");
            }
        }

        /// <summary>
        /// UI加利宁血战，个人排名界面资源路径
        /// </summary>
        public static string JiaLiNingBattleGeRenPaiHangElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleGeRenPaiHangElementView");
            }
        }

        /// <summary>
        /// UI加利宁血战，实力界面资源路径
        /// </summary>
        public static string JiaLiNingBattleShiLiPaiHangElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleShiLiPaiHangElementView");
            }
        }

        /// <summary>
        /// UI加利宁血战，奖励界面资源路径
        /// </summary>
        public static string JiaLiNingBattleJiangLiPaiHangElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleJiangLiPaiHangElementView");
            }
        }

        /// <summary>
        /// UI军团，,添加军团界面资源路径
        /// </summary>
        public static string JunTuanAddElementViewResourcePath
        {
            get
            {
                // The JunTuan views from here through the icon toggle share Prefabs/UIs/JunTuan.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanAddElementView");
            }
        }

        /// <summary>
        /// UI军团，,排名界面资源路径
        /// </summary>
        public static string JunTuanRankItemElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanRankItemElementView");
            }
        }

        /// <summary>
        /// UI军团，,周排行奖励界面资源路径
        /// </summary>
        public static string JunTuanRankAwardItemElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanRankAwardItemElementView");
            }
        }

        /// <summary>
        /// UI军团，,动态界面资源路径
        /// </summary>
        public static string JunTuanDynamicInfoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanDynamicInfoElementView");
            }
        }

        /// <summary>
        /// UI军团，,军团单选界面资源路径
        /// </summary>
        public static string JunTuanIconToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanIconToggleElementView");
            }
        }

        /// <summary>
        /// UI军团，，成员列表界面资源路径
        /// </summary>
        public static string JunTuanMemberItemElementViewPath
        {
            get
            {
                // The property name ends in Path instead of ResourcePath, but it returns the same
                // kind of resource path.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanMemberItemElementView");
            }
        }

        /// <summary>
        /// UI军团，，申请列表界面资源路径
        /// </summary>
        public static string JunTuanApplyItemElementViewPath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanApplyItemElementView");
            }
        }

        /// <summary>
        /// UI军团，，军团任务元素界面资源路径
        /// </summary>
        public static string JunTuanFuBenMissionContentElementViewResourcePath
        {
            get
            {
                // In the JunTuan/FuBen sub-folder, shared with the reset view and the supply award
                // views.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/FuBen/JunTuanFuBenMissionElementView");
            }
        }

        /// <summary>
        /// UI军团，，重置元素界面资源路径
        /// </summary>
        public static string JunTuanFuBenResetElementViewViewPath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/FuBen/JunTuanFuBenResetElementView");
            }
        }

        /// <summary>
        /// UI军团，,资源图组界面资源路径
        /// </summary>
        public static string TuZhuangContentElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/TuZhuang/TuZhuangToggleElementView.
                return CombinePath(PrefabsUIsResourcePath, "TuZhuang/TuZhuangToggleElementView");
            }
        }

        /// <summary>
        /// UI军团，,资源图组界面资源路径
        /// </summary>
        public static string TuZhuangTypeContentElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TuZhuang/TuZhuangTypeToggleElementView");
            }
        }

        /// <summary>
        /// UI军徽，资源图组界面资源路径
        /// </summary>
        public static string TuZhuangTypeElementViewResourcePath
        {
            get
            {
                // The property named TypeElementView returns TuZhuangElementView, while
                // TypeContent above returns the type toggle; names and files are crossed here.
                return CombinePath(PrefabsUIsResourcePath, "TuZhuang/TuZhuangElementView");
            }
        }

        /// <summary>
        /// 游戏公告，，软态单选界面资源路径
        /// </summary>
        public static string GameNoticeToggleElementViewResourcePath
        {
            get
            {
                // Under the Login folder: Prefabs/UIs/Login/GameNoticeToggleElementView.
                return CombinePath(PrefabsUIsResourcePath, "Login/GameNoticeToggleElementView");
            }
        }

        /// <summary>
        /// UI战功，，页签界面资源路径
        /// </summary>
        public static string ZhanGongToggleElementViewResourcePath
        {
            get
            {
                // The ZhanGong views keep .prefab:
                // Prefabs/UIs/ZhanGong/ZhanGongToggleElementView.prefab.
                return CombinePath(PrefabsUIsResourcePath, "ZhanGong/ZhanGongToggleElementView.prefab");
            }
        }

        /// <summary>
        /// UI战功,，属性描述界面资源路径
        /// </summary>
        public static string ZhanGongPropDescElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhanGong/ZhanGongPropDescElementView.prefab");
            }
        }

        /// <summary>
        /// UI战功,, 总的属性界面资源路径
        /// </summary>
        public static string ZhanGongTotalPropElemenResourcePath
        {
            get
            {
                // The file name ZhanGongTotalPropElemen.prefab is returned as written.
                return CombinePath(PrefabsUIsResourcePath, "ZhanGong/ZhanGongTotalPropElemen.prefab");
            }
        }

        /// <summary>
        /// UI军团，，军团列表界面资源路径
        /// </summary>
        public static string JunTuanItemElementViewResourcePath
        {
            get
            {
                // In the ZhenYing folder rather than JunTuan:
                // Prefabs/UIs/ZhenYing/JunTuanItemElementView.prefab.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/JunTuanItemElementView.prefab");
            }
        }

        /// <summary>
        /// UI阵营战军团列表界面资源路径
        /// </summary>
        public static string JunTuanJingSaiItemElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/JunTuan/JingSai/JunTuanJingSaiElementView.prefab.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JingSai/JunTuanJingSaiElementView.prefab");
            }
        }

        /// <summary>
        /// UI，发起的军徽界面资源路径
        /// </summary>
        public static string JunTuanCandidateItemElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/JunTuanCandidateElementView.prefab");
            }
        }

        /// <summary>
        /// UI阵营，，世界地图 大地图界面资源路径
        /// </summary>
        public static string WorldMapBigMapElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/ZhenYing/WorldMap/ElementView/MapElementView. The world map list
                // views further down use the same ElementView folder.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/MapElementView");
            }
        }

        /// <summary>
        /// UI阵营，,军团战报名战元素界面资源路径
        /// </summary>
        public static string ZhenYingWarItemElementViewResourcePath
        {
            get
            {
                // The file ZhenYingWarBaoMingItemElementView.prefab carries BaoMing, which the
                // property name lacks.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/ZhenYingWar/ZhenYingWarBaoMingItemElementView.prefab");
            }
        }

        /// <summary>
        /// UI军团，,军团战出战次数元素界面资源路径
        /// </summary>
        public static string JunTuanWarChangCiElementViewResourcePath
        {
            get
            {
                // Four folders deep:
                // Prefabs/UIs/ZhenYing/JunTuanWar/ZhenYingJunTuanInfoView/JunTuanWarChangCiElementView.prefab.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/JunTuanWar/ZhenYingJunTuanInfoView/JunTuanWarChangCiElementView.prefab");
            }
        }

        /// <summary>
        /// UI阵营，，军团战情报元素界面资源路径
        /// </summary>
        public static string ZhenYingWarXingQingItemElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/ZhenYingWar/ZhenYingWarXingQingItemElementView.prefab");
            }
        }

        /// <summary>
        /// UI群英争霸， 争霸系统元素界面资源路径  群英争霸 争霸元素
        /// </summary>
        public static string QunYingZhengBaLevelItemResourcePath
        {
            get
            {
                // The QunYingZhengBa views share QunYingZhengBa/QunYingZhengBaElementView and keep
                // .prefab.
                return CombinePath(PrefabsUIsResourcePath, "QunYingZhengBa/QunYingZhengBaElementView/QunYingZhengBaLevelItem.prefab");
            }
        }

        /// <summary>
        /// UI群英争霸，,阵营元素界面资源路径
        /// </summary>
        public static string QunYingHomeElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QunYingZhengBa/QunYingZhengBaElementView/QunYingHomeElementView.prefab");
            }
        }

        /// <summary>
        /// UI群英争霸好友列表元素界面资源路径
        /// </summary>
        public static string QunYingHaoYouElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QunYingZhengBa/QunYingZhengBaElementView/QunYingHaoYouElementView.prefab");
            }
        }

        /// <summary>
        /// UI群英争霸 停战请求元素界面资源路径
        /// </summary>
        public static string QunYingBeiYaoQingElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QunYingZhengBa/QunYingZhengBaElementView/QunYingBeiYaoQingElementView.prefab");
            }
        }

        /// <summary>
        /// UI军团，,玩家元素界面资源路径
        /// </summary>
        public static string ZhenYingWarPlayerElementViewViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/ZhenYingWar/ZhenYingWarPlayerElementView.prefab");
            }
        }

        /// <summary>
        /// UI军团，军团战报名情报元素界面资源路径
        /// </summary>
        public static string JunTuanWarBaoMingInfoElementViewResourcePath
        {
            get
            {
                // Same deep JunTuanWar/ZhenYingJunTuanInfoView folder as the ChangCi view above.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/JunTuanWar/ZhenYingJunTuanInfoView/JunTuanWarBaoMingInfoElementView.prefab");
            }
        }

        /// <summary>
        /// UI剿匪，，剿匪头元素界面资源路径
        /// </summary>
        public static string JiaoFeiHeadElementResourcePath
        {
            get
            {
                // Prefabs/UIs/Combat/JiaoFei/JiaoFeiHeadElementView.prefab, under Combat and not
                // under the top-level JiaoFei folder.
                return CombinePath(PrefabsUIsResourcePath, "Combat/JiaoFei/JiaoFeiHeadElementView.prefab");
            }
        }

        /// <summary>
        /// UI奖励中心，元素界面资源路径
        /// </summary>
        public static string RewardCentersElementResourcePath
        {
            get
            {
                // Prefabs/UIs/RewardCenters/RewardCentersElementView.prefab.
                return CombinePath(PrefabsUIsResourcePath, "RewardCenters/RewardCentersElementView.prefab");
            }
        }

        /// <summary>
        /// UI荣誉，，军勋和精炼界面资源路径
        /// </summary>
        public static string XunZhangJingLianCurrentAndPrePropElementView
        {
            get
            {
                // Another getter without the ResourcePath suffix that still returns a resource
                // path, under the XunZhang folder.
                return CombinePath(PrefabsUIsResourcePath, "XunZhang/XunZhangJingLianCurrentAndPrePropElementView");
            }
        }

        /// <summary>
        /// UI庄家进攻，，宝箱元素界面资源路径
        /// </summary>
        public static string ZhuangJiaMonsterBoxElementViewResourcePath
        {
            get
            {
                // The ZhuangJiaMonster views share one folder; the BossMaginot group below mirrors
                // their file names in its own folder.
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterBoxElementView");
            }
        }

        /// <summary>
        /// UI黑野猪马其诺BOSS，，宝箱元素界面资源路径
        /// </summary>
        public static string BossMaginotBoxElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/BossMaginot/BossMaginotBoxElementView.
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotBoxElementView");
            }
        }

        /// <summary>
        /// UI找回界面资源路径
        /// </summary>
        public static string ZhaoHuiElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/ZhaoHui/ZhaoHuiElementView.
                return CombinePath(PrefabsUIsResourcePath, "ZhaoHui/ZhaoHuiElementView");
            }
        }

        /// <summary>
        /// UI庄家进攻，， 伤亡排行榜界面资源路径
        /// </summary>
        public static string ZhuangJiaMonsterTotalDamageOrShouQiRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterTotalDamageOrShouQiRankElementView");
            }
        }

        /// <summary>
        /// UI庄家进攻 ，，其他玩家抢红包界面资源路径
        /// </summary>
        public static string ZhuangJiaMonsterOtherPlayerRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterOtherPlayerRedPacketElementView");
            }
        }

        /// <summary>
        /// UI庄家进攻，，抢红包界面资源路径
        /// </summary>
        public static string ZhuangJiaMonsterSelfRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterSelfRedPacketElementView");
            }
        }

        /// <summary>
        /// UI庄家进攻，可抢红包界面资源路径
        /// </summary>
        public static string ZhuangJiaMonsterCanGainRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterCanGainRedPacketElementView");
            }
        }

        /// <summary>
        /// UI庄家进攻，，抢红包记录界面资源路径
        /// </summary>
        public static string ZhuangJiaMonsterRobRedPacketJiLuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterRobRedPacketJiLuElementView");
            }
        }

        /// <summary>
        /// UI庄家进攻，， 伤亡排行榜总伤害奖励预览界面资源路径
        /// </summary>
        public static string ZhuangJiaMonsterRankingListTotalDamageAwardPreElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterRankingListTotalDamageAwardPreElementView");
            }
        }

        /// <summary>
        /// UI庄家进攻，，伤亡排行榜单次伤害奖励预览界面资源路径
        /// </summary>
        public static string ZhuangJiaMonsterRankingListSingleDamageAwardPreElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterRankingListSingleDamageAwardPreElementView");
            }
        }

        /// <summary>
        /// UI庄家进攻，，伤亡排行榜伤害排名界面资源路径
        /// </summary>
        public static string ZhuangJiaMonsterDamageRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterDamageRankElementView");
            }
        }

        /// <summary>
        /// UI庄家进攻，伤亡和抢红包排行榜伤害排名界面资源路径
        /// </summary>
        public static string ZhuangJiaMonsterRankingListDamageRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterRankingListDamageRankElementView");
            }
        }

        /// <summary>
        /// UI黑野猪boss，， 伤亡排行榜界面资源路径
        /// </summary>
        public static string BossMaginotTotalDamageOrShouQiRankElementViewResourcePath
        {
            get
            {
                // The BossMaginot entries from here on repeat the ZhuangJiaMonster pattern, with
                // BossMaginot as both folder and file prefix.
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotTotalDamageOrShouQiRankElementView");
            }
        }

        /// <summary>
        /// 黑野猪马其诺，， 其他玩家抢红包界面资源路径
        /// </summary>
        public static string BossMaginotOtherPlayerRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotOtherPlayerRedPacketElementView");
            }
        }

        /// <summary>
        /// 马其诺BOSS，，抢红包界面资源路径
        /// </summary>
        public static string BossMaginotSelfRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotSelfRedPacketElementView");
            }
        }

        /// <summary>
        /// 马其诺BOSS，可抢红包界面资源路径
        /// </summary>
        public static string BossMaginotCanGainRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotCanGainRedPacketElementView");
            }
        }

        /// <summary>
        /// 黑野猪马其诺，， 抢红包记录界面资源路径
        /// </summary>
        public static string BossMaginotRobRedPacketJiLuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotRobRedPacketJiLuElementView");
            }
        }

        /// <summary>
        /// UI黑野猪马其诺，，排行榜总伤害奖励预览界面资源路径
        /// </summary>
        public static string BossMaginotRankingListTotalDamageAwardPreElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotRankingListTotalDamageAwardPreElementView");
            }
        }

        /// <summary>
        /// 黑野猪马其诺，， 排行榜单次伤害奖励预览界面资源路径
        /// </summary>
        public static string BossMaginotRankingListSingleDamageAwardPreElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotRankingListSingleDamageAwardPreElementView");
            }
        }

        /// <summary>
        /// 黑野猪马其诺，，排行榜伤害排名界面资源路径
        /// </summary>
        public static string BossMaginotDamageRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotDamageRankElementView");
            }
        }

        /// <summary>
        /// UI伤亡和抢红包排行榜伤害排名界面资源路径
        /// </summary>
        public static string BossMaginotRankingListDamageRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotRankingListDamageRankElementView");
            }
        }

        /// <summary>
        /// UI剿匪追击底板界面资源路径
        /// </summary>
        public static string ZhuiJiBackgroundUIViewResourcePath
        {
            get
            {
                // Prefabs/UIs/JiaoFei/ZhuiJiBackgroundUIView. The next property differs only by
                // the trailing 2.
                return CombinePath(PrefabsUIsResourcePath, "JiaoFei/ZhuiJiBackgroundUIView");
            }
        }

        /// <summary>
        /// UI剿匪追击底板界面资源路径
        /// </summary>
        public static string ZhuiJiBackgroundUIViewResource2Path
        {
            get
            {
                // The 2 in the property name sits before Path, while the file name ends with it.
                return CombinePath(PrefabsUIsResourcePath, "JiaoFei/ZhuiJiBackgroundUIView2");
            }
        }

        /// <summary>
        /// UI排行榜试战研习界面资源路径
        /// </summary>
        public static string RankingListShiZhanYanXiElementViewSingleResourcePath
        {
            get
            {
                // The RankingList views share one folder and all end in ElementViewSingle.
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListShiZhanYanXiElementViewSingle");
            }
        }

        /// <summary>
        /// UI排行榜等级界面资源路径
        /// </summary>
        public static string RankingListLevelElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListLevelElementViewSingle");
            }
        }

        /// <summary>
        /// UI排行榜战力界面资源路径
        /// </summary>
        public static string RankingListZhanLiElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListZhanLiElementViewSingle");
            }
        }

        /// <summary>
        /// UI排行榜竞技场界面资源路径
        /// </summary>
        public static string RankingListJingJiChangElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListJingJiChangElementViewSingle");
            }
        }

        /// <summary>
        /// UI排行榜副本界面资源路径
        /// </summary>
        public static string RankingListFuBenElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListFuBenElementViewSingle");
            }
        }

        /// <summary>
        /// UI排行榜军团界面资源路径
        /// </summary>
        public static string RankingListJunTuanElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListJunTuanElementViewSingle");
            }
        }

        /// <summary>
        /// UI排行榜坦克试炼界面资源路径
        /// </summary>
        public static string RankingListTankShiLianElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListTankShiLianElementViewSingle");
            }
        }

        /// <summary>
        /// UI邮件，,主邮件界面资源路径
        /// </summary>
        public static string MailMainElementResourcePath
        {
            get
            {
                // Keeps .prefab: Prefabs/UIs/Mail/MailMainElementView.prefab.
                return CombinePath(PrefabsUIsResourcePath, "Mail/MailMainElementView.prefab");
            }
        }

        /// <summary>
        /// UI聊天，私聊元素界面资源路径
        /// </summary>
        public static string ChatPrivateElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Chat/ChatPrivateElementView.
                return CombinePath(PrefabsUIsResourcePath, "Chat/ChatPrivateElementView");
            }
        }

        /// <summary>
        /// UI商店，，详情界面资源路径
        /// </summary>
        public static string ShopDetailsElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Shop/ShopDetailsElementView.
                return CombinePath(PrefabsUIsResourcePath, "Shop/ShopDetailsElementView");
            }
        }

        /// <summary>
        /// UI战场顾问商店，，详情界面资源路径
        /// </summary>
        public static string BattleFieldAdviserShopDetailsElementViewResourcePath
        {
            get
            {
                // Despite the details part of the property name, the returned file is the
                // BattlefieldAdviser shop toggle view; the folder spelling uses a lower-case f.
                return CombinePath(PrefabsUIsResourcePath, "BattlefieldAdviser/BattlefieldAdviserShopToggleElementView");
            }
        }

        /// <summary>
        /// UI商店，，主商店界面资源路径
        /// </summary>
        public static string ShopMainElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Shop/ShopMainElementView");
            }
        }

        /// <summary>
        /// UI试战研习，,扫荡界面资源路径
        /// </summary>
        public static string ShiZhanYanXiSaoDangElementVeiwResourcePath
        {
            get
            {
                // The ShiZhanYanXi views share one folder; this file name is returned as spelled.
                return CombinePath(PrefabsUIsResourcePath, "ShiZhanYanXi/ShiZhanYanXiSaoDangElementVeiw");
            }
        }

        /// <summary>
        /// UI试战研习，,扫荡物品界面资源路径
        /// </summary>
        public static string ShiZhanYanXiDropElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ShiZhanYanXi/ShiZhanYanXiDropElementView");
            }
        }

        /// <summary>
        /// UI试战研习，,副本关卡背景界面资源路径
        /// </summary>
        public static string ShiZhanYanXiStageBGResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ShiZhanYanXi/ShiZhanYanXiStageBG");
            }
        }

        /// <summary>
        /// UI任务成就，，成就界面资源路径
        /// </summary>
        public static string RenWuChengJiuChengJiuElementViewSingleResourcePath
        {
            get
            {
                // Prefabs/UIs/RenWuChengJiu/RenWuChengJiuChengJiuElementView. The file name drops
                // the Single part of the property name.
                return CombinePath(PrefabsUIsResourcePath, "RenWuChengJiu/RenWuChengJiuChengJiuElementView");
            }
        }

        /// <summary>
        /// UI任务成就，，每日任务项目
        /// </summary>
        public static string RenWuChengJiuRenWuElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RenWuChengJiu/RenWuChengJiuRenWuElementView");
            }
        }

        /// <summary>
        /// UI阵营矿战，军团赠予项目
        /// </summary>
        public static string JunTuanZengYiElementViewResourcePath
        {
            get
            {
                // The Kuang views share ZhenYing/Kuang, for example
                // Prefabs/UIs/ZhenYing/Kuang/JunTuanZengYiElementView.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/Kuang/JunTuanZengYiElementView");
            }
        }

        /// <summary>
        /// UI阵营矿战，矿数界面资源路径
        /// </summary>
        public static string KuangShuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/Kuang/KuangShuElementView");
            }
        }

        /// <summary>
        /// UI阵营矿战，机甲界面资源路径
        /// </summary>
        public static string EnemyElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/Kuang/EnemyElementView");
            }
        }

        /// <summary>
        /// UI阵营矿战，,全服战报元素界面资源路径
        /// </summary>
        public static string QuanFuZhanBaoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/Kuang/QuanFuZhanBaoElementView");
            }
        }

        /// <summary>
        /// UI七日活动主界面资源路径
        /// </summary>
        public static string SevenDaysMainTaskElementViewResourcePath
        {
            get
            {
                // The SevenDays views share one folder directly under the UI base.
                return CombinePath(PrefabsUIsResourcePath, "SevenDays/SevenDaysMainTaskElementView");
            }
        }

        /// <summary>
        /// UI七日活动背包界面资源路径
        /// </summary>
        public static string SevenDaysRewardPreviewElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "SevenDays/SevenDaysRewardPreviewElementView");
            }
        }

        /// <summary>
        /// UI七日活动购买界面资源路径
        /// </summary>
        public static string SevenDaysMainBuyElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "SevenDays/SevenDaysMainBuyElementView");
            }
        }

        /// <summary>
        /// UI排名奖励预览元素界面资源路径
        /// </summary>
        public static string RankRewardPreviewElementViewResourcePath
        {
            get
            {
                // Under Matter, even though the file is a rank reward preview.
                return CombinePath(PrefabsUIsResourcePath, "Matter/RankRewardPreviewElementView");
            }
        }

        /// <summary>
        /// UI物品，物品获取途径界面资源路径
        /// </summary>
        public static string MatterGainInfoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterGainInfoElementView");
            }
        }

        /// <summary>
        /// UI军团成员资源路径
        /// </summary>
        public static string JunTuanRankChengYuanElementViewResourcePath
        {
            get
            {
                // The JunTuan/Rank sub-folder holds this and the next three views.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/Rank/JunTuanRankChengYuanElementView");
            }
        }

        /// <summary>
        /// UI全服隶属资源路径
        /// </summary>
        public static string JunTuanRankQuanFuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/Rank/JunTuanRankQuanFuElementView");
            }
        }

        /// <summary>
        /// UI战报资源路径
        /// </summary>
        public static string JunTuanRankShangHaiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/Rank/JunTuanRankShangHaiElementView");
            }
        }
        /// <summary>
        /// UI军团奖励资源路径
        /// </summary>
        public static string JunTuanRankJiangLiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/Rank/JunTuanRankJiangLiElementView");
            }
        }

        /// <summary>
        /// UI军团，军团补给奖励界面资源路径
        /// </summary>
        public static string JunTuanSupplyAwardElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/JunTuan/FuBen/JunTuanSupplyAwardElementView.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/FuBen/JunTuanSupplyAwardElementView");
            }
        }

        /// <summary>
        /// UI军团，军团补给奖励预览界面资源路径
        /// </summary>
        public static string JunTuanSupplyAwardPreviewElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/FuBen/JunTuanSupplyAwardPreviewElementView");
            }
        }

        /// <summary>
        /// UI物品，获得物品信息界面小资源路径
        /// </summary>
        public static string MatterGainInfoSmallElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterGainInfoSmallElementView");
            }
        }

        /// <summary>
        /// UI界面资源路径
        /// </summary>
        public static string WorldMapBuildingElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/ZhenYing/WorldMap/ElementView/WorldMapBuildingElementView.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/WorldMapBuildingElementView");
            }
        }

        /// <summary>
        /// UI地图资源路径
        /// </summary>
        public static string SmallWorldMapElementViewResourcePath
        {
            get
            {
                // Directly in WorldMap, not in its ElementView sub-folder:
                // Prefabs/UIs/ZhenYing/WorldMap/SmallWorldMap.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/SmallWorldMap");
            }
        }

        /// <summary>
        /// UI系统公告资源路径
        /// </summary>
        public static string TopNoticeResourcePath
        {
            get
            {
                // Prefabs/UIs/Chat/TopNotice.
                return CombinePath(PrefabsUIsResourcePath, "Chat/TopNotice");
            }
        }

        /// <summary>
        /// 登录-服务器选择元素资源路径
        /// </summary>
        public static string LoginChooseServerElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Login/LoginChooseServerElementView.
                return CombinePath(PrefabsUIsResourcePath, "Login/LoginChooseServerElementView");
            }
        }
               
        /// <summary>
        /// 登录-服务器选择项外观元素资源路径
        /// </summary>
        public static string LoginChooseToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Login/LoginChooseToggleElementView");
            }
        }

        /// <summary>
        /// UI玩家等级界面选择头像界面资源路径
        /// </summary>
        public static string HumanChangeTouXiangElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Human/HumanChangeTouXiangElementView; the frame view below sits in
                // the same folder.
                return CombinePath(PrefabsUIsResourcePath, "Human/HumanChangeTouXiangElementView");
            }
        }

        /// <summary>
        /// UI玩家等级界面选择头像框界面资源路径
        /// </summary>
        public static string HumanChangeTouXiangKuangElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Human/HumanChangeTouXiangKuangElementView");
            }
        }

        /// <summary>
        /// UI列表资源路径
        /// </summary>
        public static string JuDianListElementViewResourcePath
        {
            get
            {
                // The world map list views from here through LueDuoKuang share
                // ZhenYing/WorldMap/ElementView.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/JuDianListElementView");
            }
        }

        /// <summary>
        /// UI列表资源路径
        /// </summary>
        public static string YaoSaiListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/YaoSaiListElementView");
            }
        }

        /// <summary>
        /// UI列表资源路径
        /// </summary>
        public static string YouTianListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/YouTianListElementView");
            }
        }

        /// <summary>
        /// UI列表资源路径
        /// </summary>
        public static string ZhanLingKuangListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/ZhanLingKuangListElementView");
            }
        }

        /// <summary>
        /// UI列表资源路径
        /// </summary>
        public static string JunTuanKuangListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/JunTuanKuangListElementView");
            }
        }

        /// <summary>
        /// UI列表资源路径
        /// </summary>
        public static string LueDuoKuangListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/LueDuoKuangListElementView");
            }
        }

        /// <summary>
        /// UI活动，，连续充值主界面资源路径
        /// </summary>
        public static string ActivityLianXuChongZhiElementViewResourcePath
        {
            get
            {
                // The LianXuChongZhi sub-folder of Activity holds this and the reward preview view
                // below.
                return CombinePath(PrefabsUIsResourcePath, "Activity/LianXuChongZhi/ActivityLianXuChongZhiElementView");
            }
        }

        /// <summary>
        /// UI活动，,普通充值奖励预览资源路径
        /// </summary>
        public static string ActivityLianXuChongZhiJiangLiYuLanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/LianXuChongZhi/ActivityLianXuChongZhiJiangLiYuLanElementView");
            }
        }

        /// <summary>
        /// UI活动，,云游商人界面资源路径
        /// </summary>
        public static string ActivityYunYouShangRenElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityYunYouShangRenElementView");
            }
        }

        /// <summary>
        /// UI活动，,限时优惠界面资源路径
        /// </summary>
        public static string ActivityLimitTimeZheKouViewResourcePath
        {
            get
            {
                // The file is LimitTimeZheKouElementView, while the property name inserts Activity
                // and omits Element.
                return CombinePath(PrefabsUIsResourcePath, "Activity/LimitTimeZheKouElementView");
            }
        }

        /// <summary>
        /// UI活动，,界面奖励预览资源路径
        /// </summary>
        public static string ActivityYunYouShangRenRewardElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityYunYouShangRenRewardElementView");
            }
        }

        /// <summary>
        /// UI反击战任务资源路径
        /// </summary>
        public static string FanJiZhanMissionElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/FanJiZhan/FanJiZhanMissionElementView.
                return CombinePath(PrefabsUIsResourcePath, "FanJiZhan/FanJiZhanMissionElementView");
            }
        }

        /// <summary>
        /// UI战帝排名元素界面资源路径
        /// </summary>
        public static string ZhanDiRankingElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Activity/ZhanDiRankingElementView.
                return CombinePath(PrefabsUIsResourcePath, "Activity/ZhanDiRankingElementView");
            }
        }

        /// <summary>
        /// UI王者争霸，,王者争霸奖励预览界面资源路径
        /// </summary>
        public static string WangZheZhengBaAwardPreviewElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/WangZheZhengBa/WangZheZhengBaAwardPreviewElementView.
                return CombinePath(PrefabsUIsResourcePath, "WangZheZhengBa/WangZheZhengBaAwardPreviewElementView");
            }
        }

        /// <summary>
        /// ui节日扑克成语大作战红包资源路径
        /// </summary>
        public static string IdiomRedEnvelopeElementViewResourcePath
        {
            get
            {
                // Under Ball, not an idiom folder: Prefabs/UIs/Ball/RedEnvelope1.
                return CombinePath(PrefabsUIsResourcePath, "Ball/RedEnvelope1");
            }
        }


        /// <summary>
        /// UI节日世界杯活动资源路径
        /// </summary>
        public static string IdiomBallGeXingHuaElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Ball/BallGeXingHuaElementView, in the same Ball folder as the red
                // envelope.
                return CombinePath(PrefabsUIsResourcePath, "Ball/BallGeXingHuaElementView");
            }
        }

        #endregion

        #region 路径工具

        /// <summary>
        /// 通过资源路径获取文件全路径（带后缀名）
        /// </summary>
        public static string GetFullPathFromAssetPathWithExtension(string assetPath)
        {
            // Two steps. First the Assets/Resources prefix is stripped with the extension kept,
            // then AssetsPath/Resources is prepended.
            // Assets/Resources/Prefabs/UIs/LoadingView.prefab becomes
            // AssetsPath/Resources/Prefabs/UIs/LoadingView.prefab. An asset path outside
            // Assets/Resources makes the inner call return an empty string, and the result is then
            // the bare folder AssetsPath/Resources/.
            return GetFullPathFromResourcePath(GetResourcePathFromAssetPathWithExtension(assetPath));
        }


        /// <summary>
        /// 通过资源路径获取文件全路径（不带后缀名）
        /// </summary>
        public static string GetFullPathFromAssetPath(string assetPath)
        {
            // Same chain without the extension, so the example above yields
            // AssetsPath/Resources/Prefabs/UIs/LoadingView.
            return GetFullPathFromResourcePath(GetResourcePathFromAssetPath(assetPath));
        }

        /// <summary>
        /// 通过资源中的路径获取文件全路径（不带后缀名）
        /// </summary>
        public static string GetFullPathFromResourcePath(string resourcePath)
        {
            // Resources is the middle segment, so CombinePath gives it a trailing slash, trims one
            // leading slash from the resource path and appends it. Prefabs/UIs/LoadingView becomes
            // AssetsPath/Resources/Prefabs/UIs/LoadingView.
            return CombinePath(AssetsPath, ResourcesName, resourcePath);
        }

        /// <summary>
        /// 通过文件全路径获取资源路径
        /// </summary>
        public static string GetResourcePathFromFullPath(string fileFullPath)
        {
            // Opposite direction to GetFullPathFromResourcePath, but any extension is kept:
            // AssetsPath/Resources/Prefabs/UIs/LoadingView.prefab gives
            // Prefabs/UIs/LoadingView.prefab. MakeRelativePath resolves both sides to absolute
            // form and returns an empty string for empty input.
            return MakeRelativePath(CombinePath(AssetsPath, ResourcesName), fileFullPath);
        }

        /// <summary>
        /// 通过文件全路径获取资源路径
        /// </summary>
        public static string GetAssetPathFromFullPath(string fileFullPath)
        {
            // The path relative to AssetsPath gets the Assets folder name put back in front, so
            // AssetsPath/Prefabs/x.png becomes Assets/Prefabs/x.png.
            return CombinePath(AssetsName, MakeRelativePath(AssetsPath, fileFullPath));
        }

        /// <summary>
        /// 通过文件全路径获取补丁包打包的 key
        /// </summary>
        public static string GetPatchBundleKeyFromAssetPath(string assetPath)
        {
            // Both slash kinds become underscores, then the result is trimmed and lowercased.
            // Assets/UI/Main.prefab becomes assets_ui_main.prefab. A null argument throws on the
            // first Replace.
            return assetPath.Replace("/", "_").Replace("\\", "_").Trim().ToLower();
        }


        /// <summary>
        /// 通过补丁包打包的 key 获取资源路径
        /// </summary>
        public static string GetAssetPathFromPatchBundleKey(string patchBundleKey)
        {
            // Undoes only the slash step: every underscore becomes a slash, including one that was
            // in the original name, and the lowercasing is not reversed. assets_ui_main.prefab
            // gives assets/ui/main.prefab.
            return patchBundleKey.Replace("_", "/");
        }

        /// <summary>
        /// 通过Assets路径获取存档路径
        /// </summary>
        public static string GetArchivePathFromAssetPath(string assetPath)
        {
            // The lowercasing covers the whole combined string, DownloadArchivePath included. With
            // archive folder P/archive/<version>, the asset path Assets/UI/a.png becomes that full
            // string in lower case, ending in assets/ui/a.png.
            return CombinePath(DownloadArchivePath, assetPath).ToLower();
        }

        /// <summary>
        /// 通过文件全路径获取资源中的路径
        /// </summary>
        public static string GetResourcePathFromAssetPath(string assetPath)
        {
            // StartsWith with a string argument compares culture-sensitively. The prefix test also
            // passes for a sibling such as Assets/ResourcesX, whose remainder X/... would then be
            // returned.
            if (assetPath.StartsWith(ResourcesAssetPath))
            {
                // The extension is removed before the prefix is cut.
                // Assets/Resources/Prefabs/UIs/LoadingView.prefab becomes
                // Assets/Resources/Prefabs/UIs/LoadingView, then /Prefabs/UIs/LoadingView after
                // the 16-character prefix, then Prefabs/UIs/LoadingView after trimming the slash.
                return Path.ChangeExtension(assetPath, null).Substring(ResourcesAssetPath.Length).TrimStart('/');
            }
            // An empty string, not null, is the "not under Resources" signal.
            // GetFullPathFromAssetPath passes it on as an empty last segment.
            return string.Empty;
        }

        /// <summary>
        /// 通过文件全路径获取资源中的路径(带后缀名的资源)
        /// </summary>
        public static string GetResourcePathFromAssetPathWithExtension(string assetPath)
        {
            if (assetPath.StartsWith(ResourcesAssetPath))
            {
                // The same cut without touching the extension: Assets/Resources/Audios/a.wav gives
                // Audios/a.wav.
                return assetPath.Substring(ResourcesAssetPath.Length).TrimStart('/');
            }
            return string.Empty;
        }

        /// <summary>
        /// 通过资源中的路径获取文件资源Assets路径
        /// </summary>
        public static string GetAssetPathFromResourcePath(string resourcePath)
        {
            // Prepends the Assets/Resources prefix, so Prefabs/UIs/LoadingView becomes
            // Assets/Resources/Prefabs/UIs/LoadingView. It adds no extension, so the result only
            // matches a real asset file when the input already had one.
            return CombinePath(ResourcesAssetPath, resourcePath);
        }

        /// <summary>
        /// 通过资源路径获取预设资源路径
        /// </summary>
        public static string GetPrefabPathFromResourcePath(string assetPath)
        {
            if (assetPath.StartsWith(PrefabsResourcePath))
            {
                return Path.ChangeExtension(assetPath, null).Substring(PrefabsResourcePath.Length).TrimStart('/');
            }
            return string.Empty;
        }

        /// <summary>
        /// 通过预设资源路径获取资源路径
        /// </summary>
        public static string GetResourcePathFromPrefabPath(string prefabPath)
        {
            // Puts the Prefabs folder back, so UIs/LoadingView becomes Prefabs/UIs/LoadingView. No
            // extension is restored.
            return CombinePath(PrefabsResourcePath, prefabPath);
        }


        /// <summary>
        /// 通过音效资源路径获取资源路径
        /// </summary>
        public static string GetResourcePathFromAudioPath(string audioPath)
        {
            // Audios/<audioPath>. A leading slash on the argument is trimmed by CombinePath, so /x
            // and x give the same Audios/x.
            return CombinePath(AudiosResourcePath, audioPath);
        }

        /// <summary>
        /// 获取流文件路径
        /// </summary>
        public static string GetStreamingAssetsBundlePath(string filePath)
        {
            // Anything not under the streaming-assets prefix, such as a remote address or a
            // Windows path written with forward slashes, is returned unchanged.
            if (!filePath.StartsWith(StreamingAssetsWWWPath))
            {
                return filePath;
            }
            // The prefix is cut and the rest is rebuilt as Assets/StreamingAssets/<rest>, which is
            // already free of a leading slash, then mapped into the download archive and
            // lowercased. A remainder of bundles/ui.ab is looked up at the lowercased archive path
            // ending in assets/streamingassets/bundles/ui.ab.
            string targetFilePath = GetArchivePathFromAssetPath(CombinePath(AssetsName, StreamingAssetsName, filePath.Substring(StreamingAssetsWWWPath.Length)).TrimStart('/'));
            // Falls back to the original streaming-assets path when no downloaded copy exists, so
            // the archive copy wins only when it is present on disk.
            if (!File.Exists(targetFilePath))
            {
                return filePath;
            }
            return targetFilePath;
        }

        /// <summary>
        /// 通过文件下载存档路径获取文件全路径
        /// </summary>
        public static string GetFullPathFromArchivePath(string fileArchivePath)
        {
            // Puts a relative archive path back under P/archive/<version>, with no lowercasing,
            // unlike GetArchivePathFromAssetPath.
            return CombinePath(DownloadArchivePath, fileArchivePath);
        }

        /// <summary>
        /// 通过文件全路径获取文件下载存档路径
        /// </summary>
        public static string GetArchivePathFromFullPath(string fileFullPath)
        {
            // Prefix match is case- and slash-sensitive. A path lowercased by
            // GetArchivePathFromAssetPath only matches when DownloadArchivePath itself is all
            // lower case.
            if (fileFullPath.StartsWith(DownloadArchivePath))
            {
                // P/archive/<version>/assets/ui/a.png returns assets/ui/a.png. Anything outside
                // the folder returns an empty string.
                return fileFullPath.Substring(DownloadArchivePath.Length).TrimStart('/');
            }
            return string.Empty;
        }

        /// <summary>
        /// 广播下载地址确定
        /// </summary>
        public static string GuangBoDownloadUrl
        {
            get
            {
                // A fixed literal address, returned on every read. Unlike LogUploadUrl, it depends
                // on no config or table data.
                return "http://203.0.113.165/guangbo.json";
            }
        }

        /// <summary>
        /// 日志上传地址
        /// </summary>
        public static string LogUploadUrl
        {
            get
            {
                // The channel string from the client config is turned into a Channel value, with
                // Channel.Default as the second argument. Its integer value is the key for the
                // channel table row whose LogUploadURI is appended to the upload base URL.
                // CombinePath gives the base a trailing slash and strips one leading slash from
                // the URI, so the two always join with exactly one slash.
                return CombinePath(ManagerMediator.DataManager.ConfigManager.ClientConfig.UploadServerBaseURL, ManagerMediator.DataManager.GetTableData<TableTemplateChannel>((int)StringUtils.ToEnum<Channel>(ManagerMediator.DataManager.ConfigManager.ClientConfig.Channel, Channel.Default)).LogUploadURI);
            }
        }

        #endregion

        #region 文件路径工具

        /// <summary>
        /// 创建文件夹
        /// </summary>
        public static void DirectoryCreate(string dirName, bool recursive = true)
        {
            // Checking by string first avoids building a DirectoryInfo when the folder is already
            // there. The static constructor relies on this when ArchivePath already exists on
            // later launches.
            if (Directory.Exists(dirName))
            {
                return;
            }
            DirectoryCreate(new DirectoryInfo(dirName), recursive);
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        public static void DirectoryCreate(DirectoryInfo dirInfo, bool recursive = true)
        {
            // Exists is read from the DirectoryInfo passed in. Each Parent access returns a new
            // instance, so the parent checks below reflect the disk at that moment.
            if (dirInfo.Exists)
            {
                return;
            }
            // Recursing to the parent first creates the folders top down. A root folder has a null
            // Parent, which ends the recursion.
            if (recursive && dirInfo.Parent != null && !dirInfo.Parent.Exists)
            {
                DirectoryCreate(dirInfo.Parent, true);
            }
            dirInfo.Create();
        }

        /// <summary>
        /// 移动文件夹
        /// </summary>
        public static void DirectoryMove(string sourceDirName, string destDirName)
        {
            // A missing source makes the move a no-op, so the destination is neither created nor
            // touched.
            if (!Directory.Exists(sourceDirName))
            {
                return;
            }
            // A move is a copy followed by a recursive delete. If the copy throws, the delete
            // never runs and the source stays intact.
            DirectoryCopy(sourceDirName, destDirName);
            DirectoryDelete(sourceDirName, true);
        }

        /// <summary>
        /// 复制文件夹
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName)
        {
            // A missing source returns before the destination is created.
            if (!Directory.Exists(sourceDirName))
            {
                return;
            }
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }
            // Only files are listed, recursively, so empty sub-folders of the source are not
            // recreated at the destination.
            List<string> list = GetFilesInDirectory(sourceDirName, "*", true);
            foreach (string item in list)
            {
                // A file at A/sub/x.txt relative to source A gives sub/x.txt; a file directly in A
                // gives just x.txt.
                string relativePath = MakeRelativePath(sourceDirName, item);
                // With destination B, the example becomes B/sub/x.txt. Creating the missing
                // sub-folder is left to FileUtils.FileCopy.
                string destFileName = CombinePath(destDirName, relativePath);
                FileUtils.FileCopy(item, destFileName);
            }
        }

        /// <summary>
        /// 删除文件夹
        /// </summary>
        public static void DirectoryDelete(string dirName, bool recursive = true)
        {
            if (!Directory.Exists(dirName))
            {
                return;
            }
            // Sub-folders are deleted depth first, so by the time this folder's own files are
            // removed, its children are gone.
            if (recursive)
            {
                string[] directories = Directory.GetDirectories(dirName);
                foreach (string dirPath in directories)
                {
                    DirectoryDelete(dirPath, recursive);
                }
            }
            // Only this folder's direct files are listed here; files in sub-folders were handled
            // by the recursive calls.
            string[] files = Directory.GetFiles(dirName);
            foreach (string filePath in files)
            {
                FileAttributes fileAttributes = File.GetAttributes(filePath);
                // A read-only file cannot be deleted by File.Delete, so the flag is cleared first.
                // The XOR only runs when the flag is set, so it always clears it and never sets
                // it.
                if ((fileAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(filePath, fileAttributes ^ FileAttributes.ReadOnly);
                }
                File.Delete(filePath);
            }
            // Directory.Delete without the recursive flag removes only an empty folder. With
            // recursive set to false, a folder that still has sub-folders makes this call throw an
            // IOException.
            Directory.Delete(dirName);
        }

        /// <summary>
        /// 清空文件夹
        /// </summary>
        public static void DirectoryDeleteOnlyFiles(string dirName, string pattern = "*")
        {
            if (!Directory.Exists(dirName))
            {
                return;
            }
            // Only the top level is searched, with the pattern, and sub-folders and their contents
            // are left alone. The default pattern matches every file.
            string[] files = Directory.GetFiles(dirName, pattern);
            foreach (string path in files)
            {
                // Same read-only clearing as DirectoryDelete, so protected files are removed too.
                FileAttributes fileAttributes = File.GetAttributes(path);
                if ((fileAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(path, fileAttributes ^ FileAttributes.ReadOnly);
                }
                File.Delete(path);
            }
        }

        /// <summary>
        /// 获取文件夹下所有文件路径：包含子文件夹
        /// </summary>
        public static List<string> GetFilesInDirectory(string dirName, string pattern = "*", bool recursive = true)
        {
            // A missing path or a file path is logged and gives an empty list instead of an
            // exception.
            if (!IsDirectory(dirName))
            {
                LogManager.LogError("GetFilesInDirectory path is not directory : ",dirName);
                return new List<string>();
            }

            // Hands off to the DirectoryInfo overload, which repeats the directory check on the
            // full name.
            return GetFilesInDirectory(new DirectoryInfo(dirName), pattern, recursive);
        }

        /// <summary>
        /// 获取文件夹下所有文件路径：包含子文件夹
        /// </summary>
        public static List<string> GetFilesInDirectories(string[] dirNames, string pattern = "*", bool recursive = true)
        {
            // Null or empty input gives an empty list without logging.
            if (dirNames == null || dirNames.Length == 0)
            {
                return new List<string>();
            }

            DirectoryInfo[] directoryInfoArray = new DirectoryInfo[dirNames.Length];

            for (int index = 0, size = dirNames.Length; index < size; index++)
            {

                // All or nothing: one invalid entry logs an error and discards every folder in the
                // array. The DirectoryInfo-array overload below instead skips the bad entry and
                // keeps going.
                if (!IsDirectory(dirNames[index]))
                {
                    LogManager.LogError("GetFilesInDirectory path is not directory : ", dirNames[index]);
                    return new List<string>();
                }

                directoryInfoArray[index] = new DirectoryInfo(dirNames[index]);
            }

            // Every entry has passed the check by now, so the overload below never skips any of
            // them on this path.
            return GetFilesInDirectories(directoryInfoArray, pattern, recursive);
        }

        /// <summary>
        /// 获取文件夹下所有文件路径：包含子文件夹
        /// </summary>
        public static List<string> GetFilesInDirectory(DirectoryInfo directoryInfo, string pattern, bool recursive = true)
        {
            if (!IsDirectory(directoryInfo.FullName))
            {
                LogManager.LogError("GetFilesInDirectory path is not directory : ",directoryInfo.FullName);
                return new List<string>();
            }
            List<string> filePathLists = new List<string>();
            if (!directoryInfo.Exists)
            {
                // A blank pattern on a missing folder returns the empty list early; any other
                // pattern falls through to GetFiles.
                if (pattern.Trim() == string.Empty)
                {
                    return filePathLists;
                }
            }
            // A failure while listing files is logged and the partial list is kept. The walk then
            // goes on to the sub-folders.
            try
            {
                // FullName gives absolute paths in the platform's own separator form, not the
                // forward-slash form of CombinePath.
                foreach (FileInfo fileInfo in directoryInfo.GetFiles(pattern))
                {
                    filePathLists.Add(fileInfo.FullName);
                }
            }
            catch (Exception e)
            {
                LogManager.LogException(e);
            }
            if (!recursive)
            {
                return filePathLists;
            }
            // GetDirectories sits outside the try, so an error here propagates to the caller.
            // Results come in order: this folder's files first, then each sub-folder depth first.
            foreach (DirectoryInfo childDirectoryInfo in directoryInfo.GetDirectories())
            {
                filePathLists.AddRange(GetFilesInDirectory(childDirectoryInfo, pattern,true));
            }
            return filePathLists;
        }

        /// <summary>
        /// 获取多个文件夹下所有文件路径：包含子文件夹
        /// </summary>
        public static List<string> GetFilesInDirectories(DirectoryInfo[] directoryInfos, string pattern, bool recursive = true)
        {
            // One shared list collects results from every folder in array order.
            List<string> filePathLists = new List<string>();
            foreach (DirectoryInfo directoryInfo in directoryInfos)
            {
                // Unlike the string-array overload, an invalid folder is logged and skipped, and
                // the others are still scanned.
                if (!IsDirectory(directoryInfo.FullName))
                {
                    LogManager.LogError("GetFilesInDirectory path is not directory : ",directoryInfo.FullName);
                    continue;
                }
                if (!directoryInfo.Exists)
                {
                    if (pattern.Trim() == string.Empty)
                    {
                        continue;
                    }
                }
                try
                {
                    foreach (FileInfo fileInfo in directoryInfo.GetFiles(pattern))
                    {
                        filePathLists.Add(fileInfo.FullName);
                    }
                }

                    catch (Exception e)
                {
                    LogManager.LogException(e);
                }
                
                // With recursive false, only the top level of each folder is listed.
                if (!recursive)
                {
                    continue;
                }
                foreach (DirectoryInfo childDirectoryInfo in directoryInfo.GetDirectories())
                {
                    // Sub-folders go through the single-folder overload, which scans recursively.
                    filePathLists.AddRange(GetFilesInDirectory(childDirectoryInfo, pattern, true));
                }
            }
            return filePathLists;
        }

        /// <summary>
        /// 获取文件夹下所有文件路径[多样式文件名]
        /// </summary>
        public static List<string> GetMultiFilesInDirectory(string dirName, string[] patterns, bool recursive = true)
        {
            if (!IsDirectory(dirName))
            {
                LogManager.LogError("GetMultiFilesInDirectory path is not directory : ", dirName);
                return new List<string>();
            }
            return GetMultiFilesInDirectory(new DirectoryInfo(dirName), patterns, recursive);
        }

        /// <summary>
        /// 获取文件夹下所有文件路径[多样式文件名]
        /// </summary>
        public static List<string> GetMultiFilesInDirectory(DirectoryInfo directoryInfo, string[] patterns, bool recursive = true)
        {
            if (!IsDirectory(directoryInfo.FullName))
            {
                LogManager.LogError("GetMultiFilesInDirectory path is not directory : ",directoryInfo.FullName);
                return new List<string>();
            }
            // Results from each pattern are appended in pattern order, so a file matching two
            // patterns, such as a.png under both *.png and a.*, appears twice.
            List<string> filePathLists = new List<string>();
            foreach (string pattern in patterns)
            {
                filePathLists.AddRange(GetFilesInDirectory(directoryInfo, pattern, recursive));
            }
            return filePathLists;
        }

        /// <summary>
        /// 删除文件夹下的某种文件
        /// </summary>
        public static void DeleteFilesInDirectory(string dirName, string pattern, bool recursive = true)
        {
            if (!IsDirectory(dirName))
            {
                LogManager.LogError("DeleteFilesInDirectory path is not directory : ", dirName);
                return;
            }
            DeleteFilesInDirectory(new DirectoryInfo(dirName), pattern, recursive);
        }

        /// <summary>
        /// 删除文件夹下的某种文件
        /// </summary>
        public static void DeleteFilesInDirectory(DirectoryInfo directoryInfo, string pattern, bool isRecursion = true)
        {
            if (!IsDirectory(directoryInfo.FullName))
            {
                LogManager.LogError("DeleteFilesInDirectory path is not directory : ",directoryInfo.FullName);
                return;
            }
            // Nothing is deleted when the pattern is blank.
            if (!directoryInfo.Exists || pattern.Trim() == string.Empty)
            {
                return;
            }
            // The loop sits inside the try, so the first failing delete stops deletion in this
            // folder and later matches stay. Sub-folders are still processed after the error is
            // logged.
            try
            {
                foreach (FileInfo fileInfo in directoryInfo.GetFiles(pattern))
                {
                    fileInfo.Delete();
                }
            }
                catch (Exception e)
            {
                LogManager.LogException(e);
            }
            if (!isRecursion)
            {
                return;
            }
            foreach (DirectoryInfo childDirectoryInfo in directoryInfo.GetDirectories())
            {
                // Recursion passes the same pattern down, so every matching file in the tree is
                // targeted.
                DeleteFilesInDirectory(childDirectoryInfo, pattern, isRecursion);
            }
        }

        /// <summary>
        /// 判断是否是文件夹
        /// </summary>
        public static bool IsDirectory(string path)
        {
            // The && short-circuits, so File.GetAttributes, which throws for a missing path, is
            // only called after Directory.Exists returns true. Null, an empty string, a missing
            // path and a file path all give false.
            return Directory.Exists(path) && (File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory;
        }

        /// <summary>
        /// 判断是否空文件夹
        /// </summary>
        public static bool IsEmptyDirectory(string path)
        {
            // A path that is not a folder counts as empty. Otherwise every file in the tree is
            // listed and counted, so a folder holding only empty sub-folders is empty too.
            return !IsDirectory(path) || (GetFilesInDirectory(path, "*", true).Count <= 0);
        }

        /// <summary>
        /// 获取俩个路径之间的相对路径
        /// </summary>
        public static string MakeRelativePath(string fromPath, string toPath)
        {
            // Either side null or empty gives an empty string rather than an exception.
            if (string.IsNullOrEmpty(fromPath) || string.IsNullOrEmpty(toPath))
            {
                return string.Empty;
            }
            // Path.GetFullPath resolves a relative input against the current directory and
            // collapses .. segments, so both sides are compared in absolute form.
            string absoluteFromPath = Path.GetFullPath(fromPath);
            // When fromPath is a file or does not exist, its parent folder is used as the base.
            if (!IsDirectory(absoluteFromPath))
            {
                absoluteFromPath = Path.GetDirectoryName(absoluteFromPath);
            }
            string absoluteToPath = Path.GetFullPath(toPath);
            // The target is cut back to its folder in the same way, and the file name is added
            // back at the end.
            if (!IsDirectory(absoluteToPath))
            {
                absoluteToPath = Path.GetDirectoryName(absoluteToPath);
            }
            // GetDirectoryName returns null for a root such as a drive root, which ends the method
            // with an empty string.
            if (absoluteFromPath == null || absoluteToPath == null)
            {
                return string.Empty;
            }
            string result;
            if (new Uri(absoluteFromPath) == new Uri(absoluteToPath))
            {
                result = Path.GetFileName(toPath);
            }
            else
            {
                // Appending /. makes the base a folder URI. Uri drops the dot segment and keeps
                // the trailing slash, so MakeRelativeUri measures from inside A instead of from
                // A's parent. For base A and target folder A/sub, the result is then sub rather
                // than A/sub.
                absoluteFromPath = CombinePath(absoluteFromPath, ".");
                Uri formUri = new Uri(absoluteFromPath);
                Uri toUri = new Uri(absoluteToPath);
                // MakeRelativeUri escapes characters such as spaces as %20; unescaping turns them
                // back into plain path text.
                result = Uri.UnescapeDataString(formUri.MakeRelativeUri(toUri).ToString());
                // Converts to the platform separator. On Windows that gives backslashes, which the
                // CombinePath call below turns back into forward slashes for file targets.
                result = result.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                // The target was cut back to its folder earlier, so for a file the name is
                // appended again. For base A and A/sub/x.txt the relative folder sub becomes
                // sub/x.txt.
                if (!IsDirectory(toPath))
                {
                    result = CombinePath(result, Path.GetFileName(toPath));
                }
            }
            return result;
        }

        /// <summary>
        /// 合并路径
        /// </summary>
        public static string CombinePath(params string[] paths)
        {
            // A call with no arguments logs an error and returns an empty string. A null array or
            // a null element throws instead.
            if (paths.Length == 0)
            {
                LogManager.LogError("CombinePath paths is empty");
                return string.Empty;
            }
            // Backslashes become forward slashes in every segment, so mixed input like C:\a and b
            // gives C:/a/b.
            string first = paths[0].Replace(@"\", "/");
            StringBuilder combinePathBuild = new StringBuilder();
            string separator = "/";
            // The first segment always ends with a slash, so a single argument a gives a/, and
            // RootPath keeps its trailing slash.
            if (!first.EndsWith(separator))
            {
                first += separator;
            }
            combinePathBuild.Append(first);
            for (int index = 1; index < paths.Length; index++)
            {
                string path = paths[index].Replace(@"\", "/");
                // Only one leading slash is removed, so a segment starting with // still produces
                // a double slash in the result.
                if (path.StartsWith("/"))
                {
                    path = path.Substring(1);
                }
                // Middle segments get a trailing slash and the last does not. CombinePath("a",
                // "b/", "c") gives a/b/c, while an empty middle segment adds a bare slash, so
                // CombinePath("a", "", "c") gives a//c.
                if (index != paths.Length - 1)
                {
                    if (path.EndsWith("/"))
                    {
                        path = path.Substring(0, path.Length - 1) + separator;
                    }
                    else
                    {
                        path += separator;
                    }
                }
                combinePathBuild.Append(path);
            }
            return combinePathBuild.ToString();
        }

        /// <summary>
        /// 获取不带后缀名的绝对路径
        /// </summary>
        public static string GetPathWithoutExtension(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            // The last dot counts only when it comes after the last slash or backslash.
            // dir/file.txt gives dir/file, while a.b/c has its only dot inside a folder name and
            // comes back unchanged.
            int index = path.LastIndexOf('.');
            if (index < 0 || index >= path.Length || index < path.LastIndexOfAny(new[] { '/', '\\' }))
            {
                return path;
            }
            // A name that is only an extension, such as .hidden, has its dot at index 0 and no
            // separator before it, so the result is an empty string.
            return path.Substring(0, index);
        }

        /// <summary>
        /// 获取不带点的文件后缀名
        /// </summary>
        public static string GetExtensionWithoutPoint(string name)
        {
            // Path.GetExtension returns the extension with its dot or an empty string, so a/b.png
            // gives .png and this method returns png. A name without an extension gives an empty
            // string.
            string suffix = Path.GetExtension(name);
            if (string.IsNullOrEmpty(suffix))
            {
                return suffix;
            }
            if (suffix[0] != '.')
            {
                return suffix;
            }
            // Drops the leading dot that Path.GetExtension includes.
            return suffix.Substring(1);
        }

        /// <summary>
        /// 获取带点的文件后缀名
        /// </summary>
        public static string GetExtensionWithPoint(string name)
        {
            // Null or empty input is handed back unchanged.
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            // For a.png this gives .png. A name without an extension returns the empty string from
            // Path.GetExtension.
            string suffix = Path.GetExtension(name);
            if (string.IsNullOrEmpty(suffix))
            {
                return suffix;
            }
            if (!suffix.StartsWith("."))
            {
                return StringUtils.LinkText(".", suffix);
            }
            return suffix;
        }

        /// <summary>
        /// 路径转变为字符串
        /// </summary>
        public static string PathToNameString(string pathString)
        {
            // Same transform as GetPatchBundleKeyFromAssetPath: UI/Main.prefab becomes
            // ui_main.prefab.
            return pathString.Replace("/", "_").Replace("\\", "_").Trim().ToLower();
        }

        /// <summary>
        /// 删除Unity文件夹
        /// </summary>
        public static void DeleteUnityDirectory(string path)
        {
            // The folder is removed first, then the .meta file beside it. For Assets/Foo,
            // Path.ChangeExtension gives Assets/Foo.meta.
            DirectoryDelete(path, true);
            FileUtils.FileDelete(Path.ChangeExtension(path, "meta"));
        }

        /// <summary>
        /// 获取文件夹下的所有文件夹
        /// </summary>
        public static DirectoryInfo[] GetChildDirectorys(string path)
        {
            // Lists only direct children, not the whole tree.
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            return dirInfo.GetDirectories();
        }

        /// <summary>
        /// 设置服务器列表
        /// </summary>
        public static void SetServerList(string serverList)
        {
            // Replaces the file name and rebuilds the path under P/archive. Setting
            // ServerListFileName directly would leave ServerListFilePath pointing at the old file.
            ServerListFileName = serverList;
            ServerListFilePath = CombinePath(ArchivePath, ServerListFileName);
        }

        #endregion

        /// <summary>
        /// 坦克死亡材质资源路径
        /// </summary>
        public static string TankDeathTextureResourcePath
        {
            // Goes through CombinePath, so the result is
            // Models/Roles/Tanks/Textures/Mask/TankModel_DeathBlend, in the Mask folder and with
            // no extension.
            get { return CombinePath(TankMaskTextureResourcePath, "TankModel_DeathBlend"); }
        }

        #endregion
    }
}
