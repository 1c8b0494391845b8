/*
 * Fills the dependency container in Load. It registers view-model managers, then two shared
 * view-model instances, then controllers. The managers and the controllers cover the same 33
 * view-model types in the same order. Controllers that derive from others, such as
 * EventTileController from BaseEventTileController, inject both their own manager and their
 * parent's. Their view models are then added to both through the Initialize chain. The single
 * "GameManager" instance is injected by BaseItemController and BasePortalController. Item and
 * portal GameObjects therefore collect on one shared object.
 */
using UnityEngine;
using System.Security.Cryptography.X509Certificates;
using uFrame.Kernel;
using uFrame.IOC;
using uFrame.MVVM.Services;
using uFrame.MVVM;
using uFrame.Extensions;
using uFrame.Attributes;

namespace Welravia
{
    public class Jekyll_GameSystemLoader : Jekyll_GameSystemLoaderBase {
         public Jekyll_GameSystemLoader() {
         }
         
         public override void Load () {
             // base.Load is empty in Jekyll_GameSystemLoaderBase, so everything registered comes
             // from this override.
             base.Load ();

             // One view-model manager under each key the controllers inject (the view-model name
             // without "ViewModel").
             Container.RegisterViewModelManager<BaseEventTileViewModel>();
             // Sits alongside the BaseEventTile manager. An event tile passes through both
             // controllers' Initialize and is added to both managers.
             Container.RegisterViewModelManager<EventTileViewModel>();
             Container.RegisterViewModelManager<BaseItemViewModel>();
             // Pairs with BaseItem in the same way: ItemControllerBase and its parent add each
             // item to both managers.
             Container.RegisterViewModelManager<ItemViewModel>();
             Container.RegisterViewModelManager<BaseNPCViewModel>();
             // NPC view models are likewise kept in both the BaseNPC and NPC managers.
             Container.RegisterViewModelManager<NPCViewModel>();
             Container.RegisterViewModelManager<BasePlayerViewModel>();
             // Player view models are kept in both the BasePlayer and Player managers.
             Container.RegisterViewModelManager<PlayerViewModel>();
             Container.RegisterViewModelManager<BasePortalViewModel>();
             // Portal view models are kept in both the BasePortal and Portal managers.
             Container.RegisterViewModelManager<PortalViewModel>();
             Container.RegisterViewModelManager<BaseIllustItemViewModel>();
             Container.RegisterViewModelManager<BaseLanguageUIViewModel>();
             Container.RegisterViewModelManager<BaseModalPopupUIViewModel>();
             Container.RegisterViewModelManager<BaseQuestPopupUIViewModel>();
             Container.RegisterViewModelManager<BaseSystemMessageUIViewModel>();
             Container.RegisterViewModelManager<BaseStoryReviewUIViewModel>();
             Container.RegisterViewModelManager<StoryReviewUIViewModel>();
             Container.RegisterViewModelManager<LondonJournalItemViewModel>();
             Container.RegisterViewModelManager<MakeDrugMinigameUIViewModel>();
             Container.RegisterViewModelManager<MapPieceViewModel>();
             Container.RegisterViewModelManager<MapUIViewModel>();
             Container.RegisterViewModelManager<MinigameUIViewModel>();
             Container.RegisterViewModelManager<PauseUIViewModel>();
             Container.RegisterViewModelManager<PromotionPopupUIViewModel>();
             Container.RegisterViewModelManager<PuzzleMinigameUIViewModel>();
             Container.RegisterViewModelManager<QuestJournalViewModel>();
             Container.RegisterViewModelManager<QuestJournalItemViewModel>();
             Container.RegisterViewModelManager<QuestJournalItemInfoViewModel>();
             Container.RegisterViewModelManager<ReadLetterMinigameUIViewModel>();
             Container.RegisterViewModelManager<SearchItemMinigameUIViewModel>();
             Container.RegisterViewModelManager<TimelineUIViewModel>();
             Container.RegisterViewModelManager<TouchMinigameUIViewModel>();
             Container.RegisterViewModelManager<TutorialUIViewModel>();

             // A single instance registered under "GameManager" and built on the loader's
             // EventAggregator. Every controller injecting that name shares its ItemCollection and
             // PortalCollection.
             Container.RegisterInstance<GameManagerViewModel>(new GameManagerViewModel(EventAggregator), "GameManager");
             // Registered under "CloudServiceUI". Like GameManagerViewModel, it gets no manager or
             // controller in this method.
             Container.RegisterInstance<CloudServiceUIViewModel>(new CloudServiceUIViewModel(EventAggregator), "CloudServiceUI");

             // Every controller, under the view model it creates.
             Container.RegisterController<BaseEventTileViewModel>(new BaseEventTileController());
             // Each controller here is a separate instance. BaseEventTileController and
             // EventTileController therefore hold their own injected managers, even though the
             // second derives from the first.
             Container.RegisterController<EventTileViewModel>(new EventTileController());
             Container.RegisterController<BaseItemViewModel>(new BaseItemController());
             // ItemController inherits BaseItemController's SetupObject, so items of this type
             // also read the dialogue database and join the game manager's item list.
             Container.RegisterController<ItemViewModel>(new ItemController());
             Container.RegisterController<BaseNPCViewModel>(new BaseNPCController());
             // NPCController adds no members. NPC view models get BaseNPCController's setup plus
             // the NPC manager registration from NPCControllerBase.
             Container.RegisterController<NPCViewModel>(new NPCController());
             Container.RegisterController<BasePlayerViewModel>(new BasePlayerController());
             // PlayerController inherits BasePlayerController. Each player view model it
             // initializes subscribes to SetPlayerCharacterTypeCommand events and has its two
             // commands bound.
             Container.RegisterController<PlayerViewModel>(new PlayerController());
             Container.RegisterController<BasePortalViewModel>(new BasePortalController());
             // PortalController inherits BasePortalController. Its portals also read the dialogue
             // database, join the game manager's portal list and, when inner, fill
             // NextLevelCollections.
             Container.RegisterController<PortalViewModel>(new PortalController());
             Container.RegisterController<BaseIllustItemViewModel>(new BaseIllustItemController());
             Container.RegisterController<BaseLanguageUIViewModel>(new BaseLanguageUIController());
             Container.RegisterController<BaseModalPopupUIViewModel>(new BaseModalPopupUIController());
             Container.RegisterController<BaseQuestPopupUIViewModel>(new BaseQuestPopupUIController());
             Container.RegisterController<BaseSystemMessageUIViewModel>(new BaseSystemMessageUIController());
             Container.RegisterController<BaseStoryReviewUIViewModel>(new BaseStoryReviewUIController());
             Container.RegisterController<StoryReviewUIViewModel>(new StoryReviewUIControllerBase());
             Container.RegisterController<LondonJournalItemViewModel>(new LondonJournalItemControllerBase());
             Container.RegisterController<MakeDrugMinigameUIViewModel>(new MakeDrugMinigameUIControllerBase());
             Container.RegisterController<MapPieceViewModel>(new MapPieceControllerBase());
             Container.RegisterController<MapUIViewModel>(new MapUIControllerBase());
             Container.RegisterController<MinigameUIViewModel>(new MinigameUIControllerBase());
             Container.RegisterController<PauseUIViewModel>(new PauseUIControllerBase());
             Container.RegisterController<PromotionPopupUIViewModel>(new PromotionPopupUIControllerBase());
             Container.RegisterController<PuzzleMinigameUIViewModel>(new PuzzleMinigameUIControllerBase());
             Container.RegisterController<QuestJournalViewModel>(new QuestJournalControllerBase());
             Container.RegisterController<QuestJournalItemViewModel>(new QuestJournalItemControllerBase());
             Container.RegisterController<QuestJournalItemInfoViewModel>(new QuestJournalItemInfoControllerBase());
             Container.RegisterController<ReadLetterMinigameUIViewModel>(new ReadLetterMinigameUIControllerBase());
             Container.RegisterController<SearchItemMinigameUIViewModel>(new SearchItemMinigameUIControllerBase());
             Container.RegisterController<TimelineUIViewModel>(new TimelineUIControllerBase());
             Container.RegisterController<TouchMinigameUIViewModel>(new TouchMinigameUIController());
             Container.RegisterController<TutorialUIViewModel>(new TutorialUIController());
         }
         
         
     }
}
