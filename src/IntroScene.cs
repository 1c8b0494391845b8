/*
 * Boot scene that prepares global systems and then hands off to the main menu. Awake finds the
 * logo and headphone objects under Canvas/PnlIntro, keeps dontDestroyObject alive across loads and
 * runs Setup. When KernelLoaded runs, ShowLogo and LoadMainMenu start together; the
 * _isShowingLogoFinished flag is their only link, so the menu transition is published only after
 * the data-load command has gone out and the headphone notice has stayed for 1.5 seconds.
 */
namespace Welravia
{
	using PixelCrushers.DialogueSystem;
	using PixelCrushers.DialogueSystem.SequencerCommands;
    using UnityEngine;
    using System.Collections;
	using DG.Tweening;
	using PlayerPrefs = GameDataEditor.PlayerPrefsExtended;

    public class IntroScene : IntroSceneBase {
        public GameObject dontDestroyObject;
		
		IAPHelper _iapHelper;
		Transform _pnlIntro;
		GameObject _welraviaTitleLogo, _welraviaTitleLogo_CHS;
		GameObject _goHeadphone;

		/// <summary>
		/// Seconds the headphone notice stays before LoadMainMenu may continue.
		/// </summary>
		const float _timeHeadphoneDuration = 1.5f;

		bool _isShowingLogoFinished;
		bool _isInitalizeFinished;
		
		
		void Awake() {
			// The three lookups below depend on this path; a renamed child makes Find return null
			// and the .gameObject reads throw.
			_pnlIntro = 			transform.Find("Canvas/PnlIntro");
			_welraviaTitleLogo = 		_pnlIntro.Find("ImgWelraviaLogo").gameObject;
			_welraviaTitleLogo_CHS = 	_pnlIntro.Find("ImgWelraviaLogo_CHS").gameObject;
			_goHeadphone = 			_pnlIntro.Find("Headphone").gameObject;
			
			DontDestroyOnLoad(dontDestroyObject);
			// Runs after the lookups above because the logo choice in Setup uses those references.
			Setup();
		}


		public override void KernelLoaded()
		{
			base.KernelLoaded();
			StartCoroutine(ShowLogo());
			StartCoroutine(LoadMainMenu());
		}

		IEnumerator ShowLogo() {
			// Both logos are hidden here, undoing the choice Setup made, so only the headphone
			// notice shows.
			_welraviaTitleLogo_CHS.SetActive(false);
			_welraviaTitleLogo.SetActive(false);
			_goHeadphone.SetActive(true);

			// The one-frame wait puts the data-load command after the first frame showing the
			// notice.
			yield return null;
			
			Publish(new LoadAllDataCommand());
			yield return new WaitForSeconds(_timeHeadphoneDuration);

			_isShowingLogoFinished = true;
			Debug.Log("ShowLogo completed");
		}
		
		void Setup() {
			Debug.Log("IntroScene - SetupAtAwake");
			
			SetupSystemVariable();
			InitializeGDE();
			ResourceManager.SetLanguage();
			// Runs after the language call and reads Localization.Language to choose a logo.
			SetWelraViaLogoByLanguage();

			MMTools.CheckAndUpdateVersion();
			InitializeDoTween();
			InitializeIAPHelper();
			CreateObjectPool();
			InstantiateDebugUI();
		}


		public IEnumerator LoadMainMenu() {
			// Polls once per frame; with ShowLogo's frame and 1.5-second wait, the transition
			// comes at least that long after KernelLoaded.
			while (!_isShowingLogoFinished) {
				yield return null;
			}

			Publish(new SceneTransitionCommand {
				UnloadSceneName = Name,
				LoadSceneName = "MainMenuScene",
				LoadingType = LoadingType.BlackScreen
			});
		}
		
		 
		void SetupSystemVariable() {
			// Frame rate is capped at 30, and logging is on only in debug builds, so the lines
			// below print only there.
			Application.targetFrameRate = 30;
			Debug.logger.logEnabled = Debug.isDebugBuild;

			Debug.LogFormat("unity ver : {0}, application ver : {1}", 
				Application.unityVersion, Application.version);
			Debug.Log("SystemLanguage : " + Application.systemLanguage);
			Debug.Log("DebugBuild : " + Debug.isDebugBuild);
			Debug.Log("TargetFrameRate : " + Application.targetFrameRate);
			Debug.Log("Application.identifier : " + Application.identifier);
			Debug.Log("Application.backgroundLoadingPriority : " + Application.backgroundLoadingPriority);
		}

		
		void SetWelraViaLogoByLanguage() {
			// Only "zhchs" shows the CHS logo; every other value shows the default one.
			if (Localization.Language == "zhchs") {
				_welraviaTitleLogo_CHS.SetActive(true);
				_welraviaTitleLogo.SetActive(false);
			} else {
				_welraviaTitleLogo_CHS.SetActive(false);
				_welraviaTitleLogo.SetActive(true);
			}
		}


		void InitializeGDE() {
			// Failure is only logged; Setup continues with the later steps either way.
			if (!GameDataEditor.GDEDataManager.Init("Data/gde_data", false) ) {
				Debug.LogError("GDE initialization failed");
			} else {
				Debug.Log ("GDE Initalization completed");
			}
		}
		
		void InitializeDoTween() {
			// Recycling and safe mode off; DOTween logs errors only.
			DOTween.Init(false, false, LogBehaviour.ErrorsOnly);
			Debug.Log("DoTween Initialization completed");
		}

		void InitializeIAPHelper() {
			// A new helper is made only when none is initialized, so otherwise _iapHelper stays
			// null.
			if (!IAPHelper.IsInitialized()) {
				_iapHelper = new IAPHelper();
				Debug.Log("IAPHelper Initialization completed");
			}
		}

		void CreateObjectPool()
		{
			ObjectPoolingManager.Instance.CreatePool("Player", 
				ResourceManager.Load<GameObject>(
				"Prefabs/Characters/Parents/", "Player", 
				ResourceManager.CacheLifeTime.None),
				1, 1, false);
			ObjectPoolingManager.Instance.CreatePool("NPC", 
				ResourceManager.Load<GameObject>(
				"Prefabs/Characters/Parents/", "NPC", 
				ResourceManager.CacheLifeTime.All),
				15, 30, false);
		}
		
		void InstantiateDebugUI()
		{
			Debug.Log("InstantiateDebugUI");
			
			// Creates one canvas in debug builds only; the name is reset because Instantiate
			// appends "(Clone)", so this root lookup finds it next time.
			if (Debug.isDebugBuild && GameObject.Find("/DebugUICanvas") == null) {
				var debugUI = Instantiate( Resources.Load<GameObject>("Debug/DebugUICanvas"));
				debugUI.name = "DebugUICanvas";
				DontDestroyOnLoad(debugUI);
			}
		}
	}
}
