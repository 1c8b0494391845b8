/*
 * Connects a letter-reading minigame popup to its ReadLetterMinigameUIViewModel. During
 * initialization, the cursor view referenced in the inspector is resolved to its view model and
 * stored on the minigame model. Bind mirrors the KeywordBarCollection into child views under a
 * configurable parent transform. The creation, addition and removal callbacks are virtual hooks
 * for subclasses.
 */
using UnityEngine;
using System;
using UniRx;
using UnityEngine.Serialization;
using uFrame.MVVM;
using uFrame.MVVM.Attributes;
using uFrame.MVVM.ViewModels;
using uFrame.MVVM.Views;
using uFrame.MVVM.Services;
using uFrame.MVVM.Bindings;


namespace Welravia
{
    public class ReadLetterMinigameUIViewBase : BasePopupUIView
    {
        
        [SerializeField]
        [HideInInspector]
        [UFGroup("View Model Properties")]
        public ViewBase _Cursor;
        
        [SerializeField]
        [FormerlySerializedAs("_KeywordBarCollectionparent")]
        [HideInInspector()]
        [UFGroup("KeywordBarCollection")]
        protected Transform _KeywordBarCollectionParent;
        
        [FormerlySerializedAs("_KeywordBarCollectionviewFirst")]
        [SerializeField]
        [HideInInspector]
        [UFGroup("KeywordBarCollection")]
        protected System.Boolean _KeywordBarCollectionViewFirst;
        
        [UFToggleGroup("KeywordBarCollection")]
        [HideInInspector]
        public Boolean _BindKeywordBarCollection = true;

        public override string DefaultIdentifier
        {
            get
            {
                return base.DefaultIdentifier;
            }
        }
        public override Type ViewModelType
        {
            get
            {
                return typeof (ReadLetterMinigameUIViewModel);
            }
        }
        public ReadLetterMinigameUIViewModel ReadLetterMinigameUI
        {
            get
            {
                return (ReadLetterMinigameUIViewModel)ViewModelObject;
            }
        }
        protected override void InitializeViewModel(ViewModel model)
        {
            base.InitializeViewModel(model);
            var viewModel = (ReadLetterMinigameUIViewModel)model;
            // A null _Cursor leaves Cursor null; a fetched view model that is not a
            // LetterCursorViewModel also yields null through the as-cast.
            viewModel.Cursor = this._Cursor == null ? null : ViewService.FetchViewModel(this._Cursor) as LetterCursorViewModel;
        }
        public override void Bind()
        {
            base.Bind();

            if (_BindKeywordBarCollection)
            {
                // Each collection item gets a view from KeywordBarCollectionCreateView, the added
                // and removed hooks run as views come and go, and the serialized parent and
                // view-first flag are forwarded unchanged.
                this.BindToViewCollection(ReadLetterMinigameUI.KeywordBarCollection,KeywordBarCollectionCreateView,
                    KeywordBarCollectionAdded,KeywordBarCollectionRemoved,
                    _KeywordBarCollectionParent, _KeywordBarCollectionViewFirst);
            }

        }
        /// <summary>
        /// By default instantiates whatever view InstantiateView picks for the item's view model;
        /// override to choose a specific prefab.
        /// </summary>
        public virtual ViewBase KeywordBarCollectionCreateView ( ViewModel viewModel)
        {
            return InstantiateView(viewModel);
        }

        /// <summary>
        /// Empty hook run for each keyword bar view added by the collection binding.
        /// </summary>
        public virtual void KeywordBarCollectionAdded ( ViewBase view)
        {
        }

        /// <summary>
        /// Empty hook run for each keyword bar view removed by the collection binding.
        /// </summary>
        public virtual void KeywordBarCollectionRemoved ( ViewBase view)
        {
        }
    }
}
