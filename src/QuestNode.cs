/*
 * Drives one node of a quest timeline: it is built from a Transform whose name is the quest's main
 * name, finds its child widgets by fixed paths, and reads quest fields from the Dialogue System's
 * Lua state and purchase data from EncryptedStorage. The constructor runs Setup once, which
 * localizes text, loads the IAP price and the purchase and unlock flags, then calls
 * CheckAndUnlockNode to choose between the locked icons and the visible title and date. A click on
 * the icon walks through completion, first-ending, IAP, purchase and unlock checks and publishes a
 * modal popup whose button may start a time shift, play the IAP quest, or buy it. RefreshNode,
 * SetEventUnlocked and PurchaseStory change the cached flags afterwards.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using TMPro;
using PixelCrushers.DialogueSystem;
using uFrame.Kernel;

namespace Welravia
{
    public class QuestNode
    {
        /// <summary>
        /// Key for every DialogueLua and QuestLog lookup; it comes from the GameObject name, so
        /// renaming the node in the scene changes which quest it reads.
        /// </summary>
        private string _questMainName;

        /// <summary>
        /// These three cached flags feed CheckAndUnlockNode and the click logic; they are only
        /// refreshed by Setup, RefreshNode, SetEventUnlocked or PurchaseStory.
        /// </summary>
        private bool _isIAPEvent;
        private bool _isEventUnlocked;
        private bool _isPurchased;

        private Transform _timelineNode;

        private Button _iconButton;

        private Transform _playerIndicator;

        private Image _iconSymbolImage;

        private Image _chainImage;

        private Image _coinImage;

        private Image _playImage;

        private Image _questionImage;

        private Transform _questDate;

        private TextMeshProUGUI _questDateText;

        private Transform _questTitle;

        private TextMeshProUGUI _questTitleText;

        private Transform _price;

        private TextMeshProUGUI _priceText;

        private GameObject _newNotice;

        /// <summary>
        /// Set to "IAP_" plus the quest name in Setup, and only for IAP events; for other quests it
        /// stays null.
        /// </summary>
        private string _iapProductID;

        public QuestNode(Transform timelineNode)
        {
            _timelineNode = timelineNode;
            // The quest name must be set before Setup, since every Lua lookup in Setup and
            // LocalizeText uses it.
            _questMainName = _timelineNode.name;

            _playerIndicator = _timelineNode.Find("UpperIcon/ImagePlayerIndicator");

            // For the paths that are followed by GetComponent, a missing child makes Find return
            // null and the next call throws, so the prefab must contain each path.
            _iconButton = _timelineNode.Find("Icon/ButtonIcon").GetComponent<Button>();
            _iconSymbolImage = _iconButton.transform.Find("ImageSymbol").GetComponent<Image>();
            _coinImage = _iconButton.transform.Find("Lock/ImageCoin").GetComponent<Image>();
            _chainImage = _iconButton.transform.Find("Lock/ImageChain").GetComponent<Image>();
            _playImage = _iconButton.transform.Find("Lock/ImagePlay").GetComponent<Image>();
            _questionImage = _iconButton.transform.Find("Lock/ImageQuestion").GetComponent<Image>();

            _questDate = _timelineNode.Find("UpperIcon/QuestDate");
            _questDateText = _timelineNode.Find("UpperIcon/QuestDate/TextQuestDate").GetComponent<TextMeshProUGUI>();
            _questTitle = _timelineNode.Find("QuestTitle");
            _questTitleText = _timelineNode.Find("QuestTitle/TextQuestTitle").GetComponent<TextMeshProUGUI>();

            _price = _timelineNode.Find("Price");
            _priceText = _timelineNode.Find("Price/ImagePrice/TextPrice").GetComponent<TextMeshProUGUI>();

            _newNotice = _timelineNode.Find("ImageNotice").gameObject;

            // The listener is added once and never removed, so the node answers clicks for as long
            // as the button exists.
            _iconButton.onClick.AddListener(OnIconButtonClicked);

            // Setup must come after all the lookups above, because it writes the price and date
            // text and toggles these widgets.
            Setup();
        }

        // 생성자에서 한번만 불리는 함수
        private void Setup()
        {
            LocalizeText();

            // The IAP flag is read once here and never re-read; RefreshNode only refreshes
            // purchase and unlock state.
            _isIAPEvent = DialogueLua.GetQuestField(_questMainName, "IsIAPEvent").AsBool;
            if(_isIAPEvent)
            {
                _iapProductID = "IAP_" + _questMainName;
                // Purchase state is taken from storage here and again in RefreshNode;
                // PurchaseStory sets it directly after a successful buy.
                _isPurchased = EncryptedStorage.IsNCIAPProductPurchased(_iapProductID);

                var iapProductInfo = EncryptedStorage.GetNCIAPProductInfo(_iapProductID);
                // When no product info exists, the price text falls back to "9999", and
                // PurchaseStory later parses that text as the cost.
                if (iapProductInfo == null)
                {
                    Debug.LogError("Could not found iapProductInfo in EncryptedStorage. key : " + _iapProductID);
                    _priceText.text = "9999";
                }
                else
                {
                    // The cost is kept only as display text; both the purchase popup footer and
                    // PurchaseStory read it back from _priceText.
                    _priceText.text = iapProductInfo.purchaseCost.ToString();
                }
            }

            _isEventUnlocked = DialogueLua.GetQuestField(_questMainName, "IsEventUnlocked").AsBool;
            // The new notice starts hidden; only SetEventUnlocked shows it, and any icon click
            // hides it again.
            _newNotice.SetActive(false);

            SetPlayerIndicatorActive(false);
            // Draws the node's initial locked or unlocked look from the flags loaded above.
            CheckAndUnlockNode();
        }

        /// <summary>
        /// Reads the quest fields fresh on every call, so a repeat call rewrites title and date
        /// from the current Lua state and language.
        /// </summary>
        public void LocalizeText()
        {
            bool isExperimentJournal = DialogueLua.GetQuestField(_questMainName, "IsExperimentJournal").AsBool;
            if (isExperimentJournal)
            {
                _questTitleText.text = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_ExperimentJournal);
            }
            else
            {
                _questTitleText.text = DialogueLua.GetLocalizedQuestField(_questMainName, "EventName").AsString;
            }

            // The date is split on '/' and its first two parts are shown as "a. b"; for example
            // "3/14" becomes "3. 14" and any third part is dropped. A non-experiment quest needs
            // at least one '/' in Entry_1_Date, or dateArray[1] throws.
            var dateString = DialogueLua.GetQuestField(_questMainName, "Entry_1_Date").AsString;
            var dateArray = dateString.Split('/');

            if (isExperimentJournal)
            {
                _questDateText.text = "???";
            }
            else
            {
                _questDateText.text = $"{dateArray[0]}. {dateArray[1]}";
            }
        }

        public void CheckAndUnlockNode()
        {
            bool isCompletedAtLeastOnce = DialogueLua.GetQuestField(_questMainName, "IsCompletedAtLeastOnce").AsBool;

            // The locked look is shown only when the quest was never completed and is still
            // unassigned; any other state shows symbol, date and title with every lock overlay
            // hidden.
            if (!isCompletedAtLeastOnce && QuestLog.IsQuestUnassigned(_questMainName))
            {
                // For example, a bought IAP quest that is not yet unlocked shows only chain and
                // question; once unlocked, the chain hides and the play icon appears.
                _chainImage.gameObject.SetActive(!_isEventUnlocked);
                // Price and coin appear together, only for IAP quests not yet bought.
                _price.gameObject.SetActive(_isIAPEvent && !_isPurchased);
                _coinImage.gameObject.SetActive(_isIAPEvent && !_isPurchased);
                _playImage.gameObject.SetActive(_isIAPEvent && _isPurchased && _isEventUnlocked);
                _questionImage.gameObject.SetActive(true);
                _iconSymbolImage.gameObject.SetActive(false);
                
                _questDate.gameObject.SetActive(false);
                _questTitle.gameObject.SetActive(false);
            }
            else
            {
                _chainImage.gameObject.SetActive(false);
                _coinImage.gameObject.SetActive(false);
                _price.gameObject.SetActive(false);
                _playImage.gameObject.SetActive(false);
                _questionImage.gameObject.SetActive(false);
                _iconSymbolImage.gameObject.SetActive(true);

                _questDate.gameObject.SetActive(true);
                _questTitle.gameObject.SetActive(true);
            }
        }

        // 아이콘 버튼 클릭 이벤트
        private void OnIconButtonClicked()
        {
            Debug.Log("OnIconButtonClicked");
            Debug.LogFormat("questMainName : {0}, _isIAPEvent : {1}, _isEventUnlocked : {2}, _isPurchased : {3}"
                , _questMainName, _isIAPEvent, _isEventUnlocked, _isPurchased);

            // Experiment journals are turned away first, whatever the other flags say.
            if (JHTools.IsExperimentJournal(_questMainName))
            {
                uFrameKernel.EventAggregator.Publish(new ShowModalPopupCommand()
                {
                    Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                    Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_CantTimeShiftToExperimentJournal_Description),
                    Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                });
            }
            else
            {
                // Completion is read live from Lua here, unlike the IAP, purchase and unlock
                // flags, which come from the cached fields.
                if (DialogueLua.GetQuestField(_questMainName, "IsCompletedAtLeastOnce").AsBool)
                {
                    // Going back to a completed quest requires the first ending; before that, both
                    // branches only show a message explaining when it becomes possible.
                    if (MMTools.DidSeeFirstEnding())
                    {
                        if (_isIAPEvent)
                        {
                            // An IAP quest can't be started while another quest is running;
                            // otherwise the Start button calls PlayIAPQuestEvent.
                            if (MMTools.IsOnQuest())
                            {
                                uFrameKernel.Instance.Publish(new ShowModalPopupCommand()
                                {
                                    Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                    Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_CantPlayHiddenQuestOnMainQuest_Description),
                                    Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                                });
                            }
                            else
                            {
                                uFrameKernel.Instance.Publish(new ShowModalPopupCommand()
                                {
                                    Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                    Description = string.Format(ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_DoYouMoveToThisQuest_Description), DialogueLua.GetLocalizedQuestField(_questMainName, "EventName").AsString),
                                    Button1Callback = PlayIAPQuestEvent,
                                    Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_nStart),
                                    Button2Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                                });
                            }
                        }
                        else
                        {
                            // A completed non-IAP quest offers a time shift: the Move button
                            // publishes RunTimeShiftCommand with this quest's name.
                            uFrameKernel.EventAggregator.Publish(new ShowModalPopupCommand()
                            {
                                Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                Description = string.Format(ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_DoYouMoveToThisQuest_Description), DialogueLua.GetLocalizedQuestField(_questMainName, "EventName").AsString),
                                Button1Callback = () =>
                                {
                                    uFrameKernel.Instance.Publish(new RunTimeShiftCommand()
                                    {
                                        QuestMainName = _questMainName,
                                    });
                                },
                                Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Move),
                                Button2Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                            });
                        }
                    }
                    else
                    {
                        if (_isIAPEvent)
                        {
                            uFrameKernel.EventAggregator.Publish(new ShowModalPopupCommand()
                            {
                                Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_CanPlayHiddenQuestAfterFirstEnding_Description),
                                Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                            });
                        }
                        else
                        {
                            uFrameKernel.EventAggregator.Publish(new ShowModalPopupCommand()
                            {
                                Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_CanMoveToThisQuestAfterFirstEnding_Description),
                                Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                            });
                        }
                    }
                }
                else
                {
                    // Never-completed IAP quests must be bought, then unlocked, and no quest may
                    // be running before the play popup appears.
                    if (_isIAPEvent)
                    {
                        if (_isPurchased)
                        {
                            if (_isEventUnlocked)
                            {
                                if (MMTools.IsOnQuest())
                                {
                                    uFrameKernel.Instance.Publish(new ShowModalPopupCommand()
                                    {
                                        Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                        Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_CantPlayHiddenQuestOnMainQuest_Description),
                                        Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                                    });
                                }
                                else
                                {
                                    uFrameKernel.Instance.Publish(new ShowModalPopupCommand()
                                    {
                                        Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                        Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_DoYouPlayHiddenQuest_Description),
                                        Button1Callback = PlayIAPQuestEvent,
                                        Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_nStart),
                                        Button2Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                                    });
                                }
                            }
                            else
                            {
                                uFrameKernel.Instance.Publish(new ShowModalPopupCommand()
                                {
                                    Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                    Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_MustCompletedACertainQuestToStartHiddenQuest_Description),
                                    Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                                });
                            }
                        }
                        else
                        {
                            // Not yet bought: the footer shows the current price text, and the
                            // Purchase button runs PurchaseStory.
                            uFrameKernel.Instance.Publish(new ShowModalPopupCommand()
                            {
                                Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_DoYouBuyHiddenQuest_Description),
                                Footer1 = string.Format(ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_PriceWithGoldIcon), _priceText.text),
                                Button1Callback = PurchaseStory,
                                Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Purchase),
                                Button2Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                            });
                        }

                    }
                    else
                    {
                        // A never-completed non-IAP quest can't be jumped to; an unassigned one
                        // gets a not-started or needs-another-quest message depending on the
                        // unlock flag, and any other state gets the after-first-ending message.
                        if (QuestLog.GetQuestState(_questMainName) == QuestState.Unassigned)
                        {
                            if (_isEventUnlocked)
                            {
                                uFrameKernel.Instance.Publish(new ShowModalPopupCommand()
                                {
                                    Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                    Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_ThisMainQuestHasNotBeenStarted_Description),
                                    Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                                });
                            }
                            else
                            {
                                uFrameKernel.Instance.Publish(new ShowModalPopupCommand()
                                {
                                    Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                    Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_MustCompletedACertainQuestToStartHiddenQuest_Description),
                                    Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                                });
                            }
                        }
                        else
                        {
                            uFrameKernel.EventAggregator.Publish(new ShowModalPopupCommand()
                            {
                                Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Notification),
                                Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Timeline_Popup_CanMoveToThisQuestAfterFirstEnding_Description),
                                Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close),
                            });
                        }
                    }
                }
            }

            // Every click clears the new notice, whichever popup it led to.
            _newNotice.SetActive(false);
        }

        private void PurchaseStory()
        {
            // The cost is parsed from the displayed price text, so that text must stay a plain
            // integer or int.Parse throws; with the fallback it is 9999.
            if (EncryptedStorage.IsCurrencyPayble(int.Parse(_priceText.text)))
            {
                if (EncryptedStorage.PurchaseNCIAPProduct(_iapProductID))
                {
                    // On success the flag is set locally and the node is redrawn, which hides
                    // price and coin and can reveal the play icon.
                    _isPurchased = true;
                    CheckAndUnlockNode();
                }
                else
                {
                    Debug.LogError("Failed Purchasing IAPProduct. productID is : " + _iapProductID);
                    // On a failed purchase the flag is forced back to false and the node is not
                    // redrawn.
                    _isPurchased = false;
                }
            }
            else
            {
                // If the balance can't cover the cost, no purchase is attempted and the predefined
                // shortage popup is shown instead.
                uFrameKernel.Instance.Publish(new ShowPredefinedPopupCommand()
                {
                    PredefinedPopupType = PredefinedPopupType.ShortageOfCurrency,
                });
            }
        }

        /// <summary>
        /// Queries storage directly instead of the cached _isPurchased; it relies on _iapProductID,
        /// which is null for non-IAP nodes.
        /// </summary>
        private bool IsPurchased()
        {
            return EncryptedStorage.IsNCIAPProductPurchased(_iapProductID);
        }

        /// <summary>
        /// Reached only through the Start buttons of the IAP popups; it hands this quest's name to
        /// PlayIAPQuestEventCommand.
        /// </summary>
        private void PlayIAPQuestEvent()
        {
            Debug.Log("questMainName : " + _questMainName);
            uFrameKernel.Instance.Publish(new PlayIAPQuestEventCommand()
            {
                IAPQuestEventMainName = _questMainName,
            });
        }

        /// <summary>
        /// Updates the cached flag and shows the new notice but does not call CheckAndUnlockNode,
        /// so the lock icons keep their old state until RefreshNode or a purchase redraws them.
        /// </summary>
        public void SetEventUnlocked(bool isEventUnlocked)
        {
            Debug.Log("isEventUnlocked : " + isEventUnlocked);

            _isEventUnlocked = isEventUnlocked;
            _newNotice.SetActive(true);
        }

        public void SetPlayerIndicatorActive(bool active)
        {
            _playerIndicator.gameObject.SetActive(active);
        }

        /// <summary>
        /// Re-reads purchase state (IAP only) and unlock state, then redraws; it does not
        /// relocalize text or touch the new notice.
        /// </summary>
        public void RefreshNode()
        {
            if (_isIAPEvent)
            {
                _isPurchased = EncryptedStorage.IsNCIAPProductPurchased(_iapProductID);
            }

            _isEventUnlocked = DialogueLua.GetQuestField(_questMainName, "IsEventUnlocked").AsBool;
            CheckAndUnlockNode();
        }
    }
}
