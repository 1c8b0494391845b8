/*
 * Player behaviour in three parts. Each player view model executes SetPlayerCharacterTypeCommand
 * events arriving from the aggregator. On setup it loads its character type from the dialogue
 * database's "Player" actor. When the type changes, it publishes PlayerCharacterChangedEvent with
 * the old and new names. The commands reach SetPlayerCharacterType and SetObjectStatusWithEffect
 * through the actions that BasePlayerControllerBase binds.
 */
using UnityEngine;
using uFrame.Kernel;
using UnityEngine.SceneManagement;
using uFrame.Kernel.Settings;
using uFrame.IOC;
using uFrame.MVVM.Services;
using uFrame.MVVM;
using uFrame.MVVM.ViewModels;
using uFrame.Extensions;
using uFrame.Attributes;
using uFrame.ECS;
using System;
using UnityEngine.VR.WSA;
using UniRx;
using PixelCrushers.DialogueSystem;
namespace Welravia
{
    public class BasePlayerController : BasePlayerControllerBase {
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);

            // Every initialized player view model gets its own subscription, so one published
            // command is executed on each of them. DisposeWith ends the subscription when that
            // view model is disposed.
            this.OnEvent<SetPlayerCharacterTypeCommand>().Subscribe(command =>
            {
                var basePlayer = viewModel as BasePlayerViewModel;

                basePlayer.Execute(command);

            }).DisposeWith(viewModel);
        }
        public override void SetupObject(BaseObjectViewModel baseObject, GameObject go)
        {
            base.SetupObject(baseObject, go);
            Debug.Log("SetupObject");
            var basePlayer = baseObject as BasePlayerViewModel;
            // The actor's "CharacterType" string is converted to a FellowName by
            // MMTools.ConvertStringToEnum.
            basePlayer.CharacterType = MMTools.ConvertStringToEnum<FellowName>(DialogueLua.GetActorField("Player", "CharacterType").AsString);

            // Reset to an empty string every time a player object is set up.
            DialogueLua.SetActorField("Player", "UsedGossipAutoIndex", string.Empty);

        }

        public override void SetObjectStatusWithEffect(BasePlayerViewModel basePlayer, ObjectStatus objectStatus)
        {
            base.SetObjectStatusWithEffect(basePlayer, objectStatus);
            // The status is passed on to the view model's SetObjectStatus command instead of being
            // assigned here.
            basePlayer.ExecuteSetObjectStatus(objectStatus);
        }
        public override void SetPlayerCharacterType(BasePlayerViewModel basePlayer, SetPlayerCharacterTypeCommand arg)
        {
            base.SetPlayerCharacterType(basePlayer, arg);
            Debug.Log("SetPlayerCharacterType");
            // Captured before the overwrite below. Changing from type A to B publishes
            // prevPlayerName "A" and nextPlayerName "B", both taken from the enum names via
            // ToString.
            string prevPlayerName = basePlayer.CharacterType.ToString();
            basePlayer.CharacterType = arg.CharacterType;

            Publish(new PlayerCharacterChangedEvent()
            {
                prevPlayerName = prevPlayerName,
                nextPlayerName = arg.CharacterType.ToString()
            });
        }
    }
}
